/*
 * Paints the panel background as a linear gradient between two colors in a chosen direction, in
 * place of the normal solid fill. The constructor turns on user painting and double buffering to
 * avoid flicker. Each property setter stores its value and invalidates, so a change repaints at
 * once. OnPaintBackground builds a new brush from the current fields on every paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LorveLio
{
    public class GradientPanel : Panel
    {
        private Color _gradientStartColor = Color.FromArgb(31, 91, 158);
        private Color _gradientEndColor = Color.FromArgb(17, 48, 83);
        private LinearGradientMode _gradientMode = LinearGradientMode.Horizontal;

        public GradientPanel()
        {
            // ResizeRedraw makes a resize repaint the whole client area; without it only newly
            // exposed strips would repaint and the gradient would no longer span the panel.
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            DoubleBuffered = true;
        }

        public Color GradientStartColor
        {
            get { return _gradientStartColor; }
            set
            {
                _gradientStartColor = value;
                Invalidate();
            }
        }

        public Color GradientEndColor
        {
            get { return _gradientEndColor; }
            set
            {
                _gradientEndColor = value;
                Invalidate();
            }
        }

        public LinearGradientMode GradientMode
        {
            get { return _gradientMode; }
            set
            {
                _gradientMode = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // LinearGradientBrush throws for an empty rectangle, so a zero-width or zero-height
            // panel falls back to the base background fill.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }

            // A brush is created per paint and disposed straight after, so it always reflects the
            // current size, colors and mode.
            using (LinearGradientBrush brush = new LinearGradientBrush(
                ClientRectangle, _gradientStartColor, _gradientEndColor, _gradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
