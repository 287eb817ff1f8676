/*
 * Wraps a native RFID reader library behind an instance that remembers whether a serial port is
 * open. It also converts between byte arrays and uppercase hex strings for card serial numbers,
 * keys and block data. OpenSerialPort must succeed before the read and write methods act, because
 * they return "" or false while the connected flag is clear. Those methods authenticate a sector
 * with a hex key held in a field, then move data through unmanaged buffers that are freed before
 * every return. The sector-writing methods first read the sector's fourth block to keep its bytes
 * 6–15, then write that block back with the new key in its first six bytes.
 */
namespace LorveLio
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.IO.Ports; 
    

    /// <summary>
    /// All card calls use device number 0. The sector, block and key fields are shared, so every
    /// authenticating method works on the same sector.
    /// </summary>
    public class RfidSdkd
    {
        /// <summary>
        /// Blocks the calling thread; the success paths use it to hold one light setting for 200 ms
        /// before switching to the next.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern void Sleep(int dwMilliseconds);

        /// <summary>
        /// Every native entry point returns an int status; the callers treat 0 as success and any
        /// other value as failure.
        /// </summary>
        [DllImport("MasterRD.dll")]
        private static extern int lib_ver(ref uint pVer);
        [DllImport("MasterRD.dll")]
        private static extern int rf_init_com(int port, int baud);
        [DllImport("MasterRD.dll")]
        private static extern int rf_ClosePort();
        [DllImport("MasterRD.dll")]
        private static extern int rf_antenna_sta(Int16 icdev, byte mode);
        [DllImport("MasterRD.dll")]
        private static extern int rf_init_type(Int16 icdev, byte type);
        [DllImport("MasterRD.dll")]
        private static extern int rf_request(Int16 icdev, byte mode, ref UInt16 pTagType);
        /// <summary>
        /// Fills the caller's buffer with the serial number bytes and sets pRLength to how many
        /// were written; callers pass a 1024-byte buffer.
        /// </summary>
        [DllImport("MasterRD.dll")]
        private static extern int rf_anticoll(Int16 icdev, byte bcnt, IntPtr pSnr, ref byte pRLength);
        [DllImport("MasterRD.dll")]
        private static extern int rf_select(Int16 icdev, IntPtr pSnr, byte srcLen, ref sbyte Size);
        [DllImport("MasterRD.dll")]
        private static extern int rf_halt(Int16 icdev);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_authentication2(Int16 icdev, byte mode, byte secnr, IntPtr key);
        [DllImport("MasterRD.dll")]
        private static extern int rf_UC_authentication(Int16 icdev, IntPtr key);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_initval(Int16 icdev, byte adr, Int32 value);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_increment(Int16 icdev, byte adr, Int32 value);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_decrement(Int16 icdev, byte adr, Int32 value);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_readval(Int16 icdev, byte adr, ref Int32 pValue);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_read(Int16 icdev, byte adr, IntPtr pData, ref byte pLen);
        [DllImport("MasterRD.dll")]
        private static extern int rf_M1_write(Int16 icdev, byte adr, IntPtr pData);
        [DllImport("MasterRD.dll")]
        private static extern int rf_UC_changekey(Int16 icdev, char[] pKey);
        [DllImport("MasterRD.dll")]
        private static extern int rf_beep(Int16 icdev, char msec);
        [DllImport("MasterRD.dll")]
        private static extern int rf_light(Int16 icdev, char color);

        /// <summary>
        /// Set only by OpenSerialPort and CloseSerialPort. ReadDataRFID, WriteDataRFID,
        /// RequestTicket and both WriteSector overloads return early while it is false.
        /// </summary>
        private bool bConnectedDevice = false;

        public RfidSdkd()
        {
        }
        /// <summary>
        /// Opens the given port at a fixed 19200 baud and returns true only when rf_init_com
        /// reports 0. A failed attempt leaves the flag false even if a port was open before the
        /// call.
        /// </summary>
        public bool OpenSerialPort(int port)
        {
            if (bConnectedDevice == false)
            {
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            else
            {
                // An already-open port is closed first, so a second call moves the connection to
                // the new port instead of initialising on top of the old one.
                rf_ClosePort();
                int ret = rf_init_com(port, 19200);
                if (ret == 0)
                    bConnectedDevice = true;
                else
                    bConnectedDevice = false;
            }
            return bConnectedDevice;
        }
        public bool CloseSerialPort()
        {
            // Any exception from the native call, such as the DLL failing to load, is swallowed
            // and reported as false. In that case the flag keeps its previous value.
            try
            {
                rf_ClosePort();
                bConnectedDevice = false;
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Maps one ASCII hex digit of either case to 0–15; for example, 'c' (0x63) gives 0x63 -
        /// 0x61 + 10 = 12. Any other byte yields 0, so a stray character reads as a zero nibble.
        /// </summary>
        static byte GetHexBitsValue(byte ch)
        {

            byte b = 0;
            if (ch <= (byte)'9' && ch >= (byte)'0') b = (byte)(ch - (byte)'0');
            if (ch <= (byte)'F' && ch >= (byte)'A') b = (byte)(ch - (byte)'A' + 10);
            if (ch <= (byte)'f' && ch >= (byte)'a') b = (byte)(ch - (byte)'a' + 10);
            return b;
        }
        static char[] hexDigits =
        { '0', '1', '2', '3', '4', '5', '6', '7',
          '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
        /// <summary>
        /// Always returns two uppercase digits, high nibble first, keeping the leading zero: 0x3A
        /// gives "3A" and 0x05 gives "05".
        /// </summary>
        static string byteHEX(byte ib)
        {
            string return_value = string.Empty;
            try
            {
                char[] Digit = new char[] { '0', '1', '2', '3', '4', '5', '6', '7',
                                            '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                char[] ob = new char[2];
                ob[0] = Digit[(ib >> 4) & 0xF];
                ob[1] = Digit[ib & 0xF];
                return_value = new String(ob);

            }
            catch (Exception ex)
            {

            }
            return return_value;
        }
        /// <summary>
        /// The output is exactly twice as long as the input, e.g. { 0x01, 0xFF } becomes "01FF".
        /// </summary>
        static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            string hexString = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
                hexString += byteHEX(bytes[i]);

            return hexString;
        }
        /// <summary>
        /// Inverse of ToHexString. An odd-length string pads its last nibble with '0': "ABC"
        /// allocates 3/2 + 1 = 2 bytes and yields 0xAB, 0xC0. An empty string yields an empty
        /// array.
        /// </summary>
        static byte[] ToDigitsBytes(string theHex)
        {
            byte[] bLoopback = new byte[theHex.Length / 2 + (theHex.Length % 2 > 0 ? 1 : 0)];

            for (int i = 0; i < bLoopback.Length; i++)
            {
                char chHex = theHex[i * 2];
                char clHex = (i * 2 + 1) < theHex.Length ? theHex[i * 2 + 1] : '0';

                int bit = GetHexBitsValue((byte)chHex);
                int bit1 = GetHexBitsValue((byte)clHex);

                bLoopback[i] = (byte)((bit << 4) + bit1);
            }
            return bLoopback;
        }

        /// <summary>
        /// Set by RequestTicket to the selected card's full serial number in hex, whatever its
        /// length.
        /// </summary>
        private string m_cardNo = string.Empty;
        /// <summary>
        /// Lấy mã hex của UID
        /// </summary>
        public string CheckDataRFID()
        {
            // Requests a card, runs anticollision and hex-encodes the serial number without
            // selecting the card. Any failed status returns "". A 7-byte serial becomes 14
            // characters and is also discarded.
            string CardNo = "";
            Int16 icdev = 0;
            IntPtr pSnr;
            byte RLength = (byte)0xFF; // chiều dài của UID trả về

            // The light is set before the request, so it changes even when no card answers.
            rf_light(icdev, Convert.ToChar(2));

            pSnr = Marshal.AllocHGlobal(1024);
            UInt16 pTagType = 0;
            // The || short-circuits, so anticollision runs only after the request returns 0.
            // Either nonzero status frees the buffer and returns "".
            if (rf_request(icdev, (byte)0x52, ref pTagType) != 0 || rf_anticoll(icdev, (byte)0x04, pSnr, ref RLength) != 0)
            {
                Marshal.FreeHGlobal(pSnr);
                return CardNo;
            }
            byte[] SnrBytes = new byte[RLength]; // mảng chứa UID sau khi đọc
            string strSnr = string.Empty;
            for (int ii = 0; ii < RLength; ii++)
            {
                SnrBytes[ii] = Marshal.ReadByte(pSnr, ii);
                strSnr += byteHEX(SnrBytes[ii]); // chuyển byte thành Hex
            }

            if (strSnr.Length == 8) // nếu là thẻ có UID 4 bytes thì ok
                CardNo = strSnr.Trim(); // trả về chuỗi Hex
            Marshal.FreeHGlobal(pSnr); // huỷ biến

            return CardNo;
        }
        /// <summary>
        /// Parsed with Convert.ToByte on every use, so a non-numeric value throws FormatException
        /// and one above 255 throws OverflowException. A sector's first block is sector * 4; with
        /// "1" that is block 4.
        /// </summary>
        private string sector = "1";
        private string block = "3";
        


        /// <summary>
        /// Hex forms of the fourth block's bytes 0–5, 6–9 and 10–15, which are 12, 8 and 12
        /// characters long. They are cleared before each read, so a read that fails before the
        /// fourth block leaves them empty.
        /// </summary>
        private string keyA2 = "";
        private string key2 = "";
        private string keyB2 = "";

        /// <summary>
        /// Đọc dữ liệu trong thẻ và trả về chuỗi
        /// </summary>
        public string ReadDataRFID()
        {
            // Returns "" when not connected, when authentication fails, or when the read fails or
            // reports a length other than 16. Otherwise it returns the 16 bytes of the sector's
            // first block decoded as ASCII.
            Int16 icdev = 0;
            int st;

            byte mode = (byte)0x60;
            byte secnr = 0;
            if (bConnectedDevice == false)
                return "";
            secnr = Convert.ToByte(sector);
            byte adr = (byte)(Convert.ToByte(block) + secnr * 4);
            string json = "";
                        
            // The 12-digit newKey becomes 6 bytes. The buffer is freed as soon as authentication
            // returns, before the status is checked, so no exit path keeps it.
            IntPtr pKey = Marshal.AllocHGlobal(1024);
            byte[] KeyBytes = ToDigitsBytes(newKey);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pKey, i, KeyBytes[i]);
            // Authentication targets the sector's first block number, e.g. 4 for sector "1".
            st = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), pKey);
            Marshal.FreeHGlobal(pKey);

            if (st != 0)
                return "";

            IntPtr pData;
            byte Len = 0;
            pData = Marshal.AllocHGlobal(1024);
            st = rf_M1_read(icdev, (byte)(secnr * 4), pData, ref Len);
            if (st != 0 || Len != 16)
            {
                Marshal.FreeHGlobal(pData);
                return "";
            }

            byte[] Data = new byte[16];
            for (int ii = 0; ii < Data.Length; ii++)
            {
                Data[ii] = Marshal.ReadByte(pData, ii);
            }
            // Encoding.ASCII replaces any byte above 0x7F with '?', and it keeps zero bytes as
            // '\0' characters in the 16-character result.
            Encoding encoding = Encoding.ASCII;
            json = encoding.GetString(Data);

            // Success is signalled with a beep and light 2, then after 200 ms light 1.
            rf_beep(icdev, Convert.ToChar(20));
            rf_light(icdev, Convert.ToChar(2));
            Sleep(200);
            rf_light(icdev, Convert.ToChar(1));

            Marshal.FreeHGlobal(pData);
            return json;
        }

        /// <summary>
        /// Ghi chuỗi vào thẻ
        /// </summary>
        public bool WriteDataRFID(string data)
        {
            // Authenticates with newKey before checking the text, so oversized text still costs an
            // authentication. A null argument throws at data.Length.
            Int16 icdev = 0;
            int st;
            byte mode = (byte)0x60;
            byte secnr = 0;
            IntPtr pKey;
            byte[] KeyBytes;
            if (bConnectedDevice == false)
                return false;
            secnr = Convert.ToByte(sector);
            // The sector's first block, the same one ReadDataRFID authenticates and reads.
            byte adr = (byte)(secnr * 4);

            pKey = Marshal.AllocHGlobal(1024);
            KeyBytes = ToDigitsBytes(newKey);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pKey, i, KeyBytes[i]);
            st = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), pKey);
            Marshal.FreeHGlobal(pKey);

            if (st != 0)
                return false;


            if (data.Length > 16)
                return false;
            // Pads with spaces to 32 characters: "AB" becomes "AB" plus 30 spaces. The
            // ASCII-to-hex-to-bytes round trip gives the same 32 bytes, with non-ASCII characters
            // turned into '?' (0x3F). All 32 are copied to the buffer, and rf_M1_write receives
            // only the pointer.
            for (int i = data.Length; i < 32; i++) data += " ";
            KeyBytes = Encoding.ASCII.GetBytes(data);
            data = ToHexString(KeyBytes);
            KeyBytes = ToDigitsBytes(data);

            IntPtr pData = Marshal.AllocHGlobal(1024);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pData, i, KeyBytes[i]);

            st = rf_M1_write(icdev, adr, pData);
            Marshal.FreeHGlobal(pData);

            if (st != 0)
                return false;

            rf_beep(icdev, Convert.ToChar(20));
            rf_light(icdev, Convert.ToChar(2));
            Sleep(200);
            rf_light(icdev, Convert.ToChar(1));


            return true;
        }
        /// <summary>
        /// Turns the antenna off, sets the card type, and turns the antenna back on, pausing 20, 20
        /// and 50 ms. Then it requests, runs anticollision and selects a card. Every nonzero status
        /// frees the buffer and returns false. On success m_cardNo receives the serial hex of any
        /// length; a 4-byte serial gives 8 characters. The try turns any exception into false.
        /// </summary>
        private bool RequestTicket()
        {
            try
            {
                Int16 icdev = 0;
                int st;
                byte mode = (byte)0x41;
                byte req_mode = (byte)0x52;
                UInt16 pTagType = 0;
                byte bCnt = 0x04;
                IntPtr pSnr;
                byte RLength = (byte)0xFF;
                sbyte Size = 0;
                if (bConnectedDevice == false)
                {
                    return false;
                }
                pSnr = Marshal.AllocHGlobal(1024);

                for (int i = 0; i < 2; i++)
                {
                    st = rf_antenna_sta(icdev, 0);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }
                    System.Threading.Thread.Sleep(20);
                    st = rf_init_type(icdev, mode);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }
                    System.Threading.Thread.Sleep(20);
                    st = rf_antenna_sta(icdev, 1);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }
                    System.Threading.Thread.Sleep(50);
                    st = rf_request(icdev, req_mode, ref pTagType);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }
                    st = rf_anticoll(icdev, bCnt, pSnr, ref RLength);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }

                    st = rf_select(icdev, pSnr, RLength, ref Size);
                    if (st != 0)
                    {
                        Marshal.FreeHGlobal(pSnr);
                        return false;
                    }

                    byte[] SnrBytes = new byte[RLength];
                    for (int ii = 0; ii < RLength; ii++)
                    {
                        SnrBytes[ii] = Marshal.ReadByte(pSnr, ii);
                    }
                    // Cleared before concatenating, so a previous card's number is never prefixed
                    // to the new one.
                    m_cardNo = string.Empty;
                    for (int ii = 0; ii < RLength; ii++)
                    {
                        m_cardNo += byteHEX(SnrBytes[ii]);
                    }
                    Marshal.FreeHGlobal(pSnr);
                    return true;
                }
                Marshal.FreeHGlobal(pSnr);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Authenticates with oldKey and reads all four blocks of the sector; for sector 1 these
        /// are blocks 4, 5, 6 and 7. Only the fourth block is split into the key fields. It returns
        /// false on any nonzero status or a length other than 16, and does not check the connected
        /// flag itself.
        /// </summary>
        private bool ReadInWrite()
        {
            Int16 icdev = 0;
            int st;

            byte mode = (byte)0x60;
            byte secnr = 0;
            secnr = Convert.ToByte(sector);

            IntPtr pKey = Marshal.AllocHGlobal(256);
            byte[] KeyBytes = ToDigitsBytes(oldKey);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pKey, i * Marshal.SizeOf(typeof(byte)), KeyBytes[i]);
            st = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), pKey);
            Marshal.FreeHGlobal(pKey);
            if (st != 0)
            {
                return false;
            }

            keyA2 = "";
            key2 = "";
            keyB2 = "";

            IntPtr pData;
            pData = Marshal.AllocHGlobal(256);
            // The same 256-byte buffer serves all four reads. Each block is copied out before the
            // next read overwrites it.
            for (int i = 0; i < 4; i++)
            {
                byte Len = 0;
                st = rf_M1_read(icdev, (byte)(secnr * 4 + i), pData, ref Len);
                if (st != 0 || Len != 16)
                {
                    Marshal.FreeHGlobal(pData);
                    return false;
                }
                byte[] Data = new byte[16];
                for (int ii = 0; ii < Data.Length; ii++)
                {
                    Data[ii] = Marshal.ReadByte(pData, ii);
                }
                if (i == 3)
                {

                    byte[] KeyA = new byte[6];
                    byte[] Key = new byte[4];
                    byte[] KeyB = new byte[6];
                    for (int ii = 0; ii < 16; ii++)
                    {
                        if (ii < 6)
                            KeyA[ii] = Data[ii];
                        else if ((ii >= 6) && (ii < 10))
                            Key[ii - 6] = Data[ii];
                        else
                            KeyB[ii - 10] = Data[ii];
                    }
                    keyA2 = ToHexString(KeyA);
                    key2 = ToHexString(Key);
                    keyB2 = ToHexString(KeyB);

                }
            }

            Marshal.FreeHGlobal(pData);


            return true;
        }
        /// <summary>
        /// Calls ReadInWrite to load key2 and keyB2, then authenticates again with oldKey before
        /// writing. The bool argument is not read.
        /// </summary>
        private bool WriteSector(bool temp)
        {
            if (ReadInWrite() == false)
                return false;

            Int16 icdev = 0;
            int st;
            byte mode = (byte)0x60;
            byte secnr = 0;
            IntPtr pKey;
            byte[] KeyBytes;
            if (bConnectedDevice == false)
            {
                return false;
            }
            secnr = Convert.ToByte(sector);
            // With the defaults, block 3 + sector 1 * 4 = block 7, the same fourth block that
            // ReadInWrite split into the key fields.
            byte adr = (byte)(Convert.ToByte(block) + secnr * 4);

            pKey = Marshal.AllocHGlobal(1024);
            KeyBytes = ToDigitsBytes(oldKey);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pKey, i, KeyBytes[i]);
            st = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), pKey);
            Marshal.FreeHGlobal(pKey);
            if (st != 0)
            {
                return false;
            }
            // 12 + 8 + 12 hex digits make 32 characters, which become 16 bytes. The write replaces
            // bytes 0–5 with newKey and writes back bytes 6–15 as they were read.
            string tmpKey = newKey;
            tmpKey += key2;
            tmpKey += keyB2;
            byte[] tmp = ToDigitsBytes(tmpKey);

            IntPtr pData = Marshal.AllocHGlobal(1024);
            for (int i = 0; i < tmp.Length; i++)
                Marshal.WriteByte(pData, i, tmp[i]);

            st = rf_M1_write(icdev, adr, pData);
            Marshal.FreeHGlobal(pData);

            if (st != 0)
            {
                return false;
            }

            // Only a beep signals success here; the lights are left as they are.
            rf_beep(icdev, Convert.ToChar(20));

            return true;
        }
        /// <summary>
        /// Same result as the bool overload, but after ReadInWrite it authenticates and reads the
        /// four blocks again inline. That refreshes keyA2, key2 and keyB2 just before they are used
        /// to build the written block.
        /// </summary>
        private bool WriteSector()
        {
            if (ReadInWrite() == false)
                return false;

            Int16 icdev = 0;
            int st;
            byte mode = (byte)0x60;
            byte secnr = 0;
            IntPtr pKey;
            byte[] KeyBytes;
            if (bConnectedDevice == false)
            {
                return false;
            }
            secnr = Convert.ToByte(sector);
            byte adr = (byte)(Convert.ToByte(block) + secnr * 4);

            pKey = Marshal.AllocHGlobal(1024);
            KeyBytes = ToDigitsBytes(oldKey);
            for (int i = 0; i < KeyBytes.Length; i++)
                Marshal.WriteByte(pKey, i, KeyBytes[i]);
            st = rf_M1_authentication2(icdev, mode, (byte)(secnr * 4), pKey);
            Marshal.FreeHGlobal(pKey);
            if (st != 0)
            {
                return false;
            }

            keyA2 = "";
            key2 = "";
            keyB2 = "";

            IntPtr pData;
            // The 256-byte read buffer is freed before the separate 1024-byte write buffer is
            // allocated.
            pData = Marshal.AllocHGlobal(256);
            for (int i = 0; i < 4; i++)
            {
                byte Len = 0;
                st = rf_M1_read(icdev, (byte)(secnr * 4 + i), pData, ref Len);
                if (st != 0 || Len != 16)
                {
                    Marshal.FreeHGlobal(pData);
                    return false;
                }
                byte[] Data = new byte[16];
                for (int ii = 0; ii < Data.Length; ii++)
                {
                    Data[ii] = Marshal.ReadByte(pData, ii);
                }
                if (i == 3)
                {

                    byte[] KeyA = new byte[6];
                    byte[] Key = new byte[4];
                    byte[] KeyB = new byte[6];
                    for (int ii = 0; ii < 16; ii++)
                    {
                        if (ii < 6)
                            KeyA[ii] = Data[ii];
                        else if ((ii >= 6) && (ii < 10))
                            Key[ii - 6] = Data[ii];
                        else
                            KeyB[ii - 10] = Data[ii];
                    }
                    keyA2 = ToHexString(KeyA);
                    key2 = ToHexString(Key);
                    keyB2 = ToHexString(KeyB);

                }
            }

            Marshal.FreeHGlobal(pData);


            string tmpKey = newKey;
            tmpKey += key2;
            tmpKey += keyB2;
            byte[] tmp = ToDigitsBytes(tmpKey);

            IntPtr pData1 = Marshal.AllocHGlobal(1024);
            for (int i = 0; i < tmp.Length; i++)
                Marshal.WriteByte(pData1, i, tmp[i]);

            st = rf_M1_write(icdev, adr, pData1);
            Marshal.FreeHGlobal(pData1);

            if (st != 0)
            {
                return false;
            }

            rf_beep(icdev, Convert.ToChar(20));

            return true;
        }


        /// <summary>
        /// oldKey authenticates the sector writers. newKey authenticates ReadDataRFID and
        /// WriteDataRFID and becomes the first six bytes written by WriteSector. Each must be 12
        /// hex digits to give the 6 key bytes.
        /// </summary>
        private string oldKey = "FFFFFFFFFFFF";
        private string newKey = "FFFFFFFFFFFF";


    }
}
