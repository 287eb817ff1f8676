namespace LorveLio
{
    partial class MonthlyTicketRenewalForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel18;
        private DevComponents.DotNetBar.LabelX labelX54;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMaTheDT;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxHH;
        private DevComponents.DotNetBar.ButtonX btTimHH;
        private DevComponents.DotNetBar.ButtonX btExcelTTGH;
        private DevComponents.DotNetBar.LabelX labelX81;
        private System.Windows.Forms.DateTimePicker comNgayBDDT;
        private DevComponents.DotNetBar.LabelX labelX53;
        private System.Windows.Forms.DateTimePicker comNgayHetHanDT;
        private DevComponents.DotNetBar.ButtonX btGiaHanTNgay;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAddMonth;
        private DevComponents.DotNetBar.ButtonX btGiaHanDonThang;
        private DevComponents.DotNetBar.LabelX lbThongBaoDT;
        private DevComponents.DotNetBar.Controls.DataGridViewX gridViewDT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn xxx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn TienThu;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridDTDateStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridDTDateEnd;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridViewDTStatus;
        private DevComponents.DotNetBar.TabItem tabTraCuuVeThang;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel18 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX54 = new DevComponents.DotNetBar.LabelX();
            this.txtMaTheDT = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.textBoxHH = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btTimHH = new DevComponents.DotNetBar.ButtonX();
            this.btExcelTTGH = new DevComponents.DotNetBar.ButtonX();
            this.labelX81 = new DevComponents.DotNetBar.LabelX();
            this.comNgayBDDT = new System.Windows.Forms.DateTimePicker();
            this.labelX53 = new DevComponents.DotNetBar.LabelX();
            this.comNgayHetHanDT = new System.Windows.Forms.DateTimePicker();
            this.btGiaHanTNgay = new DevComponents.DotNetBar.ButtonX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.tbAddMonth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btGiaHanDonThang = new DevComponents.DotNetBar.ButtonX();
            this.lbThongBaoDT = new DevComponents.DotNetBar.LabelX();
            this.gridViewDT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xxx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TienThu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDTDateStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDTDateEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridViewDTStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabTraCuuVeThang = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.tabControlPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDT)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel18);
            // 
            // tabControlPanel18
            // 
            this.tabControlPanel18.Controls.Add(this.labelX54);
            this.tabControlPanel18.Controls.Add(this.txtMaTheDT);
            this.tabControlPanel18.Controls.Add(this.labelX34);
            this.tabControlPanel18.Controls.Add(this.textBoxHH);
            this.tabControlPanel18.Controls.Add(this.btTimHH);
            this.tabControlPanel18.Controls.Add(this.btExcelTTGH);
            this.tabControlPanel18.Controls.Add(this.labelX81);
            this.tabControlPanel18.Controls.Add(this.comNgayBDDT);
            this.tabControlPanel18.Controls.Add(this.labelX53);
            this.tabControlPanel18.Controls.Add(this.comNgayHetHanDT);
            this.tabControlPanel18.Controls.Add(this.btGiaHanTNgay);
            this.tabControlPanel18.Controls.Add(this.labelX35);
            this.tabControlPanel18.Controls.Add(this.tbAddMonth);
            this.tabControlPanel18.Controls.Add(this.btGiaHanDonThang);
            this.tabControlPanel18.Controls.Add(this.lbThongBaoDT);
            this.tabControlPanel18.Controls.Add(this.gridViewDT);
            this.tabControlPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel18.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel18.Location = new System.Drawing.Point(0, 64);
            this.tabControlPanel18.Name = "tabControlPanel18";
            this.tabControlPanel18.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel18.Size = new System.Drawing.Size(1184, 637);
            this.tabControlPanel18.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel18.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel18.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel18.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel18.TabIndex = 5;
            this.tabControlPanel18.TabItem = this.tabTraCuuVeThang;
            // 
            // labelX54
            // 
            this.labelX54.BackColor = System.Drawing.Color.Transparent;
            this.labelX54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX54.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX54.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX54.Location = new System.Drawing.Point(10, 12);
            this.labelX54.Name = "labelX54";
            this.labelX54.Size = new System.Drawing.Size(125, 25);
            this.labelX54.TabIndex = 0;
            this.labelX54.Text = "Tìm kiếm";
            // 
            // txtMaTheDT
            // 
            this.txtMaTheDT.BackColor = System.Drawing.Color.White;
            this.txtMaTheDT.Border.Class = "TextBoxBorder";
            this.txtMaTheDT.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMaTheDT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtMaTheDT.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtMaTheDT.Location = new System.Drawing.Point(140, 12);
            this.txtMaTheDT.Name = "txtMaTheDT";
            this.txtMaTheDT.Size = new System.Drawing.Size(220, 25);
            this.txtMaTheDT.TabIndex = 1;
            // 
            // labelX34
            // 
            this.labelX34.BackColor = System.Drawing.Color.Transparent;
            this.labelX34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX34.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX34.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX34.Location = new System.Drawing.Point(375, 12);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(170, 25);
            this.labelX34.TabIndex = 2;
            this.labelX34.Text = "Hết hạn trong (ngày)";
            // 
            // textBoxHH
            // 
            this.textBoxHH.BackColor = System.Drawing.Color.White;
            this.textBoxHH.Border.Class = "TextBoxBorder";
            this.textBoxHH.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxHH.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.textBoxHH.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.textBoxHH.Location = new System.Drawing.Point(550, 12);
            this.textBoxHH.Name = "textBoxHH";
            this.textBoxHH.Size = new System.Drawing.Size(70, 25);
            this.textBoxHH.TabIndex = 3;
            // 
            // btTimHH
            // 
            this.btTimHH.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btTimHH.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btTimHH.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btTimHH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTimHH.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btTimHH.Location = new System.Drawing.Point(635, 9);
            this.btTimHH.Name = "btTimHH";
            this.btTimHH.Size = new System.Drawing.Size(140, 32);
            this.btTimHH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btTimHH.TabIndex = 4;
            this.btTimHH.Text = "TÌM THẺ";
            this.btTimHH.TextColor = System.Drawing.Color.White;
            // 
            // btExcelTTGH
            // 
            this.btExcelTTGH.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btExcelTTGH.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btExcelTTGH.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btExcelTTGH.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExcelTTGH.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btExcelTTGH.Location = new System.Drawing.Point(785, 9);
            this.btExcelTTGH.Name = "btExcelTTGH";
            this.btExcelTTGH.Size = new System.Drawing.Size(140, 32);
            this.btExcelTTGH.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btExcelTTGH.TabIndex = 5;
            this.btExcelTTGH.Text = "XUẤT EXCEL";
            this.btExcelTTGH.TextColor = System.Drawing.Color.White;
            // 
            // labelX81
            // 
            this.labelX81.BackColor = System.Drawing.Color.Transparent;
            this.labelX81.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX81.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX81.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX81.Location = new System.Drawing.Point(10, 57);
            this.labelX81.Name = "labelX81";
            this.labelX81.Size = new System.Drawing.Size(125, 25);
            this.labelX81.TabIndex = 6;
            this.labelX81.Text = "Ngày gia hạn";
            // 
            // comNgayBDDT
            // 
            this.comNgayBDDT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.comNgayBDDT.CalendarMonthBackground = System.Drawing.Color.White;
            this.comNgayBDDT.CustomFormat = "dd/MM/yyyy";
            this.comNgayBDDT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comNgayBDDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.comNgayBDDT.Location = new System.Drawing.Point(140, 57);
            this.comNgayBDDT.Name = "comNgayBDDT";
            this.comNgayBDDT.Size = new System.Drawing.Size(220, 25);
            this.comNgayBDDT.TabIndex = 7;
            // 
            // labelX53
            // 
            this.labelX53.BackColor = System.Drawing.Color.Transparent;
            this.labelX53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX53.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX53.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX53.Location = new System.Drawing.Point(375, 57);
            this.labelX53.Name = "labelX53";
            this.labelX53.Size = new System.Drawing.Size(170, 25);
            this.labelX53.TabIndex = 8;
            this.labelX53.Text = "Ngày hết hạn mới";
            // 
            // comNgayHetHanDT
            // 
            this.comNgayHetHanDT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.comNgayHetHanDT.CalendarMonthBackground = System.Drawing.Color.White;
            this.comNgayHetHanDT.CustomFormat = "dd/MM/yyyy";
            this.comNgayHetHanDT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.comNgayHetHanDT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.comNgayHetHanDT.Location = new System.Drawing.Point(550, 57);
            this.comNgayHetHanDT.Name = "comNgayHetHanDT";
            this.comNgayHetHanDT.Size = new System.Drawing.Size(220, 25);
            this.comNgayHetHanDT.TabIndex = 9;
            // 
            // btGiaHanTNgay
            // 
            this.btGiaHanTNgay.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btGiaHanTNgay.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btGiaHanTNgay.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btGiaHanTNgay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGiaHanTNgay.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btGiaHanTNgay.Location = new System.Drawing.Point(785, 54);
            this.btGiaHanTNgay.Name = "btGiaHanTNgay";
            this.btGiaHanTNgay.Size = new System.Drawing.Size(290, 32);
            this.btGiaHanTNgay.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btGiaHanTNgay.TabIndex = 10;
            this.btGiaHanTNgay.Text = "GIA HẠN THEO NGÀY ĐÃ CHỌN";
            this.btGiaHanTNgay.TextColor = System.Drawing.Color.White;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX35.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX35.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX35.Location = new System.Drawing.Point(10, 102);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(125, 25);
            this.labelX35.TabIndex = 11;
            this.labelX35.Text = "Số ngày gia hạn";
            // 
            // tbAddMonth
            // 
            this.tbAddMonth.BackColor = System.Drawing.Color.White;
            this.tbAddMonth.Border.Class = "TextBoxBorder";
            this.tbAddMonth.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAddMonth.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbAddMonth.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbAddMonth.Location = new System.Drawing.Point(140, 102);
            this.tbAddMonth.Name = "tbAddMonth";
            this.tbAddMonth.Size = new System.Drawing.Size(100, 25);
            this.tbAddMonth.TabIndex = 12;
            this.tbAddMonth.Text = "30";
            // 
            // btGiaHanDonThang
            // 
            this.btGiaHanDonThang.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btGiaHanDonThang.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btGiaHanDonThang.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btGiaHanDonThang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btGiaHanDonThang.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btGiaHanDonThang.Location = new System.Drawing.Point(255, 99);
            this.btGiaHanDonThang.Name = "btGiaHanDonThang";
            this.btGiaHanDonThang.Size = new System.Drawing.Size(290, 32);
            this.btGiaHanDonThang.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btGiaHanDonThang.TabIndex = 13;
            this.btGiaHanDonThang.Text = "GIA HẠN CỘNG DỒN NGÀY";
            this.btGiaHanDonThang.TextColor = System.Drawing.Color.White;
            // 
            // lbThongBaoDT
            // 
            this.lbThongBaoDT.BackColor = System.Drawing.Color.Transparent;
            this.lbThongBaoDT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbThongBaoDT.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbThongBaoDT.ForeColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.lbThongBaoDT.Location = new System.Drawing.Point(10, 145);
            this.lbThongBaoDT.Name = "lbThongBaoDT";
            this.lbThongBaoDT.Size = new System.Drawing.Size(900, 25);
            this.lbThongBaoDT.TabIndex = 14;
            this.lbThongBaoDT.Text = "";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            // 
            // gridViewDT
            // 
            this.gridViewDT.AllowUserToAddRows = false;
            this.gridViewDT.AllowUserToDeleteRows = false;
            this.gridViewDT.AllowUserToResizeRows = false;
            this.gridViewDT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridViewDT.BackgroundColor = System.Drawing.Color.White;
            this.gridViewDT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridViewDT.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gridViewDT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridViewDT.ColumnHeadersHeight = 34;
            this.gridViewDT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.Column32,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.xxx,
            this.dataGridViewTextBoxColumn11,
            this.Column36,
            this.TienThu,
            this.gridDTDateStart,
            this.gridDTDateEnd,
            this.gridViewDTStatus});
            this.gridViewDT.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridViewDT.EnableHeadersVisualStyles = false;
            this.gridViewDT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridViewDT.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridViewDT.Location = new System.Drawing.Point(1, 215);
            this.gridViewDT.Name = "gridViewDT";
            this.gridViewDT.RowHeadersVisible = false;
            this.gridViewDT.RowTemplate.Height = 30;
            this.gridViewDT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridViewDT.Size = new System.Drawing.Size(1182, 421);
            this.gridViewDT.TabIndex = 15;
            // 
            // dataGridViewCheckBoxColumn1
            // 
                        this.dataGridViewCheckBoxColumn1.HeaderText = "Chọn";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // Column32
            // 
            this.Column32.DataPropertyName = "stt";
            this.Column32.HeaderText = "STT";
            this.Column32.Name = "Column32";
            this.Column32.ReadOnly = true;
            this.Column32.Width = 60;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "id";
            this.dataGridViewTextBoxColumn10.HeaderText = "Mã thẻ";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 100;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "digit";
            this.dataGridViewTextBoxColumn8.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 110;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "tenkh";
            this.dataGridViewTextBoxColumn9.HeaderText = "Tên";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 160;
            // 
            // xxx
            // 
            this.xxx.DataPropertyName = "company";
            this.xxx.HeaderText = "Công ty";
            this.xxx.Name = "xxx";
            this.xxx.ReadOnly = true;
            this.xxx.Width = 160;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "address";
            this.dataGridViewTextBoxColumn11.HeaderText = "Căn hộ/Địa chỉ";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 140;
            // 
            // Column36
            // 
            this.Column36.DataPropertyName = "cardtype";
            this.Column36.HeaderText = "Loại xe";
            this.Column36.Name = "Column36";
            this.Column36.ReadOnly = true;
            this.Column36.Width = 100;
            // 
            // TienThu
            // 
            this.TienThu.DataPropertyName = "amount";
            this.TienThu.HeaderText = "Tiền thu";
            this.TienThu.Name = "TienThu";
            this.TienThu.ReadOnly = true;
            this.TienThu.Width = 100;
            // 
            // gridDTDateStart
            // 
            this.gridDTDateStart.DataPropertyName = "datestart";
            this.gridDTDateStart.HeaderText = "Ngày đăng ký";
            this.gridDTDateStart.Name = "gridDTDateStart";
            this.gridDTDateStart.ReadOnly = true;
            this.gridDTDateStart.Width = 100;
            // 
            // gridDTDateEnd
            // 
            this.gridDTDateEnd.DataPropertyName = "dateend";
            this.gridDTDateEnd.HeaderText = "Ngày hết hạn";
            this.gridDTDateEnd.Name = "gridDTDateEnd";
            this.gridDTDateEnd.ReadOnly = true;
            this.gridDTDateEnd.Width = 100;
            // 
            // gridViewDTStatus
            // 
            this.gridViewDTStatus.DataPropertyName = "status";
            this.gridViewDTStatus.HeaderText = "Trạng thái";
            this.gridViewDTStatus.Name = "gridViewDTStatus";
            this.gridViewDTStatus.ReadOnly = true;
            this.gridViewDTStatus.Width = 90;
            // 
            // tabTraCuuVeThang
            // 
            this.tabTraCuuVeThang.AttachedControl = this.tabControlPanel18;
            this.tabTraCuuVeThang.Name = "tabTraCuuVeThang";
            this.tabTraCuuVeThang.Text = "Tra cứu / gia hạn vé tháng";
            this.tabTraCuuVeThang.Visible = false;
            // 
            // MonthlyTicketRenewalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "MonthlyTicketRenewalForm";
            this.Text = "MonthlyTicketRenewalForm";
            this.featureHost.ResumeLayout(false);
            this.tabControlPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDT)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
