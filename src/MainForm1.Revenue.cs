/*
 * Builds the time window and shift conditions for the revenue report bound to gridViewThongKe, and
 * sends the list of vehicles still present to Excel. Times are built as "yyyy-MM-dd HH:mm:00"
 * strings. Shift conditions are returned as fragments that begin with " and ", or as empty strings
 * when all shifts are chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class MainForm1 : Form
    {
		private void btDoDoanhThu_Click(object sender, EventArgs e)
        {
            string nbd = getTimeStart();
            string nkt = getTimeEnd();
            string idIn = getIdIn();
            getca = getCa();
            String idOut = getIdOut();
            gridViewThongKe.AutoGenerateColumns = false;
          gridViewThongKe.DataSource = CarProcess.getReportTotal(nbd, nkt, idIn, idOut);
        }
        /// <summary>
        /// With ra1NGAY checked, the window starts at GIODO's time on NGAYDO; otherwise it starts
        /// at NGAYBD and GIOBD. Seconds are always written as 00.
        /// </summary>
        private string getTimeStart()
        {
            string nbd = "";
            DateTime d = DateTime.MinValue;
            string g = "00:00:00";
            if (ra1NGAY.Checked)
            {
                d = NGAYDO.Value;
                g = GIODO.Value.ToString("HH:mm:00");
            }
            else
            {
                d = NGAYBD.Value;
                g = GIOBD.Value.ToString("HH:mm:00");
            }
            nbd = d.ToString("yyyy-MM-dd") + " " + g;
            return nbd;

        }
        /// <summary>
        /// In single-day mode the end is the same clock time one day later, so a start at 06:00
        /// ends at 06:00 on the next date.
        /// </summary>
        private string getTimeEnd()
        {
            string nkt = "";
            DateTime d = DateTime.MinValue;
            string g = "00:00:00";
            if (ra1NGAY.Checked)
            {
                d = NGAYDO.Value.AddDays(1);
                g = GIODO.Value.ToString("HH:mm:00");
            }
            else
            {
                d = NGAYKT.Value;
                g = GIOKT.Value.ToString("HH:mm:00");
            }
            nkt = d.ToString("yyyy-MM-dd") + " " + g;
            return nkt;
        }
        /// <summary>
        /// The combo text is lower-cased before it is compared with the all-shifts text, so any
        /// letter case matches. Any other text becomes an idin condition with its quotes doubled.
        /// </summary>
        private string getIdIn()
        {
            string idIn = "";
            if (cb_chonca.Text.ToLower() == "tất cả")
                idIn = "";
            else
                idIn = " and idin = '" + cb_chonca.Text.Replace("'", "''") + "'";
            return idIn;
        }
        /// <summary>
        /// Mirrors getIdIn, producing an idout condition from the same combo text.
        /// </summary>
        private string getIdOut()
        {
            string idOut = "";
            if (cb_chonca.Text.ToLower() == "tất cả")
                idOut = "";
            else
                idOut = " and idout = '" + cb_chonca.Text.Replace("'", "''") + "'";
            return idOut;
        }
		
        private void btXemXeTon_Click(object sender, EventArgs e)
        {
            DataSet tb = CarProcess.getCarExist();
            ExcelController.Excel_ThongTinXeTon(tb);
        }
    }
}
