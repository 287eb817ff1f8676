using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.C.Controller;
namespace LorveLio
{
    partial class MonthlyAccessLookupForm
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel37; private System.Windows.Forms.PictureBox pictureBox2; private DevComponents.DotNetBar.Controls.GroupPanel groupPanel14; private System.Windows.Forms.ComboBox cbCongTyVt; private System.Windows.Forms.Label label43; private DevComponents.DotNetBar.ButtonX btTimVT; private System.Windows.Forms.Label label44; private DevComponents.DotNetBar.ButtonX btXuatExcelVT; private System.Windows.Forms.TextBox tbBienSoVt; private System.Windows.Forms.DateTimePicker NgayVaoVT; private System.Windows.Forms.DateTimePicker GioRaVT; private System.Windows.Forms.Label label47; private System.Windows.Forms.DateTimePicker GioVaoVT; private System.Windows.Forms.Label label48; private System.Windows.Forms.DateTimePicker NgayRaVT; private DevComponents.DotNetBar.Controls.DataGridViewX gridVaoRaVT; private System.Windows.Forms.DataGridViewTextBoxColumn Column19; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40; private System.Windows.Forms.DataGridViewTextBoxColumn Column18; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn49; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47; private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn43; private DevComponents.DotNetBar.TabItem TabTraCuuRaVaoVT; private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.tabControlPanel37 = new DevComponents.DotNetBar.TabControlPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupPanel14 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbCongTyVt = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.btTimVT = new DevComponents.DotNetBar.ButtonX();
            this.label44 = new System.Windows.Forms.Label();
            this.btXuatExcelVT = new DevComponents.DotNetBar.ButtonX();
            this.tbBienSoVt = new System.Windows.Forms.TextBox();
            this.NgayVaoVT = new System.Windows.Forms.DateTimePicker();
            this.GioRaVT = new System.Windows.Forms.DateTimePicker();
            this.label47 = new System.Windows.Forms.Label();
            this.GioVaoVT = new System.Windows.Forms.DateTimePicker();
            this.label48 = new System.Windows.Forms.Label();
            this.NgayRaVT = new System.Windows.Forms.DateTimePicker();
            this.gridVaoRaVT = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabTraCuuRaVaoVT = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel37.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupPanel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVaoRaVT)).BeginInit();
            this.SuspendLayout();
            // featureHost
            this.featureHost.Controls.Add(this.tabControlPanel37);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // tabControlPanel37
            this.tabControlPanel37.Controls.Add(this.pictureBox2);
            this.tabControlPanel37.Controls.Add(this.groupPanel14);
            this.tabControlPanel37.Controls.Add(this.gridVaoRaVT);
            this.tabControlPanel37.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel37.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabControlPanel37.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel37.Name = "tabControlPanel37";
            this.tabControlPanel37.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel37.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel37.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel37.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel37.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel37.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel37.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel37.Style.GradientAngle = 90;
            this.tabControlPanel37.TabIndex = 9;
            this.tabControlPanel37.TabItem = this.TabTraCuuRaVaoVT;
            // pictureBox2
            this.pictureBox2.BackgroundImage = global::LorveLio.Properties.Resources._029;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pictureBox2.Location = new System.Drawing.Point(1, 615);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(1166, 5);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 104;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // groupPanel14
            this.groupPanel14.BackColor = System.Drawing.Color.White;
            this.groupPanel14.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel14.Controls.Add(this.cbCongTyVt);
            this.groupPanel14.Controls.Add(this.label43);
            this.groupPanel14.Controls.Add(this.btTimVT);
            this.groupPanel14.Controls.Add(this.label44);
            this.groupPanel14.Controls.Add(this.btXuatExcelVT);
            this.groupPanel14.Controls.Add(this.tbBienSoVt);
            this.groupPanel14.Controls.Add(this.NgayVaoVT);
            this.groupPanel14.Controls.Add(this.GioRaVT);
            this.groupPanel14.Controls.Add(this.label47);
            this.groupPanel14.Controls.Add(this.GioVaoVT);
            this.groupPanel14.Controls.Add(this.label48);
            this.groupPanel14.Controls.Add(this.NgayRaVT);
            this.groupPanel14.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel14.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.groupPanel14.Location = new System.Drawing.Point(1, 1);
            this.groupPanel14.Name = "groupPanel14";
            this.groupPanel14.Size = new System.Drawing.Size(1166, 124);
            this.groupPanel14.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel14.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanel14.Style.BackColorGradientAngle = 90;
            this.groupPanel14.Style.BorderBottomWidth = 1;
            this.groupPanel14.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.groupPanel14.Style.BorderLeftWidth = 1;
            this.groupPanel14.Style.BorderRightWidth = 1;
            this.groupPanel14.Style.BorderTopWidth = 1;
            this.groupPanel14.Style.CornerDiameter = 5;
            this.groupPanel14.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel14.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupPanel14.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel14.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel14.TabIndex = 103;
            // cbCongTyVt
            this.cbCongTyVt.BackColor = System.Drawing.Color.White;
            this.cbCongTyVt.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.cbCongTyVt.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbCongTyVt.DropDownHeight = 220;
            this.cbCongTyVt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCongTyVt.DropDownWidth = 198;
            this.cbCongTyVt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbCongTyVt.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cbCongTyVt.FormattingEnabled = true;
            this.cbCongTyVt.IntegralHeight = false;
            this.cbCongTyVt.ItemHeight = 24;
            this.cbCongTyVt.Location = new System.Drawing.Point(368, 58);
            this.cbCongTyVt.Name = "cbCongTyVt";
            this.cbCongTyVt.Size = new System.Drawing.Size(198, 30);
            this.cbCongTyVt.TabIndex = 104;
            // label43
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label43.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label43.Location = new System.Drawing.Point(7, 29);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(64, 17);
            this.label43.TabIndex = 52;
            this.label43.Text = "TỪ NGÀY";
            // btTimVT
            this.btTimVT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btTimVT.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btTimVT.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btTimVT.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btTimVT.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btTimVT.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btTimVT.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btTimVT.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btTimVT.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btTimVT.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btTimVT.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btTimVT.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btTimVT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTimVT.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btTimVT.Location = new System.Drawing.Point(630, 21);
            this.btTimVT.Name = "btTimVT";
            this.btTimVT.Size = new System.Drawing.Size(122, 56);
            this.btTimVT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btTimVT.TabIndex = 86;
            this.btTimVT.Text = "TÌM";
            this.btTimVT.TextColor = System.Drawing.Color.White;
            // label44
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label44.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label44.Location = new System.Drawing.Point(287, 23);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(73, 17);
            this.label44.TabIndex = 53;
            this.label44.Text = "ĐẾN NGÀY";
            this.label44.Visible = false;
            // btXuatExcelVT
            this.btXuatExcelVT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btXuatExcelVT.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXuatExcelVT.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btXuatExcelVT.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btXuatExcelVT.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btXuatExcelVT.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btXuatExcelVT.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btXuatExcelVT.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btXuatExcelVT.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btXuatExcelVT.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btXuatExcelVT.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btXuatExcelVT.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btXuatExcelVT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btXuatExcelVT.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.btXuatExcelVT.Location = new System.Drawing.Point(765, 21);
            this.btXuatExcelVT.Name = "btXuatExcelVT";
            this.btXuatExcelVT.Size = new System.Drawing.Size(130, 56);
            this.btXuatExcelVT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btXuatExcelVT.TabIndex = 89;
            this.btXuatExcelVT.Text = "XUẤT EXCEL";
            this.btXuatExcelVT.TextColor = System.Drawing.Color.White;
            // tbBienSoVt
            this.tbBienSoVt.BackColor = System.Drawing.Color.White;
            this.tbBienSoVt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbBienSoVt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbBienSoVt.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbBienSoVt.Location = new System.Drawing.Point(74, 58);
            this.tbBienSoVt.Name = "tbBienSoVt";
            this.tbBienSoVt.Size = new System.Drawing.Size(198, 27);
            this.tbBienSoVt.TabIndex = 1;
            // NgayVaoVT
            this.NgayVaoVT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NgayVaoVT.CalendarMonthBackground = System.Drawing.Color.White;
            this.NgayVaoVT.CustomFormat = "dd/MM/yyyy";
            this.NgayVaoVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NgayVaoVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayVaoVT.Location = new System.Drawing.Point(74, 23);
            this.NgayVaoVT.Name = "NgayVaoVT";
            this.NgayVaoVT.Size = new System.Drawing.Size(124, 25);
            this.NgayVaoVT.TabIndex = 3;
            this.NgayVaoVT.Value = new System.DateTime(2013, 6, 11, 0, 0, 0, 0);
            // GioRaVT
            this.GioRaVT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.GioRaVT.CalendarMonthBackground = System.Drawing.Color.White;
            this.GioRaVT.CustomFormat = "HH:mm";
            this.GioRaVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GioRaVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioRaVT.Location = new System.Drawing.Point(502, 19);
            this.GioRaVT.Name = "GioRaVT";
            this.GioRaVT.ShowUpDown = true;
            this.GioRaVT.Size = new System.Drawing.Size(64, 25);
            this.GioRaVT.TabIndex = 6;
            this.GioRaVT.Value = new System.DateTime(2013, 5, 6, 23, 59, 59, 0);
            // label47
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label47.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label47.Location = new System.Drawing.Point(8, 62);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(66, 17);
            this.label47.TabIndex = 54;
            this.label47.Text = "TÌM KIẾM";
            // GioVaoVT
            this.GioVaoVT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.GioVaoVT.CalendarMonthBackground = System.Drawing.Color.White;
            this.GioVaoVT.CustomFormat = "HH:mm";
            this.GioVaoVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.GioVaoVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.GioVaoVT.Location = new System.Drawing.Point(208, 23);
            this.GioVaoVT.Name = "GioVaoVT";
            this.GioVaoVT.ShowUpDown = true;
            this.GioVaoVT.Size = new System.Drawing.Size(64, 25);
            this.GioVaoVT.TabIndex = 4;
            this.GioVaoVT.Value = new System.DateTime(2013, 5, 6, 0, 0, 0, 0);
            // label48
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label48.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label48.Location = new System.Drawing.Point(286, 62);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(64, 17);
            this.label48.TabIndex = 55;
            this.label48.Text = "CÔNG TY";
            // NgayRaVT
            this.NgayRaVT.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.NgayRaVT.CalendarMonthBackground = System.Drawing.Color.White;
            this.NgayRaVT.CustomFormat = "dd/MM/yyyy";
            this.NgayRaVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.NgayRaVT.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NgayRaVT.Location = new System.Drawing.Point(368, 19);
            this.NgayRaVT.Name = "NgayRaVT";
            this.NgayRaVT.Size = new System.Drawing.Size(124, 25);
            this.NgayRaVT.TabIndex = 5;
            this.NgayRaVT.Value = new System.DateTime(2013, 6, 11, 0, 0, 0, 0);
            // gridVaoRaVT
            this.gridVaoRaVT.AllowUserToAddRows = false;
            this.gridVaoRaVT.AllowUserToDeleteRows = false;
            this.gridVaoRaVT.AllowUserToOrderColumns = true;
            this.gridVaoRaVT.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridVaoRaVT.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridVaoRaVT.BackgroundColor = System.Drawing.Color.White;
            this.gridVaoRaVT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridVaoRaVT.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.gridVaoRaVT.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVaoRaVT.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridVaoRaVT.ColumnHeadersHeight = 34;
            this.gridVaoRaVT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column19,
            this.dataGridViewTextBoxColumn40,
            this.Column18,
            this.dataGridViewTextBoxColumn49,
            this.dataGridViewTextBoxColumn41,
            this.dataGridViewTextBoxColumn46,
            this.dataGridViewTextBoxColumn47,
            this.dataGridViewTextBoxColumn43});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVaoRaVT.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridVaoRaVT.EnableHeadersVisualStyles = false;
            this.gridVaoRaVT.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.gridVaoRaVT.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.gridVaoRaVT.HighlightSelectedColumnHeaders = false;
            this.gridVaoRaVT.Location = new System.Drawing.Point(1, 127);
            this.gridVaoRaVT.MultiSelect = false;
            this.gridVaoRaVT.Name = "gridVaoRaVT";
            this.gridVaoRaVT.PaintEnhancedSelection = false;
            this.gridVaoRaVT.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridVaoRaVT.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridVaoRaVT.RowHeadersVisible = false;
            this.gridVaoRaVT.RowHeadersWidth = 20;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.gridVaoRaVT.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridVaoRaVT.RowTemplate.Height = 30;
            this.gridVaoRaVT.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gridVaoRaVT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridVaoRaVT.Size = new System.Drawing.Size(1016, 489);
            this.gridVaoRaVT.TabIndex = 102;
            this.gridVaoRaVT.UseCustomBackgroundColor = true;
            // Column19
            this.Column19.DataPropertyName = "stt";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column19.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column19.HeaderText = "STT";
            this.Column19.Name = "Column19";
            this.Column19.ReadOnly = true;
            this.Column19.Width = 54;
            // dataGridViewTextBoxColumn40
            this.dataGridViewTextBoxColumn40.DataPropertyName = "id";
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn40.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn40.HeaderText = "Mã xe";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.ReadOnly = true;
            this.dataGridViewTextBoxColumn40.Width = 70;
            // Column18
            this.Column18.DataPropertyName = "company";
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.Column18.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column18.HeaderText = "Công ty";
            this.Column18.Name = "Column18";
            this.Column18.ReadOnly = true;
            this.Column18.Width = 82;
            // dataGridViewTextBoxColumn49
            this.dataGridViewTextBoxColumn49.DataPropertyName = "name";
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn49.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn49.HeaderText = "Tên KH";
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.ReadOnly = true;
            this.dataGridViewTextBoxColumn49.Width = 76;
            // dataGridViewTextBoxColumn41
            this.dataGridViewTextBoxColumn41.DataPropertyName = "digit";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn41.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn41.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            this.dataGridViewTextBoxColumn41.Width = 78;
            // dataGridViewTextBoxColumn46
            this.dataGridViewTextBoxColumn46.DataPropertyName = "timestart";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle11.Format = "dd/MM/yyyy HH:mm";
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn46.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn46.HeaderText = "Thời gian vào";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.ReadOnly = true;
            this.dataGridViewTextBoxColumn46.Width = 117;
            // dataGridViewTextBoxColumn47
            this.dataGridViewTextBoxColumn47.DataPropertyName = "timeend";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle12.Format = "dd/MM/yyyy HH:mm";
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn47.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn47.HeaderText = "Thời gian ra";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            this.dataGridViewTextBoxColumn47.ReadOnly = true;
            this.dataGridViewTextBoxColumn47.Width = 107;
            // dataGridViewTextBoxColumn43
            this.dataGridViewTextBoxColumn43.DataPropertyName = "LOAIXE";
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn43.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn43.HeaderText = "Loại xe";
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.ReadOnly = true;
            this.dataGridViewTextBoxColumn43.Width = 77;
            // TabTraCuuRaVaoVT
            this.TabTraCuuRaVaoVT.AttachedControl = this.tabControlPanel37;
            this.TabTraCuuRaVaoVT.Name = "TabTraCuuRaVaoVT";
            this.TabTraCuuRaVaoVT.Text = "Tra cứu vào ra vé tháng";
            this.TabTraCuuRaVaoVT.Visible = false;
            // MonthlyAccessLookupForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "MonthlyAccessLookupForm";
            this.Text = "MonthlyAccessLookupForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel37.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupPanel14.ResumeLayout(false);
            this.groupPanel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVaoRaVT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
