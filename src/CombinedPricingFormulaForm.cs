/*
 * The combined ("tổng hợp") fee formula, stored under formula ID "3" for each vehicle type, as
 * MainForm1's combined-formula tab kept it: a night window (start and end hour) charged at one
 * night price, and by day two hour thresholds with their prices, then a price per cycle of hours,
 * with the accumulation mode that MoneyProcess.getLuyTuyen reads; plus the hour-limited monthly
 * ticket cycle and its price. Choosing a vehicle type loads its record and locks the editing
 * group; the edit button unlocks it, cancel reloads, and a save logs what changed and reloads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public partial class CombinedPricingFormulaForm : LegacyFeatureFormBase
    {
        /// <summary>
        /// The selection handler is attached before the data source is set, so a selection change
        /// made by binding also loads a record. The closing LoadFormula call shows the first type's
        /// record even if binding raised no selection change.
        /// </summary>
        public CombinedPricingFormulaForm()
        {
            InitializeComponent();
            // Returning here keeps the designer from running the data access and loading below.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Công thức tính tiền tổng hợp", "tabControlPanel27");
            btChinhSuaTT3.Click += delegate { group_3.Enabled = true; };
            buttonX5.Click += delegate { LoadFormula(); };
            thCapNhat.Click += thCapNhat_Click;
            thcomLoaiXe.SelectedValueChanged += delegate { LoadFormula(); };
            stlluot.ValueChanged += delegate { thluot.Text = stlluot.Value.ToString(); };
            sLuotTH.ValueChanged += delegate { labelX114.Text = sLuotTH.Value.ToString(); };
            thcomLoaiXe.DataSource = PartProcess.getPart();
            thcomLoaiXe.DisplayMember = "name";
            thcomLoaiXe.ValueMember = "id";
            LoadFormula();
        }

        /// <summary>
        /// Shows the stored combined formula of the selected vehicle type and locks the editing
        /// group, so btChinhSuaTT3 must be pressed before anything can be changed. With no
        /// selection it returns after locking and leaves the previous values on screen.
        /// </summary>
        private void LoadFormula()
        {
            group_3.Enabled = false;
            if (thcomLoaiXe.SelectedValue == null) return;
            // A vehicle type with no record yet shows zeros and the "no accumulation" mode.
            Computer c = ComputerProcess.getComputer("3", thcomLoaiXe.SelectedValue.ToString()) ?? new Computer();
            thBDD.Value = Number(c.PhuThuBD);
            thKTD.Value = Number(c.PhuThuKT);
            thGio1.Value = Number(c.HourBegin);
            thGio2.Value = Number(c.HourEnd);
            thTien1.Text = Number(c.Normal1).ToString();
            thTien2.Text = Number(c.Normal2).ToString();
            thTien3.Text = Number(c.Normal3).ToString();
            stlluot.Value = Number(c.PhuThuCost);
            // Exactly one mode is checked: "1" and "2" pick their own radio button, and any other
            // value, including null, picks thDon, which is saved back as "0".
            thDon.Checked = c.IsCongDon != "1" && c.IsCongDon != "2";
            thDon1.Checked = c.IsCongDon == "1";
            thDon2.Checked = c.IsCongDon == "2";
            giadem.Value = Number(c.Night);
            sLuotTH.Value = Number(c.UnitTicketLimit);
            inputGiaVTTH.Value = Number(c.MoneyTicketLimit);
            // Set directly, not left to the ValueChanged handlers alone, so the labels show the
            // loaded values.
            thluot.Text = stlluot.Value.ToString();
            labelX114.Text = sLuotTH.Value.ToString();
        }

        /// <summary>
        /// Builds the record from the controls, saves it through accessData, logs the differences
        /// from the stored record, then reloads. The three prices are stored as trimmed text from
        /// text boxes; every other value comes from a value control through ToString.
        /// </summary>
        private void thCapNhat_Click(object sender, EventArgs e)
        {
            if (thcomLoaiXe.SelectedValue == null) return;
            ComputerProcess computerprocess = new ComputerProcess();
            Computer computer = computerprocess.computer;
            computer.ID = "3";
            computer.IdPart = thcomLoaiXe.SelectedValue.ToString();
            computer.Normal1 = thTien1.Text.Trim();
            computer.Normal2 = thTien2.Text.Trim();
            computer.Normal3 = thTien3.Text.Trim();
            computer.IsCongDon = thDon1.Checked ? "1" : thDon2.Checked ? "2" : "0";
            computer.PhuThuCost = stlluot.Value.ToString();
            computer.HourBegin = thGio1.Value.ToString();
            computer.HourEnd = thGio2.Value.ToString();
            computer.PhuThuBD = thBDD.Value.ToString();
            computer.PhuThuKT = thKTD.Value.ToString();
            computer.Night = giadem.Value.ToString();
            computer.UnitTicketLimit = sLuotTH.Value.ToString();
            computer.MoneyTicketLimit = inputGiaVTTH.Value.ToString();
            // Read before accessData runs, so the comparison below sees the values stored before
            // this save; read afterwards, it would find nothing changed.
            Computer old = ComputerProcess.getComputer("3", computer.IdPart) ?? new Computer();

            ComputerProcess.computerStatus status = computerprocess.accessData();
            // Only these two statuses count as failure; on failure nothing is logged and the group
            // stays unlocked with the edited values.
            if (status == ComputerProcess.computerStatus.themthatbai || status == ComputerProcess.computerStatus.updatethatbai)
            {
                MessageBox.Show(this, "Không thể cập nhật công thức.", "VinaParking", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each differing field adds one line, e.g. HourBegin "2" saved as "3" adds "\n   -Mốc
            // 1: 2 -> 3". For a vehicle type with no stored record the old values are null, which
            // appears as nothing, giving "\n   -Mốc 1:  -> 3".
            string changes = Change("Giờ bắt đầu đêm", old.PhuThuBD, computer.PhuThuBD) + Change("Giờ kết thúc đêm", old.PhuThuKT, computer.PhuThuKT)
                + Change("Mốc 1", old.HourBegin, computer.HourBegin) + Change("Gía mốc 1", old.Normal1, computer.Normal1)
                + Change("Mốc 2", old.HourEnd, computer.HourEnd) + Change("Giá mốc 2", old.Normal2, computer.Normal2)
                + Change("Chu kỳ", old.PhuThuCost, computer.PhuThuCost) + Change("Giá chu kỳ", old.Normal3, computer.Normal3)
                + Change("Cộng dồn", old.IsCongDon, computer.IsCongDon) + Change("Gía đêm", old.Night, computer.Night)
                + Change("Chu kỳ vé tháng", old.UnitTicketLimit, computer.UnitTicketLimit)
                + Change("Tiền thu vé tháng", old.MoneyTicketLimit, computer.MoneyTicketLimit);
            // A save that changes nothing writes no log entry, though it still shows the
            // confirmation.
            if (changes.Length > 0)
                LogProcess.insertLog(new Log
                {
                    loaiThaoTac = "Chỉnh sửa giá tiền gửi xe",
                    may = Environment.MachineName,
                    nguoiXuLy = UserActivityLogger.CurrentUserName,
                    ngayXuLy = DateTime.Now,
                    thongTin = "Công thức tính tiền tổng hợp\n   -Loại xe " + thcomLoaiXe.Text + changes
                });
            MessageBox.Show(this, "Đã cập nhật");
            // Reloading locks the group again and shows the values as stored.
            LoadFormula();
        }

        /// <summary>
        /// Ordinal string comparison, so null equals null but "05" and "5" count as a change.
        /// </summary>
        private static string Change(string name, string before, string after)
        {
            return before == after ? "" : "\n   -" + name + ": " + before + " -> " + after;
        }

        /// <summary>
        /// Null, empty, non-numeric or out-of-range text all become 0.
        /// </summary>
        private static int Number(string value)
        {
            int parsed;
            return int.TryParse(value, out parsed) ? parsed : 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
