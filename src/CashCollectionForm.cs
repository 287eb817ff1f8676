/*
 * Lists exited vehicles for a date range and search text, shows the selected row's entry photos,
 * and sends a corrected fee or lost-card fee for that row to CarProcess. Every action reads the
 * selected grid row through SelectedDataRow, so the grid's bound DataRowView is the state they
 * share. After a successful correction the action is logged and the list is queried again, so the
 * grid shows the stored change. Photo loading waits on a timer after selection changes, and the
 * form owns the PictureBox images, disposing them when they are replaced or the form closes.
 */
using DevComponents.DotNetBar;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public class CashCollectionForm : LegacyFeatureFormBase
    {
        /// <summary>
        /// Name recorded with each correction: the user's name when one is given and non-blank,
        /// otherwise UserActivityLogger.CurrentUserName.
        /// </summary>
        private readonly string actor;
        private TabControlPanel tabControlPanel17;
        private PictureBox pictureBox4;
        private DevComponents.DotNetBar.Controls.DataGridViewX GridViewR;
        private DataGridViewTextBoxColumn mavach;
        private DataGridViewTextBoxColumn bienso;
        private DataGridViewTextBoxColumn rtimestart;
        private DataGridViewTextBoxColumn rtimeend;
        private DataGridViewTextBoxColumn gia;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn ghichu;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn matthetienthu;
        private DataGridViewTextBoxColumn computer;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private ButtonX buttonX2;
        private PictureBox pic01;
        private PictureBox pic02;
        private Label label4;
        private ButtonX btDSCapNhat;
        private TextBox XRNote;
        private Label label1;
        private ButtonX btCapNhat;
        private ButtonX btQLTienThu;
        private TextBox XRGia;
        private Label label11;
        private LabelX labelX89;
        private TextBox XRTim;
        private DateTimePicker XRTuNgay;
        private Label label9;
        private LabelX labelX90;
        private DateTimePicker XRDenNgay;
        private TabItem tabQuanLyTienThu;

        public CashCollectionForm()
            : this(null)
        {
        }

        /// <summary>
        /// Delays photo loading: each selection change restarts the timer, so fast arrow-key
        /// scrolling loads photos once, 150 ms after the last change. As a Windows Forms timer, its
        /// Tick runs on the UI thread.
        /// </summary>
        private readonly Timer imageLoadTimer = new Timer { Interval = 150 };
        private System.ComponentModel.IContainer components = null;

        public CashCollectionForm(UserCar user)
        {
            actor = user != null && !string.IsNullOrWhiteSpace(user.NameUser)
                ? user.NameUser
                : UserActivityLogger.CurrentUserName;
            InitializeComponent();
            // Instances hosted by the designer stop here, so no queries or event wiring run there.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) return;
            // The panel and the search box are passed by their Name strings, so renaming those
            // controls in InitializeComponent changes what these calls receive. The range starts
            // as today from midnight up to the current moment.
            ConfigureDesignerFeature("Quản lý thu tiền xe", "tabControlPanel17"); ConfigureCardReceiver("XRTim"); XRTuNgay.Value = DateTime.Now.Date; XRDenNgay.Value = DateTime.Now;
            btQLTienThu.Click += Search; XRTim.KeyDown += SearchOnEnter; btCapNhat.Click += UpdateCost;
            buttonX2.Click += UpdateLostCardCost; btDSCapNhat.Click += ExportChangedCosts;
            GridViewR.SelectionChanged += QueueImageLoad; imageLoadTimer.Tick += LoadImagesAfterSelection; GridViewR.CellFormatting += FormatAdjustedRows;
            // Fills the grid once when the form opens, using that default range.
            Search(null, EventArgs.Empty);
        }

        private void SearchOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Keeps the Enter key from reaching the TextBox once the search has run.
            e.SuppressKeyPress = true;
            Search(sender, e);
        }

        private void Search(object sender, EventArgs e)
        {
            // With auto-generation off, only the designer columns show, each filled from its
            // DataPropertyName. Extra result columns such as Images stay in the row but are not
            // displayed.
            GridViewR.AutoGenerateColumns = false;
            GridViewPerformance.Bind(GridViewR, CarProcess.getCarOut(XRTim.Text.Trim(), XRTuNgay.Value, XRDenNgay.Value));
        }
        /// <summary>
        /// Returns null when nothing is selected or the bound item is not a DataRowView. Every
        /// caller returns early on null.
        /// </summary>
        private DataRow SelectedDataRow() { if (GridViewR.SelectedRows.Count == 0) return null; var v = GridViewR.SelectedRows[0].DataBoundItem as DataRowView; return v == null ? null : v.Row; }
        private void UpdateCost(object sender, EventArgs e)
        {
            // A selected row and a parsable amount are both required, so a non-numeric price box
            // makes the click do nothing. Parsing follows the current culture.
            var r = SelectedDataRow(); decimal newAmount; if (r == null || !decimal.TryParse(XRGia.Text.Trim(), out newAmount)) return;
            if (MessageBox.Show(this, "Cập nhật tiền thu? Thao tác này chỉ được thực hiện một lần.", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // If timeStart does not parse, start keeps DateTime's default value and is still
            // passed on.
            DateTime start; DateTime.TryParse(r["timeStart"].ToString(), out start);
            // The amount is sent as a whole-number string, so 12500.6 becomes "12501".
            var adjusted = CarProcess.updateCostCar(r["id"].ToString(), r["digit"].ToString(), start, newAmount.ToString("0"), XRNote.Text.Trim(), actor);
            // A null result ends the action with no log entry, no refresh and no message.
            if (adjusted == null) return;
            UserActivityLogger.Write("Điều chỉnh tiền thu", "Quản lý thu tiền xe", "Mã thẻ: " + r["id"] + "; số tiền: " + newAmount.ToString("0")); Search(null, EventArgs.Empty); MessageBox.Show(this, "Cập nhật thành công.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void UpdateLostCardCost(object sender, EventArgs e)
        {
            var r = SelectedDataRow(); decimal newAmount; if (r == null || !decimal.TryParse(XRGia.Text.Trim(), out newAmount)) return;
            if (MessageBox.Show(this, "Cập nhật tiền thẻ mất?", "Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DateTime start; DateTime.TryParse(r["timeStart"].ToString(), out start);
            // The same whole-number amount fills both amount arguments.
            var adjusted = CarProcess.updateCostLostCar(r["id"].ToString(), r["digit"].ToString(), newAmount.ToString("0"), start, newAmount.ToString("0"), XRNote.Text.Trim(), actor);
            if (adjusted == null) return;
            UserActivityLogger.Write("Cập nhật tiền mất thẻ", "Quản lý thu tiền xe", "Mã thẻ: " + r["id"] + "; số tiền: " + newAmount.ToString("0")); Search(null, EventArgs.Empty); MessageBox.Show(this, "Cập nhật thành công.", "QualeTro", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Exports over the same date range as the search and does not use the search text.
        /// </summary>
        private void ExportChangedCosts(object sender, EventArgs e) { UserActivityLogger.Write("Xuất Excel", "Quản lý thu tiền xe", "Danh sách xe điều chỉnh giá"); ExcelController.Excel_DSXeDieuChinhGia(CarProcess.getListCarChangeCost(XRTuNgay.Value, XRDenNgay.Value)); }
        private void LoadImages(object sender, EventArgs e)
        {
            // A row with no entry time leaves the current photos in place.
            DataRow r = SelectedDataRow(); if (r == null || r["timeStart"] == DBNull.Value) return; DateTime t = Convert.ToDateTime(r["timeStart"]);
            try
            {
                // Photos are looked up under the entry date formatted as yyyy-MM-dd. An empty file
                // name is passed when the result has no Images column.
                ReplaceImage(pic01, SaveDb.ShowImage("XeVao", t.ToString("yyyy-MM-dd"), r.Table.Columns.Contains("Images") ? r["Images"].ToString() : string.Empty));
                // The second photo loads only when the server config version is "R"; otherwise
                // pic02 is cleared.
                ReplaceImage(pic02, MyServerConfig.serverConfigObj.Version.ToString().ToUpperInvariant() == "R"
                    ? SaveDb.ShowImage("XeVao", t.ToString("yyyy-MM-dd"), r.Table.Columns.Contains("Images2") ? r["Images2"].ToString() : string.Empty)
                    : null);
            }
            catch
            {
                // Any failure while loading clears both boxes, so they never keep showing another
                // vehicle's photos.
                ReplaceImage(pic01, null);
                ReplaceImage(pic02, null);
            }
        }

        private void QueueImageLoad(object sender, EventArgs e)
        {
            // Restarting on each change pushes the load back; once the form is disposed the timer
            // is not started again.
            imageLoadTimer.Stop();
            if (!IsDisposed)
                imageLoadTimer.Start();
        }

        private void LoadImagesAfterSelection(object sender, EventArgs e)
        {
            // Stopping first makes each burst of selection changes produce a single load.
            imageLoadTimer.Stop();
            LoadImages(GridViewR, EventArgs.Empty);
        }

        /// <summary>
        /// Gives the new image to the box and disposes the old one unless it is the same object.
        /// This releases each bitmap once and never disposes an image that is still on screen.
        /// </summary>
        private static void ReplaceImage(PictureBox pictureBox, Image image)
        {
            Image previous = pictureBox.Image;
            pictureBox.Image = image;
            if (previous != null && !ReferenceEquals(previous, image))
                previous.Dispose();
        }
        /// <summary>
        /// When a matthetienthu cell (bound to matthe) is formatted, the whole row's text colour is
        /// set. A value such as "50000" gives ModernTheme.Danger, exactly "0" gives
        /// ModernTheme.Primary, and a null value leaves the colour unchanged.
        /// </summary>
        private void FormatAdjustedRows(object sender, DataGridViewCellFormattingEventArgs e) { if (e.RowIndex >= 0 && e.Value != null && e.Value != DBNull.Value && GridViewR.Columns[e.ColumnIndex].Name == "matthetienthu") GridViewR.Rows[e.RowIndex].DefaultCellStyle.ForeColor = e.Value.ToString() != "0" ? ModernTheme.Danger : ModernTheme.Primary; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stopping before disposing keeps a pending tick from loading images into a closing
            // form. Clearing the boxes then disposes the last bitmaps.
            imageLoadTimer.Stop();
            imageLoadTimer.Dispose();
            ReplaceImage(pic01, null);
            ReplaceImage(pic02, null);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the filter panel docks at the top, the grid sits below it, and the
        /// hidden tab item is attached to tabControlPanel17. featureHost and featureHeader come
        /// from the base form, and XRGia starts at "0".
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle mavachStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle biensoStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rtimestartStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rtimeendStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle giaStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column5Style = new DataGridViewCellStyle();
            DataGridViewCellStyle ghichuStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle column4Style = new DataGridViewCellStyle();
            DataGridViewCellStyle matthetienthuStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle computerStyle = new DataGridViewCellStyle();
            this.tabControlPanel17 = new TabControlPanel();
            this.pictureBox4 = new PictureBox();
            this.GridViewR = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.mavach = new DataGridViewTextBoxColumn();
            this.bienso = new DataGridViewTextBoxColumn();
            this.rtimestart = new DataGridViewTextBoxColumn();
            this.rtimeend = new DataGridViewTextBoxColumn();
            this.gia = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.ghichu = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.matthetienthu = new DataGridViewTextBoxColumn();
            this.computer = new DataGridViewTextBoxColumn();
            this.groupPanel11 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonX2 = new ButtonX();
            this.pic01 = new PictureBox();
            this.pic02 = new PictureBox();
            this.label4 = new Label();
            this.btDSCapNhat = new ButtonX();
            this.XRNote = new TextBox();
            this.label1 = new Label();
            this.btCapNhat = new ButtonX();
            this.btQLTienThu = new ButtonX();
            this.XRGia = new TextBox();
            this.label11 = new Label();
            this.labelX89 = new LabelX();
            this.XRTim = new TextBox();
            this.XRTuNgay = new DateTimePicker();
            this.label9 = new Label();
            this.labelX90 = new LabelX();
            this.XRDenNgay = new DateTimePicker();
            this.tabQuanLyTienThu = new TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.GridViewR).BeginInit();
            this.groupPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic01).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic02).BeginInit();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel17);
            this.featureHost.Location = new Point(0, 64);
            this.featureHost.Size = new Size(1184, 637);
            // 
            // tabControlPanel17
            // 
            this.tabControlPanel17.Controls.Add(this.pictureBox4);
            this.tabControlPanel17.Controls.Add(this.GridViewR);
            this.tabControlPanel17.Controls.Add(this.groupPanel11);
            this.tabControlPanel17.DisabledBackColor = Color.Empty;
            this.tabControlPanel17.Dock = DockStyle.Fill;
            this.tabControlPanel17.Font = new Font("Segoe UI", 9.75F);
            this.tabControlPanel17.Location = new Point(8, 8);
            this.tabControlPanel17.Name = "tabControlPanel17";
            this.tabControlPanel17.Padding = new Padding(1);
            this.tabControlPanel17.Size = new Size(1168, 621);
            this.tabControlPanel17.Style.BackColor1.Color = Color.FromArgb(232, 241, 250);
            this.tabControlPanel17.Style.BackColor2.Color = Color.FromArgb(232, 241, 250);
            this.tabControlPanel17.Style.Border = eBorderType.SingleLine;
            this.tabControlPanel17.Style.BorderColor.Color = Color.FromArgb(211, 220, 230);
            this.tabControlPanel17.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
            this.tabControlPanel17.Style.GradientAngle = 90;
            this.tabControlPanel17.TabIndex = 5;
            this.tabControlPanel17.TabItem = this.tabQuanLyTienThu;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackgroundImage = LorveLio.Properties.Resources._029;
            this.pictureBox4.Dock = DockStyle.Bottom;
            this.pictureBox4.Font = new Font("Segoe UI", 9.75F);
            this.pictureBox4.Location = new Point(1, 615);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(1166, 5);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 93;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // GridViewR
            // 
            this.GridViewR.AccessibleRole = AccessibleRole.Table;
            this.GridViewR.AllowUserToAddRows = false;
            this.GridViewR.AllowUserToDeleteRows = false;
            this.GridViewR.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.FromArgb(247, 249, 252);
            alternatingRowStyle.Font = new Font("Segoe UI", 9.75F);
            alternatingRowStyle.ForeColor = Color.FromArgb(31, 41, 55);
            alternatingRowStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            alternatingRowStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.GridViewR.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.GridViewR.BackgroundColor = Color.White;
            this.GridViewR.BorderStyle = BorderStyle.None;
            this.GridViewR.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.FromArgb(17, 48, 83);
            columnHeaderStyle.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = Color.FromArgb(17, 48, 83);
            columnHeaderStyle.SelectionForeColor = Color.White;
            columnHeaderStyle.WrapMode = DataGridViewTriState.False;
            this.GridViewR.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.GridViewR.ColumnHeadersHeight = 38;
            this.GridViewR.Columns.AddRange(new DataGridViewColumn[] {
            this.mavach,
            this.bienso,
            this.rtimestart,
            this.rtimeend,
            this.gia,
            this.Column5,
            this.ghichu,
            this.Column4,
            this.matthetienthu,
            this.computer});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Segoe UI", 9.75F);
            defaultCellStyle.ForeColor = Color.FromArgb(31, 41, 55);
            defaultCellStyle.Padding = new Padding(5, 3, 5, 3);
            defaultCellStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            defaultCellStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.GridViewR.DefaultCellStyle = defaultCellStyle;
            this.GridViewR.EnableHeadersVisualStyles = false;
            this.GridViewR.Font = new Font("Segoe UI", 9.75F);
            this.GridViewR.GridColor = Color.FromArgb(211, 220, 230);
            this.GridViewR.HighlightSelectedColumnHeaders = false;
            this.GridViewR.Location = new Point(1, 213);
            this.GridViewR.Name = "GridViewR";
            this.GridViewR.PaintEnhancedSelection = false;
            this.GridViewR.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(17, 48, 83);
            rowHeaderStyle.Font = new Font("Segoe UI", 9.75F);
            rowHeaderStyle.ForeColor = Color.White;
            rowHeaderStyle.SelectionBackColor = Color.FromArgb(17, 48, 83);
            rowHeaderStyle.SelectionForeColor = Color.White;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.GridViewR.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.GridViewR.RowHeadersVisible = false;
            this.GridViewR.RowHeadersWidth = 25;
            rowsStyle.BackColor = Color.White;
            rowsStyle.Font = new Font("Segoe UI", 9.75F);
            rowsStyle.ForeColor = Color.FromArgb(31, 41, 55);
            rowsStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            rowsStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.GridViewR.RowsDefaultCellStyle = rowsStyle;
            this.GridViewR.RowTemplate.Height = 32;
            this.GridViewR.RowTemplate.Resizable = DataGridViewTriState.False;
            this.GridViewR.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridViewR.Size = new Size(1014, 401);
            this.GridViewR.TabIndex = 55;
            this.GridViewR.UseCustomBackgroundColor = true;
            // 
            // mavach
            // 
            this.mavach.DataPropertyName = "id";
            mavachStyle.ForeColor = Color.FromArgb(31, 41, 55);
            mavachStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            mavachStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.mavach.DefaultCellStyle = mavachStyle;
            this.mavach.HeaderText = "Mã xe";
            this.mavach.Name = "mavach";
            this.mavach.ReadOnly = true;
            this.mavach.Width = 70;
            // 
            // bienso
            // 
            this.bienso.DataPropertyName = "digit";
            biensoStyle.ForeColor = Color.FromArgb(31, 41, 55);
            biensoStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            biensoStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.bienso.DefaultCellStyle = biensoStyle;
            this.bienso.HeaderText = "Biển số";
            this.bienso.Name = "bienso";
            this.bienso.ReadOnly = true;
            this.bienso.Width = 78;
            // 
            // rtimestart
            // 
            this.rtimestart.DataPropertyName = "timestart";
            rtimestartStyle.ForeColor = Color.FromArgb(31, 41, 55);
            rtimestartStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            rtimestartStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.rtimestart.DefaultCellStyle = rtimestartStyle;
            this.rtimestart.HeaderText = "Thời gian vào";
            this.rtimestart.Name = "rtimestart";
            this.rtimestart.ReadOnly = true;
            this.rtimestart.Width = 117;
            // 
            // rtimeend
            // 
            this.rtimeend.DataPropertyName = "timeend";
            rtimeendStyle.ForeColor = Color.FromArgb(31, 41, 55);
            rtimeendStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            rtimeendStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.rtimeend.DefaultCellStyle = rtimeendStyle;
            this.rtimeend.HeaderText = "Thời gian ra";
            this.rtimeend.Name = "rtimeend";
            this.rtimeend.ReadOnly = true;
            this.rtimeend.Width = 107;
            // 
            // gia
            // 
            this.gia.DataPropertyName = "cost";
            giaStyle.ForeColor = Color.FromArgb(31, 41, 55);
            giaStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            giaStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.gia.DefaultCellStyle = giaStyle;
            this.gia.HeaderText = "Giá tiền";
            this.gia.Name = "gia";
            this.gia.ReadOnly = true;
            this.gia.Width = 80;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "costbefore";
            column5Style.ForeColor = Color.FromArgb(31, 41, 55);
            column5Style.SelectionBackColor = Color.FromArgb(218, 233, 248);
            column5Style.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.Column5.DefaultCellStyle = column5Style;
            this.Column5.HeaderText = "Tiền trước";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 98;
            // 
            // ghichu
            // 
            this.ghichu.DataPropertyName = "note";
            ghichuStyle.ForeColor = Color.FromArgb(31, 41, 55);
            ghichuStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            ghichuStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.ghichu.DefaultCellStyle = ghichuStyle;
            this.ghichu.HeaderText = "Ghi chú";
            this.ghichu.Name = "ghichu";
            this.ghichu.ReadOnly = true;
            this.ghichu.Width = 78;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "account";
            column4Style.ForeColor = Color.FromArgb(31, 41, 55);
            column4Style.SelectionBackColor = Color.FromArgb(218, 233, 248);
            column4Style.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.Column4.DefaultCellStyle = column4Style;
            this.Column4.HeaderText = "Tài khoản";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 93;
            // 
            // matthetienthu
            // 
            this.matthetienthu.DataPropertyName = "matthe";
            matthetienthuStyle.ForeColor = Color.FromArgb(31, 41, 55);
            matthetienthuStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            matthetienthuStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.matthetienthu.DefaultCellStyle = matthetienthuStyle;
            this.matthetienthu.HeaderText = "Mất thẻ";
            this.matthetienthu.Name = "matthetienthu";
            this.matthetienthu.ReadOnly = true;
            this.matthetienthu.Width = 83;
            // 
            // computer
            // 
            this.computer.DataPropertyName = "computer";
            computerStyle.ForeColor = Color.FromArgb(31, 41, 55);
            computerStyle.SelectionBackColor = Color.FromArgb(218, 233, 248);
            computerStyle.SelectionForeColor = Color.FromArgb(17, 48, 83);
            this.computer.DefaultCellStyle = computerStyle;
            this.computer.HeaderText = "Máy tính";
            this.computer.Name = "computer";
            this.computer.ReadOnly = true;
            this.computer.Width = 88;
            // 
            // groupPanel11
            // 
            this.groupPanel11.BackColor = Color.White;
            this.groupPanel11.CanvasColor = SystemColors.Control;
            this.groupPanel11.Controls.Add(this.buttonX2);
            this.groupPanel11.Controls.Add(this.pic01);
            this.groupPanel11.Controls.Add(this.pic02);
            this.groupPanel11.Controls.Add(this.label4);
            this.groupPanel11.Controls.Add(this.btDSCapNhat);
            this.groupPanel11.Controls.Add(this.XRNote);
            this.groupPanel11.Controls.Add(this.label1);
            this.groupPanel11.Controls.Add(this.btCapNhat);
            this.groupPanel11.Controls.Add(this.btQLTienThu);
            this.groupPanel11.Controls.Add(this.XRGia);
            this.groupPanel11.Controls.Add(this.label11);
            this.groupPanel11.Controls.Add(this.labelX89);
            this.groupPanel11.Controls.Add(this.XRTim);
            this.groupPanel11.Controls.Add(this.XRTuNgay);
            this.groupPanel11.Controls.Add(this.label9);
            this.groupPanel11.Controls.Add(this.labelX90);
            this.groupPanel11.Controls.Add(this.XRDenNgay);
            this.groupPanel11.DisabledBackColor = Color.Empty;
            this.groupPanel11.Dock = DockStyle.Top;
            this.groupPanel11.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.groupPanel11.Location = new Point(1, 1);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new Size(1166, 208);
            this.groupPanel11.Style.BackColor = Color.White;
            this.groupPanel11.Style.BackColor2 = Color.White;
            this.groupPanel11.Style.BackColorGradientAngle = 90;
            this.groupPanel11.Style.BorderBottomWidth = 1;
            this.groupPanel11.Style.BorderColor = Color.FromArgb(211, 220, 230);
            this.groupPanel11.Style.BorderLeftWidth = 1;
            this.groupPanel11.Style.BorderRightWidth = 1;
            this.groupPanel11.Style.BorderTopWidth = 1;
            this.groupPanel11.Style.CornerDiameter = 5;
            this.groupPanel11.Style.CornerType = eCornerType.Rounded;
            this.groupPanel11.Style.TextColor = Color.FromArgb(17, 48, 83);
            this.groupPanel11.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel11.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel11.TabIndex = 48;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.BackColor = Color.FromArgb(14, 165, 164);
            this.buttonX2.ColorScheme.ItemBackground = Color.FromArgb(14, 165, 164);
            this.buttonX2.ColorScheme.ItemBackground2 = Color.FromArgb(4, 155, 154);
            this.buttonX2.ColorScheme.ItemHotBackground = Color.FromArgb(32, 183, 182);
            this.buttonX2.ColorScheme.ItemHotBackground2 = Color.FromArgb(22, 173, 172);
            this.buttonX2.ColorScheme.ItemHotText = Color.White;
            this.buttonX2.ColorScheme.ItemPressedBackground = Color.FromArgb(0, 147, 146);
            this.buttonX2.ColorScheme.ItemPressedBackground2 = Color.FromArgb(0, 137, 136);
            this.buttonX2.ColorScheme.ItemPressedText = Color.White;
            this.buttonX2.ColorScheme.ItemText = Color.White;
            this.buttonX2.ColorTable = eButtonColor.Flat;
            this.buttonX2.Cursor = Cursors.Hand;
            this.buttonX2.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.buttonX2.Location = new Point(248, 144);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(165, 33);
            this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 96;
            this.buttonX2.Text = "Cập nhật mất thẻ";
            this.buttonX2.TextColor = Color.White;
            // 
            // pic01
            // 
            this.pic01.BackColor = Color.Transparent;
            this.pic01.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic01.BorderStyle = BorderStyle.Fixed3D;
            this.pic01.Cursor = Cursors.Hand;
            this.pic01.Font = new Font("Segoe UI", 9.75F);
            this.pic01.ImageLocation = "";
            this.pic01.Location = new Point(663, 0);
            this.pic01.Name = "pic01";
            this.pic01.Size = new Size(183, 203);
            this.pic01.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic01.TabIndex = 94;
            this.pic01.TabStop = false;
            // 
            // pic02
            // 
            this.pic02.BackColor = Color.Transparent;
            this.pic02.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic02.BorderStyle = BorderStyle.Fixed3D;
            this.pic02.Cursor = Cursors.Hand;
            this.pic02.Font = new Font("Segoe UI", 9.75F);
            this.pic02.ImageLocation = "";
            this.pic02.Location = new Point(852, 0);
            this.pic02.Name = "pic02";
            this.pic02.Size = new Size(158, 202);
            this.pic02.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic02.TabIndex = 95;
            this.pic02.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.label4.ForeColor = Color.FromArgb(196, 55, 66);
            this.label4.Location = new Point(96, 182);
            this.label4.Name = "label4";
            this.label4.Size = new Size(167, 20);
            this.label4.TabIndex = 52;
            this.label4.Text = "Chỉ cập nhật được 1 lần";
            // 
            // btDSCapNhat
            // 
            this.btDSCapNhat.AccessibleRole = AccessibleRole.PushButton;
            this.btDSCapNhat.BackColor = Color.FromArgb(14, 165, 164);
            this.btDSCapNhat.ColorScheme.ItemBackground = Color.FromArgb(14, 165, 164);
            this.btDSCapNhat.ColorScheme.ItemBackground2 = Color.FromArgb(4, 155, 154);
            this.btDSCapNhat.ColorScheme.ItemHotBackground = Color.FromArgb(32, 183, 182);
            this.btDSCapNhat.ColorScheme.ItemHotBackground2 = Color.FromArgb(22, 173, 172);
            this.btDSCapNhat.ColorScheme.ItemHotText = Color.White;
            this.btDSCapNhat.ColorScheme.ItemPressedBackground = Color.FromArgb(0, 147, 146);
            this.btDSCapNhat.ColorScheme.ItemPressedBackground2 = Color.FromArgb(0, 137, 136);
            this.btDSCapNhat.ColorScheme.ItemPressedText = Color.White;
            this.btDSCapNhat.ColorScheme.ItemText = Color.White;
            this.btDSCapNhat.ColorTable = eButtonColor.Flat;
            this.btDSCapNhat.Cursor = Cursors.Hand;
            this.btDSCapNhat.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.btDSCapNhat.Location = new Point(420, 143);
            this.btDSCapNhat.Name = "btDSCapNhat";
            this.btDSCapNhat.Size = new Size(231, 33);
            this.btDSCapNhat.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btDSCapNhat.TabIndex = 8;
            this.btDSCapNhat.Text = "Danh sách Xe đã cập nhật";
            this.btDSCapNhat.TextColor = Color.White;
            // 
            // XRNote
            // 
            this.XRNote.BackColor = Color.White;
            this.XRNote.BorderStyle = BorderStyle.FixedSingle;
            this.XRNote.Font = new Font("Segoe UI", 9.75F);
            this.XRNote.ForeColor = Color.FromArgb(31, 41, 55);
            this.XRNote.Location = new Point(386, 56);
            this.XRNote.Multiline = true;
            this.XRNote.Name = "XRNote";
            this.XRNote.Size = new Size(264, 69);
            this.XRNote.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(31, 41, 55);
            this.label1.Location = new Point(319, 53);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 20);
            this.label1.TabIndex = 50;
            this.label1.Text = "Ghi chú";
            // 
            // btCapNhat
            // 
            this.btCapNhat.AccessibleRole = AccessibleRole.PushButton;
            this.btCapNhat.BackColor = Color.FromArgb(14, 165, 164);
            this.btCapNhat.ColorScheme.ItemBackground = Color.FromArgb(14, 165, 164);
            this.btCapNhat.ColorScheme.ItemBackground2 = Color.FromArgb(4, 155, 154);
            this.btCapNhat.ColorScheme.ItemHotBackground = Color.FromArgb(32, 183, 182);
            this.btCapNhat.ColorScheme.ItemHotBackground2 = Color.FromArgb(22, 173, 172);
            this.btCapNhat.ColorScheme.ItemHotText = Color.White;
            this.btCapNhat.ColorScheme.ItemPressedBackground = Color.FromArgb(0, 147, 146);
            this.btCapNhat.ColorScheme.ItemPressedBackground2 = Color.FromArgb(0, 137, 136);
            this.btCapNhat.ColorScheme.ItemPressedText = Color.White;
            this.btCapNhat.ColorScheme.ItemText = Color.White;
            this.btCapNhat.ColorTable = eButtonColor.Flat;
            this.btCapNhat.Cursor = Cursors.Hand;
            this.btCapNhat.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.btCapNhat.Location = new Point(111, 143);
            this.btCapNhat.Name = "btCapNhat";
            this.btCapNhat.Size = new Size(129, 33);
            this.btCapNhat.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btCapNhat.TabIndex = 7;
            this.btCapNhat.Text = "Cập nhật";
            this.btCapNhat.TextColor = Color.White;
            // 
            // btQLTienThu
            // 
            this.btQLTienThu.AccessibleRole = AccessibleRole.PushButton;
            this.btQLTienThu.BackColor = Color.FromArgb(25, 82, 145);
            this.btQLTienThu.ColorScheme.ItemBackground = Color.FromArgb(25, 82, 145);
            this.btQLTienThu.ColorScheme.ItemBackground2 = Color.FromArgb(15, 72, 135);
            this.btQLTienThu.ColorScheme.ItemHotBackground = Color.FromArgb(43, 100, 163);
            this.btQLTienThu.ColorScheme.ItemHotBackground2 = Color.FromArgb(33, 90, 153);
            this.btQLTienThu.ColorScheme.ItemHotText = Color.White;
            this.btQLTienThu.ColorScheme.ItemPressedBackground = Color.FromArgb(7, 64, 127);
            this.btQLTienThu.ColorScheme.ItemPressedBackground2 = Color.FromArgb(0, 54, 117);
            this.btQLTienThu.ColorScheme.ItemPressedText = Color.White;
            this.btQLTienThu.ColorScheme.ItemText = Color.White;
            this.btQLTienThu.ColorTable = eButtonColor.Flat;
            this.btQLTienThu.Cursor = Cursors.Hand;
            this.btQLTienThu.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.btQLTienThu.Location = new Point(8, 143);
            this.btQLTienThu.Name = "btQLTienThu";
            this.btQLTienThu.Size = new Size(97, 33);
            this.btQLTienThu.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btQLTienThu.TabIndex = 6;
            this.btQLTienThu.Text = "Tìm kiếm";
            this.btQLTienThu.TextColor = Color.White;
            // 
            // XRGia
            // 
            this.XRGia.BackColor = Color.White;
            this.XRGia.BorderStyle = BorderStyle.FixedSingle;
            this.XRGia.Font = new Font("Segoe UI", 9.75F);
            this.XRGia.ForeColor = Color.FromArgb(31, 41, 55);
            this.XRGia.Location = new Point(386, 20);
            this.XRGia.Name = "XRGia";
            this.XRGia.Size = new Size(264, 31);
            this.XRGia.TabIndex = 4;
            this.XRGia.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.label11.ForeColor = Color.FromArgb(31, 41, 55);
            this.label11.Location = new Point(319, 24);
            this.label11.Name = "label11";
            this.label11.Size = new Size(31, 20);
            this.label11.TabIndex = 46;
            this.label11.Text = "Giá";
            // 
            // labelX89
            // 
            this.labelX89.AutoSize = true;
            this.labelX89.BackColor = Color.Transparent;
            this.labelX89.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX89.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold);
            this.labelX89.ForeColor = Color.FromArgb(31, 41, 55);
            this.labelX89.Location = new Point(8, 18);
            this.labelX89.Name = "labelX89";
            this.labelX89.Size = new Size(50, 20);
            this.labelX89.TabIndex = 45;
            this.labelX89.Text = "Từ ngày";
            // 
            // XRTim
            // 
            this.XRTim.BackColor = Color.White;
            this.XRTim.BorderStyle = BorderStyle.FixedSingle;
            this.XRTim.Font = new Font("Segoe UI", 9.75F);
            this.XRTim.ForeColor = Color.FromArgb(31, 41, 55);
            this.XRTim.Location = new Point(101, 91);
            this.XRTim.Name = "XRTim";
            this.XRTim.Size = new Size(182, 31);
            this.XRTim.TabIndex = 3;
            // 
            // XRTuNgay
            // 
            this.XRTuNgay.BackColor = Color.White;
            this.XRTuNgay.CalendarForeColor = Color.FromArgb(31, 41, 55);
            this.XRTuNgay.CalendarMonthBackground = Color.White;
            this.XRTuNgay.CalendarTitleBackColor = Color.FromArgb(25, 82, 145);
            this.XRTuNgay.CalendarTitleForeColor = Color.White;
            this.XRTuNgay.CalendarTrailingForeColor = Color.FromArgb(91, 105, 123);
            this.XRTuNgay.CustomFormat = "dd/MM/yyyy";
            this.XRTuNgay.Font = new Font("Segoe UI", 9.75F);
            this.XRTuNgay.ForeColor = Color.FromArgb(31, 41, 55);
            this.XRTuNgay.Format = DateTimePickerFormat.Custom;
            this.XRTuNgay.Location = new Point(100, 17);
            this.XRTuNgay.Margin = new Padding(3, 2, 3, 2);
            this.XRTuNgay.Name = "XRTuNgay";
            this.XRTuNgay.Size = new Size(183, 25);
            this.XRTuNgay.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.label9.ForeColor = Color.FromArgb(31, 41, 55);
            this.label9.Location = new Point(5, 98);
            this.label9.Name = "label9";
            this.label9.Size = new Size(71, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "Tìm kiếm";
            // 
            // labelX90
            // 
            this.labelX90.BackColor = Color.Transparent;
            this.labelX90.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX90.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            this.labelX90.ForeColor = Color.FromArgb(31, 41, 55);
            this.labelX90.Location = new Point(8, 55);
            this.labelX90.Name = "labelX90";
            this.labelX90.Size = new Size(84, 19);
            this.labelX90.TabIndex = 33;
            this.labelX90.Text = "Đến ngày";
            // 
            // XRDenNgay
            // 
            this.XRDenNgay.BackColor = Color.White;
            this.XRDenNgay.CalendarForeColor = Color.FromArgb(31, 41, 55);
            this.XRDenNgay.CalendarMonthBackground = Color.White;
            this.XRDenNgay.CalendarTitleBackColor = Color.FromArgb(25, 82, 145);
            this.XRDenNgay.CalendarTitleForeColor = Color.White;
            this.XRDenNgay.CalendarTrailingForeColor = Color.FromArgb(91, 105, 123);
            this.XRDenNgay.CustomFormat = "dd/MM/yyyy";
            this.XRDenNgay.Font = new Font("Segoe UI", 9.75F);
            this.XRDenNgay.ForeColor = Color.FromArgb(31, 41, 55);
            this.XRDenNgay.Format = DateTimePickerFormat.Custom;
            this.XRDenNgay.Location = new Point(100, 51);
            this.XRDenNgay.Name = "XRDenNgay";
            this.XRDenNgay.Size = new Size(183, 25);
            this.XRDenNgay.TabIndex = 2;
            // 
            // tabQuanLyTienThu
            // 
            this.tabQuanLyTienThu.AttachedControl = this.tabControlPanel17;
            this.tabQuanLyTienThu.Name = "tabQuanLyTienThu";
            this.tabQuanLyTienThu.Text = "Quản lý thu tiền xe";
            this.tabQuanLyTienThu.Visible = false;
            // 
            // CashCollectionForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1184, 701);
            this.Name = "CashCollectionForm";
            this.Text = "CashCollectionForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.GridViewR).EndInit();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic01).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic02).EndInit();
            this.ResumeLayout(false);
        }
    }
}
