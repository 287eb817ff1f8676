/*
 * Computes a parking fee in whole currency units for one car. GetCost is the entry point: it looks
 * up the pricing configuration by the car's IdPart, stores the car, the configuration and the
 * entry and exit times in static fields, then picks a tariff by the configuration's ID: "0" is
 * free, "1" uses getCongVan, "2" uses getLuyTuyen and any other ID uses getTongHop, with
 * monthly-ticket holders handled separately. The helpers take no car argument and read those
 * static fields, so they give meaningful results only after GetCost has set them, and each call
 * overwrites the previous call's state. Any exception inside GetCost, such as a configuration
 * value that is not a number, yields 0.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows;

namespace LorveLio.C.Controller
{
    public class MoneyProcess
    {
        /// <summary>
        /// Window start and end in minutes since midnight, parsed from the monthly-ticket note by
        /// isInCar and read by getTicketLimit; for example "18:00" gives 1080. Both are reset to 0
        /// when parsing the numbers fails.
        /// </summary>
        private static int startHour = 0;
        private static int endHour = 0;
        /// <summary>
        /// Car and pricing configuration of the current GetCost call; the helpers read every price
        /// and hour limit from icom.
        /// </summary>
        private static Car icar;
        private static Computer icom;
        /// <summary>
        /// Charged interval of the current call. GetCost copies it from the car and may move
        /// timeStart forward to a lapsed ticket's end date; every tariff helper measures this
        /// interval.
        /// </summary>
        private static DateTime timeStart = DateTime.MinValue;
        private static DateTime timeEnd = DateTime.MinValue;
        /// <summary>
        /// Tells whether the stay fits inside the ticket window written in note as "HH:mm-HH:mm"
        /// (11 characters). Returns false when entry is before the window start or exit is after
        /// the window end, and true for a stay inside it. It also returns true whenever the note is
        /// malformed or a parse fails, so those cases never lead to a ticket charge in GetCost.
        /// </summary>
        private static bool isInCar(string note, DateTime timeStart, DateTime timeEnd)
        {
            if (note.Length != 11) return true;
            else
            {
                try
                {
                    // Exactly one dash, with one colon on each side, is required; any other shape
                    // counts as inside the window.
                    string[] t = note.Split(new string[] { "-" }, StringSplitOptions.None);
                    if (t.Length != 2) return true;


                    string[] g1 = t[0].Split(new string[] { ":" }, StringSplitOptions.None);
                    if (g1.Length != 2) return true;

                    string[] g2 = t[1].Split(new string[] { ":" }, StringSplitOptions.None);
                    if (g2.Length != 2) return true;

                    // HHmm plus "00" gives a six-digit time of day, so "06:30" becomes "063000". A
                    // date is later put in front of it so that it matches the yyyyMMddHHmmss
                    // format of ts and te.
                    string gio1 = g1[0].ToString() + g1[1].ToString() + "00";
                    string gio2 = g2[0].ToString() + g2[1].ToString() + "00";

                    try
                    {
                        startHour = int.Parse(g1[0].ToString()) * 60 + int.Parse(g1[1].ToString());
                        endHour = int.Parse(g2[0].ToString()) * 60 + int.Parse(g2[1].ToString());
                    }
                    catch
                    {
                        startHour = 0;
                        endHour = 0;
                    }
                    // Fourteen-digit yyyyMMddHHmmss strings compare as numbers in the same order
                    // as the times they encode, which the double.Parse comparisons below rely on.
                    string ts = timeStart.ToString("yyyyMMddHHmmss");
                    string te = timeEnd.ToString("yyyyMMddHHmmss");
                    // Window end as a DateTime on the entry day, or on the next day for an
                    // overnight window; it is given to the car when the exit falls after the
                    // window.
                    DateTime ths = new DateTime();

                    // A zero-length window such as "08:00-08:00" counts as inside.
                    if (gio1 == gio2) return true;

                    // A start earlier than the end means a same-day window; otherwise the window
                    // crosses midnight, so "18:00-06:00" ends at 06:00 on the day after entry.
                    if (double.Parse(gio1) < double.Parse(gio2))
                    {
                        gio1 = timeStart.ToString("yyyyMMdd") + gio1;
                        gio2 = timeStart.ToString("yyyyMMdd") + gio2;
                        ths=new DateTime(timeStart.Year,timeStart.Month,timeStart.Day, int.Parse(g2[0].ToString()),int.Parse(g2[1].ToString()),0);
                    }
                    else
                    {
                        gio1 = timeStart.ToString("yyyyMMdd") + gio1;
                        gio2 = timeStart.AddDays(1).ToString("yyyyMMdd") + gio2;
                        ths = new DateTime(timeStart.AddDays(1).Year, timeStart.AddDays(1).Month, timeStart.AddDays(1).Day, int.Parse(g2[0].ToString()), int.Parse(g2[1].ToString()), 0);
                    }

                    if (double.Parse(ts) < double.Parse(gio1)) return false;

                    // Exit after the window end: the car's TimeStart is moved to the window end.
                    // This changes the Car object passed to GetCost, not the static timeStart that
                    // getTicketLimit counts from.
                    if (double.Parse(te) > double.Parse(gio2))
                    {
                        icar.TimeStart = ths;
                        return false;
                    }
                    return true;

                }
                catch
                {
                    // Any parse error, such as non-digit hours, counts as inside the window.
                    return true;
                }
            }
        }
        /// <summary>
        /// Charges MoneyTicketLimit once for each UnitTicketLimit-hour step from timeStart up to
        /// timeEnd whose clock time lies outside the window in startHour and endHour, so it relies
        /// on isInCar having just set them. Example: window 08:00-17:00 (480 to 1020), unit 1,
        /// entry 06:30, exit 09:30. The steps at 06:30 and 07:30 count, 08:30 does not, and 09:30
        /// is not before the exit, so the result is 2 times the amount.
        /// </summary>
        public static int getTicketLimit()
        {
           
            DateTime beginDate;
            int countFree, donVi, tien;
            try
            {
                beginDate = timeStart;
                countFree = 0;
                donVi = 0;
                tien = 0;

                // TryParse leaves 0 for a non-numeric value. A zero unit returns before the loop,
                // which would otherwise never advance with AddHours(0).
                int.TryParse(icom.UnitTicketLimit, out donVi);
                int.TryParse(icom.MoneyTicketLimit, out tien);

                if (donVi == 0) return 0;
                if (tien == 0) return 0;

                // Same-day window: a step counts when it is at or before the start or at or after
                // the end, so both boundary minutes count.
                if (startHour < endHour)
                    while (beginDate < timeEnd)
                    {

                        if (beginDate.Hour * 60 + beginDate.Minute <= startHour || beginDate.Hour * 60 + beginDate.Minute >= endHour) countFree++;
                        beginDate = beginDate.AddHours(donVi);
                    }
                else
                    while (beginDate < timeEnd)
                    {

                        // Overnight window: a step counts only when it is strictly between the end
                        // and the start, so boundary minutes do not count here.
                        if (beginDate.Hour * 60 + beginDate.Minute > endHour && beginDate.Hour * 60 + beginDate.Minute < startHour) countFree++;
                        beginDate = beginDate.AddHours(donVi);
                    }
            
                return countFree * tien;

            }
            catch
            {
                
            }
            return 0;
        }
        /// <summary>
        /// Returns the fee for car, or 0 when the configuration is missing, its ID is "0", or any
        /// step throws. The shared static fields are set before any check so that every helper
        /// called below works on this car.
        /// </summary>
        public static int GetCost(Car car)
        {
            try
            {
                Computer com = ComputerProcess.getComputer(car.IdPart);
                icar = car;
                icom = com;
                timeStart = icar.TimeStart;
                timeEnd = icar.TimeEnd;
                if (com == null) return 0;
                if (com.ID == "0") return 0;//khong tinh tien
                else if (com.ID == "1")
                {
                    // Under ID "1" a monthly ticket means no charge; without one the getCongVan
                    // tariff applies.
                    if (car.ticketMonth.isTicketmoth)
                    {
                        return 0;
                    }
                    else
                    {
                        return
                            getCongVan();
                    }
                }
                else if (com.ID == "2")
                {
                    if (car.ticketMonth.isTicketmoth)
                    {
                        // Ticket lapsed before now: charging starts at the later of entry and
                        // ticket end, and only when GetTicketMoney is set. Example: the ticket
                        // ended at 10:00, entry was 08:00 and exit 12:00, so timeStart becomes
                        // 10:00 and two hours are priced.
                        if (car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            if (timeStart < car.ticketMonth.DateEnd) timeStart = car.ticketMonth.DateEnd;
                            if (com.GetTicketMoney)
                                return
                                    getLuyTuyen();
                            else
                                return 0;
                        }
                        else
                        {
                            // Ticket still valid: a fee is charged only when isInCar reports the
                            // stay outside the note's window. That call must come first because
                            // getTicketLimit reads the window it parses.
                            if(!isInCar(car.ticketMonth.Note,car.TimeStart,car.TimeEnd)) 
                                return getTicketLimit();
                            return 0;
                        }
                    }
                    else
                        try{
                        // No monthly ticket: hourly tariff; an exception such as a non-numeric
                        // setting gives 0.
                        return
                            getLuyTuyen();
                            }catch{
                            return 0;
                            }

                }
                else
                {
                    // Any other ID follows the same ticket rules as ID "2" but prices the stay
                    // with getTongHop.
                    if (car.ticketMonth.isTicketmoth)
                    {
                        if (car.ticketMonth.DateEnd < DateTime.Now)
                        {
                            if (timeStart < car.ticketMonth.DateEnd) timeStart = car.ticketMonth.DateEnd;
                            if (com.GetTicketMoney)
                                return
                                    getTongHop();
                            else
                                return 0;
                        }
                        else
                        {
                            if (!isInCar(car.ticketMonth.Note, car.TimeStart, car.TimeEnd))
                                return getTicketLimit();
                            return 0;
                        }
                    }
                    else
                    {
                        try{
                        return
                            getTongHop();
                        }catch{
                            return 0;
                        }
                    }

                }
            }
            catch
            {
                // Exceptions from the lookup or from any helper, including int.Parse on
                // configuration strings, end here as a fee of 0.
                return 0;
            }
        }

        /// <summary>
        /// Counts how many daytime bands the stay enters. A band runs from HourEnd hours plus
        /// MoneyTicketLimit minutes after midnight to HourBegin hours plus IsCongDon minutes after
        /// midnight. Two consecutive days are tracked, and all bounds shift forward one day after
        /// the second band is passed. A band is counted as soon as the cursor enters it, even if
        /// the exit falls inside it.
        /// </summary>
        public static int CountLanPhat()
        {
            int BH1, KT1;
            int BD; int TDD;
            DateTime Ngay, SBH1, SKT1, SBH2, SKT2;
            int Count;
            BH1 = int.Parse(icom.HourBegin);
            KT1 = int.Parse(icom.HourEnd);
            BD = int.Parse(icom.IsCongDon);
            TDD = int.Parse(icom.MoneyTicketLimit);

            // Bands are anchored to midnight of the entry day.
            Ngay = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            // ngay 1
            SKT1 = Ngay.AddHours(KT1).AddMinutes(TDD);// 7h01

            SBH1 = Ngay.AddHours(BH1).AddMinutes(BD); // 18h00

            // ngay 2
            SKT2 = Ngay.AddDays(1).AddHours(KT1).AddMinutes(TDD);// 7h01
            SBH2 = Ngay.AddDays(1).AddHours(BH1).AddMinutes(BD); // 18h00

            DateTime ngayvao = timeStart;
            DateTime ngayra = timeEnd;

            // Example with bands 07:01-18:00, entry 06:00 and exit 20:00 the next day. The cursor
            // jumps to 07:01 and counts 1, jumps to 18:00, then to 07:01 the next day and counts
            // 2. It then jumps to 18:00, shifts all bounds a day, and jumps to 07:01 two days on,
            // which is past the exit, so the result is 2.
            Count = 0;
            while (ngayvao < ngayra)
            {
                // tính lan phat ban ngay
                if (ngayvao >= Ngay && ngayvao < SKT1)
                {
                    // Adding the remaining seconds jumps the cursor straight to the band start
                    // instead of stepping minute by minute.
                    ngayvao = ngayvao.AddSeconds((SKT1 - ngayvao).TotalSeconds);
                    continue;
                }
                else if (ngayvao >= SKT1 && ngayvao < SBH1)
                {
                    Count++;
                    ngayvao = ngayvao.AddSeconds((SBH1 - ngayvao).TotalSeconds);
                    continue;
                }


                // ngay tiep theo
                if (ngayvao >= SBH1 && ngayvao < SKT2)
                {
                    ngayvao = ngayvao.AddSeconds((SKT2 - ngayvao).TotalSeconds);
                    continue;
                }
                else if (ngayvao >= SKT2 && ngayvao < SBH2)
                {
                    Count++;
                    ngayvao = ngayvao.AddSeconds((SBH2 - ngayvao).TotalSeconds);                   
                    Ngay = Ngay.AddDays(1);
                    SKT1 = SKT1.AddDays(1);
                    SBH1 = SBH1.AddDays(1);
                    SKT2 = SKT2.AddDays(1);
                    SBH2 = SBH2.AddDays(1);
                    continue;
                }
                else
                {
                    // A cursor in none of the four ranges advances one minute per pass until it
                    // reaches one of them or passes the exit.
                    ngayvao = ngayvao.AddMinutes(1);
                    continue;
                }
            }

            return Count;
        }
        /// <summary>
        /// Sums the minutes of the stay that fall inside the daytime bands, defined as in
        /// CountLanPhat, and rounds the total up to whole hours. The cursor jumps between band
        /// starts, band ends and the exit; each band it finishes moves that band's bounds a day
        /// ahead so that later days are covered.
        /// </summary>
        public static int CountSoGioPhat()
        {
            int BH1, KT1;
            int BD; int TDD;

            BH1 = int.Parse(icom.HourBegin);
            KT1 = int.Parse(icom.HourEnd);
            BD = int.Parse(icom.IsCongDon);
            TDD = int.Parse(icom.MoneyTicketLimit);
            
            DateTime Ngay, SKT1, SBH1, SKT2, SBH2;

            Ngay = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            // ngay 1
            SKT1 = Ngay.AddHours(KT1).AddMinutes(TDD);// 7h01

            SBH1 = Ngay.AddHours(BH1).AddMinutes(BD); // 18h00

            // ngay 2
            SKT2 = Ngay.AddDays(1).AddHours(KT1).AddMinutes(TDD);// 7h01
            SBH2 = Ngay.AddDays(1).AddHours(BH1).AddMinutes(BD); // 18h00

            DateTime ngayvao = timeStart;
            DateTime ngayra = timeEnd;
            double TotalMinutes;
            TotalMinutes = 0;
            while (ngayvao < ngayra)
            {
                // tính lan phat ban ngay
                if (ngayvao >= SKT1 && ngayvao < SBH1)
                {
                    // Exit inside the band: only the minutes up to the exit are added, and the
                    // loop ends.
                    if (ngayra < SBH1)
                    {
                        TotalMinutes += (ngayra - ngayvao).TotalMinutes;
                        ngayvao = ngayra;
                        SKT1 = SKT1.AddDays(1);
                        continue;
                    }
                    else
                    {
                        TotalMinutes += (SBH1 - ngayvao).TotalMinutes;
                        ngayvao = SBH1;
                        SKT1 = SKT1.AddDays(1);
                        SBH1 = SBH1.AddDays(1);
                        continue;
                    }
                }


                // ngay tiep theo
                if (ngayvao >= SKT2 && ngayvao < SBH2)
                {
                    if (ngayra < SBH2)
                    {
                        TotalMinutes += (ngayra - ngayvao).TotalMinutes;
                        ngayvao = ngayra;
                        SKT2 = SKT2.AddDays(1);
                        SBH2 = SBH2.AddDays(1);
                    }
                    else
                    {
                        TotalMinutes += (SBH2 - ngayvao).TotalMinutes;
                        ngayvao = SBH2;
                        SKT2 = SKT2.AddDays(1);
                        SBH2 = SBH2.AddDays(1);
                    }
                }
                else
                {
                    // Outside both bands: the cursor moves to the next band start, or straight to
                    // the exit when the exit comes first, and nothing is added.
                    if (ngayvao < SKT1)
                    {
                        ngayvao = ngayra < SKT1 ? ngayra : SKT1;
                    }
                    else if (ngayra < SKT2)
                    {
                        ngayvao = ngayra;
                    }
                    else
                    {
                        ngayvao = SKT2;
                    }
                    continue;
                }


            }
            // Rounds up to hours: 120 minutes gives 2, 121 gives 3 and 0 gives 0.
            if (TotalMinutes % 60 == 0)
            {
                return (int)TotalMinutes / 60;
            }
            return (int)TotalMinutes / 60 + 1;
        }
        /// <summary>
        /// Tính thời gian
        /// </summary>
        /// <returns></returns>
        private static int TinhTien1()
        {
            // Stay length in whole minutes, with seconds dropped, rounded up to hours: 90 minutes
            // gives 2, 120 gives 2 and 59 seconds gives 0.
            int timep = (int)(timeEnd - timeStart).TotalMinutes;

            if (timep % 60 == 0)
            {
                return timep / 60;
            }
            return timep / 60 + 1;
        }
        /// <summary>
        /// ban ngay la 0h00 && ban dem la 18h00
        /// </summary>
        /// <returns></returns>
        public static int getCongVan()
        {
            int BH1, KT1;
            int BD; int TDD;

            BH1 = int.Parse(icom.HourBegin);
            KT1 = int.Parse(icom.HourEnd);
            BD = int.Parse(icom.IsCongDon);
            TDD = int.Parse(icom.MoneyTicketLimit);

            int tien1th, tiend, tiennien;
            tien1th = int.Parse(icom.Normal1);
            tiend = int.Parse(icom.Normal3);

            DateTime Ngay, SKT2, SBH1, SBD;
            Ngay = new DateTime(timeStart.Year, timeStart.Month, timeStart.Day, 0, 0, 0);
            tiennien = int.Parse(icom.Night);

            SKT2 = Ngay.AddDays(1).AddHours(KT1).AddMinutes(TDD);// 7h01


            SBH1 = Ngay.AddDays(1).AddHours(BH1).AddMinutes(BD); // 18h00

            // Band end on the entry day; together with SBH1 on the next day it frames the
            // one-night case below.
            SBD = Ngay.AddHours(BH1).AddMinutes(BD);

            int TgPD = int.Parse(icom.PhuThuBD);
            int TgPC = int.Parse(icom.PhuThuCost);
            int TgPK = int.Parse(icom.PhuThuKT);
            int thua1th = int.Parse(icom.Normal2);
            // tinh thoi gian
            int ptin1 = TinhTien1();
            // tinh phat
            int sophat = CountLanPhat();
            int tong = 0;
            int tinh1 = (int)(timeEnd - timeStart).TotalMinutes;

            // Short stay: with PhuThuBD 15, a 10-minute stay returns PhuThuCost flat, with no band
            // charges.
            if (tinh1 < TgPD) return TgPC;
            if (timeStart != timeEnd)
            {
                // Entry is before the entry-day band end and exit is before the next day's band
                // end. When the stay is shorter in days than the band count, one band is taken
                // off. Example: 06:00 to 10:00 the next day is about 1.17 days with 2 bands
                // counted, so 1 band is charged.
                if (timeStart < SBD && timeEnd < SBH1)
                {
                    if ((timeEnd - timeStart).TotalDays < sophat && sophat > 1) sophat--;
                }
            }

            if (ptin1 > tiennien)
            {
                // With both Night and PhuThuKT at zero only band charges apply; this returns
                // before the remainder operations below, which would divide by zero with these
                // values.
                if (tiennien == 0 && TgPK == 0) return sophat * tiend;
                // Both branches give the same total; a remainder in the extra hours adds one more
                // block. Example: Night 4, PhuThuKT 2 and 9 hours leave 5 extra hours, which make
                // 3 blocks of Normal2.
                if (ptin1 % tiennien == 0 && (ptin1 - tiennien) % TgPK == 0)
                {
                    tong = ((ptin1 - tiennien) / TgPK) * thua1th + tien1th + sophat * tiend;
                }
                else if ((ptin1 - tiennien) % TgPK == 0)
                {
                    tong = ((ptin1 - tiennien) / TgPK) * thua1th + tien1th + sophat * tiend;
                }
                else
                {
                    tong = ((ptin1 - tiennien) / TgPK + 1) * thua1th + tien1th + sophat * tiend;
                }
            }
            else if (ptin1 == 0)
            {
                tong = (tiend);
            }
            else
            {
                // Within Night hours: Normal1 plus the band charges.
                tong = tien1th + sophat * tiend;
            }
            return tong;

        }
        /// <summary>
        /// Hourly tariff over the static interval. Hours are rounded up and then priced in tiers:
        /// up to HourBegin hours pay Normal1, and up to HourBegin plus HourEnd hours pay Normal1
        /// plus Normal2. Longer stays use IsCongDon to choose how Normal3 is charged for each
        /// started PhuThuCost-hour block.
        /// </summary>
        private static int getLuyTuyen()
        {
            int tien1th, tientn, tiend;
            tien1th = int.Parse(icom.Normal1);
            tientn = int.Parse(icom.Normal2);
            tiend = int.Parse(icom.Normal3);
            int phutinh, tientinh;
            int h1, ksb1, kp1, hient;
            h1 = int.Parse(icom.HourBegin);
            ksb1 = int.Parse(icom.HourEnd);
            kp1 = int.Parse(icom.PhuThuCost);
            hient = int.Parse(icom.IsCongDon);
            tientinh = 0;
            // Truncated total hours, plus one for any leftover minutes or seconds: 2h00m30s gives
            // 3, and exactly 2h gives 2.
            phutinh = (int)(timeEnd - timeStart).TotalHours;
            int solanphut = (timeEnd - timeStart).Minutes;
            if (solanphut != 0) phutinh++;
            if (solanphut == 0 && (timeEnd - timeStart).Seconds > 0) phutinh++;

            if (phutinh <= h1)
            {
                tientinh = tien1th;
            }
            else if (phutinh > h1 && phutinh <= h1 + ksb1)
            {
                tientinh = tien1th + tientn;
            }
            else
            {
                       
                // IsCongDon 0 prices all hours in blocks, 1 adds the blocks beyond HourBegin to
                // Normal1, and any other value adds the blocks beyond both tiers to Normal1 plus
                // Normal2. Example: tiers of 2 and 2, block size 3, value 2 and 9 hours leave 5
                // extra hours, which make 2 blocks. A PhuThuCost of 0 throws here, and GetCost
                // turns that into 0.
                if(hient==0)
                    tientinh = (phutinh/kp1 + (phutinh%kp1 == 0 ? 0 : 1)) * tiend; 
                else if (hient == 1)
                {
                    tientinh = tien1th + ((phutinh - h1) / kp1 + ((phutinh - h1) % kp1 == 0 ? 0 : 1)) * tiend;                  
                }
                else
                {
                    tientinh = tien1th + tientn + ((phutinh - h1 - ksb1) / kp1 + ((phutinh - h1 - ksb1) % kp1 == 0 ? 0 : 1)) * tiend;                  
                }
            }
            return tientinh;
        }
        /// <summary>
        /// Same tiered tariff for a given interval; Note uses it to price the segments built by
        /// getTongHop.
        /// </summary>
        private static int getLuyTuyen(DateTime tgBatDau, DateTime tgKetThuc)
        {
            int tien1th, tientn, tiend;
            tien1th = int.Parse(icom.Normal1);
            tientn = int.Parse(icom.Normal2);
            tiend = int.Parse(icom.Normal3);
            int phutinh, tientinh;
            int h1, ksb1, kp1, hient;
            h1 = int.Parse(icom.HourBegin);
            ksb1 = int.Parse(icom.HourEnd);
            kp1 = int.Parse(icom.PhuThuCost);
            hient = int.Parse(icom.IsCongDon);
            tientinh = 0;
            // Uses the Hours component (0 to 23) of the span rather than TotalHours, so full days
            // are not counted: a 26-hour segment starts from 2.
            phutinh = (tgKetThuc - tgBatDau).Hours;
            int solanphut = (tgKetThuc - tgBatDau).Minutes;
            if (solanphut != 0) phutinh++;
            if (solanphut == 0 && (tgKetThuc - tgBatDau).Seconds > 0) phutinh++;
            if (phutinh <= h1)
            {
                tientinh = tien1th;
            }
            else if (phutinh > h1 && phutinh <= h1 + ksb1)
            {
                tientinh = tien1th + tientn;
            }
            else
            {
                // A zero block size returns 0 rather than dividing.
                if (kp1 == 0) return 0;
                if (hient == 0)
                {
                    if (phutinh % kp1 == 0)
                    {
                        tientinh = (phutinh / kp1) * tiend;
                    }
                    else
                    {
                        tientinh = (phutinh / kp1 + 1) * tiend;
                    }
                }
                else if (hient == 1)
                {
                    if ((phutinh - h1) % kp1 == 0)
                    {


                        tientinh = tien1th + (phutinh - h1) / kp1 * tiend;
                    }
                    else
                    {
                        tientinh = tien1th + ((phutinh - h1) / kp1 + 1) * tiend;
                    }
                }
                else
                {

                    if ((phutinh - h1 - ksb1) % kp1 == 0)
                    {

                        tientinh = tien1th + tientn + (phutinh - h1 - ksb1) / kp1 * tiend;
                    }
                    else
                    {
                        tientinh = tien1th + tientn + ((phutinh - h1 - ksb1) / kp1 + 1) * tiend;
                    }
                }
            }
            return tientinh;
        }
        /// <summary>
        /// One segment of a split stay. Segments with isDate set are priced by the hourly tariff
        /// over their own start and end; the others cost the flat Night amount whatever their
        /// length.
        /// </summary>
        private class Note
        {
            public DateTime dateStart;
            public DateTime dateEnd;
            public bool isDate;
            public int getCost()
            {
                if (!isDate)
                {
                    return int.Parse(icom.Night);
                }
                else
                {
                    return getLuyTuyen(dateStart, dateEnd);
                }
            }
        }
        /// <summary>
        /// Splits the stay at PhuThuBD and PhuThuKT o'clock, alternating between hourly-priced
        /// segments and flat Night segments, and sums the Note cost of each. Example with 18 and 6,
        /// entry 10:00 and exit 08:00 the next day: hourly 10:00-18:00, flat 18:00-06:00, then
        /// hourly 06:00-08:00 clamped to the exit.
        /// </summary>
        private static int getTongHop()
        {
            
            int BH1, KT1;
            BH1 = int.Parse(icom.PhuThuBD);
            KT1 = int.Parse(icom.PhuThuKT);

            int tien1th, tientn, tiend;
            tien1th = int.Parse(icom.Normal1);
            tientn = int.Parse(icom.Normal2);
            tiend = int.Parse(icom.Normal3);
            int h1, ksb1, kp1, hient,tiennien;
            h1 = int.Parse(icom.HourBegin);
            ksb1 = int.Parse(icom.HourEnd);
            kp1 = int.Parse(icom.PhuThuCost);
            hient = int.Parse(icom.IsCongDon);
            tiennien = int.Parse(icom.Night);
            int sum = 0;           
            // PhuThuBD is not before PhuThuKT, so the flat segment wraps midnight. An entry hour
            // from PhuThuBD through 23, or before PhuThuKT, starts in it.
            if (BH1 >= KT1)
            {      
              
                bool isBanDem = false;

                if ((timeStart.Hour >= BH1 && timeStart.Hour <= 23) || (timeStart.Hour >= 0 && timeStart.Hour < KT1)) isBanDem = false;
                else isBanDem = true;

                DateTime dateEnd;
                // Each pass starts where the last segment ended; the final segment is clamped to
                // the exit and breaks the loop.
                for (DateTime date1 = timeStart; date1 < timeEnd; date1 = dateEnd)
                {

                    DateTime datetemp1 = date1;
                    dateEnd = timeEnd;

                    Note note = new Note();

                    if (isBanDem)
                    {
                        // tao mốc thời gian để tính: chuyển ca
                        dateEnd = new DateTime(datetemp1.Year, datetemp1.Month, datetemp1.Day, BH1, 0, 0);

                        // tính
                        note.dateStart = datetemp1;
                        note.dateEnd = dateEnd;
                        note.isDate = true;

                        if (dateEnd >= timeEnd)
                        {
                            dateEnd = timeEnd;
                            note.dateEnd = dateEnd;
                            sum+= note.getCost();
                            break;
                        }

                        sum += note.getCost();
                        isBanDem = false;

                    }
                    else
                    {
                        // The flat segment ends at PhuThuKT o'clock on the same day when it
                        // started before that hour, otherwise on the next day.
                        DateTime ngayKetThuc = datetemp1.Hour < KT1 ? datetemp1 : datetemp1.AddDays(1);
                        dateEnd = new DateTime(ngayKetThuc.Year, ngayKetThuc.Month, ngayKetThuc.Day, KT1, 0, 0);


                        note.dateStart = datetemp1;
                        note.dateEnd = dateEnd;
                        note.isDate = false;

                        if (dateEnd >= timeEnd)
                        {
                            dateEnd = timeEnd;
                            note.dateEnd = dateEnd;
                            sum += note.getCost();
                            break;
                        }

                        sum+= note.getCost();

                        isBanDem = true;
                    }
                }
            }
            else
            {               
                // PhuThuBD is before PhuThuKT, so the flat segment lies within one day, from
                // PhuThuBD to PhuThuKT o'clock; any other entry hour starts an hourly segment.
                bool isBanDem = false;

                if (timeStart.Hour >= BH1 && timeStart.Hour < KT1) isBanDem = false;
                else isBanDem = true;

                DateTime dateEnd;
                for (DateTime date1 = timeStart; date1 < timeEnd; date1 = dateEnd)
                {

                    DateTime datetemp1 = date1;
                    dateEnd = timeEnd;

                    Note note = new Note();

                    if (isBanDem)
                    {
                        // tao mốc thời gian để tính: chuyển ca
                        DateTime ngayBatDau = datetemp1.Hour < BH1 ? datetemp1 : datetemp1.AddDays(1);
                        // The hourly segment ends at the next PhuThuBD o'clock: today if that hour
                        // has not yet been reached, otherwise tomorrow.
                        dateEnd = new DateTime(ngayBatDau.Year, ngayBatDau.Month, ngayBatDau.Day, BH1, 0, 0);

                        // tính
                        note.dateStart = datetemp1;
                        note.dateEnd = dateEnd;
                        note.isDate = true;

                        if (dateEnd >= timeEnd)
                        {
                            dateEnd = timeEnd;
                            note.dateEnd = dateEnd;
                            sum += note.getCost();
                            break;
                        }

                        sum+= note.getCost();

                        isBanDem = false;

                    }
                    else
                    {
                        // tao mốc thời gian để tính: chuyển ca
                        dateEnd = new DateTime(datetemp1.Year, datetemp1.Month, datetemp1.Day, KT1, 0, 0);

                       
                        note.dateStart = datetemp1;
                        note.dateEnd = dateEnd;
                        note.isDate = false;

                        if (dateEnd >= timeEnd)
                        {
                            dateEnd = timeEnd;
                            // The end is not copied into note here, because a flat segment's cost
                            // does not depend on its dates.
                            sum += note.getCost();
                            break;
                        }

                        sum+= note.getCost();

                        isBanDem = true;
                    }
                }
            }
            return sum;
        }

    }
}
