/*
 * Shows the system log in a grid, filtered by keyword, action type and a date range, or by keyword
 * and action type alone when listing every entry. At runtime the constructor hands the designer
 * panel and search box to the base class, then ConfigureLogSearch fills the action list, sets a
 * three-month default range, routes the buttons' clicks and the grid's selection (shown in the panel
 * above it) and runs the first load. Each load looks the controls up again by name through
 * FeatureControl instead of using the fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public class SystemLogForm : LegacyFeatureFormBase
    {
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel31;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.ButtonX butoNKExcel;
        private DevComponents.DotNetBar.ButtonX butoNKXemTc;
        private System.Windows.Forms.GroupBox groupBox15;
        private DevComponents.DotNetBar.LabelX labeNKNXl;
        private DevComponents.DotNetBar.LabelX labelX55;
        private System.Windows.Forms.RichTextBox riteNKND;
        private DevComponents.DotNetBar.LabelX labeNKLoaiXL;
        private DevComponents.DotNetBar.LabelX labeNKMay;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labeNKNgay;
        private DevComponents.DotNetBar.LabelX labelX116;
        private DevComponents.DotNetBar.LabelX labelX120;
        private DevComponents.DotNetBar.ButtonX butoNKXem;
        private DevComponents.DotNetBar.Controls.DataGridViewX dagrNK;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAY;
        private System.Windows.Forms.ComboBox cbNKThaoTac;
        private DevComponents.DotNetBar.LabelX labelX124;
        private DevComponents.DotNetBar.LabelX labelX125;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.DateTimePicker datiNKkt;
        private System.Windows.Forms.DateTimePicker datiNKbd;
        private DevComponents.DotNetBar.LabelX labelX126;
        private DevComponents.DotNetBar.LabelX labelX127;
        private DevComponents.DotNetBar.Controls.TextBoxX tbNKTim;
        private DevComponents.DotNetBar.TabItem tabNhatKyHeThong;
        private System.ComponentModel.IContainer components = null;

        public SystemLogForm()
        {
            InitializeComponent();

            // Runtime setup runs only outside the designer, so opening the form there never
            // queries LogProcess.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                ConfigureDesignerFeature("Nhật ký hệ thống", "tabControlPanel31");
                ConfigureCardReceiver("tbNKTim");
                ConfigureLogSearch();
            }
        }

        private void ConfigureLogSearch()
        {
            var actions = FeatureControl<ComboBox>("cbNKThaoTac");
            if (actions != null)
            {
                // DataSource is cleared before the members change, and the members are set before
                // the new list is bound, so the list binds on the LoaiThaoTac column.
                actions.DataSource = null;
                actions.DisplayMember = string.Empty;
                actions.ValueMember = string.Empty;
                actions.DisplayMember = "LoaiThaoTac";
                actions.ValueMember = "LoaiThaoTac";
                actions.DataSource = LogProcess.getLoaiThaoTac();
                // Setting index 0 throws if getLoaiThaoTac returns no rows.
                actions.SelectedIndex = 0;
            }

            var from = FeatureControl<DateTimePicker>("datiNKbd");
            var to = FeatureControl<DateTimePicker>("datiNKkt");
            // Opened on 15 May, the range runs from 15 February to the present moment.
            if (from != null) from.Value = DateTime.Now.AddMonths(-3);
            if (to != null) to.Value = DateTime.Now;

            // Clicks are routed only after the filters have their defaults, so the load below and
            // any early click use the three-month range.
            TakeOverClick("butoNKXem", butoNKXem_Click);
            TakeOverClick("butoNKXemTc", butoNKXemTc_Click);
            TakeOverClick("butoNKExcel", butoNKExcel_Click);
            dagrNK.SelectionChanged += dagrNK_SelectionChanged;
            LoadLogs(false);
        }

        /// <summary>
        /// Shows the selected entry in the panel above the grid, as MainForm1's log tab does.
        /// </summary>
        private void dagrNK_SelectionChanged(object sender, EventArgs e)
        {
            if (dagrNK.SelectedRows.Count == 0 || !(dagrNK.SelectedRows[0].DataBoundItem is DataRowView row)) return;
            labeNKLoaiXL.Text = row["LoaiThaoTac"].ToString();
            labeNKNXl.Text = row["NguoiXuLy"].ToString();
            labeNKNgay.Text = row["NgayXuly"].ToString();
            labeNKMay.Text = row["May"].ToString();
            riteNKND.Text = row["ThongTin"].ToString();
        }

        /// <summary>
        /// Exports the listed entries with the range and filters as the report's heading, as
        /// MainForm1's log tab does.
        /// </summary>
        private void butoNKExcel_Click(object sender, EventArgs e)
        {
            DataTable logs = dagrNK.DataSource as DataTable;
            if (logs == null) return;
            ExcelController.Excel_ThongKeNhatkyHT("EXCEL CHI TIẾT NHẬT KÝ HỆ THỐNG",
                "TỪ " + datiNKbd.Value.ToString("dd/MM/yyyy ") + " ĐẾN" + datiNKkt.Value.ToString("dd/MM/yyyy "),
                tbNKTim.Text + " - " + cbNKThaoTac.Text, logs);
        }

        private void butoNKXem_Click(object sender, EventArgs e)
        {
            LoadLogs(false);
        }

        private void butoNKXemTc_Click(object sender, EventArgs e)
        {
            LoadLogs(true);
        }

        /// <summary>
        /// When all is true the date pickers are ignored and only keyword and action text reach
        /// getNhatKyAll; otherwise the range goes to getNhatKy. A missing picker falls back to the
        /// same three-month default.
        /// </summary>
        private void LoadLogs(bool all)
        {
            var grid = FeatureControl<DataGridView>("dagrNK");
            var search = FeatureControl<TextBox>("tbNKTim");
            var action = FeatureControl<ComboBox>("cbNKThaoTac");
            var from = FeatureControl<DateTimePicker>("datiNKbd");
            var to = FeatureControl<DateTimePicker>("datiNKkt");
            // Without the grid nothing is queried.
            if (grid == null) return;

            var keyword = search == null ? string.Empty : search.Text.Trim();
            // The combo box's Text is sent, not its SelectedValue.
            var actionText = action == null ? string.Empty : action.Text.Trim();
            DataTable source = all
                ? LogProcess.getNhatKyAll(keyword, actionText)
                : LogProcess.getNhatKy(keyword, actionText, from == null ? DateTime.Now.AddMonths(-3) : from.Value, to == null ? DateTime.Now : to.Value);

            // Only the six designer columns show, matched by DataPropertyName such as Identify or
            // nguoixuly; other DataTable columns stay hidden.
            grid.AutoGenerateColumns = false;
            GridViewPerformance.Bind(grid, source);
            // Binding can leave the first row selected; this clears it.
            grid.ClearSelection();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the TabItem is registered in components; the controls are disposed with the
            // form through base.Dispose.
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
            this.tabControlPanel31 = new DevComponents.DotNetBar.TabControlPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupPanel6 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.butoNKExcel = new DevComponents.DotNetBar.ButtonX();
            this.butoNKXemTc = new DevComponents.DotNetBar.ButtonX();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.labeNKNXl = new DevComponents.DotNetBar.LabelX();
            this.labelX55 = new DevComponents.DotNetBar.LabelX();
            this.riteNKND = new System.Windows.Forms.RichTextBox();
            this.labeNKLoaiXL = new DevComponents.DotNetBar.LabelX();
            this.labeNKMay = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labeNKNgay = new DevComponents.DotNetBar.LabelX();
            this.labelX116 = new DevComponents.DotNetBar.LabelX();
            this.labelX120 = new DevComponents.DotNetBar.LabelX();
            this.butoNKXem = new DevComponents.DotNetBar.ButtonX();
            this.dagrNK = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbNKThaoTac = new System.Windows.Forms.ComboBox();
            this.labelX124 = new DevComponents.DotNetBar.LabelX();
            this.labelX125 = new DevComponents.DotNetBar.LabelX();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.datiNKkt = new System.Windows.Forms.DateTimePicker();
            this.datiNKbd = new System.Windows.Forms.DateTimePicker();
            this.labelX126 = new DevComponents.DotNetBar.LabelX();
            this.labelX127 = new DevComponents.DotNetBar.LabelX();
            this.tbNKTim = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabNhatKyHeThong = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupPanel6.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagrNK)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel31);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel31
            // 
            this.tabControlPanel31.Controls.Add(this.pictureBox1);
            this.tabControlPanel31.Controls.Add(this.groupPanel6);
            this.tabControlPanel31.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel31.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel31.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel31.Name = "tabControlPanel31";
            this.tabControlPanel31.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel31.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel31.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel31.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel31.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel31.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel31.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel31.Style.GradientAngle = 90;
            this.tabControlPanel31.TabIndex = 11;
            this.tabControlPanel31.TabItem = this.tabNhatKyHeThong;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::LorveLio.Properties.Resources._029;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.pictureBox1.Location = new System.Drawing.Point(1, 615);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1166, 5);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 95;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // groupPanel6
            // 
            this.groupPanel6.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.groupPanel6.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel6.Controls.Add(this.butoNKExcel);
            this.groupPanel6.Controls.Add(this.butoNKXemTc);
            this.groupPanel6.Controls.Add(this.groupBox15);
            this.groupPanel6.Controls.Add(this.butoNKXem);
            this.groupPanel6.Controls.Add(this.dagrNK);
            this.groupPanel6.Controls.Add(this.cbNKThaoTac);
            this.groupPanel6.Controls.Add(this.labelX124);
            this.groupPanel6.Controls.Add(this.labelX125);
            this.groupPanel6.Controls.Add(this.groupBox16);
            this.groupPanel6.Controls.Add(this.tbNKTim);
            this.groupPanel6.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel6.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupPanel6.Location = new System.Drawing.Point(1, 1);
            this.groupPanel6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new System.Drawing.Size(1166, 619);
            // 
            // 
            // 
            this.groupPanel6.Style.BackColor = System.Drawing.Color.White;
            this.groupPanel6.Style.BackColor2 = System.Drawing.Color.White;
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 5;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 44;
            // 
            // butoNKExcel
            // 
            this.butoNKExcel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butoNKExcel.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKExcel.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKExcel.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.butoNKExcel.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.butoNKExcel.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.butoNKExcel.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.butoNKExcel.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.butoNKExcel.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.butoNKExcel.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.butoNKExcel.ColorScheme.ItemText = System.Drawing.Color.White;
            this.butoNKExcel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butoNKExcel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.butoNKExcel.Location = new System.Drawing.Point(4, 268);
            this.butoNKExcel.Name = "butoNKExcel";
            this.butoNKExcel.Size = new System.Drawing.Size(248, 37);
            this.butoNKExcel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.butoNKExcel.TabIndex = 38;
            this.butoNKExcel.Text = "XUẤT EXCEL";
            this.butoNKExcel.TextColor = System.Drawing.Color.White;
            // 
            // butoNKXemTc
            // 
            this.butoNKXemTc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butoNKXemTc.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKXemTc.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKXemTc.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.butoNKXemTc.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.butoNKXemTc.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.butoNKXemTc.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.butoNKXemTc.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.butoNKXemTc.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.butoNKXemTc.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.butoNKXemTc.ColorScheme.ItemText = System.Drawing.Color.White;
            this.butoNKXemTc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKXemTc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butoNKXemTc.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.butoNKXemTc.Location = new System.Drawing.Point(139, 216);
            this.butoNKXemTc.Name = "butoNKXemTc";
            this.butoNKXemTc.Size = new System.Drawing.Size(114, 37);
            this.butoNKXemTc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.butoNKXemTc.TabIndex = 37;
            this.butoNKXemTc.Text = "XEM TẤT CẢ";
            this.butoNKXemTc.TextColor = System.Drawing.Color.White;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.BackColor = System.Drawing.Color.White;
            this.groupBox15.Controls.Add(this.labeNKNXl);
            this.groupBox15.Controls.Add(this.labelX55);
            this.groupBox15.Controls.Add(this.riteNKND);
            this.groupBox15.Controls.Add(this.labeNKLoaiXL);
            this.groupBox15.Controls.Add(this.labeNKMay);
            this.groupBox15.Controls.Add(this.labelX10);
            this.groupBox15.Controls.Add(this.labeNKNgay);
            this.groupBox15.Controls.Add(this.labelX116);
            this.groupBox15.Controls.Add(this.labelX120);
            this.groupBox15.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox15.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox15.Location = new System.Drawing.Point(279, 0);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(1692, 835);
            this.groupBox15.TabIndex = 30;
            this.groupBox15.TabStop = false;
            // 
            // labeNKNXl
            // 
            this.labeNKNXl.AutoSize = true;
            this.labeNKNXl.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labeNKNXl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labeNKNXl.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labeNKNXl.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labeNKNXl.Location = new System.Drawing.Point(99, 41);
            this.labeNKNXl.Name = "labeNKNXl";
            this.labeNKNXl.Size = new System.Drawing.Size(44, 22);
            this.labeNKNXl.TabIndex = 42;
            this.labeNKNXl.Text = "admin";
            // 
            // labelX55
            // 
            this.labelX55.AutoSize = true;
            this.labelX55.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX55.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX55.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX55.Location = new System.Drawing.Point(12, 41);
            this.labelX55.Name = "labelX55";
            this.labelX55.Size = new System.Drawing.Size(80, 22);
            this.labelX55.TabIndex = 41;
            this.labelX55.Text = "Người xử lý";
            // 
            // riteNKND
            // 
            this.riteNKND.BackColor = System.Drawing.Color.White;
            this.riteNKND.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.riteNKND.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.riteNKND.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.riteNKND.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.riteNKND.Location = new System.Drawing.Point(3, 587);
            this.riteNKND.Name = "riteNKND";
            this.riteNKND.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.riteNKND.Size = new System.Drawing.Size(1686, 245);
            this.riteNKND.TabIndex = 40;
            this.riteNKND.Text = "\n\n";
            // 
            // labeNKLoaiXL
            // 
            this.labeNKLoaiXL.AutoSize = true;
            this.labeNKLoaiXL.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labeNKLoaiXL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labeNKLoaiXL.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labeNKLoaiXL.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labeNKLoaiXL.Location = new System.Drawing.Point(99, 16);
            this.labeNKLoaiXL.Name = "labeNKLoaiXL";
            this.labeNKLoaiXL.Size = new System.Drawing.Size(66, 22);
            this.labeNKLoaiXL.TabIndex = 39;
            this.labeNKLoaiXL.Text = "Loại xử lý";
            // 
            // labeNKMay
            // 
            this.labeNKMay.AutoSize = true;
            this.labeNKMay.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labeNKMay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labeNKMay.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labeNKMay.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labeNKMay.Location = new System.Drawing.Point(534, 41);
            this.labeNKMay.Name = "labeNKMay";
            this.labeNKMay.Size = new System.Drawing.Size(81, 22);
            this.labeNKMay.TabIndex = 38;
            this.labeNKMay.Text = "Computer 5";
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX10.Location = new System.Drawing.Point(490, 40);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(31, 22);
            this.labelX10.TabIndex = 37;
            this.labelX10.Text = "Máy";
            // 
            // labeNKNgay
            // 
            this.labeNKNgay.AutoSize = true;
            this.labeNKNgay.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labeNKNgay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labeNKNgay.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labeNKNgay.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labeNKNgay.Location = new System.Drawing.Point(534, 14);
            this.labeNKNgay.Name = "labeNKNgay";
            this.labeNKNgay.Size = new System.Drawing.Size(113, 22);
            this.labeNKNgay.TabIndex = 36;
            this.labeNKNgay.Text = "20/11/2013 23:30";
            // 
            // labelX116
            // 
            this.labelX116.AutoSize = true;
            this.labelX116.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX116.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX116.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX116.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX116.Location = new System.Drawing.Point(12, 15);
            this.labelX116.Name = "labelX116";
            this.labelX116.Size = new System.Drawing.Size(66, 22);
            this.labelX116.TabIndex = 4;
            this.labelX116.Text = "Loại xử lý";
            // 
            // labelX120
            // 
            this.labelX120.AutoSize = true;
            this.labelX120.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX120.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX120.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.labelX120.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX120.Location = new System.Drawing.Point(490, 14);
            this.labelX120.Name = "labelX120";
            this.labelX120.Size = new System.Drawing.Size(45, 22);
            this.labelX120.TabIndex = 0;
            this.labelX120.Text = "Ngày ";
            // 
            // butoNKXem
            // 
            this.butoNKXem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.butoNKXem.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKXem.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.butoNKXem.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.butoNKXem.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.butoNKXem.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.butoNKXem.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.butoNKXem.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.butoNKXem.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.butoNKXem.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.butoNKXem.ColorScheme.ItemText = System.Drawing.Color.White;
            this.butoNKXem.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.butoNKXem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butoNKXem.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.butoNKXem.Location = new System.Drawing.Point(4, 216);
            this.butoNKXem.Name = "butoNKXem";
            this.butoNKXem.Size = new System.Drawing.Size(107, 37);
            this.butoNKXem.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.butoNKXem.TabIndex = 36;
            this.butoNKXem.Text = "XEM";
            this.butoNKXem.TextColor = System.Drawing.Color.White;
            // 
            // dagrNK
            // 
            this.dagrNK.AccessibleRole = System.Windows.Forms.AccessibleRole.Table;
            this.dagrNK.AllowUserToAddRows = false;
            this.dagrNK.AllowUserToDeleteRows = false;
            this.dagrNK.AllowUserToOrderColumns = true;
            this.dagrNK.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dagrNK.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dagrNK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dagrNK.BackgroundColor = System.Drawing.Color.White;
            this.dagrNK.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dagrNK.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dagrNK.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dagrNK.ColumnHeadersHeight = 38;
            this.dagrNK.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn45,
            this.dataGridViewTextBoxColumn44,
            this.MAY});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dagrNK.DefaultCellStyle = dataGridViewCellStyle3;
            this.dagrNK.EnableHeadersVisualStyles = false;
            this.dagrNK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dagrNK.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.dagrNK.HighlightSelectedColumnHeaders = false;
            this.dagrNK.Location = new System.Drawing.Point(0, 328);
            this.dagrNK.Name = "dagrNK";
            this.dagrNK.PaintEnhancedSelection = false;
            this.dagrNK.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dagrNK.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dagrNK.RowHeadersVisible = false;
            this.dagrNK.RowHeadersWidth = 25;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dagrNK.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dagrNK.RowTemplate.Height = 32;
            this.dagrNK.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dagrNK.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dagrNK.Size = new System.Drawing.Size(1982, 810);
            this.dagrNK.TabIndex = 20;
            this.dagrNK.UseCustomBackgroundColor = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Identify";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn12.HeaderText = "STT";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.Width = 56;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "loaithaotac";
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn16.HeaderText = "Loại XL";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.Width = 75;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "ngayxuly";
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn26.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn26.HeaderText = "Ngày XL";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.ReadOnly = true;
            this.dataGridViewTextBoxColumn26.Width = 80;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.DataPropertyName = "nguoixuly";
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn45.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn45.HeaderText = "Người xử lý";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.ReadOnly = true;
            this.dataGridViewTextBoxColumn45.Width = 95;
            // 
            // dataGridViewTextBoxColumn44
            // 
            this.dataGridViewTextBoxColumn44.DataPropertyName = "thongtin";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn44.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn44.HeaderText = "Nội dung";
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.ReadOnly = true;
            this.dataGridViewTextBoxColumn44.Width = 83;
            // 
            // MAY
            // 
            this.MAY.DataPropertyName = "may";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.MAY.DefaultCellStyle = dataGridViewCellStyle11;
            this.MAY.HeaderText = "Máy tính";
            this.MAY.Name = "MAY";
            this.MAY.ReadOnly = true;
            this.MAY.Width = 82;
            // 
            // cbNKThaoTac
            // 
            this.cbNKThaoTac.BackColor = System.Drawing.Color.White;
            this.cbNKThaoTac.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.cbNKThaoTac.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbNKThaoTac.DropDownHeight = 220;
            this.cbNKThaoTac.DropDownWidth = 169;
            this.cbNKThaoTac.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbNKThaoTac.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cbNKThaoTac.FormattingEnabled = true;
            this.cbNKThaoTac.IntegralHeight = false;
            this.cbNKThaoTac.ItemHeight = 26;
            this.cbNKThaoTac.Location = new System.Drawing.Point(84, 61);
            this.cbNKThaoTac.Name = "cbNKThaoTac";
            this.cbNKThaoTac.Size = new System.Drawing.Size(169, 32);
            this.cbNKThaoTac.TabIndex = 41;
            // 
            // labelX124
            // 
            this.labelX124.AutoSize = true;
            this.labelX124.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX124.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX124.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX124.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX124.Location = new System.Drawing.Point(3, 26);
            this.labelX124.Name = "labelX124";
            this.labelX124.Size = new System.Drawing.Size(57, 20);
            this.labelX124.TabIndex = 35;
            this.labelX124.Text = "Tìm kiếm";
            // 
            // labelX125
            // 
            this.labelX125.AutoSize = true;
            this.labelX125.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX125.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX125.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelX125.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.labelX125.Location = new System.Drawing.Point(4, 64);
            this.labelX125.Name = "labelX125";
            this.labelX125.Size = new System.Drawing.Size(53, 20);
            this.labelX125.TabIndex = 40;
            this.labelX125.Text = "Thao tác";
            // 
            // groupBox16
            // 
            this.groupBox16.BackColor = System.Drawing.Color.White;
            this.groupBox16.Controls.Add(this.datiNKkt);
            this.groupBox16.Controls.Add(this.datiNKbd);
            this.groupBox16.Controls.Add(this.labelX126);
            this.groupBox16.Controls.Add(this.labelX127);
            this.groupBox16.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox16.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox16.Location = new System.Drawing.Point(3, 96);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(250, 100);
            this.groupBox16.TabIndex = 32;
            this.groupBox16.TabStop = false;
            // 
            // datiNKkt
            // 
            this.datiNKkt.BackColor = System.Drawing.Color.White;
            this.datiNKkt.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.datiNKkt.CalendarMonthBackground = System.Drawing.Color.White;
            this.datiNKkt.CalendarTitleBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.datiNKkt.CalendarTitleForeColor = System.Drawing.Color.White;
            this.datiNKkt.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.datiNKkt.CustomFormat = "dd/MM/yyyy";
            this.datiNKkt.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.datiNKkt.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.datiNKkt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datiNKkt.Location = new System.Drawing.Point(82, 64);
            this.datiNKkt.Name = "datiNKkt";
            this.datiNKkt.Size = new System.Drawing.Size(150, 25);
            this.datiNKkt.TabIndex = 3;
            // 
            // datiNKbd
            // 
            this.datiNKbd.BackColor = System.Drawing.Color.White;
            this.datiNKbd.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.datiNKbd.CalendarMonthBackground = System.Drawing.Color.White;
            this.datiNKbd.CalendarTitleBackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            this.datiNKbd.CalendarTitleForeColor = System.Drawing.Color.White;
            this.datiNKbd.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(91, 105, 123);
            this.datiNKbd.CustomFormat = "dd/MM/yyyy";
            this.datiNKbd.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.datiNKbd.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.datiNKbd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datiNKbd.Location = new System.Drawing.Point(82, 26);
            this.datiNKbd.Name = "datiNKbd";
            this.datiNKbd.Size = new System.Drawing.Size(150, 25);
            this.datiNKbd.TabIndex = 2;
            // 
            // labelX126
            // 
            this.labelX126.AutoSize = true;
            this.labelX126.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX126.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX126.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelX126.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labelX126.Location = new System.Drawing.Point(13, 65);
            this.labelX126.Name = "labelX126";
            this.labelX126.Size = new System.Drawing.Size(61, 21);
            this.labelX126.TabIndex = 12;
            this.labelX126.Text = "Kết thúc";
            // 
            // labelX127
            // 
            this.labelX127.AutoSize = true;
            this.labelX127.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX127.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX127.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.labelX127.ForeColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.labelX127.Location = new System.Drawing.Point(13, 27);
            this.labelX127.Name = "labelX127";
            this.labelX127.Size = new System.Drawing.Size(57, 21);
            this.labelX127.TabIndex = 12;
            this.labelX127.Text = "Bắt đầu";
            // 
            // tbNKTim
            // 
            this.tbNKTim.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.tbNKTim.Border.Class = "TextBoxBorder";
            this.tbNKTim.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbNKTim.ButtonCustom.Tooltip = "";
            this.tbNKTim.ButtonCustom2.Tooltip = "";
            this.tbNKTim.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tbNKTim.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.tbNKTim.Location = new System.Drawing.Point(84, 23);
            this.tbNKTim.Name = "tbNKTim";
            this.tbNKTim.Size = new System.Drawing.Size(169, 31);
            this.tbNKTim.TabIndex = 1;
            // 
            // tabNhatKyHeThong
            // 
            this.tabNhatKyHeThong.AttachedControl = this.tabControlPanel31;
            this.tabNhatKyHeThong.Name = "tabNhatKyHeThong";
            this.tabNhatKyHeThong.Text = "Nhật ký hệ thống";
            this.tabNhatKyHeThong.Visible = false;
            // 
            // SystemLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "SystemLogForm";
            this.Text = "SystemLogForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel31.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dagrNK)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
