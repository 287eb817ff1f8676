/*
 * Edits the progressive pricing record for each vehicle type, stored under formula ID "2". The
 * record holds two hour thresholds with their prices, a price and cycle length beyond them, an
 * accumulation mode, and an hour-limited monthly ticket cycle with its price. The constructor
 * wires events and then loads the vehicle types, which loads the first record into the controls.
 * The editing panel group_2 stays locked until the edit button opens it. Cancel, switching vehicle
 * type and a successful save all reload from storage and lock the panel again, so unsaved edits
 * are dropped.
 */
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace LorveLio
{
    public class ProgressivePricingFormulaForm : LegacyFeatureFormBase
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private System.Windows.Forms.GroupBox group_tinh_tien;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private DevComponents.DotNetBar.ButtonX btChinhSuaTT2;
        private System.Windows.Forms.GroupBox group_2;
        private System.Windows.Forms.GroupBox groupBox18;
        private DevComponents.DotNetBar.LabelX labelX115;
        private DevComponents.Editors.IntegerInput inputGiaVTLT;
        private DevComponents.DotNetBar.LabelX labelX117;
        private DevComponents.DotNetBar.Controls.Slider sLuotCKLT;
        private DevComponents.DotNetBar.LabelX labelX118;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton cbDonmoc2;
        private System.Windows.Forms.RadioButton cbDonmoc1;
        private System.Windows.Forms.RadioButton cbDonmoc;
        private DevComponents.DotNetBar.LabelX labelX100;
        private DevComponents.DotNetBar.LabelX labelX102;
        private DevComponents.DotNetBar.Controls.Slider sluotlt;
        private DevComponents.DotNetBar.LabelX chukyl;
        private DevComponents.DotNetBar.LabelX lblGio3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio3;
        private DevComponents.DotNetBar.ButtonX btnHuy_GiaTien;
        private DevComponents.DotNetBar.ButtonX btnCapNhat_GiaTien;
        private DevComponents.DotNetBar.LabelX labelX57;
        private DevComponents.Editors.IntegerInput gio2;
        private DevComponents.Editors.IntegerInput gio1;
        private DevComponents.DotNetBar.LabelX labelX56;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comLoaiXe_CapNhat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGio1;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienEvleVan;
        private System.ComponentModel.IContainer components = null;

        public ProgressivePricingFormulaForm()
        {
            InitializeComponent();
            // In the designer, return before any event wiring or data loading, so no data calls
            // run at design time.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            ConfigureDesignerFeature("Công thức tính tiền lũy tuyến", "tabControlPanel4");
            btChinhSuaTT2.Click += (a, b) => group_2.Enabled = true;
            btnHuy_GiaTien.Click += (a, b) => { group_2.Enabled = false; LoadFormula(); };
            btnCapNhat_GiaTien.Click += SaveFormula;
            // Switching vehicle type reloads that type's record, which drops pending edits and
            // locks the panel again.
            comLoaiXe_CapNhat.SelectedValueChanged += (a, b) => LoadFormula();
            // The sliders echo their value into a label. LoadFormula also sets these labels
            // directly, because ValueChanged may not fire when the loaded value equals the current
            // one.
            sluotlt.ValueChanged += (a, b) => chukyl.Text = sluotlt.Value.ToString();
            sLuotCKLT.ValueChanged += (a, b) => labelX118.Text = sLuotCKLT.Value.ToString();
            LoadVehicleTypes();
        }

        private void LoadVehicleTypes()
        {
            var part = PartProcess.getPart();
            comLoaiXe_CapNhat.DataSource = part;
            comLoaiXe_CapNhat.DisplayMember = "name";
            comLoaiXe_CapNhat.ValueMember = "id";
            LoadFormula();
        }

        private void LoadFormula()
        {
            // An empty vehicle list returns here and leaves the controls as they are.
            if (comLoaiXe_CapNhat.SelectedValue == null) return;
            // The record may be null. Every field then falls back to 0 and the mode to "0".
            var item = ComputerProcess.getComputer("2", comLoaiXe_CapNhat.SelectedValue.ToString());
            gio1.Value = Number(item?.HourBegin);
            gio2.Value = Number(item?.HourEnd);
            txtGio1.Text = TextNumber(item?.Normal1);
            txtGio2.Text = TextNumber(item?.Normal2);
            txtGio3.Text = TextNumber(item?.Normal3);
            // Stored values are clamped to the slider range. For example, a stored "30" with
            // Maximum 24 shows as 24 and is saved back as 24.
            sluotlt.Value = SliderValue(sluotlt, Number(item?.PhuThuCost));
            // Mode "0", "1" or "2" selects one radio button. Any other value leaves none selected,
            // and saving then writes "0".
            var mode = item == null ? "0" : item.IsCongDon;
            cbDonmoc.Checked = mode == "0";
            cbDonmoc1.Checked = mode == "1";
            cbDonmoc2.Checked = mode == "2";
            sLuotCKLT.Value = SliderValue(sLuotCKLT, Number(item?.UnitTicketLimit));
            inputGiaVTLT.Value = Number(item?.MoneyTicketLimit);
            chukyl.Text = sluotlt.Value.ToString();
            labelX118.Text = sLuotCKLT.Value.ToString();
            group_2.Enabled = false;
        }

        private void SaveFormula(object sender, EventArgs e)
        {
            if (comLoaiXe_CapNhat.SelectedValue == null) return;
            // All three prices must parse as plain integers. "5000" passes, but "5,000" or "5.000"
            // fails, so nothing is saved.
            if (!(int.TryParse(txtGio1.Text, out int first) && int.TryParse(txtGio2.Text, out int second) && int.TryParse(txtGio3.Text, out int third)))
            {
                MessageBox.Show(this, "Tiền tại các mốc phải là số nguyên.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var process = new ComputerProcess();
            // This uses the same ID "2" and vehicle type id that LoadFormula reads by, so the save
            // targets the record that was shown.
            process.computer.ID = "2";
            process.computer.IdPart = comLoaiXe_CapNhat.SelectedValue.ToString();
            process.computer.Normal1 = first.ToString();
            process.computer.Normal2 = second.ToString();
            process.computer.Normal3 = third.ToString();
            process.computer.IsCongDon = cbDonmoc1.Checked ? "1" : (cbDonmoc2.Checked ? "2" : "0");
            // Night, PhuThuBD and PhuThuKT are always written as "0" from this screen.
            process.computer.Night = "0";
            process.computer.PhuThuCost = sluotlt.Value.ToString();
            process.computer.HourBegin = gio1.Value.ToString();
            process.computer.HourEnd = gio2.Value.ToString();
            process.computer.PhuThuBD = "0";
            process.computer.PhuThuKT = "0";
            process.computer.UnitTicketLimit = sLuotCKLT.Value.ToString();
            process.computer.MoneyTicketLimit = inputGiaVTLT.Value.ToString();
            var result = process.accessData();
            // Only these two failure statuses count as errors. Any other status is treated as
            // success.
            if (result == ComputerProcess.computerStatus.themthatbai || result == ComputerProcess.computerStatus.updatethatbai)
            {
                MessageBox.Show(this, "Không thể cập nhật công thức.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The activity is logged only after a successful write, with the vehicle type's
            // display text.
            UserActivityLogger.Write("Chỉnh sửa giá tiền gửi xe", "Công thức tính tiền lũy tuyến", "Loại xe: " + comLoaiXe_CapNhat.Text);
            MessageBox.Show(this, "Đã cập nhật.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Reloading shows the stored, normalized values and locks the panel again.
            LoadFormula();
        }

        /// <summary>
        /// Null, empty or non-numeric text gives 0. For example, "12" gives 12 and "abc" gives 0.
        /// </summary>
        private static int Number(string value) => int.TryParse(value, out int parsed) ? parsed : 0;
        /// <summary>
        /// Normalizes the stored text through int, so "007" shows as "7" and "x" shows as "0".
        /// </summary>
        private static string TextNumber(string value) => Number(value).ToString();

        private static int SliderValue(Slider slider, int value) =>
            Math.Max(slider.Minimum, Math.Min(slider.Maximum, value));

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. group_2 starts disabled and cbDonmoc2 starts checked until
        /// LoadFormula sets the real mode. At the end, tabControlPanel4 is repositioned to fill
        /// featureHost from its origin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.group_tinh_tien = new System.Windows.Forms.GroupBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.btChinhSuaTT2 = new DevComponents.DotNetBar.ButtonX();
            this.group_2 = new System.Windows.Forms.GroupBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.labelX115 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaVTLT = new DevComponents.Editors.IntegerInput();
            this.labelX117 = new DevComponents.DotNetBar.LabelX();
            this.sLuotCKLT = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX118 = new DevComponents.DotNetBar.LabelX();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbDonmoc2 = new System.Windows.Forms.RadioButton();
            this.cbDonmoc1 = new System.Windows.Forms.RadioButton();
            this.cbDonmoc = new System.Windows.Forms.RadioButton();
            this.labelX100 = new DevComponents.DotNetBar.LabelX();
            this.labelX102 = new DevComponents.DotNetBar.LabelX();
            this.sluotlt = new DevComponents.DotNetBar.Controls.Slider();
            this.chukyl = new DevComponents.DotNetBar.LabelX();
            this.lblGio3 = new DevComponents.DotNetBar.LabelX();
            this.txtGio3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnHuy_GiaTien = new DevComponents.DotNetBar.ButtonX();
            this.btnCapNhat_GiaTien = new DevComponents.DotNetBar.ButtonX();
            this.labelX57 = new DevComponents.DotNetBar.LabelX();
            this.gio2 = new DevComponents.Editors.IntegerInput();
            this.gio1 = new DevComponents.Editors.IntegerInput();
            this.labelX56 = new DevComponents.DotNetBar.LabelX();
            this.comLoaiXe_CapNhat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtGio2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtGio1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.tab_CongThucTinhTienEvleVan = new DevComponents.DotNetBar.TabItem(this.components);
            this.SuspendLayout();
            // 
            // tabControlPanel4
            // 
            this.tabControlPanel4.Controls.Add(this.group_tinh_tien);
            this.tabControlPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanel4.Name = "tabControlPanel4";
            this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel4.Size = new System.Drawing.Size(1018, 621);
            this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel4.Style.GradientAngle = 90;
            this.tabControlPanel4.TabIndex = 5;
            this.tabControlPanel4.TabItem = this.tab_CongThucTinhTienEvleVan;
            // 
            // group_tinh_tien
            // 
            this.group_tinh_tien.BackColor = System.Drawing.Color.White;
            this.group_tinh_tien.Controls.Add(this.richTextBox2);
            this.group_tinh_tien.Controls.Add(this.btChinhSuaTT2);
            this.group_tinh_tien.Controls.Add(this.group_2);
            this.group_tinh_tien.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_tinh_tien.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group_tinh_tien.Location = new System.Drawing.Point(1, 1);
            this.group_tinh_tien.Name = "group_tinh_tien";
            this.group_tinh_tien.Size = new System.Drawing.Size(1016, 619);
            this.group_tinh_tien.TabIndex = 30;
            this.group_tinh_tien.TabStop = false;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.Color.White;
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox2.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox2.Location = new System.Drawing.Point(3, 462);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(1010, 154);
            this.richTextBox2.TabIndex = 40;
            this.richTextBox2.Text = "Xe có tổng thời gian trong bãi:\r\n- Từ 0 đến mốc 1: tính giá 1\r\n- Từ mốc 1 đến mốc 1 + mốc 2: tính giá 1 + giá 2\r\n- Lớn hơn mốc 1 + mốc 2: tính theo chu kỳ và tùy chọn cộng dồn";
            // 
            // btChinhSuaTT2
            // 
            this.btChinhSuaTT2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btChinhSuaTT2.Location = new System.Drawing.Point(159, 144);
            this.btChinhSuaTT2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btChinhSuaTT2.Name = "btChinhSuaTT2";
            this.btChinhSuaTT2.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btChinhSuaTT2.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btChinhSuaTT2.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btChinhSuaTT2.TextColor = System.Drawing.Color.White;
            this.btChinhSuaTT2.ForeColor = System.Drawing.Color.White;
            this.btChinhSuaTT2.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btChinhSuaTT2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btChinhSuaTT2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btChinhSuaTT2.CallBasePaintBackground = true;
            this.btChinhSuaTT2.ThemeAware = false;
            this.btChinhSuaTT2.Size = new System.Drawing.Size(105, 28);
            this.btChinhSuaTT2.TabIndex = 39;
            this.btChinhSuaTT2.Text = "CHỈNH SỬA";
            // 
            // group_2
            // 
            this.group_2.Controls.Add(this.groupBox18);
            this.group_2.Controls.Add(this.groupBox7);
            this.group_2.Controls.Add(this.btnHuy_GiaTien);
            this.group_2.Controls.Add(this.btnCapNhat_GiaTien);
            this.group_2.Controls.Add(this.labelX57);
            this.group_2.Controls.Add(this.gio2);
            this.group_2.Controls.Add(this.gio1);
            this.group_2.Controls.Add(this.labelX56);
            this.group_2.Controls.Add(this.comLoaiXe_CapNhat);
            this.group_2.Controls.Add(this.txtGio2);
            this.group_2.Controls.Add(this.txtGio1);
            this.group_2.Controls.Add(this.labelX21);
            this.group_2.Enabled = false;
            this.group_2.Location = new System.Drawing.Point(272, 17);
            this.group_2.Name = "group_2";
            this.group_2.Size = new System.Drawing.Size(410, 439);
            this.group_2.TabIndex = 9;
            this.group_2.TabStop = false;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.labelX115);
            this.groupBox18.Controls.Add(this.inputGiaVTLT);
            this.groupBox18.Controls.Add(this.labelX117);
            this.groupBox18.Controls.Add(this.sLuotCKLT);
            this.groupBox18.Controls.Add(this.labelX118);
            this.groupBox18.Location = new System.Drawing.Point(12, 288);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(376, 83);
            this.groupBox18.TabIndex = 42;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Vé tháng giới hạn giờ";
            // 
            // labelX115
            // 
            this.labelX115.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX115.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX115.Location = new System.Drawing.Point(13, 36);
            this.labelX115.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX115.Name = "labelX115";
            this.labelX115.Size = new System.Drawing.Size(57, 26);
            this.labelX115.TabIndex = 39;
            this.labelX115.Text = "Chu kỳ";
            // 
            // inputGiaVTLT
            // 
            this.inputGiaVTLT.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputGiaVTLT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputGiaVTLT.ButtonCalculator.Tooltip = "";
            this.inputGiaVTLT.ButtonClear.Tooltip = "";
            this.inputGiaVTLT.ButtonCustom.Tooltip = "";
            this.inputGiaVTLT.ButtonCustom2.Tooltip = "";
            this.inputGiaVTLT.ButtonDropDown.Tooltip = "";
            this.inputGiaVTLT.ButtonFreeText.Tooltip = "";
            this.inputGiaVTLT.Increment = 500;
            this.inputGiaVTLT.Location = new System.Drawing.Point(277, 38);
            this.inputGiaVTLT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputGiaVTLT.MinValue = 0;
            this.inputGiaVTLT.Name = "inputGiaVTLT";
            this.inputGiaVTLT.ShowUpDown = true;
            this.inputGiaVTLT.Size = new System.Drawing.Size(93, 22);
            this.inputGiaVTLT.TabIndex = 38;
            this.inputGiaVTLT.Value = 500;
            // 
            // labelX117
            // 
            this.labelX117.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX117.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX117.Location = new System.Drawing.Point(254, 35);
            this.labelX117.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX117.Name = "labelX117";
            this.labelX117.Size = new System.Drawing.Size(11, 26);
            this.labelX117.TabIndex = 40;
            this.labelX117.Text = "h";
            // 
            // sLuotCKLT
            // 
            this.sLuotCKLT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sLuotCKLT.Location = new System.Drawing.Point(72, 36);
            this.sLuotCKLT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sLuotCKLT.Maximum = 24;
            this.sLuotCKLT.Name = "sLuotCKLT";
            this.sLuotCKLT.Size = new System.Drawing.Size(127, 26);
            this.sLuotCKLT.TabIndex = 36;
            this.sLuotCKLT.Value = 1;
            // 
            // labelX118
            // 
            this.labelX118.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX118.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX118.Location = new System.Drawing.Point(217, 35);
            this.labelX118.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX118.Name = "labelX118";
            this.labelX118.Size = new System.Drawing.Size(32, 26);
            this.labelX118.TabIndex = 37;
            this.labelX118.Text = "...";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbDonmoc2);
            this.groupBox7.Controls.Add(this.cbDonmoc1);
            this.groupBox7.Controls.Add(this.cbDonmoc);
            this.groupBox7.Controls.Add(this.labelX100);
            this.groupBox7.Controls.Add(this.labelX102);
            this.groupBox7.Controls.Add(this.sluotlt);
            this.groupBox7.Controls.Add(this.chukyl);
            this.groupBox7.Controls.Add(this.lblGio3);
            this.groupBox7.Controls.Add(this.txtGio3);
            this.groupBox7.Location = new System.Drawing.Point(12, 138);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(376, 134);
            this.groupBox7.TabIndex = 28;
            this.groupBox7.TabStop = false;
            // 
            // cbDonmoc2
            // 
            this.cbDonmoc2.AutoSize = true;
            this.cbDonmoc2.Checked = true;
            this.cbDonmoc2.Location = new System.Drawing.Point(259, 106);
            this.cbDonmoc2.Name = "cbDonmoc2";
            this.cbDonmoc2.Size = new System.Drawing.Size(106, 20);
            this.cbDonmoc2.TabIndex = 29;
            this.cbDonmoc2.TabStop = true;
            this.cbDonmoc2.Text = "Cộng 2 mốc";
            this.cbDonmoc2.UseVisualStyleBackColor = true;
            // 
            // cbDonmoc1
            // 
            this.cbDonmoc1.AutoSize = true;
            this.cbDonmoc1.Location = new System.Drawing.Point(130, 106);
            this.cbDonmoc1.Name = "cbDonmoc1";
            this.cbDonmoc1.Size = new System.Drawing.Size(106, 20);
            this.cbDonmoc1.TabIndex = 28;
            this.cbDonmoc1.Text = "Cộng 1 mốc";
            this.cbDonmoc1.UseVisualStyleBackColor = true;
            // 
            // cbDonmoc
            // 
            this.cbDonmoc.AutoSize = true;
            this.cbDonmoc.Location = new System.Drawing.Point(7, 106);
            this.cbDonmoc.Name = "cbDonmoc";
            this.cbDonmoc.Size = new System.Drawing.Size(106, 20);
            this.cbDonmoc.TabIndex = 27;
            this.cbDonmoc.Text = "Không cộng";
            this.cbDonmoc.UseVisualStyleBackColor = true;
            // 
            // labelX100
            // 
            this.labelX100.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX100.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX100.Location = new System.Drawing.Point(6, 52);
            this.labelX100.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX100.Name = "labelX100";
            this.labelX100.Size = new System.Drawing.Size(76, 28);
            this.labelX100.TabIndex = 25;
            this.labelX100.Text = "Chu kỳ";
            // 
            // labelX102
            // 
            this.labelX102.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX102.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX102.Location = new System.Drawing.Point(316, 53);
            this.labelX102.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX102.Name = "labelX102";
            this.labelX102.Size = new System.Drawing.Size(11, 28);
            this.labelX102.TabIndex = 26;
            this.labelX102.Text = "h";
            // 
            // sluotlt
            // 
            this.sluotlt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sluotlt.Location = new System.Drawing.Point(62, 53);
            this.sluotlt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sluotlt.Maximum = 24;
            this.sluotlt.Name = "sluotlt";
            this.sluotlt.Size = new System.Drawing.Size(209, 28);
            this.sluotlt.TabIndex = 7;
            this.sluotlt.Value = 1;
            // 
            // chukyl
            // 
            this.chukyl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chukyl.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chukyl.Location = new System.Drawing.Point(277, 52);
            this.chukyl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chukyl.Name = "chukyl";
            this.chukyl.Size = new System.Drawing.Size(33, 28);
            this.chukyl.TabIndex = 8;
            this.chukyl.Text = "...";
            // 
            // lblGio3
            // 
            this.lblGio3.AutoSize = true;
            this.lblGio3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGio3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGio3.Location = new System.Drawing.Point(6, 21);
            this.lblGio3.Name = "lblGio3";
            this.lblGio3.Size = new System.Drawing.Size(104, 19);
            this.lblGio3.TabIndex = 5;
            this.lblGio3.Text = "Lớn hơn 2 mốc";
            // 
            // txtGio3
            // 
            this.txtGio3.Border.Class = "TextBoxBorder";
            this.txtGio3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGio3.ButtonCustom.Tooltip = "";
            this.txtGio3.ButtonCustom2.Tooltip = "";
            this.txtGio3.Location = new System.Drawing.Point(188, 21);
            this.txtGio3.Name = "txtGio3";
            this.txtGio3.Size = new System.Drawing.Size(95, 22);
            this.txtGio3.TabIndex = 6;
            // 
            // btnHuy_GiaTien
            // 
            this.btnHuy_GiaTien.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHuy_GiaTien.Location = new System.Drawing.Point(227, 402);
            this.btnHuy_GiaTien.Name = "btnHuy_GiaTien";
            this.btnHuy_GiaTien.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btnHuy_GiaTien.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnHuy_GiaTien.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnHuy_GiaTien.TextColor = System.Drawing.Color.White;
            this.btnHuy_GiaTien.ForeColor = System.Drawing.Color.White;
            this.btnHuy_GiaTien.BackColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnHuy_GiaTien.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHuy_GiaTien.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHuy_GiaTien.CallBasePaintBackground = true;
            this.btnHuy_GiaTien.ThemeAware = false;
            this.btnHuy_GiaTien.Size = new System.Drawing.Size(81, 28);
            this.btnHuy_GiaTien.TabIndex = 12;
            this.btnHuy_GiaTien.Text = "HỦY";
            // 
            // btnCapNhat_GiaTien
            // 
            this.btnCapNhat_GiaTien.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCapNhat_GiaTien.Location = new System.Drawing.Point(99, 402);
            this.btnCapNhat_GiaTien.Name = "btnCapNhat_GiaTien";
            this.btnCapNhat_GiaTien.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btnCapNhat_GiaTien.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnCapNhat_GiaTien.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnCapNhat_GiaTien.TextColor = System.Drawing.Color.White;
            this.btnCapNhat_GiaTien.ForeColor = System.Drawing.Color.White;
            this.btnCapNhat_GiaTien.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnCapNhat_GiaTien.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCapNhat_GiaTien.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhat_GiaTien.CallBasePaintBackground = true;
            this.btnCapNhat_GiaTien.ThemeAware = false;
            this.btnCapNhat_GiaTien.Size = new System.Drawing.Size(105, 28);
            this.btnCapNhat_GiaTien.TabIndex = 11;
            this.btnCapNhat_GiaTien.Text = "CẬP NHẬT";
            // 
            // labelX57
            // 
            this.labelX57.AutoSize = true;
            this.labelX57.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX57.Location = new System.Drawing.Point(43, 109);
            this.labelX57.Name = "labelX57";
            this.labelX57.Size = new System.Drawing.Size(39, 17);
            this.labelX57.TabIndex = 4;
            this.labelX57.Text = "Mốc 2";
            // 
            // gio2
            // 
            this.gio2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gio2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gio2.ButtonCalculator.Tooltip = "";
            this.gio2.ButtonClear.Tooltip = "";
            this.gio2.ButtonCustom.Tooltip = "";
            this.gio2.ButtonCustom2.Tooltip = "";
            this.gio2.ButtonDropDown.Tooltip = "";
            this.gio2.ButtonFreeText.Tooltip = "";
            this.gio2.Location = new System.Drawing.Point(101, 107);
            this.gio2.MinValue = 0;
            this.gio2.Name = "gio2";
            this.gio2.ShowUpDown = true;
            this.gio2.Size = new System.Drawing.Size(41, 22);
            this.gio2.TabIndex = 3;
            this.gio2.Value = 5;
            // 
            // gio1
            // 
            this.gio1.BackgroundStyle.Class = "DateTimeInputBackground";
            this.gio1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gio1.ButtonCalculator.Tooltip = "";
            this.gio1.ButtonClear.Tooltip = "";
            this.gio1.ButtonCustom.Tooltip = "";
            this.gio1.ButtonCustom2.Tooltip = "";
            this.gio1.ButtonDropDown.Tooltip = "";
            this.gio1.ButtonFreeText.Tooltip = "";
            this.gio1.Location = new System.Drawing.Point(99, 67);
            this.gio1.MinValue = 0;
            this.gio1.Name = "gio1";
            this.gio1.ShowUpDown = true;
            this.gio1.Size = new System.Drawing.Size(43, 22);
            this.gio1.TabIndex = 2;
            this.gio1.Value = 21;
            // 
            // labelX56
            // 
            this.labelX56.AutoSize = true;
            this.labelX56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX56.Location = new System.Drawing.Point(43, 70);
            this.labelX56.Name = "labelX56";
            this.labelX56.Size = new System.Drawing.Size(39, 17);
            this.labelX56.TabIndex = 3;
            this.labelX56.Text = "Mốc 1";
            // 
            // comLoaiXe_CapNhat
            // 
            this.comLoaiXe_CapNhat.DisplayMember = "Text";
            this.comLoaiXe_CapNhat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comLoaiXe_CapNhat.FormattingEnabled = true;
            this.comLoaiXe_CapNhat.ItemHeight = 16;
            this.comLoaiXe_CapNhat.Location = new System.Drawing.Point(99, 29);
            this.comLoaiXe_CapNhat.Name = "comLoaiXe_CapNhat";
            this.comLoaiXe_CapNhat.Size = new System.Drawing.Size(223, 22);
            this.comLoaiXe_CapNhat.TabIndex = 1;
            // 
            // txtGio2
            // 
            this.txtGio2.Border.Class = "TextBoxBorder";
            this.txtGio2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGio2.ButtonCustom.Tooltip = "";
            this.txtGio2.ButtonCustom2.Tooltip = "";
            this.txtGio2.Location = new System.Drawing.Point(227, 106);
            this.txtGio2.Name = "txtGio2";
            this.txtGio2.Size = new System.Drawing.Size(95, 22);
            this.txtGio2.TabIndex = 5;
            // 
            // txtGio1
            // 
            this.txtGio1.Border.Class = "TextBoxBorder";
            this.txtGio1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGio1.ButtonCustom.Tooltip = "";
            this.txtGio1.ButtonCustom2.Tooltip = "";
            this.txtGio1.Location = new System.Drawing.Point(227, 68);
            this.txtGio1.Name = "txtGio1";
            this.txtGio1.Size = new System.Drawing.Size(95, 22);
            this.txtGio1.TabIndex = 4;
            // 
            // labelX21
            // 
            this.labelX21.AutoSize = true;
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(42, 31);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(48, 17);
            this.labelX21.TabIndex = 0;
            this.labelX21.Text = "Loại Xe";
            // 
            // tab_CongThucTinhTienEvleVan
            // 
            this.tab_CongThucTinhTienEvleVan.AttachedControl = this.tabControlPanel4;
            this.tab_CongThucTinhTienEvleVan.Name = "tab_CongThucTinhTienEvleVan";
            this.tab_CongThucTinhTienEvleVan.Text = "Công thức tính tìền lũy tuyến";
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel4.Visible = true;
            this.featureHost.Controls.Add(this.tabControlPanel4);
            // 
            // ProgressivePricingFormulaForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "ProgressivePricingFormulaForm";
            this.Text = "ProgressivePricingFormulaForm";
            this.ResumeLayout(false);
        }
    }
}
