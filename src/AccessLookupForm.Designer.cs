using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace LorveLio
{
    partial class AccessLookupForm
    {
        private TabControlPanel tabControlPanel36; private PictureBox pictureBox8; private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private Label label35; private ComboBox cbLoaiTruyVan; private Label lbTuNgay; private DateTimePicker NgayVao; private DateTimePicker GioVao;
        private Label lbDenNgay; private DateTimePicker NgayRa; private DateTimePicker GioRa; private Label label42; private TextBox TBStt;
        private Label label30; private TextBox txtBienSo; private Label label31; private TextBox txtMaVach; private Label label49; private ComboBox cbIDPart;
        private Label label45; private ComboBox cb_nhanvienV; private Label label46; private ComboBox cb_nhanvienR;
        private ButtonX butTim; private ButtonX btDSMatThe; private ButtonX btLuuMatThe;
        private PictureBox pic1; private PictureBox pic2; private PictureBox pic3; private PictureBox pic4;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewV;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27; private DataGridViewTextBoxColumn Column35; private DataGridViewTextBoxColumn mmavach;
        private DataGridViewTextBoxColumn kyhieu; private DataGridViewTextBoxColumn mbienso; private DataGridViewTextBoxColumn mtenloaixe;
        private DataGridViewTextBoxColumn mTimeStart; private DataGridViewTextBoxColumn mTimeEnd; private DataGridViewTextBoxColumn mgia;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38; private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39; private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn mmatthe; private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53; private DataGridViewTextBoxColumn account;
        private DataGridViewTextBoxColumn dateupdate; private TabItem tabTraCuuRaVao; private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The in/out lookup tab of the legacy window: the filter panel (groupPanel7) holding the
        /// query kind, the range, the search boxes, the three actions and the four photos, above
        /// GridViewV. ResponsiveFeatureLayout rearranges groupPanel7 into a filter card and a
        /// photo grid when the form is configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle moneyStyle = new DataGridViewCellStyle();
            this.tabControlPanel36 = new TabControlPanel();
            this.pictureBox8 = new PictureBox();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label35 = new Label();
            this.cbLoaiTruyVan = new ComboBox();
            this.lbTuNgay = new Label();
            this.NgayVao = new DateTimePicker();
            this.GioVao = new DateTimePicker();
            this.lbDenNgay = new Label();
            this.NgayRa = new DateTimePicker();
            this.GioRa = new DateTimePicker();
            this.label42 = new Label();
            this.TBStt = new TextBox();
            this.label30 = new Label();
            this.txtBienSo = new TextBox();
            this.label31 = new Label();
            this.txtMaVach = new TextBox();
            this.label49 = new Label();
            this.cbIDPart = new ComboBox();
            this.label45 = new Label();
            this.cb_nhanvienV = new ComboBox();
            this.label46 = new Label();
            this.cb_nhanvienR = new ComboBox();
            this.butTim = new ButtonX();
            this.btDSMatThe = new ButtonX();
            this.btLuuMatThe = new ButtonX();
            this.pic1 = new PictureBox();
            this.pic2 = new PictureBox();
            this.pic3 = new PictureBox();
            this.pic4 = new PictureBox();
            this.GridViewV = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn27 = new DataGridViewTextBoxColumn();
            this.Column35 = new DataGridViewTextBoxColumn();
            this.mmavach = new DataGridViewTextBoxColumn();
            this.kyhieu = new DataGridViewTextBoxColumn();
            this.mbienso = new DataGridViewTextBoxColumn();
            this.mtenloaixe = new DataGridViewTextBoxColumn();
            this.mTimeStart = new DataGridViewTextBoxColumn();
            this.mTimeEnd = new DataGridViewTextBoxColumn();
            this.mgia = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.mmatthe = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new DataGridViewTextBoxColumn();
            this.account = new DataGridViewTextBoxColumn();
            this.dateupdate = new DataGridViewTextBoxColumn();
            this.tabTraCuuRaVao = new TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.groupPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewV)).BeginInit();
            this.SuspendLayout();
            // featureHost
            this.featureHost.Controls.Add(this.tabControlPanel36);
            this.featureHost.Location = new Point(0, 64);
            this.featureHost.Size = new Size(1184, 637);
            // tabControlPanel36
            this.tabControlPanel36.Controls.Add(this.GridViewV);
            this.tabControlPanel36.Controls.Add(this.pictureBox8);
            this.tabControlPanel36.Controls.Add(this.groupPanel7);
            this.tabControlPanel36.DisabledBackColor = Color.Empty;
            this.tabControlPanel36.Dock = DockStyle.Fill;
            this.tabControlPanel36.Font = new Font("Segoe UI", 9.75F);
            this.tabControlPanel36.Location = new Point(8, 8);
            this.tabControlPanel36.Name = "tabControlPanel36";
            this.tabControlPanel36.Padding = new Padding(1);
            this.tabControlPanel36.Size = new Size(1168, 621);
            this.tabControlPanel36.Style.BackColor1.Color = Color.FromArgb(232, 241, 250);
            this.tabControlPanel36.Style.BackColor2.Color = Color.FromArgb(232, 241, 250);
            this.tabControlPanel36.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel36.Style.BorderColor.Color = Color.FromArgb(211, 220, 230);
            this.tabControlPanel36.Style.BorderSide = ((eBorderSide)(((eBorderSide.Left | eBorderSide.Right) | eBorderSide.Bottom)));
            this.tabControlPanel36.Style.GradientAngle = 90;
            this.tabControlPanel36.TabIndex = 8;
            this.tabControlPanel36.TabItem = this.tabTraCuuRaVao;
            // pictureBox8
            this.pictureBox8.BackgroundImage = global::LorveLio.Properties.Resources._029;
            this.pictureBox8.Dock = DockStyle.Bottom;
            this.pictureBox8.Location = new Point(1, 615);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(1166, 5);
            this.pictureBox8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox8.TabIndex = 104;
            this.pictureBox8.TabStop = false;
            this.pictureBox8.Visible = false;
            // groupPanel7
            this.groupPanel7.BackColor = Color.White;
            this.groupPanel7.CanvasColor = SystemColors.Control;
            this.groupPanel7.Controls.Add(this.label35);
            this.groupPanel7.Controls.Add(this.cbLoaiTruyVan);
            this.groupPanel7.Controls.Add(this.lbTuNgay);
            this.groupPanel7.Controls.Add(this.NgayVao);
            this.groupPanel7.Controls.Add(this.GioVao);
            this.groupPanel7.Controls.Add(this.lbDenNgay);
            this.groupPanel7.Controls.Add(this.NgayRa);
            this.groupPanel7.Controls.Add(this.GioRa);
            this.groupPanel7.Controls.Add(this.label42);
            this.groupPanel7.Controls.Add(this.TBStt);
            this.groupPanel7.Controls.Add(this.label30);
            this.groupPanel7.Controls.Add(this.txtBienSo);
            this.groupPanel7.Controls.Add(this.label31);
            this.groupPanel7.Controls.Add(this.txtMaVach);
            this.groupPanel7.Controls.Add(this.label49);
            this.groupPanel7.Controls.Add(this.cbIDPart);
            this.groupPanel7.Controls.Add(this.label45);
            this.groupPanel7.Controls.Add(this.cb_nhanvienV);
            this.groupPanel7.Controls.Add(this.label46);
            this.groupPanel7.Controls.Add(this.cb_nhanvienR);
            this.groupPanel7.Controls.Add(this.butTim);
            this.groupPanel7.Controls.Add(this.btDSMatThe);
            this.groupPanel7.Controls.Add(this.btLuuMatThe);
            this.groupPanel7.Controls.Add(this.pic1);
            this.groupPanel7.Controls.Add(this.pic2);
            this.groupPanel7.Controls.Add(this.pic3);
            this.groupPanel7.Controls.Add(this.pic4);
            this.groupPanel7.DisabledBackColor = Color.Empty;
            this.groupPanel7.Dock = DockStyle.Top;
            this.groupPanel7.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.groupPanel7.Location = new Point(1, 1);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new Size(1166, 250);
            this.groupPanel7.Style.BackColor = Color.White;
            this.groupPanel7.Style.BackColor2 = Color.White;
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColor = Color.FromArgb(211, 220, 230);
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 5;
            this.groupPanel7.Style.CornerType = eCornerType.Rounded;
            this.groupPanel7.Style.TextColor = Color.FromArgb(17, 48, 83);
            this.groupPanel7.TabIndex = 103;
            // labels, in the filter's grid order
            this.label35.Location = new Point(8, 12); this.label35.Name = "label35"; this.label35.Size = new Size(80, 20); this.label35.Text = "TRUY VẤN";
            this.lbTuNgay.Location = new Point(8, 44); this.lbTuNgay.Name = "lbTuNgay"; this.lbTuNgay.Size = new Size(80, 20); this.lbTuNgay.Text = "TỪ NGÀY";
            this.lbDenNgay.Location = new Point(8, 76); this.lbDenNgay.Name = "lbDenNgay"; this.lbDenNgay.Size = new Size(80, 20); this.lbDenNgay.Text = "ĐẾN NGÀY";
            this.label42.Location = new Point(8, 108); this.label42.Name = "label42"; this.label42.Size = new Size(80, 20); this.label42.Text = "STT THẺ";
            this.label30.Location = new Point(290, 108); this.label30.Name = "label30"; this.label30.Size = new Size(80, 20); this.label30.Text = "BIỂN SỐ";
            this.label31.Location = new Point(8, 140); this.label31.Name = "label31"; this.label31.Size = new Size(80, 20); this.label31.Text = "MÃ THẺ";
            this.label49.Location = new Point(290, 140); this.label49.Name = "label49"; this.label49.Size = new Size(80, 20); this.label49.Text = "LOẠI XE";
            this.label45.Location = new Point(8, 172); this.label45.Name = "label45"; this.label45.Size = new Size(80, 20); this.label45.Text = "NV VÀO";
            this.label46.Location = new Point(290, 172); this.label46.Name = "label46"; this.label46.Size = new Size(80, 20); this.label46.Text = "NV RA";
            // cbLoaiTruyVan: the four queries butTim knows; any other text runs "Xe vào ra".
            this.cbLoaiTruyVan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLoaiTruyVan.Font = new Font("Segoe UI", 9.75F);
            this.cbLoaiTruyVan.FormattingEnabled = true;
            this.cbLoaiTruyVan.Items.AddRange(new object[] { "Xe vào ra", "Xe đã ra", "Xe chưa ra", "Xe mất thẻ" });
            this.cbLoaiTruyVan.Location = new Point(96, 8);
            this.cbLoaiTruyVan.Name = "cbLoaiTruyVan";
            this.cbLoaiTruyVan.Size = new Size(454, 25);
            this.cbLoaiTruyVan.TabIndex = 0;
            // NgayVao / GioVao / NgayRa / GioRa: the date of one picker and the time of the other
            this.NgayVao.CustomFormat = "dd/MM/yyyy"; this.NgayVao.Format = DateTimePickerFormat.Custom; this.NgayVao.Font = new Font("Segoe UI", 9.75F);
            this.NgayVao.Location = new Point(96, 40); this.NgayVao.Name = "NgayVao"; this.NgayVao.Size = new Size(124, 25); this.NgayVao.TabIndex = 1;
            this.GioVao.CustomFormat = "HH:mm"; this.GioVao.Format = DateTimePickerFormat.Custom; this.GioVao.Font = new Font("Segoe UI", 9.75F); this.GioVao.ShowUpDown = true;
            this.GioVao.Location = new Point(378, 40); this.GioVao.Name = "GioVao"; this.GioVao.Size = new Size(64, 25); this.GioVao.TabIndex = 2;
            this.GioVao.Value = new DateTime(2013, 5, 6, 0, 0, 0, 0);
            this.NgayRa.CustomFormat = "dd/MM/yyyy"; this.NgayRa.Format = DateTimePickerFormat.Custom; this.NgayRa.Font = new Font("Segoe UI", 9.75F);
            this.NgayRa.Location = new Point(96, 72); this.NgayRa.Name = "NgayRa"; this.NgayRa.Size = new Size(124, 25); this.NgayRa.TabIndex = 3;
            this.GioRa.CustomFormat = "HH:mm"; this.GioRa.Format = DateTimePickerFormat.Custom; this.GioRa.Font = new Font("Segoe UI", 9.75F); this.GioRa.ShowUpDown = true;
            this.GioRa.Location = new Point(378, 72); this.GioRa.Name = "GioRa"; this.GioRa.Size = new Size(64, 25); this.GioRa.TabIndex = 4;
            this.GioRa.Value = new DateTime(2013, 5, 6, 23, 59, 59, 0);
            // search boxes and lists
            this.TBStt.Font = new Font("Segoe UI", 9.75F); this.TBStt.Location = new Point(96, 104); this.TBStt.Name = "TBStt"; this.TBStt.Size = new Size(180, 25); this.TBStt.TabIndex = 5;
            this.txtBienSo.Font = new Font("Segoe UI", 9.75F); this.txtBienSo.Location = new Point(378, 104); this.txtBienSo.Name = "txtBienSo"; this.txtBienSo.Size = new Size(172, 25); this.txtBienSo.TabIndex = 6;
            this.txtMaVach.Font = new Font("Segoe UI", 9.75F); this.txtMaVach.Location = new Point(96, 136); this.txtMaVach.Name = "txtMaVach"; this.txtMaVach.Size = new Size(180, 25); this.txtMaVach.TabIndex = 7;
            this.cbIDPart.DropDownStyle = ComboBoxStyle.DropDownList; this.cbIDPart.Font = new Font("Segoe UI", 9.75F);
            this.cbIDPart.Location = new Point(378, 136); this.cbIDPart.Name = "cbIDPart"; this.cbIDPart.Size = new Size(172, 25); this.cbIDPart.TabIndex = 8;
            this.cb_nhanvienV.DropDownStyle = ComboBoxStyle.DropDownList; this.cb_nhanvienV.Font = new Font("Segoe UI", 9.75F);
            this.cb_nhanvienV.Location = new Point(96, 168); this.cb_nhanvienV.Name = "cb_nhanvienV"; this.cb_nhanvienV.Size = new Size(180, 25); this.cb_nhanvienV.TabIndex = 9;
            this.cb_nhanvienR.DropDownStyle = ComboBoxStyle.DropDownList; this.cb_nhanvienR.Font = new Font("Segoe UI", 9.75F);
            this.cb_nhanvienR.Location = new Point(378, 168); this.cb_nhanvienR.Name = "cb_nhanvienR"; this.cb_nhanvienR.Size = new Size(172, 25); this.cb_nhanvienR.TabIndex = 10;
            // butTim / btDSMatThe / btLuuMatThe
            this.butTim.AccessibleRole = AccessibleRole.PushButton; this.butTim.ColorTable = eButtonColor.Orange; this.butTim.Cursor = Cursors.Hand;
            this.butTim.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold); this.butTim.Location = new Point(8, 204); this.butTim.Name = "butTim";
            this.butTim.Size = new Size(112, 36); this.butTim.Style = eDotNetBarStyle.StyleManagerControlled; this.butTim.TabIndex = 11; this.butTim.Text = "TÌM";
            this.btDSMatThe.AccessibleRole = AccessibleRole.PushButton; this.btDSMatThe.ColorTable = eButtonColor.Orange; this.btDSMatThe.Cursor = Cursors.Hand;
            this.btDSMatThe.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold); this.btDSMatThe.Location = new Point(128, 204); this.btDSMatThe.Name = "btDSMatThe";
            this.btDSMatThe.Size = new Size(126, 36); this.btDSMatThe.Style = eDotNetBarStyle.StyleManagerControlled; this.btDSMatThe.TabIndex = 12; this.btDSMatThe.Text = "XUẤT EXCEL";
            this.btLuuMatThe.AccessibleRole = AccessibleRole.PushButton; this.btLuuMatThe.ColorTable = eButtonColor.Orange; this.btLuuMatThe.Cursor = Cursors.Hand;
            this.btLuuMatThe.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold); this.btLuuMatThe.Location = new Point(262, 204); this.btLuuMatThe.Name = "btLuuMatThe";
            this.btLuuMatThe.Size = new Size(136, 36); this.btLuuMatThe.Style = eDotNetBarStyle.StyleManagerControlled; this.btLuuMatThe.TabIndex = 13; this.btLuuMatThe.Text = "LƯU MẤT THẺ";
            // pic1 / pic2: entry photos; pic3 / pic4: exit photos
            this.pic1.BorderStyle = BorderStyle.Fixed3D; this.pic1.Cursor = Cursors.Hand; this.pic1.Location = new Point(560, 4); this.pic1.Name = "pic1";
            this.pic1.Size = new Size(145, 118); this.pic1.SizeMode = PictureBoxSizeMode.StretchImage; this.pic1.TabStop = false;
            this.pic2.BorderStyle = BorderStyle.Fixed3D; this.pic2.Cursor = Cursors.Hand; this.pic2.Location = new Point(711, 4); this.pic2.Name = "pic2";
            this.pic2.Size = new Size(145, 118); this.pic2.SizeMode = PictureBoxSizeMode.StretchImage; this.pic2.TabStop = false;
            this.pic3.BorderStyle = BorderStyle.Fixed3D; this.pic3.Cursor = Cursors.Hand; this.pic3.Location = new Point(560, 126); this.pic3.Name = "pic3";
            this.pic3.Size = new Size(145, 118); this.pic3.SizeMode = PictureBoxSizeMode.StretchImage; this.pic3.TabStop = false;
            this.pic4.BorderStyle = BorderStyle.Fixed3D; this.pic4.Cursor = Cursors.Hand; this.pic4.Location = new Point(711, 126); this.pic4.Name = "pic4";
            this.pic4.Size = new Size(145, 118); this.pic4.SizeMode = PictureBoxSizeMode.StretchImage; this.pic4.TabStop = false;
            // GridViewV
            this.GridViewV.AllowUserToAddRows = false;
            this.GridViewV.AllowUserToDeleteRows = false;
            this.GridViewV.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.FromArgb(247, 249, 252);
            this.GridViewV.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.GridViewV.BackgroundColor = Color.White;
            this.GridViewV.BorderStyle = BorderStyle.None;
            headerStyle.BackColor = Color.FromArgb(17, 48, 83);
            headerStyle.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.GridViewV.ColumnHeadersDefaultCellStyle = headerStyle;
            this.GridViewV.ColumnHeadersHeight = 34;
            this.GridViewV.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn27, this.Column35, this.mmavach, this.kyhieu, this.mbienso, this.mtenloaixe, this.mTimeStart, this.mTimeEnd,
            this.mgia, this.dataGridViewTextBoxColumn38, this.dataGridViewTextBoxColumn39, this.Column3, this.mmatthe, this.dataGridViewTextBoxColumn53,
            this.account, this.dateupdate});
            rowStyle.BackColor = Color.White;
            rowStyle.Font = new Font("Segoe UI", 9.75F);
            rowStyle.ForeColor = Color.FromArgb(31, 41, 55);
            rowStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            rowStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.GridViewV.DefaultCellStyle = rowStyle;
            this.GridViewV.EnableHeadersVisualStyles = false;
            this.GridViewV.GridColor = Color.FromArgb(211, 220, 230);
            this.GridViewV.Location = new Point(1, 251);
            this.GridViewV.MultiSelect = false;
            this.GridViewV.Name = "GridViewV";
            this.GridViewV.ReadOnly = true;
            this.GridViewV.RowHeadersVisible = false;
            this.GridViewV.RowTemplate.Height = 30;
            this.GridViewV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridViewV.Size = new Size(1166, 364);
            this.GridViewV.TabIndex = 102;
            // GridViewV columns
            timeStyle.Format = "dd/MM/yyyy HH:mm";
            moneyStyle.Format = "N0";
            moneyStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn27.DataPropertyName = "stt"; this.dataGridViewTextBoxColumn27.HeaderText = "STT"; this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27"; this.dataGridViewTextBoxColumn27.Width = 54;
            this.Column35.DataPropertyName = "sttthe"; this.Column35.HeaderText = "STT thẻ"; this.Column35.Name = "Column35"; this.Column35.Width = 70;
            this.mmavach.DataPropertyName = "id"; this.mmavach.HeaderText = "Mã thẻ"; this.mmavach.Name = "mmavach"; this.mmavach.Width = 90;
            this.kyhieu.DataPropertyName = "part"; this.kyhieu.HeaderText = "Ký hiệu"; this.kyhieu.Name = "kyhieu"; this.kyhieu.Width = 70;
            this.mbienso.DataPropertyName = "digit"; this.mbienso.HeaderText = "Biển số"; this.mbienso.Name = "mbienso"; this.mbienso.Width = 100;
            this.mtenloaixe.DataPropertyName = "loaixe"; this.mtenloaixe.HeaderText = "Loại xe"; this.mtenloaixe.Name = "mtenloaixe"; this.mtenloaixe.Width = 90;
            this.mTimeStart.DataPropertyName = "timestart"; this.mTimeStart.DefaultCellStyle = timeStyle; this.mTimeStart.HeaderText = "Thời gian vào"; this.mTimeStart.Name = "mTimeStart"; this.mTimeStart.Width = 120;
            this.mTimeEnd.DataPropertyName = "timeend"; this.mTimeEnd.DefaultCellStyle = timeStyle; this.mTimeEnd.HeaderText = "Thời gian ra"; this.mTimeEnd.Name = "mTimeEnd"; this.mTimeEnd.Width = 120;
            this.mgia.DataPropertyName = "cost"; this.mgia.DefaultCellStyle = moneyStyle; this.mgia.HeaderText = "Giá tiền"; this.mgia.Name = "mgia"; this.mgia.Width = 80;
            this.dataGridViewTextBoxColumn38.DataPropertyName = "idin"; this.dataGridViewTextBoxColumn38.HeaderText = "NV vào"; this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38"; this.dataGridViewTextBoxColumn38.Width = 80;
            this.dataGridViewTextBoxColumn39.DataPropertyName = "idout"; this.dataGridViewTextBoxColumn39.HeaderText = "NV ra"; this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39"; this.dataGridViewTextBoxColumn39.Width = 80;
            this.Column3.DataPropertyName = "name"; this.Column3.HeaderText = "Tên KH"; this.Column3.Name = "Column3"; this.Column3.Width = 100;
            this.mmatthe.DataPropertyName = "matthe"; this.mmatthe.DefaultCellStyle = moneyStyle; this.mmatthe.HeaderText = "Mất thẻ"; this.mmatthe.Name = "mmatthe"; this.mmatthe.Width = 70;
            this.dataGridViewTextBoxColumn53.DataPropertyName = "computer"; this.dataGridViewTextBoxColumn53.HeaderText = "Máy tính"; this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53"; this.dataGridViewTextBoxColumn53.Width = 90;
            this.account.DataPropertyName = "account"; this.account.HeaderText = "Tài khoản"; this.account.Name = "account"; this.account.Width = 80;
            this.dateupdate.DataPropertyName = "dateupdate"; this.dateupdate.DefaultCellStyle = timeStyle; this.dateupdate.HeaderText = "Ngày cập nhật"; this.dateupdate.Name = "dateupdate"; this.dateupdate.Width = 120;
            // tabTraCuuRaVao
            this.tabTraCuuRaVao.AttachedControl = this.tabControlPanel36;
            this.tabTraCuuRaVao.Name = "tabTraCuuRaVao";
            this.tabTraCuuRaVao.Text = "Tra cứu vào ra";
            this.tabTraCuuRaVao.Visible = false;
            // AccessLookupForm
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1184, 701);
            this.Name = "AccessLookupForm";
            this.Text = "AccessLookupForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel36.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
