/*
 * Prints a parking fee receipt to the printer without showing a dialog. The caller stores the
 * vehicle in the static car field, then calls Print_Info_Parking. Its PrintPage handler lays the
 * receipt out top to bottom: title lines and logo from SetCardProcess, then date, plate, vehicle
 * type, entry and exit times, parked duration, fee and staff id. car is cleared after a print that
 * returns normally, so it must be set again before each receipt.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using LorveLio.C.Controller;
namespace LorveLio.C.Other.Printer
{
    public class PrintController
    {
        /// <summary>
        /// The page handler reads Digit, PartName, TimeStart, TimeEnd, Cost, IdTicketMonth and
        /// IdOut from this object.
        /// </summary>
        public static Car car = null;
        #region in thu
        public static void Print_Info_Parking()
        {
            try
            {
                PrintDocument pd_CarIn = new PrintDocument();
                pd_CarIn.PrintPage += new PrintPageEventHandler(pd_PrintKhachHang);
                // The PrintController property sets print options - 
                // in this case, hide the print dialog.
                pd_CarIn.PrintController = new StandardPrintController();
                // Print runs the PrintPage handler before returning, so car can be cleared right
                // after. An exception skips that reset.
                pd_CarIn.Print();
                car = null;
            }
            catch (Exception ex)
            {
            }
        }

        private static void pd_PrintKhachHang(object sender, PrintPageEventArgs ev)
        {
            System.Drawing.Font printFont;
            Graphics g = ev.Graphics;
            // sumary is the running y position. Each text row advances it by topSpace (20), with
            // labels at x and values at x + levelSpace (100).
            int kcachSoDauTrang = 10;
            // tong cong
            int sumary = 0;
            int topItems = 0;
            int topSpace = 20;
            int levelSpace = 100;
            string notDot = " : ";

            // title
            string[] titleLines = SetCardProcess.getSetCard().Title.Split(new[] { ";" }, StringSplitOptions.None);
            // The configured title is split on ";", and each part is printed as one bold line.
            foreach (string title in titleLines)
            {
                printFont = new System.Drawing.Font("Times New Roman", 9, System.Drawing.FontStyle.Bold);
                g.DrawString(title, printFont, Brushes.Black, kcachSoDauTrang, sumary);
                printFont.Dispose();
                sumary = sumary + topSpace;
            }
            sumary = sumary + 20;
            // If the logo cannot be loaded or drawn, the exception is ignored and the receipt
            // continues at the same height without it.
            try
            {
                Image im;
                Bitmap temp = SaveDb.ShowTicketImages("HinhLogo", SetCardProcess.getSetCard().Logo);
                im = temp;
                Point loc = new Point(10, sumary);
                ev.Graphics.DrawImage(im, loc);
                // The next row starts 20 units below the image's actual height.
                sumary = sumary + im.Height + 20;
                temp.Dispose();
            }
            catch
            {
            }

            // title phiendaxe
            printFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold);
            g.DrawString("PHÍ ĐẬU XE", printFont, Brushes.Black, kcachSoDauTrang + 50, sumary);
            sumary = sumary + 30;
            // Rows after the heading are indented 10 more than the title.
            kcachSoDauTrang = kcachSoDauTrang + 10;
            // data
            printFont.Dispose();
            printFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold);
            g.DrawString("Ngày phát hành", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            printFont.Dispose();
            printFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Bold);
            g.DrawString(notDot + DateTime.Now.ToString("dd/MM/yyyy"), printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            g.DrawString("Số xe", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + car.Digit, printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            g.DrawString("Loại xe", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + car.PartName, printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            printFont.Dispose();
            printFont = new System.Drawing.Font("Times New Roman", 10, System.Drawing.FontStyle.Regular);
            g.DrawString("Giờ vào", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + car.TimeStart.ToString("dd/MM/yyyy HH:mm:ss"), printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            g.DrawString("Giờ ra", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + car.TimeEnd.ToString("dd/MM/yyyy HH:mm:ss"), printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            // Splits the duration into whole hours and leftover minutes: 2 h 35 min gives
            // TotalHours 2.58 → 2 and TotalMinutes 155 → 155 − 120 = 35, printed as 2h35'.
            topItems = (int)(car.TimeEnd - car.TimeStart).TotalHours;
            int phutcondu = (int)(car.TimeEnd - car.TimeStart).TotalMinutes;
            phutcondu = phutcondu - 60 * topItems;
            g.DrawString("Số giờ đậu", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + topItems.ToString() + "h" + phutcondu.ToString() + "'", printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            g.DrawString("Phí đậu xe", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            // For a car linked to a monthly ticket, a non-zero cost is followed by "Hết hạn". Cost
            // is compared as the string "0".
            if (car.IdTicketMonth != null && car.IdTicketMonth != "" && car.Cost != "0")
                g.DrawString(notDot + car.Cost.ToString() + " Hết hạn", printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            else
                g.DrawString(notDot + car.Cost.ToString(), printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            sumary = sumary + topSpace;
            g.DrawString("Nhân viên", printFont, Brushes.Black, kcachSoDauTrang, sumary);
            g.DrawString(notDot + car.IdOut, printFont, Brushes.Black, kcachSoDauTrang + levelSpace, sumary);
            printFont.Dispose();
            sumary = sumary + topSpace;
        }

        #endregion
    }
}
