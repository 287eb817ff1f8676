namespace LorveLio
{
    partial class OfficialPricingFormulaForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private System.Windows.Forms.GroupBox groupSearchSetCostNormal;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.GroupBox groupBoxLoaiXe;
        private System.Windows.Forms.GroupBox groupBox22;
        private DevComponents.DotNetBar.LabelX labelX119;
        private DevComponents.Editors.IntegerInput inputGiaVTCV;
        private DevComponents.DotNetBar.LabelX labelX121;
        private DevComponents.DotNetBar.Controls.Slider sChukyCV;
        private DevComponents.DotNetBar.LabelX lbChuKyCV;
        private DevComponents.DotNetBar.LabelX labelX98;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput inputPhuThuKT;
        private DevComponents.Editors.IntegerInput inputPhuThuBD;
        private DevComponents.Editors.IntegerInput inputPhuThuCost;
        private DevComponents.DotNetBar.LabelX labelX96;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbxLoaiXe;
        private DevComponents.Editors.IntegerInput inputNgayDem;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.Editors.IntegerInput inputGiaDem;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.Editors.IntegerInput inputGiaThuong;
        private DevComponents.DotNetBar.ButtonX btnHuy;
        private DevComponents.Editors.IntegerInput inputTGDBD;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.Editors.IntegerInput inputTGDKT;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.Slider slLuot;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX128;
        private DevComponents.DotNetBar.ButtonX btnCapNhatGia;
        private DevComponents.DotNetBar.ButtonX bt_ChinhSuaTT1;
        private DevComponents.DotNetBar.TabItem tab_CongThucTinhTienThongThuong;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfficialPricingFormulaForm));
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupSearchSetCostNormal = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBoxLoaiXe = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.labelX119 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaVTCV = new DevComponents.Editors.IntegerInput();
            this.labelX121 = new DevComponents.DotNetBar.LabelX();
            this.sChukyCV = new DevComponents.DotNetBar.Controls.Slider();
            this.lbChuKyCV = new DevComponents.DotNetBar.LabelX();
            this.labelX98 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.inputPhuThuKT = new DevComponents.Editors.IntegerInput();
            this.inputPhuThuBD = new DevComponents.Editors.IntegerInput();
            this.inputPhuThuCost = new DevComponents.Editors.IntegerInput();
            this.labelX96 = new DevComponents.DotNetBar.LabelX();
            this.cbxLoaiXe = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.inputNgayDem = new DevComponents.Editors.IntegerInput();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaDem = new DevComponents.Editors.IntegerInput();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.inputGiaThuong = new DevComponents.Editors.IntegerInput();
            this.btnHuy = new DevComponents.DotNetBar.ButtonX();
            this.inputTGDBD = new DevComponents.Editors.IntegerInput();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.inputTGDKT = new DevComponents.Editors.IntegerInput();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.slLuot = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX128 = new DevComponents.DotNetBar.LabelX();
            this.btnCapNhatGia = new DevComponents.DotNetBar.ButtonX();
            this.bt_ChinhSuaTT1 = new DevComponents.DotNetBar.ButtonX();
            this.tab_CongThucTinhTienThongThuong = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.groupSearchSetCostNormal.SuspendLayout();
            this.groupBoxLoaiXe.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaVTCV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuKT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNgayDem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaDem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDKT)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel3);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.groupSearchSetCostNormal);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel3.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 4;
            this.tabControlPanel3.TabItem = this.tab_CongThucTinhTienThongThuong;
            // 
            // groupSearchSetCostNormal
            // 
            this.groupSearchSetCostNormal.BackColor = System.Drawing.Color.White;
            this.groupSearchSetCostNormal.Controls.Add(this.richTextBox1);
            this.groupSearchSetCostNormal.Controls.Add(this.groupBoxLoaiXe);
            this.groupSearchSetCostNormal.Controls.Add(this.bt_ChinhSuaTT1);
            this.groupSearchSetCostNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupSearchSetCostNormal.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupSearchSetCostNormal.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupSearchSetCostNormal.Location = new System.Drawing.Point(1, 1);
            this.groupSearchSetCostNormal.Name = "groupSearchSetCostNormal";
            this.groupSearchSetCostNormal.Size = new System.Drawing.Size(1166, 619);
            this.groupSearchSetCostNormal.TabIndex = 30;
            this.groupSearchSetCostNormal.TabStop = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.richTextBox1.Location = new System.Drawing.Point(3, 409);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(1160, 207);
            this.richTextBox1.TabIndex = 40;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // groupBoxLoaiXe
            // 
            this.groupBoxLoaiXe.BackColor = System.Drawing.Color.White;
            this.groupBoxLoaiXe.Controls.Add(this.groupBox22);
            this.groupBoxLoaiXe.Controls.Add(this.labelX98);
            this.groupBoxLoaiXe.Controls.Add(this.labelX1);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuKT);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuBD);
            this.groupBoxLoaiXe.Controls.Add(this.inputPhuThuCost);
            this.groupBoxLoaiXe.Controls.Add(this.labelX96);
            this.groupBoxLoaiXe.Controls.Add(this.cbxLoaiXe);
            this.groupBoxLoaiXe.Controls.Add(this.inputNgayDem);
            this.groupBoxLoaiXe.Controls.Add(this.labelX5);
            this.groupBoxLoaiXe.Controls.Add(this.inputGiaDem);
            this.groupBoxLoaiXe.Controls.Add(this.labelX2);
            this.groupBoxLoaiXe.Controls.Add(this.labelX13);
            this.groupBoxLoaiXe.Controls.Add(this.inputGiaThuong);
            this.groupBoxLoaiXe.Controls.Add(this.btnHuy);
            this.groupBoxLoaiXe.Controls.Add(this.inputTGDBD);
            this.groupBoxLoaiXe.Controls.Add(this.labelX3);
            this.groupBoxLoaiXe.Controls.Add(this.labelX12);
            this.groupBoxLoaiXe.Controls.Add(this.inputTGDKT);
            this.groupBoxLoaiXe.Controls.Add(this.labelX19);
            this.groupBoxLoaiXe.Controls.Add(this.slLuot);
            this.groupBoxLoaiXe.Controls.Add(this.labelX9);
            this.groupBoxLoaiXe.Controls.Add(this.labelX20);
            this.groupBoxLoaiXe.Controls.Add(this.labelX8);
            this.groupBoxLoaiXe.Controls.Add(this.labelX128);
            this.groupBoxLoaiXe.Controls.Add(this.btnCapNhatGia);
            this.groupBoxLoaiXe.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBoxLoaiXe.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBoxLoaiXe.Location = new System.Drawing.Point(274, 27);
            this.groupBoxLoaiXe.Name = "groupBoxLoaiXe";
            this.groupBoxLoaiXe.Size = new System.Drawing.Size(516, 386);
            this.groupBoxLoaiXe.TabIndex = 39;
            this.groupBoxLoaiXe.TabStop = false;
            // 
            // groupBox22
            // 
            this.groupBox22.BackColor = System.Drawing.Color.White;
            this.groupBox22.Controls.Add(this.labelX119);
            this.groupBox22.Controls.Add(this.inputGiaVTCV);
            this.groupBox22.Controls.Add(this.labelX121);
            this.groupBox22.Controls.Add(this.sChukyCV);
            this.groupBox22.Controls.Add(this.lbChuKyCV);
            this.groupBox22.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox22.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox22.Location = new System.Drawing.Point(13, 241);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(443, 84);
            this.groupBox22.TabIndex = 42;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Vé tháng giới hạn giờ";
            // 
            // labelX119
            // 
            this.labelX119.BackColor = System.Drawing.Color.Transparent;
            this.labelX119.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX119.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX119.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX119.Location = new System.Drawing.Point(45, 39);
            this.labelX119.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX119.Name = "labelX119";
            this.labelX119.Size = new System.Drawing.Size(57, 26);
            this.labelX119.TabIndex = 44;
            this.labelX119.Text = "Chu kỳ";
            // 
            // inputGiaVTCV
            // 
            this.inputGiaVTCV.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputGiaVTCV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputGiaVTCV.ButtonCalculator.Tooltip = "";
            this.inputGiaVTCV.ButtonClear.Tooltip = "";
            this.inputGiaVTCV.ButtonCustom.Tooltip = "";
            this.inputGiaVTCV.ButtonCustom2.Tooltip = "";
            this.inputGiaVTCV.ButtonDropDown.Tooltip = "";
            this.inputGiaVTCV.ButtonFreeText.Tooltip = "";
            this.inputGiaVTCV.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputGiaVTCV.Increment = 500;
            this.inputGiaVTCV.Location = new System.Drawing.Point(309, 41);
            this.inputGiaVTCV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputGiaVTCV.MinValue = 0;
            this.inputGiaVTCV.Name = "inputGiaVTCV";
            this.inputGiaVTCV.ShowUpDown = true;
            this.inputGiaVTCV.Size = new System.Drawing.Size(93, 25);
            this.inputGiaVTCV.TabIndex = 43;
            this.inputGiaVTCV.Value = 500;
            // 
            // labelX121
            // 
            this.labelX121.BackColor = System.Drawing.Color.Transparent;
            this.labelX121.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX121.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX121.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX121.Location = new System.Drawing.Point(286, 38);
            this.labelX121.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX121.Name = "labelX121";
            this.labelX121.Size = new System.Drawing.Size(11, 26);
            this.labelX121.TabIndex = 45;
            this.labelX121.Text = "h";
            // 
            // sChukyCV
            // 
            this.sChukyCV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sChukyCV.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.sChukyCV.Location = new System.Drawing.Point(104, 39);
            this.sChukyCV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sChukyCV.Maximum = 24;
            this.sChukyCV.Name = "sChukyCV";
            this.sChukyCV.Size = new System.Drawing.Size(127, 26);
            this.sChukyCV.TabIndex = 41;
            this.sChukyCV.Value = 1;
            // 
            // lbChuKyCV
            // 
            this.lbChuKyCV.BackColor = System.Drawing.Color.Transparent;
            this.lbChuKyCV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbChuKyCV.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.lbChuKyCV.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lbChuKyCV.Location = new System.Drawing.Point(249, 38);
            this.lbChuKyCV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbChuKyCV.Name = "lbChuKyCV";
            this.lbChuKyCV.Size = new System.Drawing.Size(32, 26);
            this.lbChuKyCV.TabIndex = 42;
            this.lbChuKyCV.Text = "...";
            // 
            // labelX98
            // 
            this.labelX98.AutoSize = true;
            this.labelX98.BackColor = System.Drawing.Color.Transparent;
            this.labelX98.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX98.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX98.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX98.Location = new System.Drawing.Point(259, 192);
            this.labelX98.Name = "labelX98";
            this.labelX98.Size = new System.Drawing.Size(33, 22);
            this.labelX98.TabIndex = 40;
            this.labelX98.Text = "Phút";
            this.labelX98.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX1.Location = new System.Drawing.Point(532, 195);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 22);
            this.labelX1.TabIndex = 39;
            this.labelX1.Text = "h đến";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // inputPhuThuKT
            // 
            this.inputPhuThuKT.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputPhuThuKT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputPhuThuKT.ButtonCalculator.Tooltip = "";
            this.inputPhuThuKT.ButtonClear.Tooltip = "";
            this.inputPhuThuKT.ButtonCustom.Tooltip = "";
            this.inputPhuThuKT.ButtonCustom2.Tooltip = "";
            this.inputPhuThuKT.ButtonDropDown.Tooltip = "";
            this.inputPhuThuKT.ButtonFreeText.Tooltip = "";
            this.inputPhuThuKT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputPhuThuKT.Location = new System.Drawing.Point(576, 191);
            this.inputPhuThuKT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputPhuThuKT.MaxValue = 23;
            this.inputPhuThuKT.MinValue = 0;
            this.inputPhuThuKT.Name = "inputPhuThuKT";
            this.inputPhuThuKT.ShowUpDown = true;
            this.inputPhuThuKT.Size = new System.Drawing.Size(85, 25);
            this.inputPhuThuKT.TabIndex = 7;
            this.inputPhuThuKT.Value = 22;
            // 
            // inputPhuThuBD
            // 
            this.inputPhuThuBD.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputPhuThuBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputPhuThuBD.ButtonCalculator.Tooltip = "";
            this.inputPhuThuBD.ButtonClear.Tooltip = "";
            this.inputPhuThuBD.ButtonCustom.Tooltip = "";
            this.inputPhuThuBD.ButtonCustom2.Tooltip = "";
            this.inputPhuThuBD.ButtonDropDown.Tooltip = "";
            this.inputPhuThuBD.ButtonFreeText.Tooltip = "";
            this.inputPhuThuBD.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputPhuThuBD.Location = new System.Drawing.Point(142, 187);
            this.inputPhuThuBD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputPhuThuBD.MaxValue = 23;
            this.inputPhuThuBD.MinValue = 0;
            this.inputPhuThuBD.Name = "inputPhuThuBD";
            this.inputPhuThuBD.ShowUpDown = true;
            this.inputPhuThuBD.Size = new System.Drawing.Size(89, 25);
            this.inputPhuThuBD.TabIndex = 6;
            this.inputPhuThuBD.Value = 20;
            // 
            // inputPhuThuCost
            // 
            this.inputPhuThuCost.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputPhuThuCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputPhuThuCost.ButtonCalculator.Tooltip = "";
            this.inputPhuThuCost.ButtonClear.Tooltip = "";
            this.inputPhuThuCost.ButtonCustom.Tooltip = "";
            this.inputPhuThuCost.ButtonCustom2.Tooltip = "";
            this.inputPhuThuCost.ButtonDropDown.Tooltip = "";
            this.inputPhuThuCost.ButtonFreeText.Tooltip = "";
            this.inputPhuThuCost.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputPhuThuCost.Increment = 500;
            this.inputPhuThuCost.Location = new System.Drawing.Point(347, 187);
            this.inputPhuThuCost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputPhuThuCost.MinValue = 0;
            this.inputPhuThuCost.Name = "inputPhuThuCost";
            this.inputPhuThuCost.ShowUpDown = true;
            this.inputPhuThuCost.Size = new System.Drawing.Size(89, 25);
            this.inputPhuThuCost.TabIndex = 8;
            this.inputPhuThuCost.Value = 500;
            // 
            // labelX96
            // 
            this.labelX96.AutoSize = true;
            this.labelX96.BackColor = System.Drawing.Color.Transparent;
            this.labelX96.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX96.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX96.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX96.Location = new System.Drawing.Point(50, 189);
            this.labelX96.Name = "labelX96";
            this.labelX96.Size = new System.Drawing.Size(49, 22);
            this.labelX96.TabIndex = 36;
            this.labelX96.Text = "Bé hơn";
            this.labelX96.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cbxLoaiXe
            // 
            this.cbxLoaiXe.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.cbxLoaiXe.DisplayMember = "Text";
            this.cbxLoaiXe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxLoaiXe.DropDownHeight = 220;
            this.cbxLoaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoaiXe.DropDownWidth = 204;
            this.cbxLoaiXe.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cbxLoaiXe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbxLoaiXe.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cbxLoaiXe.FormattingEnabled = true;
            this.cbxLoaiXe.IntegralHeight = false;
            this.cbxLoaiXe.ItemHeight = 19;
            this.cbxLoaiXe.Location = new System.Drawing.Point(13, 88);
            this.cbxLoaiXe.Name = "cbxLoaiXe";
            this.cbxLoaiXe.Size = new System.Drawing.Size(204, 25);
            this.cbxLoaiXe.TabIndex = 0;
            // 
            // inputNgayDem
            // 
            this.inputNgayDem.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputNgayDem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputNgayDem.ButtonCalculator.Tooltip = "";
            this.inputNgayDem.ButtonClear.Tooltip = "";
            this.inputNgayDem.ButtonCustom.Tooltip = "";
            this.inputNgayDem.ButtonCustom2.Tooltip = "";
            this.inputNgayDem.ButtonDropDown.Tooltip = "";
            this.inputNgayDem.ButtonFreeText.Tooltip = "";
            this.inputNgayDem.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputNgayDem.Increment = 500;
            this.inputNgayDem.Location = new System.Drawing.Point(347, 159);
            this.inputNgayDem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputNgayDem.MinValue = 0;
            this.inputNgayDem.Name = "inputNgayDem";
            this.inputNgayDem.ShowUpDown = true;
            this.inputNgayDem.Size = new System.Drawing.Size(89, 25);
            this.inputNgayDem.TabIndex = 10;
            this.inputNgayDem.Value = 500;
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX5.Location = new System.Drawing.Point(257, 159);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(86, 22);
            this.labelX5.TabIndex = 33;
            this.labelX5.Text = "Ngày + đêm";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // inputGiaDem
            // 
            this.inputGiaDem.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputGiaDem.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputGiaDem.ButtonCalculator.Tooltip = "";
            this.inputGiaDem.ButtonClear.Tooltip = "";
            this.inputGiaDem.ButtonCustom.Tooltip = "";
            this.inputGiaDem.ButtonCustom2.Tooltip = "";
            this.inputGiaDem.ButtonDropDown.Tooltip = "";
            this.inputGiaDem.ButtonFreeText.Tooltip = "";
            this.inputGiaDem.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputGiaDem.Increment = 500;
            this.inputGiaDem.Location = new System.Drawing.Point(347, 122);
            this.inputGiaDem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputGiaDem.MinValue = 0;
            this.inputGiaDem.Name = "inputGiaDem";
            this.inputGiaDem.ShowUpDown = true;
            this.inputGiaDem.Size = new System.Drawing.Size(89, 25);
            this.inputGiaDem.TabIndex = 9;
            this.inputGiaDem.Value = 500;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX2.Location = new System.Drawing.Point(257, 122);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(58, 22);
            this.labelX2.TabIndex = 29;
            this.labelX2.Text = "Giá đêm";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelX13.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX13.Location = new System.Drawing.Point(442, 19);
            this.labelX13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(14, 28);
            this.labelX13.TabIndex = 32;
            this.labelX13.Text = "h";
            // 
            // inputGiaThuong
            // 
            this.inputGiaThuong.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputGiaThuong.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputGiaThuong.ButtonCalculator.Tooltip = "";
            this.inputGiaThuong.ButtonClear.Tooltip = "";
            this.inputGiaThuong.ButtonCustom.Tooltip = "";
            this.inputGiaThuong.ButtonCustom2.Tooltip = "";
            this.inputGiaThuong.ButtonDropDown.Tooltip = "";
            this.inputGiaThuong.ButtonFreeText.Tooltip = "";
            this.inputGiaThuong.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputGiaThuong.Increment = 500;
            this.inputGiaThuong.Location = new System.Drawing.Point(347, 88);
            this.inputGiaThuong.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputGiaThuong.MinValue = 0;
            this.inputGiaThuong.Name = "inputGiaThuong";
            this.inputGiaThuong.ShowUpDown = true;
            this.inputGiaThuong.Size = new System.Drawing.Size(89, 25);
            this.inputGiaThuong.TabIndex = 5;
            this.inputGiaThuong.Value = 500;
            // 
            // btnHuy
            // 
            this.btnHuy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHuy.BackColor = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnHuy.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(196, 55, 66);
            this.btnHuy.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(186, 45, 56);
            this.btnHuy.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(214, 73, 84);
            this.btnHuy.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(204, 63, 74);
            this.btnHuy.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btnHuy.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(178, 37, 48);
            this.btnHuy.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(168, 27, 38);
            this.btnHuy.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btnHuy.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btnHuy.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnHuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHuy.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btnHuy.Location = new System.Drawing.Point(271, 343);
            this.btnHuy.Name = "btnHuy";
            this.btnHuy.Size = new System.Drawing.Size(95, 28);
            this.btnHuy.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnHuy.TabIndex = 12;
            this.btnHuy.Text = "HỦY";
            this.btnHuy.TextColor = System.Drawing.Color.White;
            // 
            // inputTGDBD
            // 
            this.inputTGDBD.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputTGDBD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputTGDBD.ButtonCalculator.Tooltip = "";
            this.inputTGDBD.ButtonClear.Tooltip = "";
            this.inputTGDBD.ButtonCustom.Tooltip = "";
            this.inputTGDBD.ButtonCustom2.Tooltip = "";
            this.inputTGDBD.ButtonDropDown.Tooltip = "";
            this.inputTGDBD.ButtonFreeText.Tooltip = "";
            this.inputTGDBD.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputTGDBD.Location = new System.Drawing.Point(171, 20);
            this.inputTGDBD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputTGDBD.MaxValue = 23;
            this.inputTGDBD.MinValue = 0;
            this.inputTGDBD.Name = "inputTGDBD";
            this.inputTGDBD.ShowUpDown = true;
            this.inputTGDBD.Size = new System.Drawing.Size(59, 25);
            this.inputTGDBD.TabIndex = 1;
            this.inputTGDBD.Value = 18;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX3.Location = new System.Drawing.Point(257, 87);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(78, 22);
            this.labelX3.TabIndex = 29;
            this.labelX3.Text = "Giá thường";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelX12.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX12.Location = new System.Drawing.Point(232, 20);
            this.labelX12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(40, 28);
            this.labelX12.TabIndex = 33;
            this.labelX12.Text = "h";
            // 
            // inputTGDKT
            // 
            this.inputTGDKT.BackgroundStyle.Class = "DateTimeInputBackground";
            this.inputTGDKT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.inputTGDKT.ButtonCalculator.Tooltip = "";
            this.inputTGDKT.ButtonClear.Tooltip = "";
            this.inputTGDKT.ButtonCustom.Tooltip = "";
            this.inputTGDKT.ButtonCustom2.Tooltip = "";
            this.inputTGDKT.ButtonDropDown.Tooltip = "";
            this.inputTGDKT.ButtonFreeText.Tooltip = "";
            this.inputTGDKT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.inputTGDKT.Location = new System.Drawing.Point(381, 20);
            this.inputTGDKT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.inputTGDKT.MaxValue = 23;
            this.inputTGDKT.MinValue = 0;
            this.inputTGDKT.Name = "inputTGDKT";
            this.inputTGDKT.ShowUpDown = true;
            this.inputTGDKT.Size = new System.Drawing.Size(59, 25);
            this.inputTGDKT.TabIndex = 2;
            this.inputTGDKT.Value = 5;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX19.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX19.Location = new System.Drawing.Point(338, 17);
            this.labelX19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(36, 28);
            this.labelX19.TabIndex = 33;
            this.labelX19.Text = "Đến:";
            // 
            // slLuot
            // 
            this.slLuot.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slLuot.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.slLuot.Location = new System.Drawing.Point(193, 52);
            this.slLuot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slLuot.Maximum = 24;
            this.slLuot.Name = "slLuot";
            this.slLuot.Size = new System.Drawing.Size(201, 28);
            this.slLuot.TabIndex = 3;
            this.slLuot.Value = 1;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX9.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX9.Location = new System.Drawing.Point(14, 21);
            this.labelX9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(151, 25);
            this.labelX9.TabIndex = 31;
            this.labelX9.Text = "Tính đêm bắt đầu từ:";
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX20.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX20.Location = new System.Drawing.Point(13, 51);
            this.labelX20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(179, 28);
            this.labelX20.TabIndex = 15;
            this.labelX20.Text = "Khoảng giao ngày + đêm:";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX8.Location = new System.Drawing.Point(400, 53);
            this.labelX8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(32, 28);
            this.labelX8.TabIndex = 4;
            this.labelX8.Text = "...";
            // 
            // labelX128
            // 
            this.labelX128.BackColor = System.Drawing.Color.Transparent;
            this.labelX128.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX128.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX128.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX128.Location = new System.Drawing.Point(445, 53);
            this.labelX128.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelX128.Name = "labelX128";
            this.labelX128.Size = new System.Drawing.Size(30, 28);
            this.labelX128.TabIndex = 17;
            this.labelX128.Text = "h";
            // 
            // btnCapNhatGia
            // 
            this.btnCapNhatGia.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCapNhatGia.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnCapNhatGia.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnCapNhatGia.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(4, 155, 154);
            this.btnCapNhatGia.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(32, 183, 182);
            this.btnCapNhatGia.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(22, 173, 172);
            this.btnCapNhatGia.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btnCapNhatGia.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(0, 147, 146);
            this.btnCapNhatGia.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 137, 136);
            this.btnCapNhatGia.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btnCapNhatGia.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btnCapNhatGia.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCapNhatGia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapNhatGia.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.btnCapNhatGia.Location = new System.Drawing.Point(165, 343);
            this.btnCapNhatGia.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCapNhatGia.Name = "btnCapNhatGia";
            this.btnCapNhatGia.Size = new System.Drawing.Size(100, 28);
            this.btnCapNhatGia.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnCapNhatGia.TabIndex = 11;
            this.btnCapNhatGia.Text = "CẬP NHẬT";
            this.btnCapNhatGia.TextColor = System.Drawing.Color.White;
            // 
            // bt_ChinhSuaTT1
            // 
            this.bt_ChinhSuaTT1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bt_ChinhSuaTT1.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.bt_ChinhSuaTT1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(14, 165, 164);
            this.bt_ChinhSuaTT1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(4, 155, 154);
            this.bt_ChinhSuaTT1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(32, 183, 182);
            this.bt_ChinhSuaTT1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(22, 173, 172);
            this.bt_ChinhSuaTT1.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.bt_ChinhSuaTT1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(0, 147, 146);
            this.bt_ChinhSuaTT1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 137, 136);
            this.bt_ChinhSuaTT1.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.bt_ChinhSuaTT1.ColorScheme.ItemText = System.Drawing.Color.White;
            this.bt_ChinhSuaTT1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bt_ChinhSuaTT1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ChinhSuaTT1.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.bt_ChinhSuaTT1.Location = new System.Drawing.Point(60, 168);
            this.bt_ChinhSuaTT1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bt_ChinhSuaTT1.Name = "bt_ChinhSuaTT1";
            this.bt_ChinhSuaTT1.Size = new System.Drawing.Size(97, 28);
            this.bt_ChinhSuaTT1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.bt_ChinhSuaTT1.TabIndex = 38;
            this.bt_ChinhSuaTT1.Text = "CHỈNH SỬA";
            this.bt_ChinhSuaTT1.TextColor = System.Drawing.Color.White;
            // 
            // tab_CongThucTinhTienThongThuong
            // 
            this.tab_CongThucTinhTienThongThuong.AttachedControl = this.tabControlPanel3;
            this.tab_CongThucTinhTienThongThuong.Name = "tab_CongThucTinhTienThongThuong";
            this.tab_CongThucTinhTienThongThuong.Text = "Công thức tính tiền theo công văn";
            this.tab_CongThucTinhTienThongThuong.Visible = false;
            // 
            // OfficialPricingFormulaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "OfficialPricingFormulaForm";
            this.Text = "OfficialPricingFormulaForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.groupSearchSetCostNormal.ResumeLayout(false);
            this.groupBoxLoaiXe.ResumeLayout(false);
            this.groupBoxLoaiXe.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaVTCV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuKT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputPhuThuCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputNgayDem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaDem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGiaThuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputTGDKT)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
