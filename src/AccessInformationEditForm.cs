/*
 * Lists records from CarProcess.getXeChuaRa for a date and time range built from two date pickers
 * and two time pickers, optionally narrowed to a vehicle type from PartProcess.getPart. Selecting
 * a grid row copies its fields into the edit boxes and restarts a short timer; when the timer
 * fires, the row's entry image is loaded through SaveDb.ShowImage. Saving sends the id and edited
 * plate to CarProcess.updateTicketMonth, logs the action on success and searches again. The form
 * owns the picture box image: ReplaceImage disposes every replaced image and closing clears the
 * last one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public class AccessInformationEditForm : LegacyFeatureFormBase
    {

        private DevComponents.DotNetBar.TabControlPanel tabControlPanel35;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Button btnLuu;
        private System.Windows.Forms.PictureBox pbImageDigit;
        private System.Windows.Forms.TextBox txtDigitChange;
        private System.Windows.Forms.TextBox txtIDPartChange;
        private System.Windows.Forms.TextBox txtIDChange;
        private System.Windows.Forms.TextBox txtSTTChange;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvThongTin;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn54;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn55;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn56;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn57;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn58;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn59;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn60;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn61;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn62;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn63;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn64;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn65;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn66;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn67;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn68;
        private System.Windows.Forms.GroupBox groupBox20;
        private DevComponents.DotNetBar.ButtonX btnxTimChang;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.DateTimePicker dtpNgayRa;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.DateTimePicker dtpGioVao;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.DateTimePicker dtpGioRa;
        private System.Windows.Forms.ComboBox cbxLoaiXeChang;
        private System.Windows.Forms.DateTimePicker dtpNgayVao;
        private DevComponents.DotNetBar.TabItem tabChangDigit;
        /// <summary>
        /// Delays image loading by 150 ms after each selection change, so scrolling quickly through
        /// rows with the arrow keys loads only the image of the row where selection stops.
        /// </summary>
        private readonly Timer imageLoadTimer = new Timer { Interval = 150 };
        private System.ComponentModel.IContainer components = null;
        public AccessInformationEditForm()
        {
            InitializeComponent();
            // The designer also constructs the form, so data access and event wiring are skipped
            // there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            ConfigureDesignerFeature("Chỉnh sửa thông tin ra vào", "tabControlPanel35");
            // Only the date parts of these values are used; the hour and minute come from
            // dtpGioVao and dtpGioRa, which start at 00:00 and 23:59, so the first search covers
            // the whole of today.
            this.dtpNgayVao.Value = DateTime.Now.Date;
            this.dtpNgayRa.Value = DateTime.Now;

            // The vehicle type table must provide name and id columns for the combo box bindings
            // below.
            var dt = PartProcess.getPart();
            this.cbxLoaiXeChang.DataSource = dt;
            this.cbxLoaiXeChang.DisplayMember = "name";
            this.cbxLoaiXeChang.ValueMember = "id";

            this.btnxTimChang.Click += Search;
            this.dgvThongTin.SelectionChanged += SelectRow;
            this.imageLoadTimer.Tick += LoadSelectedImage;
            this.btnLuu.Click += Save;
            // Runs after the handlers are attached, so the first result also fills the edit boxes
            // and starts the image load.
            Search(null, EventArgs.Empty);
        }

        /// <summary>
        /// Takes the day from dtpNgayVao and the hour and minute from dtpGioVao, with seconds set
        /// to zero; for example, a time picker showing 07:45:30 gives that day at 07:45:00.
        /// </summary>
        private DateTime FromDate()
        {
            return new DateTime(this.dtpNgayVao.Value.Year, this.dtpNgayVao.Value.Month, this.dtpNgayVao.Value.Day,
                this.dtpGioVao.Value.Hour, this.dtpGioVao.Value.Minute, 0);
        }

        /// <summary>
        /// Built the same way from dtpNgayRa and dtpGioRa, so the designer default of 23:59:59
        /// becomes 23:59:00.
        /// </summary>
        private DateTime ToDate()
        {
            return new DateTime(this.dtpNgayRa.Value.Year, this.dtpNgayRa.Value.Month, this.dtpNgayRa.Value.Day,
                this.dtpGioRa.Value.Hour, this.dtpGioRa.Value.Minute, 0);
        }

        private void Search(object sender, EventArgs e)
        {
            // With a type selected, an extra condition on idpart is passed as the last argument,
            // with single quotes in the value doubled; with no selection an empty string is passed
            // instead.
            string loaiXe = this.cbxLoaiXeChang.SelectedValue == null ? string.Empty : " and idpart = '" + this.cbxLoaiXeChang.SelectedValue.ToString().Replace("'", "''") + "'";
            // Only the designer columns appear, and each one binds to a result column by its
            // DataPropertyName.
            this.dgvThongTin.AutoGenerateColumns = false;
            GridViewPerformance.Bind(this.dgvThongTin, CarProcess.getXeChuaRa(
                FromDate().ToString("yyyy-MM-dd HH:mm:00"),
                ToDate().ToString("yyyy-MM-dd HH:mm:00"),
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                loaiXe));
            // Rebinding can change or empty the selection, so the edit boxes and image are
            // refreshed explicitly; an empty result clears the image.
            SelectRow(null, EventArgs.Empty);
        }

        private void SelectRow(object sender, EventArgs e)
        {
            // Cancels any pending load for the previous row; the Start call below restarts the
            // full 150 ms delay.
            imageLoadTimer.Stop();
            if (this.dgvThongTin.SelectedRows.Count == 0)
            {
                // Only the image is cleared; the text boxes keep the values of the last selected
                // row.
                ReplaceImage(this.pbImageDigit, null);
                return;
            }

            if (!(this.dgvThongTin.SelectedRows[0].DataBoundItem is DataRowView rowView))
                return;

            var row = rowView.Row;
            // DataRow lookup by name falls back to a case-insensitive match, so Sttthe finds the
            // sttThe column.
            this.txtSTTChange.Text = row["Sttthe"].ToString();
            this.txtDigitChange.Text = row["digit"].ToString();
            this.txtIDChange.Text = row["id"].ToString();
            this.txtIDPartChange.Text = row["loaixe"].ToString();
            imageLoadTimer.Start();
        }

        private void LoadSelectedImage(object sender, EventArgs e)
        {
            // Stops the timer so it fires only once for each selection that settles.
            imageLoadTimer.Stop();
            // The selection may have changed during the delay, so it is checked again here.
            if (this.dgvThongTin.SelectedRows.Count == 0)
                return;

            if (!(this.dgvThongTin.SelectedRows[0].DataBoundItem is DataRowView rowView))
                return;

            var row = rowView.Row;
            try
            {
                // The entry time selects the day passed as yyyy-MM-dd, and Images2 names the image
                // within it.
                DateTime day = Convert.ToDateTime(row["TimeStart"]);
                ReplaceImage(this.pbImageDigit, SaveDb.ShowImage("XeVao", day.ToString("yyyy-MM-dd"), row["Images2"].ToString()));
            }
            catch
            {
                // Any failure, such as a null TimeStart that Convert.ToDateTime cannot cast or an
                // image that does not load, leaves the box blank.
                ReplaceImage(this.pbImageDigit, null);
            }
        }

        /// <summary>
        /// The new image is assigned before the old one is disposed, so the box never paints a
        /// disposed image; the reference check keeps it from disposing the image it has just been
        /// given.
        /// </summary>
        private static void ReplaceImage(PictureBox pictureBox, Image image)
        {
            Image oldImage = pictureBox.Image;
            pictureBox.Image = image;
            if (oldImage != null && !ReferenceEquals(oldImage, image))
                oldImage.Dispose();
        }

        private void Save(object sender, EventArgs e)
        {
            // An empty id means no row was ever selected, so nothing is sent.
            if (string.IsNullOrWhiteSpace(this.txtIDChange.Text))
                return;

            bool result = CarProcess.updateTicketMonth(this.txtIDChange.Text.Trim(), this.txtDigitChange.Text.Trim(), string.Empty);
            if (result)
            {
                UserActivityLogger.Write("Chỉnh sửa thông tin ra vào", "Chỉnh sửa thông tin ra vào", "Mã thẻ: " + this.txtIDChange.Text.Trim() + "; biển số: " + this.txtDigitChange.Text.Trim());
                // Searches again so the grid shows the stored plate; the message below follows
                // this refresh in both outcomes.
                Search(null, EventArgs.Empty);
            }

            MessageBox.Show(this, result ? "Lưu thành công." : "Lưu thất bại.", "QualeTro", MessageBoxButtons.OK, result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer is not in components, so it is stopped and disposed here, before a pending
            // Tick can load into a closed form.
            imageLoadTimer.Stop();
            imageLoadTimer.Dispose();
            ReplaceImage(this.pbImageDigit, null);
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds tabChangDigit, which was created with this container.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the hidden tab item carries the panel, and the grid columns
        /// take their data from the result columns named in DataPropertyName.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlPanel35 = new DevComponents.DotNetBar.TabControlPanel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.btnLuu = new System.Windows.Forms.Button();
            this.pbImageDigit = new System.Windows.Forms.PictureBox();
            this.txtDigitChange = new System.Windows.Forms.TextBox();
            this.txtIDPartChange = new System.Windows.Forms.TextBox();
            this.txtIDChange = new System.Windows.Forms.TextBox();
            this.txtSTTChange = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.dgvThongTin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn54 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn55 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn56 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn57 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn58 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn59 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn60 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn61 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn62 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn63 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn64 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn65 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn66 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn67 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn68 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.btnxTimChang = new DevComponents.DotNetBar.ButtonX();
            this.label50 = new System.Windows.Forms.Label();
            this.dtpNgayRa = new System.Windows.Forms.DateTimePicker();
            this.label51 = new System.Windows.Forms.Label();
            this.dtpGioVao = new System.Windows.Forms.DateTimePicker();
            this.label52 = new System.Windows.Forms.Label();
            this.dtpGioRa = new System.Windows.Forms.DateTimePicker();
            this.cbxLoaiXeChang = new System.Windows.Forms.ComboBox();
            this.dtpNgayVao = new System.Windows.Forms.DateTimePicker();
            this.tabChangDigit = new DevComponents.DotNetBar.TabItem(this.components);
            this.featureHost.SuspendLayout();
            this.featureHeader.SuspendLayout();
            this.tabControlPanel35.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageDigit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThongTin)).BeginInit();
            this.groupBox20.SuspendLayout();
            this.SuspendLayout();
            // 
            // featureHost
            // 
            this.featureHost.Controls.Add(this.tabControlPanel35);
            this.featureHost.Location = new System.Drawing.Point(0, 64);
            this.featureHost.Size = new System.Drawing.Size(1184, 637);
            // 
            // tabControlPanel35
            // 
            this.tabControlPanel35.Controls.Add(this.groupBox17);
            this.tabControlPanel35.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel35.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.tabControlPanel35.Location = new System.Drawing.Point(8, 8);
            this.tabControlPanel35.Name = "tabControlPanel35";
            this.tabControlPanel35.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel35.Size = new System.Drawing.Size(1168, 621);
            this.tabControlPanel35.Style.BackColor1.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel35.Style.BackColor2.Color = System.Drawing.Color.FromArgb(232, 241, 250);
            this.tabControlPanel35.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel35.Style.BorderColor.Color = System.Drawing.Color.FromArgb(211, 220, 230);
            this.tabControlPanel35.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel35.Style.GradientAngle = 90;
            this.tabControlPanel35.TabIndex = 10;
            this.tabControlPanel35.TabItem = this.tabChangDigit;
            // 
            // groupBox17
            // 
            this.groupBox17.BackColor = System.Drawing.Color.White;
            this.groupBox17.Controls.Add(this.groupBox21);
            this.groupBox17.Controls.Add(this.dgvThongTin);
            this.groupBox17.Controls.Add(this.groupBox20);
            this.groupBox17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox17.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox17.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox17.Location = new System.Drawing.Point(1, 1);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(1166, 619);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            // 
            // groupBox21
            // 
            this.groupBox21.BackColor = System.Drawing.Color.White;
            this.groupBox21.Controls.Add(this.btnLuu);
            this.groupBox21.Controls.Add(this.pbImageDigit);
            this.groupBox21.Controls.Add(this.txtDigitChange);
            this.groupBox21.Controls.Add(this.txtIDPartChange);
            this.groupBox21.Controls.Add(this.txtIDChange);
            this.groupBox21.Controls.Add(this.txtSTTChange);
            this.groupBox21.Controls.Add(this.label55);
            this.groupBox21.Controls.Add(this.label56);
            this.groupBox21.Controls.Add(this.label53);
            this.groupBox21.Controls.Add(this.label54);
            this.groupBox21.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox21.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox21.Location = new System.Drawing.Point(426, 19);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(580, 200);
            this.groupBox21.TabIndex = 113;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Thông tin";
            // 
            // btnLuu
            // 
            this.btnLuu.BackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnLuu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLuu.FlatAppearance.BorderSize = 0;
            this.btnLuu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnLuu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 165, 164);
            this.btnLuu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLuu.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnLuu.ForeColor = System.Drawing.Color.White;
            this.btnLuu.Location = new System.Drawing.Point(120, 152);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(145, 34);
            this.btnLuu.TabIndex = 112;
            this.btnLuu.Text = "Lưu ";
            this.btnLuu.UseVisualStyleBackColor = false;
            // 
            // pbImageDigit
            // 
            this.pbImageDigit.BackColor = System.Drawing.Color.Transparent;
            this.pbImageDigit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbImageDigit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbImageDigit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbImageDigit.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.pbImageDigit.ImageLocation = "";
            this.pbImageDigit.Location = new System.Drawing.Point(320, 17);
            this.pbImageDigit.Name = "pbImageDigit";
            this.pbImageDigit.Size = new System.Drawing.Size(237, 160);
            this.pbImageDigit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImageDigit.TabIndex = 114;
            this.pbImageDigit.TabStop = false;
            // 
            // txtDigitChange
            // 
            this.txtDigitChange.BackColor = System.Drawing.Color.White;
            this.txtDigitChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigitChange.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtDigitChange.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtDigitChange.Location = new System.Drawing.Point(120, 119);
            this.txtDigitChange.Name = "txtDigitChange";
            this.txtDigitChange.Size = new System.Drawing.Size(143, 27);
            this.txtDigitChange.TabIndex = 111;
            // 
            // txtIDPartChange
            // 
            this.txtIDPartChange.BackColor = System.Drawing.Color.White;
            this.txtIDPartChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIDPartChange.Enabled = false;
            this.txtIDPartChange.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtIDPartChange.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtIDPartChange.Location = new System.Drawing.Point(120, 84);
            this.txtIDPartChange.Name = "txtIDPartChange";
            this.txtIDPartChange.Size = new System.Drawing.Size(143, 27);
            this.txtIDPartChange.TabIndex = 111;
            // 
            // txtIDChange
            // 
            this.txtIDChange.BackColor = System.Drawing.Color.White;
            this.txtIDChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIDChange.Enabled = false;
            this.txtIDChange.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtIDChange.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtIDChange.Location = new System.Drawing.Point(120, 51);
            this.txtIDChange.Name = "txtIDChange";
            this.txtIDChange.Size = new System.Drawing.Size(143, 27);
            this.txtIDChange.TabIndex = 111;
            // 
            // txtSTTChange
            // 
            this.txtSTTChange.BackColor = System.Drawing.Color.White;
            this.txtSTTChange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSTTChange.Enabled = false;
            this.txtSTTChange.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtSTTChange.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtSTTChange.Location = new System.Drawing.Point(120, 17);
            this.txtSTTChange.Name = "txtSTTChange";
            this.txtSTTChange.Size = new System.Drawing.Size(143, 27);
            this.txtSTTChange.TabIndex = 111;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label55.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label55.Location = new System.Drawing.Point(15, 24);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(55, 17);
            this.label55.TabIndex = 108;
            this.label55.Text = "STT Thẻ";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label56.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label56.Location = new System.Drawing.Point(15, 122);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(53, 17);
            this.label56.TabIndex = 110;
            this.label56.Text = "Biển Số";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label53.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label53.Location = new System.Drawing.Point(15, 87);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(51, 17);
            this.label53.TabIndex = 110;
            this.label53.Text = "Loại Xe";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label54.Location = new System.Drawing.Point(15, 58);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(53, 17);
            this.label54.TabIndex = 109;
            this.label54.Text = "Mã Thẻ";
            this.label54.Visible = false;
            // 
            // dgvThongTin
            // 
            this.dgvThongTin.AllowUserToAddRows = false;
            this.dgvThongTin.AllowUserToDeleteRows = false;
            this.dgvThongTin.AllowUserToOrderColumns = true;
            this.dgvThongTin.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dgvThongTin.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvThongTin.BackgroundColor = System.Drawing.Color.White;
            this.dgvThongTin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvThongTin.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvThongTin.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvThongTin.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvThongTin.ColumnHeadersHeight = 34;
            this.dgvThongTin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn50,
            this.dataGridViewTextBoxColumn54,
            this.dataGridViewTextBoxColumn55,
            this.dataGridViewTextBoxColumn56,
            this.dataGridViewTextBoxColumn57,
            this.dataGridViewTextBoxColumn58,
            this.dataGridViewTextBoxColumn59,
            this.dataGridViewTextBoxColumn60,
            this.dataGridViewTextBoxColumn61,
            this.dataGridViewTextBoxColumn62,
            this.dataGridViewTextBoxColumn63,
            this.dataGridViewTextBoxColumn64,
            this.dataGridViewTextBoxColumn65,
            this.dataGridViewTextBoxColumn66,
            this.dataGridViewTextBoxColumn67,
            this.dataGridViewTextBoxColumn68});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(4, 2, 4, 2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvThongTin.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvThongTin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvThongTin.EnableHeadersVisualStyles = false;
            this.dgvThongTin.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dgvThongTin.GridColor = System.Drawing.Color.FromArgb(211, 220, 230);
            this.dgvThongTin.HighlightSelectedColumnHeaders = false;
            this.dgvThongTin.Location = new System.Drawing.Point(3, 276);
            this.dgvThongTin.MultiSelect = false;
            this.dgvThongTin.Name = "dgvThongTin";
            this.dgvThongTin.PaintEnhancedSelection = false;
            this.dgvThongTin.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(17, 48, 83);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvThongTin.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvThongTin.RowHeadersVisible = false;
            this.dgvThongTin.RowHeadersWidth = 20;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dgvThongTin.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvThongTin.RowTemplate.Height = 30;
            this.dgvThongTin.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvThongTin.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvThongTin.Size = new System.Drawing.Size(1160, 340);
            this.dgvThongTin.TabIndex = 112;
            this.dgvThongTin.UseCustomBackgroundColor = true;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle6.NullValue = false;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewCheckBoxColumn4.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewCheckBoxColumn4.HeaderText = "Chọn";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.ReadOnly = true;
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn4.Visible = false;
            this.dataGridViewCheckBoxColumn4.Width = 65;
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.DataPropertyName = "stt";
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn50.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn50.HeaderText = "STT";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.ReadOnly = true;
            this.dataGridViewTextBoxColumn50.Width = 60;
            // 
            // dataGridViewTextBoxColumn54
            // 
            this.dataGridViewTextBoxColumn54.DataPropertyName = "sttThe";
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn54.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn54.HeaderText = "STT Thẻ";
            this.dataGridViewTextBoxColumn54.Name = "dataGridViewTextBoxColumn54";
            this.dataGridViewTextBoxColumn54.ReadOnly = true;
            this.dataGridViewTextBoxColumn54.Width = 86;
            // 
            // dataGridViewTextBoxColumn55
            // 
            this.dataGridViewTextBoxColumn55.DataPropertyName = "id";
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn55.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn55.HeaderText = "Mã xe";
            this.dataGridViewTextBoxColumn55.Name = "dataGridViewTextBoxColumn55";
            this.dataGridViewTextBoxColumn55.ReadOnly = true;
            this.dataGridViewTextBoxColumn55.Width = 76;
            // 
            // dataGridViewTextBoxColumn56
            // 
            this.dataGridViewTextBoxColumn56.DataPropertyName = "part";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn56.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn56.HeaderText = "Ký hiệu";
            this.dataGridViewTextBoxColumn56.Name = "dataGridViewTextBoxColumn56";
            this.dataGridViewTextBoxColumn56.ReadOnly = true;
            this.dataGridViewTextBoxColumn56.Width = 83;
            // 
            // dataGridViewTextBoxColumn57
            // 
            this.dataGridViewTextBoxColumn57.DataPropertyName = "digit";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn57.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn57.HeaderText = "Biển số";
            this.dataGridViewTextBoxColumn57.Name = "dataGridViewTextBoxColumn57";
            this.dataGridViewTextBoxColumn57.ReadOnly = true;
            this.dataGridViewTextBoxColumn57.Width = 83;
            // 
            // dataGridViewTextBoxColumn58
            // 
            this.dataGridViewTextBoxColumn58.DataPropertyName = "loaixe";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn58.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn58.HeaderText = "Loại xe";
            this.dataGridViewTextBoxColumn58.Name = "dataGridViewTextBoxColumn58";
            this.dataGridViewTextBoxColumn58.ReadOnly = true;
            this.dataGridViewTextBoxColumn58.Width = 81;
            // 
            // dataGridViewTextBoxColumn59
            // 
            this.dataGridViewTextBoxColumn59.DataPropertyName = "timestart";
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle13.Format = "dd/MM/yyyy HH:mm";
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn59.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn59.HeaderText = "Thời gian vào";
            this.dataGridViewTextBoxColumn59.Name = "dataGridViewTextBoxColumn59";
            this.dataGridViewTextBoxColumn59.ReadOnly = true;
            this.dataGridViewTextBoxColumn59.Width = 121;
            // 
            // dataGridViewTextBoxColumn60
            // 
            this.dataGridViewTextBoxColumn60.DataPropertyName = "timeend";
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle14.Format = "dd/MM/yyyy HH:mm";
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn60.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn60.HeaderText = "Thời gian ra";
            this.dataGridViewTextBoxColumn60.Name = "dataGridViewTextBoxColumn60";
            this.dataGridViewTextBoxColumn60.ReadOnly = true;
            this.dataGridViewTextBoxColumn60.Width = 111;
            // 
            // dataGridViewTextBoxColumn61
            // 
            this.dataGridViewTextBoxColumn61.DataPropertyName = "cost";
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn61.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn61.HeaderText = "Giá tiền";
            this.dataGridViewTextBoxColumn61.Name = "dataGridViewTextBoxColumn61";
            this.dataGridViewTextBoxColumn61.ReadOnly = true;
            this.dataGridViewTextBoxColumn61.Width = 85;
            // 
            // dataGridViewTextBoxColumn62
            // 
            this.dataGridViewTextBoxColumn62.DataPropertyName = "IDTicketMonth";
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn62.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn62.HeaderText = "Thẻ Tháng";
            this.dataGridViewTextBoxColumn62.Name = "dataGridViewTextBoxColumn62";
            this.dataGridViewTextBoxColumn62.ReadOnly = true;
            this.dataGridViewTextBoxColumn62.Width = 103;
            // 
            // dataGridViewTextBoxColumn63
            // 
            this.dataGridViewTextBoxColumn63.DataPropertyName = "idin";
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn63.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn63.HeaderText = "Người vào";
            this.dataGridViewTextBoxColumn63.Name = "dataGridViewTextBoxColumn63";
            this.dataGridViewTextBoxColumn63.ReadOnly = true;
            this.dataGridViewTextBoxColumn63.Width = 102;
            // 
            // dataGridViewTextBoxColumn64
            // 
            this.dataGridViewTextBoxColumn64.DataPropertyName = "idout";
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn64.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn64.HeaderText = "Người ra";
            this.dataGridViewTextBoxColumn64.Name = "dataGridViewTextBoxColumn64";
            this.dataGridViewTextBoxColumn64.ReadOnly = true;
            this.dataGridViewTextBoxColumn64.Width = 92;
            // 
            // dataGridViewTextBoxColumn65
            // 
            this.dataGridViewTextBoxColumn65.DataPropertyName = "matthe";
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn65.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn65.HeaderText = "Mất thẻ";
            this.dataGridViewTextBoxColumn65.Name = "dataGridViewTextBoxColumn65";
            this.dataGridViewTextBoxColumn65.ReadOnly = true;
            this.dataGridViewTextBoxColumn65.Width = 87;
            // 
            // dataGridViewTextBoxColumn66
            // 
            this.dataGridViewTextBoxColumn66.DataPropertyName = "Computer";
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn66.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn66.HeaderText = "Máy ";
            this.dataGridViewTextBoxColumn66.Name = "dataGridViewTextBoxColumn66";
            this.dataGridViewTextBoxColumn66.ReadOnly = true;
            this.dataGridViewTextBoxColumn66.Width = 69;
            // 
            // dataGridViewTextBoxColumn67
            // 
            this.dataGridViewTextBoxColumn67.DataPropertyName = "account";
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn67.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn67.HeaderText = "Tài khoản";
            this.dataGridViewTextBoxColumn67.Name = "dataGridViewTextBoxColumn67";
            this.dataGridViewTextBoxColumn67.ReadOnly = true;
            this.dataGridViewTextBoxColumn67.Width = 97;
            // 
            // dataGridViewTextBoxColumn68
            // 
            this.dataGridViewTextBoxColumn68.DataPropertyName = "dateupdate";
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(218, 233, 248);
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.dataGridViewTextBoxColumn68.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn68.HeaderText = "Ngày xử lý";
            this.dataGridViewTextBoxColumn68.Name = "dataGridViewTextBoxColumn68";
            this.dataGridViewTextBoxColumn68.ReadOnly = true;
            this.dataGridViewTextBoxColumn68.Width = 104;
            // 
            // groupBox20
            // 
            this.groupBox20.BackColor = System.Drawing.Color.White;
            this.groupBox20.Controls.Add(this.btnxTimChang);
            this.groupBox20.Controls.Add(this.label50);
            this.groupBox20.Controls.Add(this.dtpNgayRa);
            this.groupBox20.Controls.Add(this.label51);
            this.groupBox20.Controls.Add(this.dtpGioVao);
            this.groupBox20.Controls.Add(this.label52);
            this.groupBox20.Controls.Add(this.dtpGioRa);
            this.groupBox20.Controls.Add(this.cbxLoaiXeChang);
            this.groupBox20.Controls.Add(this.dtpNgayVao);
            this.groupBox20.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            this.groupBox20.ForeColor = System.Drawing.Color.FromArgb(17, 48, 83);
            this.groupBox20.Location = new System.Drawing.Point(5, 21);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(403, 198);
            this.groupBox20.TabIndex = 111;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Tra cứu";
            // 
            // btnxTimChang
            // 
            this.btnxTimChang.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnxTimChang.BackColor = System.Drawing.Color.FromArgb(25, 82, 145);
            // 
            // 
            // 
            this.btnxTimChang.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(25, 82, 145);
            this.btnxTimChang.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(15, 72, 135);
            this.btnxTimChang.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(43, 100, 163);
            this.btnxTimChang.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(33, 90, 153);
            this.btnxTimChang.ColorScheme.ItemHotText = System.Drawing.Color.White;
            this.btnxTimChang.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(7, 64, 127);
            this.btnxTimChang.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(0, 54, 117);
            this.btnxTimChang.ColorScheme.ItemPressedText = System.Drawing.Color.White;
            this.btnxTimChang.ColorScheme.ItemText = System.Drawing.Color.White;
            this.btnxTimChang.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnxTimChang.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnxTimChang.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnxTimChang.Location = new System.Drawing.Point(143, 150);
            this.btnxTimChang.Name = "btnxTimChang";
            this.btnxTimChang.Size = new System.Drawing.Size(148, 37);
            this.btnxTimChang.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnxTimChang.TabIndex = 111;
            this.btnxTimChang.Text = "TÌM";
            this.btnxTimChang.TextColor = System.Drawing.Color.White;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label50.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label50.Location = new System.Drawing.Point(9, 44);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(66, 17);
            this.label50.TabIndex = 108;
            this.label50.Text = "Ngày Tìm";
            // 
            // dtpNgayRa
            // 
            this.dtpNgayRa.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtpNgayRa.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpNgayRa.CustomFormat = "dd/MM/yyyy";
            this.dtpNgayRa.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtpNgayRa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNgayRa.Location = new System.Drawing.Point(117, 78);
            this.dtpNgayRa.Name = "dtpNgayRa";
            this.dtpNgayRa.Size = new System.Drawing.Size(136, 25);
            this.dtpNgayRa.TabIndex = 104;
            this.dtpNgayRa.Value = new System.DateTime(2013, 6, 11, 0, 0, 0, 0);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label51.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label51.Location = new System.Drawing.Point(9, 78);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(68, 17);
            this.label51.TabIndex = 109;
            this.label51.Text = "Đến Ngày";
            this.label51.Visible = false;
            // 
            // dtpGioVao
            // 
            this.dtpGioVao.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtpGioVao.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpGioVao.CustomFormat = "HH:mm";
            this.dtpGioVao.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtpGioVao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGioVao.Location = new System.Drawing.Point(261, 43);
            this.dtpGioVao.Name = "dtpGioVao";
            this.dtpGioVao.ShowUpDown = true;
            this.dtpGioVao.Size = new System.Drawing.Size(136, 25);
            this.dtpGioVao.TabIndex = 103;
            this.dtpGioVao.Value = new System.DateTime(2013, 5, 6, 0, 0, 0, 0);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold);
            this.label52.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.label52.Location = new System.Drawing.Point(9, 127);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 17);
            this.label52.TabIndex = 110;
            this.label52.Text = "LOẠI XE";
            // 
            // dtpGioRa
            // 
            this.dtpGioRa.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtpGioRa.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpGioRa.CustomFormat = "HH:mm";
            this.dtpGioRa.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtpGioRa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpGioRa.Location = new System.Drawing.Point(261, 78);
            this.dtpGioRa.Name = "dtpGioRa";
            this.dtpGioRa.ShowUpDown = true;
            this.dtpGioRa.Size = new System.Drawing.Size(136, 25);
            this.dtpGioRa.TabIndex = 105;
            this.dtpGioRa.Value = new System.DateTime(2013, 5, 6, 23, 59, 59, 0);
            // 
            // cbxLoaiXeChang
            // 
            this.cbxLoaiXeChang.BackColor = System.Drawing.Color.White;
            this.cbxLoaiXeChang.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.cbxLoaiXeChang.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxLoaiXeChang.DropDownHeight = 220;
            this.cbxLoaiXeChang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoaiXeChang.DropDownWidth = 280;
            this.cbxLoaiXeChang.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cbxLoaiXeChang.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cbxLoaiXeChang.FormattingEnabled = true;
            this.cbxLoaiXeChang.IntegralHeight = false;
            this.cbxLoaiXeChang.ItemHeight = 24;
            this.cbxLoaiXeChang.Location = new System.Drawing.Point(117, 114);
            this.cbxLoaiXeChang.Name = "cbxLoaiXeChang";
            this.cbxLoaiXeChang.Size = new System.Drawing.Size(280, 30);
            this.cbxLoaiXeChang.TabIndex = 107;
            // 
            // dtpNgayVao
            // 
            this.dtpNgayVao.CalendarForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.dtpNgayVao.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpNgayVao.CustomFormat = "dd/MM/yyyy";
            this.dtpNgayVao.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.dtpNgayVao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNgayVao.Location = new System.Drawing.Point(117, 44);
            this.dtpNgayVao.Name = "dtpNgayVao";
            this.dtpNgayVao.Size = new System.Drawing.Size(136, 25);
            this.dtpNgayVao.TabIndex = 102;
            this.dtpNgayVao.Value = new System.DateTime(2013, 6, 11, 0, 0, 0, 0);
            // 
            // tabChangDigit
            // 
            this.tabChangDigit.AttachedControl = this.tabControlPanel35;
            this.tabChangDigit.Name = "tabChangDigit";
            this.tabChangDigit.Text = "Chỉnh sửa thông tin ra vào";
            this.tabChangDigit.Visible = false;
            // 
            // AccessInformationEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1184, 701);
            this.Name = "AccessInformationEditForm";
            this.Text = "AccessInformationEditForm";
            this.featureHost.ResumeLayout(false);
            this.featureHeader.ResumeLayout(false);
            this.tabControlPanel35.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageDigit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvThongTin)).EndInit();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
