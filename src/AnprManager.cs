using System;
using System.Drawing;
using TGMT;

namespace LorveLio
{
    public static class AnprManager
    {
        static readonly object _initLock = new object();
        static volatile bool _initialized = false;

        static PlateReader _reader1;
        static PlateReader _reader2;

        // Serialize Read nếu nghi ngờ engine không thread-safe
        static readonly object _readLock = new object();

        // Giữ tương thích API cũ
        public static void CreateEngine() { EnsureInitialized(); }
        public static void CreateANPR() => EnsureInitialized();

        private static void EnsureInitialized()
        {
            if (_initialized) return;
            lock (_initLock)
            {
                if (_initialized) return;
                try
                {
                    _reader1 = new PlateReader();
                    _reader2 = new PlateReader();
                    _initialized = true;
                }
                catch (Exception ex)
                {
                    // Log ra để biết nguyên nhân tận gốc (thiếu DLL, model, config sai, path rỗng…)
                    System.Diagnostics.Debug.WriteLine("Khởi tạo ANPR lỗi: " + ex);
                    throw; // ném tiếp
                }
            }
        }

        // ---------------- Read API ----------------

        public static string ReadANPR(Bitmap input) { return ReadInternal(input, false); }
        public static string ReadANPR2(Bitmap input) { return ReadInternal(input, true); }

        private static string ReadInternal(Bitmap input, bool useSecondReader)
        {
            if (input == null) return "NOT FOUND";
            EnsureInitialized();

            try
            {
                lock (_readLock)
                {
                    // Nhiều lỗi AccessViolation thường do ảnh đầu vào lạ. 
                    // Clone + chuẩn hoá qua Bitmap giúp tránh pixel-format/stride quái.
                    using (var img = (Bitmap)input.Clone())
                    {
                        var reader = useSecondReader ? _reader2 : _reader1;
                        VehiclePlate plate = null;

                        try
                        {
                            plate = reader?.Read(img);
                        }
                        catch (AccessViolationException ave)
                        {
                            System.Diagnostics.Debug.WriteLine("ANPR AccessViolation: " + ave);
                            return "NOT FOUND";
                        }
                        catch (System.Runtime.InteropServices.SEHException se)
                        {
                            System.Diagnostics.Debug.WriteLine("ANPR SEHException: " + se);
                            return "NOT FOUND";
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine("ANPR Exception: " + ex);
                            return "NOT FOUND";
                        }

                        if (plate == null) return "NOT FOUND";

                        // Trả biển số: tuỳ validate để tránh ghi giá trị rác
                        var text = (plate.text ?? "").Trim();
                        var ok = false;
                        try { ok = plate.isValid; } catch { /* ignore */ }

                        if (!ok || string.IsNullOrEmpty(text))
                            return "NOT FOUND";

                        return text.ToUpperInvariant();
                    }
                }
            }
            catch (Exception ex)
            {
                // Safety-net cuối cùng cho các ngoại lệ không bắt được ở trên
                System.Diagnostics.Debug.WriteLine("ANPR outer exception: " + ex);
                return "NOT FOUND";
            }
        }

        // ---------------- Tin vé tháng ----------------

        public static bool CheckDigit(string ticketmonth, string ticketrec)
        {
            // nếu len == 2 → kiểm trực tiếp
            if (ticketrec.Length == 2)
                return ticketmonth.Contains(ticketrec);

            // nếu dài hơn, duyệt các cặp 2 ký tự liên tiếp trừ cặp cuối
            if (ticketrec.Length > 2)
            {
                for (int i = 0; i < ticketrec.Length - 2; i++)
                {
                    if (ticketmonth.Contains(ticketrec.Substring(i, 2)))
                        return true;
                }
            }
            return false;
        }
    }
}
