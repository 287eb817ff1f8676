/*
 * Loads, edits and saves one fee formula per vehicle type. The constructor fills the vehicle-type
 * combo, and each change of selection calls LoadFormula, which reads the stored record under ID
 * "1" into the inputs and locks the editing group. The edit button unlocks the group and cancel
 * reloads the stored values. SaveFormula writes every input back as text, reports failure or
 * success, logs the change and reloads. Number and SliderValue keep missing, unparsable or
 * out-of-range stored values from reaching the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorveLio
{
    public partial class OfficialPricingFormulaForm : LegacyFeatureFormBase
    {
        public OfficialPricingFormulaForm()
        {
            InitializeComponent();
            // In design mode the constructor returns here, so no events are wired and no data is
            // loaded.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Công thức tính tiền theo công văn", "tabControlPanel3");
            // Events are wired before the combo is bound, so the selection handler is already in
            // place when DataSource is set.
            WireEvents();
            LoadVehicleTypes();
        }

        private void WireEvents()
        {
            bt_ChinhSuaTT1.Click += delegate { groupBoxLoaiXe.Enabled = true; };
            btnHuy.Click += delegate { groupBoxLoaiXe.Enabled = false; LoadFormula(); };
            btnCapNhatGia.Click += SaveFormula;
            cbxLoaiXe.SelectedValueChanged += delegate { LoadFormula(); };
            slLuot.ValueChanged += delegate { labelX8.Text = slLuot.Value.ToString(); };
            sChukyCV.ValueChanged += delegate { lbChuKyCV.Text = sChukyCV.Value.ToString(); };
        }

        private void LoadVehicleTypes()
        {
            var dt = PartProcess.getPart();
            cbxLoaiXe.DataSource = dt;
            cbxLoaiXe.DisplayMember = "name";
            cbxLoaiXe.ValueMember = "id";
            LoadFormula();
        }

        private void LoadFormula()
        {
            // Returns early while no vehicle type is selected, for example when the bound table
            // has no rows.
            if (cbxLoaiXe.SelectedValue == null) return;
            // The record may be null, so every field below falls back to a default: 20 and 22 for
            // the surcharge window and 0 for the others.
            var c = ComputerProcess.getComputer("1", cbxLoaiXe.SelectedValue.ToString());
            inputTGDBD.Value = Number(c?.HourBegin, 0);
            inputTGDKT.Value = Number(c?.HourEnd, 0);
            slLuot.Value = SliderValue(slLuot, Number(c?.Night, 0));
            inputGiaThuong.Value = Number(c?.Normal1, 0);
            inputGiaDem.Value = Number(c?.Normal2, 0);
            inputNgayDem.Value = Number(c?.Normal3, 0);
            inputPhuThuBD.Value = Number(c?.PhuThuBD, 20);
            inputPhuThuKT.Value = Number(c?.PhuThuKT, 22);
            inputPhuThuCost.Value = Number(c?.PhuThuCost, 0);
            sChukyCV.Value = SliderValue(sChukyCV, Number(c?.UnitTicketLimit, 0));
            inputGiaVTCV.Value = Number(c?.MoneyTicketLimit, 0);
            // The labels are set directly, because ValueChanged may not fire when the slider value
            // stays the same.
            labelX8.Text = slLuot.Value.ToString();
            lbChuKyCV.Text = sChukyCV.Value.ToString();
            groupBoxLoaiXe.Enabled = false;
        }

        private void SaveFormula(object sender, EventArgs e)
        {
            if (cbxLoaiXe.SelectedValue == null) return;
            var process = new ComputerProcess();
            process.computer.ID = "1";
            process.computer.IdPart = cbxLoaiXe.SelectedValue.ToString();
            process.computer.Normal1 = inputGiaThuong.Value.ToString();
            process.computer.Normal2 = inputGiaDem.Value.ToString();
            process.computer.Normal3 = inputNgayDem.Value.ToString();
            process.computer.Night = slLuot.Value.ToString();
            process.computer.HourBegin = inputTGDBD.Value.ToString();
            process.computer.HourEnd = inputTGDKT.Value.ToString();
            process.computer.PhuThuBD = inputPhuThuBD.Value.ToString();
            process.computer.PhuThuKT = inputPhuThuKT.Value.ToString();
            process.computer.PhuThuCost = inputPhuThuCost.Value.ToString();
            // ID is always "1" and IsCongDon is always saved as "0" from this form.
            process.computer.IsCongDon = "0";
            process.computer.UnitTicketLimit = sChukyCV.Value.ToString();
            process.computer.MoneyTicketLimit = inputGiaVTCV.Value.ToString();
            var status = process.accessData();
            // Only these two statuses count as failure; any other status is treated as success and
            // is logged.
            if (status == ComputerProcess.computerStatus.themthatbai || status == ComputerProcess.computerStatus.updatethatbai)
                MessageBox.Show(this, "Không thể cập nhật công thức.", "VinaParking", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                UserActivityLogger.Write("Chỉnh sửa giá tiền gửi xe", "Công thức tính tiền theo công văn", "Loại xe: " + cbxLoaiXe.Text);
                MessageBox.Show(this, "Đã cập nhật.", "VinaParking", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadFormula();
            }
        }

        private static int Number(string value, int defaultValue = 0)
        {
            int parsed;
            // Null, empty or non-integer text such as "1.5" or "abc" gives defaultValue.
            return int.TryParse(value, out parsed) ? parsed : defaultValue;
        }

        private static int SliderValue(DevComponents.DotNetBar.Controls.Slider slider, int value)
        {
            // Clamps to the slider's range: with Maximum 24, a stored 30 becomes 24.
            return Math.Max(slider.Minimum, Math.Min(slider.Maximum, value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
