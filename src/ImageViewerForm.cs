/*
 * Shows a copy of a picture in a dialog that can zoom and pan. Buttons, slider, keys and wheel all
 * go through SetZoom, which clamps the factor, updates the slider and label, resizes the
 * stretching PictureBox and calls LayoutImage to place it and set the scroll area.
 * FitImageToWindow is the only path that leaves _fitToWindow set, so a canvas resize refits the
 * picture only until the user zooms. The form owns the copied bitmap and disposes it on close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveLio
{
	public class ImageViewerForm : Form
	{
		private static readonly decimal MinimumZoom = 0.10m;
		private static readonly decimal MaximumZoom = 5.00m;

		private Image _displayImage;
		private decimal _zoom = 1.00m;
		/// <summary>
		/// While true, a canvas resize refits the picture instead of keeping the zoom.
		/// </summary>
		private bool _fitToWindow = true;
		/// <summary>
		/// Set while SetZoom writes the slider value, so that trkZoom_Scroll ignores any event
		/// raised by that write.
		/// </summary>
		private bool _updatingZoomControl;
		private bool _dragging;
		/// <summary>
		/// These are screen coordinates taken from Cursor.Position, so they stay valid while the
		/// picture moves under the mouse.
		/// </summary>
		private Point _dragStart;
		/// <summary>
		/// This is the scroll offset as a positive number, whereas AutoScrollPosition reads back
		/// negative.
		/// </summary>
		private Point _scrollStart;

		private IContainer components = null;
		private Panel pnlHeader;
		private Label lblTitle;
		private Button btnClose;
		private Panel pnlTools;
		private FlowLayoutPanel flowTools;
		private Button btnZoomOut;
		private TrackBar trkZoom;
		private Label lblZoomValue;
		private Button btnZoomIn;
		private Button btnActualSize;
		private Button btnFit;
		private Panel pnlCanvas;
		private PictureBox picImage;
		private Label lblHint;

		public ImageViewerForm()
		{
			InitializeComponent();
			ApplyViewerTheme();
			ResponsiveFeatureLayout.EnableSmoothRendering(this);
		}

		private void ApplyViewerTheme()
		{
			ModernTheme.ApplyTypography(this);
			ModernTheme.ApplyButtonStyles(this);
			BackColor = ModernTheme.Canvas;
			pnlHeader.BackColor = ModernTheme.Primary;
			pnlTools.BackColor = ModernTheme.PrimaryLight;
			flowTools.BackColor = ModernTheme.PrimaryLight;
			btnActualSize.BackColor = ModernTheme.PrimaryDark;
			btnFit.BackColor = ModernTheme.Accent;
			btnClose.BackColor = ModernTheme.Danger;
			lblZoomValue.ForeColor = ModernTheme.PrimaryDark;
			lblHint.BackColor = ModernTheme.PrimaryDark;
			lblHint.ForeColor = Color.White;
			pnlCanvas.BackColor = Color.FromArgb(28, 36, 47);
			picImage.BackColor = Color.Black;
		}

		public ImageViewerForm(Image image, string title) : this()
		{
			if (image == null) throw new ArgumentNullException("image");
			// The copy is owned by the form, so disposing it on close leaves the caller's image
			// untouched.
			_displayImage = new Bitmap(image);
			picImage.Image = _displayImage;
			string caption = string.IsNullOrWhiteSpace(title) ? "Xem hình ảnh" : title.Trim();
			Text = caption + " - VinaParking";
			lblTitle.Text = caption;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Fitting waits until the form is shown, when the docked canvas has its displayed
			// size.
			if (_displayImage != null) FitImageToWindow();
			pnlCanvas.Focus();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The picture is detached before the bitmap is disposed, so the PictureBox never holds
			// a disposed image.
			picImage.Image = null;
			if (_displayImage != null) { _displayImage.Dispose(); _displayImage = null; }
			base.OnFormClosed(e);
		}

		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			// The step depends on the current zoom. From 0.95, zooming in adds 0.10 to give 1.05;
			// from 1.00 it adds 0.25 to give 1.25. Zooming out from 1.00 subtracts 0.25 to give
			// 0.75, then moves in 0.10 steps.
			SetZoom(_zoom + ZoomStep(_zoom), true);
		}

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			SetZoom(_zoom - ZoomStep(_zoom), true);
		}

		private void btnActualSize_Click(object sender, EventArgs e)
		{
			SetZoom(1.00m, true);
		}

		private void btnFit_Click(object sender, EventArgs e)
		{
			FitImageToWindow();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void trkZoom_Scroll(object sender, EventArgs e)
		{
			if (_updatingZoomControl) return;
			// The slider works in percent, so a value of 150 becomes a zoom of 1.50.
			SetZoom(trkZoom.Value / 100.0m, true);
		}

		private void pnlCanvas_Resize(object sender, EventArgs e)
		{
			if (_displayImage == null) return;
			if (_fitToWindow) FitImageToWindow();
			else LayoutImage(false);
		}

		private void ImageViewer_MouseWheel(object sender, MouseEventArgs e)
		{
			if (_displayImage == null || e.Delta == 0) return;
			SetZoom(e.Delta > 0 ? _zoom + ZoomStep(_zoom) : _zoom - ZoomStep(_zoom), true);
		}

		private void pnlCanvas_MouseEnter(object sender, EventArgs e)
		{
			pnlCanvas.Focus();
		}

		private void picImage_DoubleClick(object sender, EventArgs e)
		{
			FitImageToWindow();
		}

		private void picImage_MouseDown(object sender, MouseEventArgs e)
		{
			// Dragging starts only when the picture is wider or taller than the canvas, since
			// otherwise there is nothing to scroll.
			if (e.Button != MouseButtons.Left || (picImage.Width <= pnlCanvas.ClientSize.Width && picImage.Height <= pnlCanvas.ClientSize.Height)) return;
			_dragging = true;
			_dragStart = Cursor.Position;
			_scrollStart = new Point(-pnlCanvas.AutoScrollPosition.X, -pnlCanvas.AutoScrollPosition.Y);
			picImage.Cursor = Cursors.SizeAll;
			picImage.Capture = true;
		}

		private void picImage_MouseMove(object sender, MouseEventArgs e)
		{
			if (!_dragging) return;
			Point now = Cursor.Position;
			// Moving the mouse right scrolls the view left. For example, a start offset of 200
			// with the mouse moved 50 to the right gives an offset of 150. The offset never goes
			// below 0.
			pnlCanvas.AutoScrollPosition = new Point(
				Math.Max(0, _scrollStart.X - (now.X - _dragStart.X)),
				Math.Max(0, _scrollStart.Y - (now.Y - _dragStart.Y)));
		}

		private void picImage_MouseUp(object sender, MouseEventArgs e)
		{
			if (!_dragging) return;
			_dragging = false;
			picImage.Capture = false;
			picImage.Cursor = Cursors.Hand;
		}

		private void ImageViewerForm_KeyDown(object sender, KeyEventArgs e)
		{
			// These keys reach the form because KeyPreview is on. Oemplus and OemMinus are the
			// main-keyboard keys, and D0 or NumPad0 resets the zoom to 100%.
			if (e.KeyCode == Keys.Escape) Close();
			else if (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus) btnZoomIn_Click(sender, EventArgs.Empty);
			else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus) btnZoomOut_Click(sender, EventArgs.Empty);
			else if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0) btnActualSize_Click(sender, EventArgs.Empty);
			else if (e.KeyCode == Keys.F) FitImageToWindow();
		}

		private void FitImageToWindow()
		{
			// Subtracting 48 leaves a margin of 24 on each side. For example, a 1184x589 canvas
			// and a 2000x1000 image give min(1136/2000, 541/1000) = 0.541, shown as 54%. A small
			// image can fit above 1, and SetZoom caps the factor at 5.
			if (_displayImage == null || pnlCanvas.ClientSize.Width <= 24 || pnlCanvas.ClientSize.Height <= 24) return;
			decimal fit = Math.Min(
				(decimal)(pnlCanvas.ClientSize.Width - 48) / _displayImage.Width,
				(decimal)(pnlCanvas.ClientSize.Height - 48) / _displayImage.Height);
			SetZoom(fit, false);
			pnlCanvas.AutoScrollPosition = Point.Empty;
			LayoutImage(false);
			// This is set after SetZoom because SetZoom clears it.
			_fitToWindow = true;
		}

		private void SetZoom(decimal value, bool centerImage)
		{
			if (_displayImage == null) return;
			_fitToWindow = false;
			// The zoom is always kept between 0.10 and 5.00, whatever its source.
			_zoom = Math.Max(MinimumZoom, Math.Min(MaximumZoom, value));
			_updatingZoomControl = true;
			trkZoom.Value = Math.Max(trkZoom.Minimum, Math.Min(trkZoom.Maximum, (int)decimal.Round(_zoom * 100)));
			_updatingZoomControl = false;
			lblZoomValue.Text = (decimal.Round(_zoom * 100)).ToString("0") + "%";

			// Both sides are kept at least one pixel, so a tiny image at 10% still has a size.
			int width = Math.Max(1, (int)decimal.Round(_displayImage.Width * _zoom));
			int height = Math.Max(1, (int)decimal.Round(_displayImage.Height * _zoom));
			picImage.Size = new Size(width, height);
			LayoutImage(centerImage);
		}

		private void LayoutImage(bool centerScroll)
		{
			// A picture smaller than the canvas is centred. A larger one is pinned at 12, and the
			// scroll area adds 24 so that a 12-pixel margin shows on both sides.
			int x = Math.Max(12, (pnlCanvas.ClientSize.Width - picImage.Width) / 2);
			int y = Math.Max(12, (pnlCanvas.ClientSize.Height - picImage.Height) / 2);
			picImage.Location = new Point(x + pnlCanvas.AutoScrollPosition.X, y + pnlCanvas.AutoScrollPosition.Y);
			pnlCanvas.AutoScrollMinSize = new Size(picImage.Width + 24, picImage.Height + 24);
			// Centring scrolls half of the overflow plus the 12 margin. For example, an 1800-wide
			// picture in a 1184 canvas scrolls to 308 + 12 = 320.
			if (centerScroll)
				pnlCanvas.AutoScrollPosition = new Point(Math.Max(0, (picImage.Width - pnlCanvas.ClientSize.Width) / 2 + 12), Math.Max(0, (picImage.Height - pnlCanvas.ClientSize.Height) / 2 + 12));
		}

		private static decimal ZoomStep(decimal zoom)
		{
			return zoom < 1.00m ? 0.10m : 0.25m;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			pnlHeader = new Panel();
			lblTitle = new Label();
			btnClose = new Button();
			pnlTools = new Panel();
			flowTools = new FlowLayoutPanel();
			btnZoomOut = new Button();
			trkZoom = new TrackBar();
			lblZoomValue = new Label();
			btnZoomIn = new Button();
			btnActualSize = new Button();
			btnFit = new Button();
			pnlCanvas = new Panel();
			lblHint = new Label();
			picImage = new PictureBox();
			pnlHeader.SuspendLayout();
			pnlTools.SuspendLayout();
			flowTools.SuspendLayout();
			((ISupportInitialize)trkZoom).BeginInit();
			pnlCanvas.SuspendLayout();
			((ISupportInitialize)picImage).BeginInit();
			SuspendLayout();

			pnlHeader.BackColor = Color.FromArgb(25, 82, 145);
			pnlHeader.Controls.Add(lblTitle);
			pnlHeader.Controls.Add(btnClose);
			pnlHeader.Dock = DockStyle.Top;
			pnlHeader.Location = new Point(0, 0);
			pnlHeader.Name = "pnlHeader";
			pnlHeader.Padding = new Padding(18, 0, 12, 0);
			pnlHeader.Size = new Size(1184, 54);
			pnlHeader.TabIndex = 0;

			lblTitle.Dock = DockStyle.Fill;
			lblTitle.Font = new Font("Segoe UI Semibold", 13f, FontStyle.Bold);
			lblTitle.ForeColor = Color.White;
			lblTitle.Location = new Point(18, 0);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new Size(1102, 54);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "Xem hình ảnh";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;

			btnClose.BackColor = Color.FromArgb(13, 40, 70);
			btnClose.Cursor = Cursors.Hand;
			btnClose.Dock = DockStyle.Right;
			btnClose.FlatAppearance.BorderSize = 0;
			btnClose.FlatStyle = FlatStyle.Flat;
			btnClose.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
			btnClose.ForeColor = Color.White;
			btnClose.Location = new Point(1120, 0);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(52, 54);
			btnClose.TabIndex = 1;
			btnClose.Text = "✕";
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Visible = false;
			btnClose.Click += btnClose_Click;

			pnlTools.BackColor = Color.FromArgb(232, 241, 250);
			pnlTools.Controls.Add(flowTools);
			pnlTools.Dock = DockStyle.Top;
			pnlTools.Location = new Point(0, 54);
			pnlTools.Name = "pnlTools";
			pnlTools.Padding = new Padding(12, 8, 12, 8);
			pnlTools.Size = new Size(1184, 58);
			pnlTools.TabIndex = 1;

			flowTools.AutoScroll = true;
			flowTools.Controls.Add(btnZoomOut);
			flowTools.Controls.Add(trkZoom);
			flowTools.Controls.Add(lblZoomValue);
			flowTools.Controls.Add(btnZoomIn);
			flowTools.Controls.Add(btnActualSize);
			flowTools.Controls.Add(btnFit);
			flowTools.Dock = DockStyle.Fill;
			flowTools.Location = new Point(12, 8);
			flowTools.Name = "flowTools";
			flowTools.Size = new Size(1160, 42);
			flowTools.TabIndex = 0;
			flowTools.WrapContents = false;

			btnZoomOut.BackColor = Color.FromArgb(25, 82, 145);
			btnZoomOut.Cursor = Cursors.Hand;
			btnZoomOut.FlatAppearance.BorderSize = 0;
			btnZoomOut.FlatStyle = FlatStyle.Flat;
			btnZoomOut.Font = new Font("Segoe UI", 15f, FontStyle.Bold);
			btnZoomOut.ForeColor = Color.White;
			btnZoomOut.Location = new Point(3, 3);
			btnZoomOut.Name = "btnZoomOut";
			btnZoomOut.Size = new Size(44, 36);
			btnZoomOut.TabIndex = 0;
			btnZoomOut.Text = "−";
			btnZoomOut.UseVisualStyleBackColor = false;
			btnZoomOut.Click += btnZoomOut_Click;

			trkZoom.AutoSize = false;
			trkZoom.Location = new Point(53, 3);
			trkZoom.Maximum = 500;
			trkZoom.Minimum = 10;
			trkZoom.Name = "trkZoom";
			trkZoom.Size = new Size(210, 36);
			trkZoom.SmallChange = 10;
			trkZoom.TabIndex = 1;
			trkZoom.TickFrequency = 25;
			trkZoom.Value = 100;
			trkZoom.Scroll += trkZoom_Scroll;

			lblZoomValue.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
			lblZoomValue.ForeColor = Color.FromArgb(17, 48, 83);
			lblZoomValue.Location = new Point(269, 0);
			lblZoomValue.Margin = new Padding(3, 0, 10, 0);
			lblZoomValue.Name = "lblZoomValue";
			lblZoomValue.Size = new Size(64, 42);
			lblZoomValue.TabIndex = 2;
			lblZoomValue.Text = "100%";
			lblZoomValue.TextAlign = ContentAlignment.MiddleCenter;

			btnZoomIn.BackColor = Color.FromArgb(25, 82, 145);
			btnZoomIn.Cursor = Cursors.Hand;
			btnZoomIn.FlatAppearance.BorderSize = 0;
			btnZoomIn.FlatStyle = FlatStyle.Flat;
			btnZoomIn.Font = new Font("Segoe UI", 15f, FontStyle.Bold);
			btnZoomIn.ForeColor = Color.White;
			btnZoomIn.Location = new Point(346, 3);
			btnZoomIn.Name = "btnZoomIn";
			btnZoomIn.Size = new Size(44, 36);
			btnZoomIn.TabIndex = 3;
			btnZoomIn.Text = "+";
			btnZoomIn.UseVisualStyleBackColor = false;
			btnZoomIn.Click += btnZoomIn_Click;

			btnActualSize.BackColor = Color.FromArgb(83, 101, 124);
			btnActualSize.Cursor = Cursors.Hand;
			btnActualSize.FlatAppearance.BorderSize = 0;
			btnActualSize.FlatStyle = FlatStyle.Flat;
			btnActualSize.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold);
			btnActualSize.ForeColor = Color.White;
			btnActualSize.Location = new Point(402, 3);
			btnActualSize.Margin = new Padding(9, 3, 3, 3);
			btnActualSize.Name = "btnActualSize";
			btnActualSize.Size = new Size(112, 36);
			btnActualSize.TabIndex = 4;
			btnActualSize.Text = "Kích thước 100%";
			btnActualSize.UseVisualStyleBackColor = false;
			btnActualSize.Click += btnActualSize_Click;

			btnFit.BackColor = Color.FromArgb(14, 165, 164);
			btnFit.Cursor = Cursors.Hand;
			btnFit.FlatAppearance.BorderSize = 0;
			btnFit.FlatStyle = FlatStyle.Flat;
			btnFit.Font = new Font("Segoe UI Semibold", 9f, FontStyle.Bold);
			btnFit.ForeColor = Color.White;
			btnFit.Location = new Point(520, 3);
			btnFit.Name = "btnFit";
			btnFit.Size = new Size(112, 36);
			btnFit.TabIndex = 5;
			btnFit.Text = "Vừa khung";
			btnFit.UseVisualStyleBackColor = false;
			btnFit.Click += btnFit_Click;

			pnlCanvas.AutoScroll = true;
			pnlCanvas.BackColor = Color.FromArgb(28, 36, 47);
			pnlCanvas.Controls.Add(picImage);
			pnlCanvas.Dock = DockStyle.Fill;
			pnlCanvas.Location = new Point(0, 112);
			pnlCanvas.Name = "pnlCanvas";
			pnlCanvas.Size = new Size(1184, 589);
			pnlCanvas.TabIndex = 2;
			pnlCanvas.TabStop = true;
			pnlCanvas.MouseEnter += pnlCanvas_MouseEnter;
			pnlCanvas.MouseWheel += ImageViewer_MouseWheel;
			pnlCanvas.Resize += pnlCanvas_Resize;

			lblHint.BackColor = Color.FromArgb(13, 40, 70);
			lblHint.Dock = DockStyle.Bottom;
			lblHint.Font = new Font("Segoe UI", 8.75f);
			lblHint.ForeColor = Color.FromArgb(218, 233, 248);
			lblHint.Location = new Point(0, 701);
			lblHint.Name = "lblHint";
			lblHint.Padding = new Padding(14, 0, 0, 0);
			lblHint.Size = new Size(1184, 30);
			lblHint.TabIndex = 3;
			lblHint.Text = "Con lăn chuột: phóng to/thu nhỏ  •  Kéo ảnh: di chuyển  •  Nhấp đúp: vừa khung  •  Esc: đóng";
			lblHint.TextAlign = ContentAlignment.MiddleLeft;

			picImage.BackColor = Color.Black;
			picImage.Cursor = Cursors.Hand;
			picImage.Location = new Point(12, 12);
			picImage.Name = "picImage";
			picImage.Size = new Size(640, 420);
			picImage.SizeMode = PictureBoxSizeMode.StretchImage;
			picImage.TabIndex = 0;
			picImage.TabStop = false;
			picImage.DoubleClick += picImage_DoubleClick;
			picImage.MouseDown += picImage_MouseDown;
			picImage.MouseMove += picImage_MouseMove;
			picImage.MouseUp += picImage_MouseUp;
			picImage.MouseWheel += ImageViewer_MouseWheel;

			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.FromArgb(232, 241, 250);
			ClientSize = new Size(1184, 731);
			Controls.Add(pnlCanvas);
			Controls.Add(lblHint);
			Controls.Add(pnlTools);
			Controls.Add(pnlHeader);
			Font = new Font("Segoe UI", 9.5f);
			KeyPreview = true;
			MinimumSize = new Size(800, 520);
			Name = "ImageViewerForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Xem hình ảnh - VinaParking";
			KeyDown += ImageViewerForm_KeyDown;

			pnlHeader.ResumeLayout(false);
			pnlTools.ResumeLayout(false);
			flowTools.ResumeLayout(false);
			((ISupportInitialize)trkZoom).EndInit();
			pnlCanvas.ResumeLayout(false);
			((ISupportInitialize)picImage).EndInit();
			ResumeLayout(false);
		}
	}
}
