using System.ComponentModel;

namespace LorveLio
{
    partial class MonthlyTicketLogForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel19;
        private DevComponents.DotNetBar.Controls.GroupPanel gpVeThang_GiaHan;
        private DevComponents.DotNetBar.ButtonX btXualExcelNhatKy;
        private System.Windows.Forms.ComboBox cb_loaiXe;
        private DevComponents.DotNetBar.ButtonX btXemNhatKyAll;
        private System.Windows.Forms.GroupBox tNguoiXuLy;
        private System.Windows.Forms.PictureBox PicImages;
        private DevComponents.DotNetBar.LabelX labelX110;
        private DevComponents.DotNetBar.LabelX labelX109;
        private DevComponents.DotNetBar.Controls.TextBoxX txtEmailNK;
        private DevComponents.DotNetBar.LabelX labelX108;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCmndNK;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNguoiXuLy;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX88;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayBDNK;
        private DevComponents.DotNetBar.LabelX labelX83;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTenNK;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoaiXeNK;
        private DevComponents.DotNetBar.LabelX labelX85;
        private DevComponents.DotNetBar.Controls.TextBoxX txtHXNK;
        private DevComponents.DotNetBar.LabelX labelX86;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCanHoNK;
        private DevComponents.DotNetBar.LabelX labelX58;
        private DevComponents.DotNetBar.LabelX labelX59;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLoaiXL;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayKTNK;
        private DevComponents.DotNetBar.Controls.TextBoxX txtGhiChuNK;
        private DevComponents.DotNetBar.Controls.TextBoxX txtMTNK;
        private DevComponents.DotNetBar.LabelX labelX74;
        private DevComponents.DotNetBar.LabelX labelX71;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBSNK;
        private DevComponents.DotNetBar.LabelX labelX60;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNgayXL;
        private DevComponents.DotNetBar.LabelX labelX70;
        private DevComponents.DotNetBar.ButtonX btXemNhatKy;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.DataGridViewX gvHeThong_XemThongTin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn asasd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.ComboBox cb_LoaiThaoTac;
        private DevComponents.DotNetBar.LabelX labelX75;
        private DevComponents.DotNetBar.LabelX labelX28;
        private System.Windows.Forms.DateTimePicker NK_NgayKT;
        private System.Windows.Forms.DateTimePicker NK_NgayBD;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTimKiemNK;
        private DevComponents.DotNetBar.TabItem tabNhatKyVeThang;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel19 = new DevComponents.DotNetBar.TabControlPanel();
            this.gpVeThang_GiaHan = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.NK_NgayKT = new System.Windows.Forms.DateTimePicker();
            this.btXualExcelNhatKy = new DevComponents.DotNetBar.ButtonX();
            this.NK_NgayBD = new System.Windows.Forms.DateTimePicker();
            this.cb_loaiXe = new System.Windows.Forms.ComboBox();
            this.btXemNhatKyAll = new DevComponents.DotNetBar.ButtonX();
            this.tNguoiXuLy = new System.Windows.Forms.GroupBox();
            this.PicImages = new System.Windows.Forms.PictureBox();
            this.labelX110 = new DevComponents.DotNetBar.LabelX();
            this.labelX109 = new DevComponents.DotNetBar.LabelX();
            this.txtEmailNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX108 = new DevComponents.DotNetBar.LabelX();
            this.txtCmndNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtNguoiXuLy = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.labelX88 = new DevComponents.DotNetBar.LabelX();
            this.txtNgayBDNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX83 = new DevComponents.DotNetBar.LabelX();
            this.txtTenNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtLoaiXeNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX85 = new DevComponents.DotNetBar.LabelX();
            this.txtHXNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX86 = new DevComponents.DotNetBar.LabelX();
            this.txtCanHoNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX58 = new DevComponents.DotNetBar.LabelX();
            this.labelX59 = new DevComponents.DotNetBar.LabelX();
            this.txtLoaiXL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtNgayKTNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtGhiChuNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtMTNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX74 = new DevComponents.DotNetBar.LabelX();
            this.labelX71 = new DevComponents.DotNetBar.LabelX();
            this.txtBSNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX60 = new DevComponents.DotNetBar.LabelX();
            this.txtNgayXL = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX70 = new DevComponents.DotNetBar.LabelX();
            this.btXemNhatKy = new DevComponents.DotNetBar.ButtonX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.gvHeThong_XemThongTin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.asasd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cb_LoaiThaoTac = new System.Windows.Forms.ComboBox();
            this.labelX75 = new DevComponents.DotNetBar.LabelX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.txtTimKiemNK = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabNhatKyVeThang = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel19.SuspendLayout();
            this.gpVeThang_GiaHan.SuspendLayout();
            this.tNguoiXuLy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeThong_XemThongTin)).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel19);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel19
            // 
            this.tabControlPanel19.Controls.Add(this.gpVeThang_GiaHan);
            this.tabControlPanel19.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel19.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel19.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel19.Name = "tabControlPanel19";
            this.tabControlPanel19.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel19.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel19.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel19.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel19.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel19.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel19.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel19.Style.GradientAngle = 90;
            this.tabControlPanel19.TabIndex = 6;
            this.tabControlPanel19.TabItem = this.tabNhatKyVeThang;
            // 
            // gpVeThang_GiaHan
            // 
            this.gpVeThang_GiaHan.BackColor = System.Drawing.Color.White;
            this.gpVeThang_GiaHan.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpVeThang_GiaHan.Controls.Add(this.labelX2);
            this.gpVeThang_GiaHan.Controls.Add(this.labelX1);
            this.gpVeThang_GiaHan.Controls.Add(this.NK_NgayKT);
            this.gpVeThang_GiaHan.Controls.Add(this.btXualExcelNhatKy);
            this.gpVeThang_GiaHan.Controls.Add(this.NK_NgayBD);
            this.gpVeThang_GiaHan.Controls.Add(this.cb_loaiXe);
            this.gpVeThang_GiaHan.Controls.Add(this.btXemNhatKyAll);
            this.gpVeThang_GiaHan.Controls.Add(this.tNguoiXuLy);
            this.gpVeThang_GiaHan.Controls.Add(this.btXemNhatKy);
            this.gpVeThang_GiaHan.Controls.Add(this.labelX24);
            this.gpVeThang_GiaHan.Controls.Add(this.gvHeThong_XemThongTin);
            this.gpVeThang_GiaHan.Controls.Add(this.cb_LoaiThaoTac);
            this.gpVeThang_GiaHan.Controls.Add(this.labelX75);
            this.gpVeThang_GiaHan.Controls.Add(this.labelX28);
            this.gpVeThang_GiaHan.Controls.Add(this.txtTimKiemNK);
            this.gpVeThang_GiaHan.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpVeThang_GiaHan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpVeThang_GiaHan.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.gpVeThang_GiaHan.Location = new System.Drawing.Point(1, 1);
            this.gpVeThang_GiaHan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gpVeThang_GiaHan.Name = "gpVeThang_GiaHan";
            this.gpVeThang_GiaHan.Size = new System.Drawing.Size(1166, 619);
            // 
            // 
            // 
            this.gpVeThang_GiaHan.Style.BackColor = System.Drawing.Color.White;
            this.gpVeThang_GiaHan.Style.BackColor2 = System.Drawing.Color.White;
            this.gpVeThang_GiaHan.Style.BackColorGradientAngle = 90;
            this.gpVeThang_GiaHan.Style.BorderBottomWidth = 1;
            this.gpVeThang_GiaHan.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gpVeThang_GiaHan.Style.BorderLeftWidth = 1;
            this.gpVeThang_GiaHan.Style.BorderRightWidth = 1;
            this.gpVeThang_GiaHan.Style.BorderTopWidth = 1;
            this.gpVeThang_GiaHan.Style.CornerDiameter = 5;
            this.gpVeThang_GiaHan.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpVeThang_GiaHan.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            // 
            // 
            // 
            this.gpVeThang_GiaHan.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gpVeThang_GiaHan.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpVeThang_GiaHan.TabIndex = 42;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX2.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX2.Location = new System.Drawing.Point(12, 119);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(48, 20);
            this.labelX2.TabIndex = 45;
            this.labelX2.Text = "Bắt đầu";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX1.Location = new System.Drawing.Point(12, 154);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(52, 20);
            this.labelX1.TabIndex = 44;
            this.labelX1.Text = "Kết thúc";
            // 
            // NK_NgayKT
            // 
            this.NK_NgayKT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NK_NgayKT.CalendarMonthBackground = System.Drawing.Color.White;
            this.NK_NgayKT.CustomFormat = "dd/MM/yyyy";
            this.NK_NgayKT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NK_NgayKT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NK_NgayKT.Location = new System.Drawing.Point(91, 151);
            this.NK_NgayKT.Name = "NK_NgayKT";
            this.NK_NgayKT.Size = new System.Drawing.Size(209, 25);
            this.NK_NgayKT.TabIndex = 3;
            // 
            // btXualExcelNhatKy
            // 
            this.btXualExcelNhatKy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btXualExcelNhatKy.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXualExcelNhatKy.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXualExcelNhatKy.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btXualExcelNhatKy.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btXualExcelNhatKy.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btXualExcelNhatKy.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btXualExcelNhatKy.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btXualExcelNhatKy.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btXualExcelNhatKy.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btXualExcelNhatKy.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btXualExcelNhatKy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btXualExcelNhatKy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btXualExcelNhatKy.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btXualExcelNhatKy.Location = new System.Drawing.Point(29, 225);
            this.btXualExcelNhatKy.Name = "btXualExcelNhatKy";
            this.btXualExcelNhatKy.Size = new System.Drawing.Size(272, 37);
            this.btXualExcelNhatKy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btXualExcelNhatKy.TabIndex = 38;
            this.btXualExcelNhatKy.Text = "XUẤT EXCEL";
            this.btXualExcelNhatKy.TextColor = System.Drawing.Color.White;
            // 
            // NK_NgayBD
            // 
            this.NK_NgayBD.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NK_NgayBD.CalendarMonthBackground = System.Drawing.Color.White;
            this.NK_NgayBD.CustomFormat = "dd/MM/yyyy";
            this.NK_NgayBD.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NK_NgayBD.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NK_NgayBD.Location = new System.Drawing.Point(91, 116);
            this.NK_NgayBD.Name = "NK_NgayBD";
            this.NK_NgayBD.Size = new System.Drawing.Size(209, 25);
            this.NK_NgayBD.TabIndex = 2;
            // 
            // cb_loaiXe
            // 
            this.cb_loaiXe.BackColor = System.Drawing.Color.White;
            this.cb_loaiXe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_loaiXe.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_loaiXe.DropDownHeight = 220;
            this.cb_loaiXe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_loaiXe.DropDownWidth = 229;
            this.cb_loaiXe.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cb_loaiXe.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cb_loaiXe.FormattingEnabled = true;
            this.cb_loaiXe.IntegralHeight = false;
            this.cb_loaiXe.ItemHeight = 24;
            this.cb_loaiXe.Location = new System.Drawing.Point(91, 76);
            this.cb_loaiXe.Name = "cb_loaiXe";
            this.cb_loaiXe.Size = new System.Drawing.Size(210, 30);
            this.cb_loaiXe.TabIndex = 43;
            // 
            // btXemNhatKyAll
            // 
            this.btXemNhatKyAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btXemNhatKyAll.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXemNhatKyAll.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXemNhatKyAll.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btXemNhatKyAll.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btXemNhatKyAll.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btXemNhatKyAll.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btXemNhatKyAll.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btXemNhatKyAll.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btXemNhatKyAll.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btXemNhatKyAll.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btXemNhatKyAll.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btXemNhatKyAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btXemNhatKyAll.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btXemNhatKyAll.Location = new System.Drawing.Point(178, 182);
            this.btXemNhatKyAll.Name = "btXemNhatKyAll";
            this.btXemNhatKyAll.Size = new System.Drawing.Size(123, 37);
            this.btXemNhatKyAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btXemNhatKyAll.TabIndex = 37;
            this.btXemNhatKyAll.Text = "XEM TẤT CẢ";
            this.btXemNhatKyAll.TextColor = System.Drawing.Color.White;
            // 
            // tNguoiXuLy
            // 
            this.tNguoiXuLy.BackColor = System.Drawing.Color.White;
            this.tNguoiXuLy.Controls.Add(this.PicImages);
            this.tNguoiXuLy.Controls.Add(this.labelX110);
            this.tNguoiXuLy.Controls.Add(this.labelX109);
            this.tNguoiXuLy.Controls.Add(this.txtEmailNK);
            this.tNguoiXuLy.Controls.Add(this.labelX108);
            this.tNguoiXuLy.Controls.Add(this.txtCmndNK);
            this.tNguoiXuLy.Controls.Add(this.txtNguoiXuLy);
            this.tNguoiXuLy.Controls.Add(this.labelX37);
            this.tNguoiXuLy.Controls.Add(this.labelX88);
            this.tNguoiXuLy.Controls.Add(this.txtNgayBDNK);
            this.tNguoiXuLy.Controls.Add(this.labelX83);
            this.tNguoiXuLy.Controls.Add(this.txtTenNK);
            this.tNguoiXuLy.Controls.Add(this.txtLoaiXeNK);
            this.tNguoiXuLy.Controls.Add(this.labelX85);
            this.tNguoiXuLy.Controls.Add(this.txtHXNK);
            this.tNguoiXuLy.Controls.Add(this.labelX86);
            this.tNguoiXuLy.Controls.Add(this.txtCanHoNK);
            this.tNguoiXuLy.Controls.Add(this.labelX58);
            this.tNguoiXuLy.Controls.Add(this.labelX59);
            this.tNguoiXuLy.Controls.Add(this.txtLoaiXL);
            this.tNguoiXuLy.Controls.Add(this.txtNgayKTNK);
            this.tNguoiXuLy.Controls.Add(this.txtGhiChuNK);
            this.tNguoiXuLy.Controls.Add(this.txtMTNK);
            this.tNguoiXuLy.Controls.Add(this.labelX74);
            this.tNguoiXuLy.Controls.Add(this.labelX71);
            this.tNguoiXuLy.Controls.Add(this.txtBSNK);
            this.tNguoiXuLy.Controls.Add(this.labelX60);
            this.tNguoiXuLy.Controls.Add(this.txtNgayXL);
            this.tNguoiXuLy.Controls.Add(this.labelX70);
            this.tNguoiXuLy.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.tNguoiXuLy.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.tNguoiXuLy.Location = new System.Drawing.Point(325, 0);
            this.tNguoiXuLy.Name = "tNguoiXuLy";
            this.tNguoiXuLy.Size = new System.Drawing.Size(838, 252);
            this.tNguoiXuLy.TabIndex = 30;
            this.tNguoiXuLy.TabStop = false;
            // 
            // PicImages
            // 
            this.PicImages.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.PicImages.Location = new System.Drawing.Point(679, 22);
            this.PicImages.Name = "PicImages";
            this.PicImages.Size = new System.Drawing.Size(126, 116);
            this.PicImages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicImages.TabIndex = 41;
            this.PicImages.TabStop = false;
            // 
            // labelX110
            // 
            this.labelX110.AutoSize = true;
            // 
            // 
            // 
            this.labelX110.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX110.BackColor = System.Drawing.Color.Transparent;
            this.labelX110.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX110.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX110.Location = new System.Drawing.Point(300, 55);
            this.labelX110.Name = "labelX110";
            this.labelX110.Size = new System.Drawing.Size(101, 22);
            this.labelX110.TabIndex = 40;
            this.labelX110.Text = "Căn hộ/Địa chỉ";
            // 
            // labelX109
            // 
            this.labelX109.AutoSize = true;
            // 
            // 
            // 
            this.labelX109.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX109.BackColor = System.Drawing.Color.Transparent;
            this.labelX109.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX109.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX109.Location = new System.Drawing.Point(299, 25);
            this.labelX109.Name = "labelX109";
            this.labelX109.Size = new System.Drawing.Size(38, 22);
            this.labelX109.TabIndex = 39;
            this.labelX109.Text = "Email";
            // 
            // txtEmailNK
            // 
            this.txtEmailNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtEmailNK.Border.Class = "TextBoxBorder";
            this.txtEmailNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtEmailNK.ButtonCustom.Tooltip = "";
            this.txtEmailNK.ButtonCustom2.Tooltip = "";
            this.txtEmailNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtEmailNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtEmailNK.Location = new System.Drawing.Point(426, 22);
            this.txtEmailNK.Name = "txtEmailNK";
            this.txtEmailNK.Size = new System.Drawing.Size(195, 27);
            this.txtEmailNK.TabIndex = 38;
            // 
            // labelX108
            // 
            this.labelX108.AutoSize = true;
            // 
            // 
            // 
            this.labelX108.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX108.BackColor = System.Drawing.Color.Transparent;
            this.labelX108.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX108.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX108.Location = new System.Drawing.Point(13, 213);
            this.labelX108.Name = "labelX108";
            this.labelX108.Size = new System.Drawing.Size(47, 22);
            this.labelX108.TabIndex = 37;
            this.labelX108.Text = "CMND";
            // 
            // txtCmndNK
            // 
            this.txtCmndNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtCmndNK.Border.Class = "TextBoxBorder";
            this.txtCmndNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCmndNK.ButtonCustom.Tooltip = "";
            this.txtCmndNK.ButtonCustom2.Tooltip = "";
            this.txtCmndNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtCmndNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCmndNK.Location = new System.Drawing.Point(93, 211);
            this.txtCmndNK.Name = "txtCmndNK";
            this.txtCmndNK.Size = new System.Drawing.Size(195, 27);
            this.txtCmndNK.TabIndex = 36;
            // 
            // txtNguoiXuLy
            // 
            this.txtNguoiXuLy.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNguoiXuLy.Border.Class = "TextBoxBorder";
            this.txtNguoiXuLy.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNguoiXuLy.ButtonCustom.Tooltip = "";
            this.txtNguoiXuLy.ButtonCustom2.Tooltip = "";
            this.txtNguoiXuLy.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtNguoiXuLy.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNguoiXuLy.Location = new System.Drawing.Point(93, 83);
            this.txtNguoiXuLy.Name = "txtNguoiXuLy";
            this.txtNguoiXuLy.Size = new System.Drawing.Size(195, 27);
            this.txtNguoiXuLy.TabIndex = 35;
            // 
            // labelX37
            // 
            this.labelX37.AutoSize = true;
            // 
            // 
            // 
            this.labelX37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX37.BackColor = System.Drawing.Color.Transparent;
            this.labelX37.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX37.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX37.Location = new System.Drawing.Point(13, 84);
            this.labelX37.Name = "labelX37";
            this.labelX37.Size = new System.Drawing.Size(80, 22);
            this.labelX37.TabIndex = 34;
            this.labelX37.Text = "Người xử lý";
            // 
            // labelX88
            // 
            this.labelX88.AutoSize = true;
            // 
            // 
            // 
            this.labelX88.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX88.BackColor = System.Drawing.Color.Transparent;
            this.labelX88.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX88.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX88.Location = new System.Drawing.Point(300, 215);
            this.labelX88.Name = "labelX88";
            this.labelX88.Size = new System.Drawing.Size(58, 22);
            this.labelX88.TabIndex = 33;
            this.labelX88.Text = "Giới hạn";
            // 
            // txtNgayBDNK
            // 
            this.txtNgayBDNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNgayBDNK.Border.Class = "TextBoxBorder";
            this.txtNgayBDNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNgayBDNK.ButtonCustom.Tooltip = "";
            this.txtNgayBDNK.ButtonCustom2.Tooltip = "";
            this.txtNgayBDNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtNgayBDNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNgayBDNK.Location = new System.Drawing.Point(427, 141);
            this.txtNgayBDNK.Name = "txtNgayBDNK";
            this.txtNgayBDNK.Size = new System.Drawing.Size(193, 27);
            this.txtNgayBDNK.TabIndex = 9;
            // 
            // labelX83
            // 
            this.labelX83.AutoSize = true;
            // 
            // 
            // 
            this.labelX83.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX83.BackColor = System.Drawing.Color.Transparent;
            this.labelX83.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX83.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX83.Location = new System.Drawing.Point(13, 179);
            this.labelX83.Name = "labelX83";
            this.labelX83.Size = new System.Drawing.Size(27, 22);
            this.labelX83.TabIndex = 16;
            this.labelX83.Text = "Tên";
            // 
            // txtTenNK
            // 
            this.txtTenNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtTenNK.Border.Class = "TextBoxBorder";
            this.txtTenNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTenNK.ButtonCustom.Tooltip = "";
            this.txtTenNK.ButtonCustom2.Tooltip = "";
            this.txtTenNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtTenNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtTenNK.Location = new System.Drawing.Point(93, 177);
            this.txtTenNK.Name = "txtTenNK";
            this.txtTenNK.Size = new System.Drawing.Size(195, 27);
            this.txtTenNK.TabIndex = 8;
            // 
            // txtLoaiXeNK
            // 
            this.txtLoaiXeNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtLoaiXeNK.Border.Class = "TextBoxBorder";
            this.txtLoaiXeNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLoaiXeNK.ButtonCustom.Tooltip = "";
            this.txtLoaiXeNK.ButtonCustom2.Tooltip = "";
            this.txtLoaiXeNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtLoaiXeNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtLoaiXeNK.Location = new System.Drawing.Point(427, 109);
            this.txtLoaiXeNK.Name = "txtLoaiXeNK";
            this.txtLoaiXeNK.Size = new System.Drawing.Size(193, 27);
            this.txtLoaiXeNK.TabIndex = 11;
            // 
            // labelX85
            // 
            this.labelX85.AutoSize = true;
            // 
            // 
            // 
            this.labelX85.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX85.BackColor = System.Drawing.Color.Transparent;
            this.labelX85.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX85.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX85.Location = new System.Drawing.Point(301, 113);
            this.labelX85.Name = "labelX85";
            this.labelX85.Size = new System.Drawing.Size(49, 22);
            this.labelX85.TabIndex = 7;
            this.labelX85.Text = "Loại xe";
            // 
            // txtHXNK
            // 
            this.txtHXNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtHXNK.Border.Class = "TextBoxBorder";
            this.txtHXNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtHXNK.ButtonCustom.Tooltip = "";
            this.txtHXNK.ButtonCustom2.Tooltip = "";
            this.txtHXNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtHXNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtHXNK.Location = new System.Drawing.Point(427, 81);
            this.txtHXNK.Name = "txtHXNK";
            this.txtHXNK.Size = new System.Drawing.Size(193, 27);
            this.txtHXNK.TabIndex = 12;
            // 
            // labelX86
            // 
            this.labelX86.AutoSize = true;
            // 
            // 
            // 
            this.labelX86.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX86.BackColor = System.Drawing.Color.Transparent;
            this.labelX86.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX86.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX86.Location = new System.Drawing.Point(301, 86);
            this.labelX86.Name = "labelX86";
            this.labelX86.Size = new System.Drawing.Size(53, 22);
            this.labelX86.TabIndex = 9;
            this.labelX86.Text = "Hiệu xe";
            // 
            // txtCanHoNK
            // 
            this.txtCanHoNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtCanHoNK.Border.Class = "TextBoxBorder";
            this.txtCanHoNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCanHoNK.ButtonCustom.Tooltip = "";
            this.txtCanHoNK.ButtonCustom2.Tooltip = "";
            this.txtCanHoNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtCanHoNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCanHoNK.Location = new System.Drawing.Point(426, 50);
            this.txtCanHoNK.Name = "txtCanHoNK";
            this.txtCanHoNK.Size = new System.Drawing.Size(195, 27);
            this.txtCanHoNK.TabIndex = 10;
            // 
            // labelX58
            // 
            this.labelX58.AutoSize = true;
            // 
            // 
            // 
            this.labelX58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX58.BackColor = System.Drawing.Color.Transparent;
            this.labelX58.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX58.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX58.Location = new System.Drawing.Point(299, 177);
            this.labelX58.Name = "labelX58";
            this.labelX58.Size = new System.Drawing.Size(59, 22);
            this.labelX58.TabIndex = 5;
            this.labelX58.Text = "Ngày KT";
            // 
            // labelX59
            // 
            this.labelX59.AutoSize = true;
            // 
            // 
            // 
            this.labelX59.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX59.BackColor = System.Drawing.Color.Transparent;
            this.labelX59.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX59.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX59.Location = new System.Drawing.Point(13, 23);
            this.labelX59.Name = "labelX59";
            this.labelX59.Size = new System.Drawing.Size(66, 22);
            this.labelX59.TabIndex = 4;
            this.labelX59.Text = "Loại xử lý";
            // 
            // txtLoaiXL
            // 
            this.txtLoaiXL.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtLoaiXL.Border.Class = "TextBoxBorder";
            this.txtLoaiXL.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLoaiXL.ButtonCustom.Tooltip = "";
            this.txtLoaiXL.ButtonCustom2.Tooltip = "";
            this.txtLoaiXL.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtLoaiXL.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtLoaiXL.Location = new System.Drawing.Point(93, 23);
            this.txtLoaiXL.Name = "txtLoaiXL";
            this.txtLoaiXL.Size = new System.Drawing.Size(195, 27);
            this.txtLoaiXL.TabIndex = 4;
            // 
            // txtNgayKTNK
            // 
            this.txtNgayKTNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNgayKTNK.Border.Class = "TextBoxBorder";
            this.txtNgayKTNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNgayKTNK.ButtonCustom.Tooltip = "";
            this.txtNgayKTNK.ButtonCustom2.Tooltip = "";
            this.txtNgayKTNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtNgayKTNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNgayKTNK.Location = new System.Drawing.Point(427, 175);
            this.txtNgayKTNK.Name = "txtNgayKTNK";
            this.txtNgayKTNK.Size = new System.Drawing.Size(193, 27);
            this.txtNgayKTNK.TabIndex = 15;
            // 
            // txtGhiChuNK
            // 
            this.txtGhiChuNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtGhiChuNK.Border.Class = "TextBoxBorder";
            this.txtGhiChuNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtGhiChuNK.ButtonCustom.Tooltip = "";
            this.txtGhiChuNK.ButtonCustom2.Tooltip = "";
            this.txtGhiChuNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtGhiChuNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtGhiChuNK.Location = new System.Drawing.Point(426, 209);
            this.txtGhiChuNK.Name = "txtGhiChuNK";
            this.txtGhiChuNK.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtGhiChuNK.Size = new System.Drawing.Size(194, 27);
            this.txtGhiChuNK.TabIndex = 16;
            // 
            // txtMTNK
            // 
            this.txtMTNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtMTNK.Border.Class = "TextBoxBorder";
            this.txtMTNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMTNK.ButtonCustom.Tooltip = "";
            this.txtMTNK.ButtonCustom2.Tooltip = "";
            this.txtMTNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtMTNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtMTNK.Location = new System.Drawing.Point(93, 114);
            this.txtMTNK.Name = "txtMTNK";
            this.txtMTNK.Size = new System.Drawing.Size(195, 27);
            this.txtMTNK.TabIndex = 6;
            // 
            // labelX74
            // 
            this.labelX74.AutoSize = true;
            // 
            // 
            // 
            this.labelX74.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX74.BackColor = System.Drawing.Color.Transparent;
            this.labelX74.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX74.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX74.Location = new System.Drawing.Point(300, 143);
            this.labelX74.Name = "labelX74";
            this.labelX74.Size = new System.Drawing.Size(61, 22);
            this.labelX74.TabIndex = 0;
            this.labelX74.Text = "Ngày BĐ";
            // 
            // labelX71
            // 
            this.labelX71.AutoSize = true;
            // 
            // 
            // 
            this.labelX71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX71.BackColor = System.Drawing.Color.Transparent;
            this.labelX71.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX71.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX71.Location = new System.Drawing.Point(13, 117);
            this.labelX71.Name = "labelX71";
            this.labelX71.Size = new System.Drawing.Size(49, 22);
            this.labelX71.TabIndex = 0;
            this.labelX71.Text = "Mã thẻ";
            // 
            // txtBSNK
            // 
            this.txtBSNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtBSNK.Border.Class = "TextBoxBorder";
            this.txtBSNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtBSNK.ButtonCustom.Tooltip = "";
            this.txtBSNK.ButtonCustom2.Tooltip = "";
            this.txtBSNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtBSNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtBSNK.Location = new System.Drawing.Point(93, 145);
            this.txtBSNK.Name = "txtBSNK";
            this.txtBSNK.Size = new System.Drawing.Size(195, 27);
            this.txtBSNK.TabIndex = 7;
            // 
            // labelX60
            // 
            this.labelX60.AutoSize = true;
            // 
            // 
            // 
            this.labelX60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX60.BackColor = System.Drawing.Color.Transparent;
            this.labelX60.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX60.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX60.Location = new System.Drawing.Point(13, 148);
            this.labelX60.Name = "labelX60";
            this.labelX60.Size = new System.Drawing.Size(51, 22);
            this.labelX60.TabIndex = 0;
            this.labelX60.Text = "Biển số";
            // 
            // txtNgayXL
            // 
            this.txtNgayXL.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtNgayXL.Border.Class = "TextBoxBorder";
            this.txtNgayXL.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtNgayXL.ButtonCustom.Tooltip = "";
            this.txtNgayXL.ButtonCustom2.Tooltip = "";
            this.txtNgayXL.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtNgayXL.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNgayXL.Location = new System.Drawing.Point(93, 53);
            this.txtNgayXL.Name = "txtNgayXL";
            this.txtNgayXL.Size = new System.Drawing.Size(195, 27);
            this.txtNgayXL.TabIndex = 5;
            // 
            // labelX70
            // 
            this.labelX70.AutoSize = true;
            // 
            // 
            // 
            this.labelX70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX70.BackColor = System.Drawing.Color.Transparent;
            this.labelX70.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX70.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX70.Location = new System.Drawing.Point(13, 54);
            this.labelX70.Name = "labelX70";
            this.labelX70.Size = new System.Drawing.Size(74, 22);
            this.labelX70.TabIndex = 0;
            this.labelX70.Text = "Ngày xử lý";
            // 
            // btXemNhatKy
            // 
            this.btXemNhatKy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btXemNhatKy.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXemNhatKy.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXemNhatKy.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btXemNhatKy.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btXemNhatKy.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btXemNhatKy.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btXemNhatKy.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btXemNhatKy.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btXemNhatKy.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btXemNhatKy.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btXemNhatKy.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btXemNhatKy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btXemNhatKy.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btXemNhatKy.Location = new System.Drawing.Point(29, 182);
            this.btXemNhatKy.Name = "btXemNhatKy";
            this.btXemNhatKy.Size = new System.Drawing.Size(115, 37);
            this.btXemNhatKy.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btXemNhatKy.TabIndex = 36;
            this.btXemNhatKy.Text = "XEM";
            this.btXemNhatKy.TextColor = System.Drawing.Color.White;
            // 
            // labelX24
            // 
            this.labelX24.AutoSize = true;
            // 
            // 
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX24.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX24.Location = new System.Drawing.Point(12, 79);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(44, 20);
            this.labelX24.TabIndex = 42;
            this.labelX24.Text = "Loại xe";
            // 
            // gvHeThong_XemThongTin
            // 
            this.gvHeThong_XemThongTin.AllowUserToAddRows = false;
            this.gvHeThong_XemThongTin.AllowUserToDeleteRows = false;
            this.gvHeThong_XemThongTin.AllowUserToOrderColumns = true;
            this.gvHeThong_XemThongTin.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gvHeThong_XemThongTin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvHeThong_XemThongTin.BackgroundColor = System.Drawing.Color.White;
            this.gvHeThong_XemThongTin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvHeThong_XemThongTin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvHeThong_XemThongTin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvHeThong_XemThongTin.ColumnHeadersHeight = 34;
            this.gvHeThong_XemThongTin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.asasd,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.Column6,
            this.Column20,
            this.Column12,
            this.Column21,
            this.Column14,
            this.Column16,
            this.Column22,
            this.Column23,
            this.Column26,
            this.dataGridViewTextBoxColumn10});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvHeThong_XemThongTin.DefaultCellStyle = dataGridViewCellStyle3;
            this.gvHeThong_XemThongTin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gvHeThong_XemThongTin.EnableHeadersVisualStyles = false;
            this.gvHeThong_XemThongTin.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gvHeThong_XemThongTin.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gvHeThong_XemThongTin.HighlightSelectedColumnHeaders = false;
            this.gvHeThong_XemThongTin.Location = new System.Drawing.Point(0, 268);
            this.gvHeThong_XemThongTin.Name = "gvHeThong_XemThongTin";
            this.gvHeThong_XemThongTin.PaintEnhancedSelection = false;
            this.gvHeThong_XemThongTin.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvHeThong_XemThongTin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gvHeThong_XemThongTin.RowHeadersVisible = false;
            this.gvHeThong_XemThongTin.RowHeadersWidth = 25;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gvHeThong_XemThongTin.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gvHeThong_XemThongTin.RowTemplate.Height = 30;
            this.gvHeThong_XemThongTin.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gvHeThong_XemThongTin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvHeThong_XemThongTin.Size = new System.Drawing.Size(1166, 351);
            this.gvHeThong_XemThongTin.TabIndex = 20;
            this.gvHeThong_XemThongTin.UseCustomBackgroundColor = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "Identify";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.HeaderText = "STT";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 60;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "ProcessType";
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn13.HeaderText = "Loại XL";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Width = 81;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "DateProcess";
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn14.HeaderText = "Ngày XL";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Width = 89;
            // 
            // asasd
            // 
            this.asasd.DataPropertyName = "Stt";
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.asasd.DefaultCellStyle = dataGridViewCellStyle9;
            this.asasd.HeaderText = "STT Thẻ";
            this.asasd.Name = "asasd";
            this.asasd.ReadOnly = true;
            this.asasd.Width = 86;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "ID";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn15.HeaderText = "Mã Thẻ";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.Width = 84;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "Digit";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn20.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            this.dataGridViewTextBoxColumn20.Width = 83;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "DateStart";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn21.HeaderText = "Ngày BD";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            this.dataGridViewTextBoxColumn21.Width = 92;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "DateEnd";
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column6.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column6.HeaderText = "Ngày KT";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 90;
            // 
            // Column20
            // 
            this.Column20.DataPropertyName = "Tenkh";
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column20.DefaultCellStyle = dataGridViewCellStyle14;
            this.Column20.HeaderText = "Tên KH";
            this.Column20.Name = "Column20";
            this.Column20.ReadOnly = true;
            this.Column20.Width = 82;
            // 
            // Column12
            // 
            this.Column12.DataPropertyName = "Company";
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column12.DefaultCellStyle = dataGridViewCellStyle15;
            this.Column12.HeaderText = "Công ty";
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;
            this.Column12.Width = 87;
            // 
            // Column21
            // 
            this.Column21.DataPropertyName = "Address";
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column21.DefaultCellStyle = dataGridViewCellStyle16;
            this.Column21.HeaderText = "Căn hộ/Địa chỉ";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            this.Column21.Width = 79;
            // 
            // Column14
            // 
            this.Column14.DataPropertyName = "Email";
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column14.DefaultCellStyle = dataGridViewCellStyle17;
            this.Column14.HeaderText = "Email";
            this.Column14.Name = "Column14";
            this.Column14.ReadOnly = true;
            this.Column14.Width = 71;
            // 
            // Column16
            // 
            this.Column16.DataPropertyName = "CMND";
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column16.DefaultCellStyle = dataGridViewCellStyle18;
            this.Column16.HeaderText = "CMND/CCCD";
            this.Column16.Name = "Column16";
            this.Column16.ReadOnly = true;
            this.Column16.Width = 116;
            // 
            // Column22
            // 
            this.Column22.DataPropertyName = "CarKind";
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column22.DefaultCellStyle = dataGridViewCellStyle19;
            this.Column22.HeaderText = "Loại Xe";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            this.Column22.Width = 82;
            // 
            // Column23
            // 
            this.Column23.DataPropertyName = "CarType";
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column23.DefaultCellStyle = dataGridViewCellStyle20;
            this.Column23.HeaderText = "Kiểu xe";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            this.Column23.Width = 83;
            // 
            // Column26
            // 
            this.Column26.DataPropertyName = "Note";
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column26.DefaultCellStyle = dataGridViewCellStyle21;
            this.Column26.HeaderText = "Giới hạn";
            this.Column26.Name = "Column26";
            this.Column26.ReadOnly = true;
            this.Column26.Width = 89;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "account";
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn10.HeaderText = "Người xử lý";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 109;
            // 
            // cb_LoaiThaoTac
            // 
            this.cb_LoaiThaoTac.BackColor = System.Drawing.Color.White;
            this.cb_LoaiThaoTac.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.cb_LoaiThaoTac.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_LoaiThaoTac.DropDownHeight = 220;
            this.cb_LoaiThaoTac.DropDownWidth = 229;
            this.cb_LoaiThaoTac.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cb_LoaiThaoTac.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cb_LoaiThaoTac.FormattingEnabled = true;
            this.cb_LoaiThaoTac.IntegralHeight = false;
            this.cb_LoaiThaoTac.ItemHeight = 24;
            this.cb_LoaiThaoTac.Location = new System.Drawing.Point(91, 42);
            this.cb_LoaiThaoTac.Name = "cb_LoaiThaoTac";
            this.cb_LoaiThaoTac.Size = new System.Drawing.Size(210, 30);
            this.cb_LoaiThaoTac.TabIndex = 41;
            // 
            // labelX75
            // 
            this.labelX75.AutoSize = true;
            // 
            // 
            // 
            this.labelX75.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX75.BackColor = System.Drawing.Color.Transparent;
            this.labelX75.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX75.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX75.Location = new System.Drawing.Point(9, 15);
            this.labelX75.Name = "labelX75";
            this.labelX75.Size = new System.Drawing.Size(57, 20);
            this.labelX75.TabIndex = 35;
            this.labelX75.Text = "Tìm kiếm";
            // 
            // labelX28
            // 
            this.labelX28.AutoSize = true;
            // 
            // 
            // 
            this.labelX28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX28.BackColor = System.Drawing.Color.Transparent;
            this.labelX28.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX28.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX28.Location = new System.Drawing.Point(9, 45);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(53, 20);
            this.labelX28.TabIndex = 40;
            this.labelX28.Text = "Thao tác";
            // 
            // txtTimKiemNK
            // 
            this.txtTimKiemNK.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.txtTimKiemNK.Border.Class = "TextBoxBorder";
            this.txtTimKiemNK.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTimKiemNK.ButtonCustom.Tooltip = "";
            this.txtTimKiemNK.ButtonCustom2.Tooltip = "";
            this.txtTimKiemNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtTimKiemNK.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtTimKiemNK.Location = new System.Drawing.Point(91, 11);
            this.txtTimKiemNK.Name = "txtTimKiemNK";
            this.txtTimKiemNK.Size = new System.Drawing.Size(210, 27);
            this.txtTimKiemNK.TabIndex = 1;
            // 
            // tabNhatKyVeThang
            // 
            this.tabNhatKyVeThang.AttachedControl = this.tabControlPanel19;
            this.tabNhatKyVeThang.Name = "tabNhatKyVeThang";
            this.tabNhatKyVeThang.Text = "Xem nhật ký vé tháng";
            this.tabNhatKyVeThang.Visible = false;
            // 
            // MonthlyTicketLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "MonthlyTicketLogForm";
            this.Text = "MonthlyTicketLogForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel19.ResumeLayout(false);
            this.gpVeThang_GiaHan.ResumeLayout(false);
            this.gpVeThang_GiaHan.PerformLayout();
            this.tNguoiXuLy.ResumeLayout(false);
            this.tNguoiXuLy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeThong_XemThongTin)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
