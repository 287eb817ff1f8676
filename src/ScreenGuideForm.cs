/*
 * Shows a fixed-size help dialog for one screen. The constructor builds the controls, applies the
 * theme, loads the guide into a read-only box, then bolds and colours any known section headings
 * found in it. The heading formatting needs the text to be loaded first, so the constructor's
 * order matters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
    public class ScreenGuideForm : Form
    {
        private TableLayoutPanel rootLayout;
        private Panel pnlHeader;
        private Label lblHelpIcon;
        private Label lblTitle;
        private Label lblSubtitle;
        private RichTextBox txtGuide;
        private Panel pnlFooter;
        private Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public ScreenGuideForm(string screenName, string guideText)
        {
            InitializeComponent();
            // Header, footer and icon colours are assigned after Apply, so these are the last
            // values written to those controls.
            ModernTheme.Apply(this);
            ResponsiveFeatureLayout.EnableSmoothRendering(this);
            pnlHeader.BackColor = ModernTheme.Primary;
            pnlFooter.BackColor = ModernTheme.PrimaryLight;
            lblHelpIcon.BackColor = ModernTheme.Accent;
            lblTitle.Text = "Hướng dẫn - " + screenName;
            txtGuide.Text = guideText;
            // Runs after Text is set, because replacing Text afterwards would discard the
            // formatting.
            FormatSectionHeadings();
            // Clears the last heading's selection and puts the caret at the start.
            txtGuide.SelectionStart = 0;
            txtGuide.SelectionLength = 0;
        }

        private void FormatSectionHeadings()
        {
            var headings = new[] { "MỤC ĐÍCH", "CÁC BƯỚC THỰC HIỆN", "KIỂM TRA TRƯỚC KHI HOÀN TẤT", "LƯU Ý / MẸO SỬ DỤNG" };
            // Not disposed here: Mono's RichTextBox keeps the font it is given and measures with it later.
            var headingFont = new Font(txtGuide.Font, FontStyle.Bold);
            {
                foreach (var heading in headings)
                {
                    // The ordinal, case-sensitive search formats only the first occurrence, and a
                    // heading that is missing is skipped.
                    int index = txtGuide.Text.IndexOf(heading, StringComparison.Ordinal);
                    if (index < 0) continue;
                    txtGuide.Select(index, heading.Length);
                    txtGuide.SelectionFont = headingFont;
                    txtGuide.SelectionColor = ModernTheme.Primary;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button is both AcceptButton and CancelButton, so Enter and Escape both close
        /// the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            rootLayout = new TableLayoutPanel();
            pnlHeader = new Panel();
            lblHelpIcon = new Label();
            lblTitle = new Label();
            lblSubtitle = new Label();
            txtGuide = new RichTextBox();
            pnlFooter = new Panel();
            btnClose = new Button();
            rootLayout.SuspendLayout();
            pnlHeader.SuspendLayout();
            pnlFooter.SuspendLayout();
            SuspendLayout();
            //
            // rootLayout
            //
            rootLayout.BackColor = Color.FromArgb(232, 241, 250);
            rootLayout.ColumnCount = 1;
            rootLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            rootLayout.Controls.Add(pnlHeader, 0, 0);
            rootLayout.Controls.Add(txtGuide, 0, 1);
            rootLayout.Controls.Add(pnlFooter, 0, 2);
            rootLayout.Dock = DockStyle.Fill;
            rootLayout.Location = new Point(0, 0);
            rootLayout.Name = "rootLayout";
            rootLayout.Padding = new Padding(16);
            rootLayout.RowCount = 3;
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 76F));
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            rootLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));
            rootLayout.Size = new Size(720, 520);
            rootLayout.TabIndex = 0;
            //
            // pnlHeader
            //
            pnlHeader.BackColor = Color.FromArgb(25, 82, 145);
            pnlHeader.Controls.Add(lblHelpIcon);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Controls.Add(lblSubtitle);
            pnlHeader.Dock = DockStyle.Fill;
            pnlHeader.Location = new Point(16, 16);
            pnlHeader.Margin = new Padding(0, 0, 0, 10);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new Size(688, 66);
            pnlHeader.TabIndex = 0;
            //
            // lblHelpIcon
            //
            lblHelpIcon.BackColor = Color.FromArgb(14, 165, 164);
            lblHelpIcon.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold);
            lblHelpIcon.ForeColor = Color.White;
            lblHelpIcon.Location = new Point(14, 13);
            lblHelpIcon.Name = "lblHelpIcon";
            lblHelpIcon.Size = new Size(42, 42);
            lblHelpIcon.TabIndex = 0;
            lblHelpIcon.Text = "?";
            lblHelpIcon.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblTitle
            //
            lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblTitle.AutoEllipsis = true;
            lblTitle.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(70, 8);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(602, 32);
            lblTitle.TabIndex = 1;
            lblTitle.Text = "Hướng dẫn";
            //
            // lblSubtitle
            //
            lblSubtitle.AutoSize = true;
            lblSubtitle.Font = new Font("Segoe UI", 9F);
            lblSubtitle.ForeColor = Color.FromArgb(218, 233, 248);
            lblSubtitle.Location = new Point(72, 40);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new Size(247, 15);
            lblSubtitle.TabIndex = 2;
            lblSubtitle.Text = "Các bước thao tác nhanh trên màn hình hiện tại";
            //
            // txtGuide
            //
            txtGuide.BackColor = Color.White;
            txtGuide.BorderStyle = BorderStyle.None;
            txtGuide.Dock = DockStyle.Fill;
            txtGuide.Font = new Font("Segoe UI", 11F);
            txtGuide.ForeColor = Color.FromArgb(31, 41, 55);
            txtGuide.Location = new Point(16, 92);
            txtGuide.Margin = new Padding(0);
            txtGuide.Name = "txtGuide";
            txtGuide.ReadOnly = true;
            txtGuide.ScrollBars = RichTextBoxScrollBars.Vertical;
            txtGuide.Size = new Size(688, 354);
            txtGuide.TabIndex = 1;
            txtGuide.Text = "";
            //
            // pnlFooter
            //
            pnlFooter.Controls.Add(btnClose);
            pnlFooter.Dock = DockStyle.Fill;
            pnlFooter.Location = new Point(16, 446);
            pnlFooter.Margin = new Padding(0);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(688, 58);
            pnlFooter.TabIndex = 2;
            //
            // btnClose
            //
            btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClose.BackColor = Color.FromArgb(25, 82, 145);
            btnClose.DialogResult = DialogResult.OK;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            btnClose.ForeColor = Color.White;
            btnClose.Location = new Point(568, 12);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(120, 38);
            btnClose.TabIndex = 0;
            btnClose.Text = "ĐÓNG";
            btnClose.UseVisualStyleBackColor = false;
            //
            // ScreenGuideForm
            //
            AcceptButton = btnClose;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(232, 241, 250);
            CancelButton = btnClose;
            ClientSize = new Size(720, 520);
            Controls.Add(rootLayout);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(560, 420);
            Name = "ScreenGuideForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Hướng dẫn sử dụng";
            rootLayout.ResumeLayout(false);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            pnlFooter.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
