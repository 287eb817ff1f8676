// Stand-in for DevComponents DotNetBar's GroupPanel: a Panel painted from its Style. When Text is
// set, a caption band in the panel's BackColor across the top shows it in Style.TextColor, aligned
// by Style.TextAlignment, and docked children sit below it. The rest is filled with Style.BackColor
// (to Style.BackColor2 at Style.BackColorGradientAngle) and framed with Style.BorderColor in the
// Border*Width of each side. Corner shapes, scheme parts and the mouse styles are kept only.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : Panel
    {
        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();

        public ElementStyle StyleMouseDown { get; } = new ElementStyle();

        public ElementStyle StyleMouseOver { get; } = new ElementStyle();

        public Color CanvasColor { get; set; }

        public Color DisabledBackColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        private int CaptionHeight => string.IsNullOrEmpty(Text) ? 0 : Font.Height + 6;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int h = CaptionHeight;
                return new Rectangle(r.X, r.Y + h, r.Width, Math.Max(0, r.Height - h));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            int h = CaptionHeight;
            Rectangle body = new Rectangle(0, h, Width, Height - h);
            if (body.Width > 0 && body.Height > 0 && !Style.BackColor.IsEmpty)
            {
                Color to = Style.BackColor2.IsEmpty ? Style.BackColor : Style.BackColor2;
                using (var brush = new LinearGradientBrush(body, Style.BackColor, to, Style.BackColorGradientAngle))
                    e.Graphics.FillRectangle(brush, body);
            }
            if (!Style.BorderColor.IsEmpty)
            {
                using (var brush = new SolidBrush(Style.BorderColor))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, Width, Style.BorderTopWidth);
                    e.Graphics.FillRectangle(brush, 0, Height - Style.BorderBottomWidth, Width, Style.BorderBottomWidth);
                    e.Graphics.FillRectangle(brush, 0, 0, Style.BorderLeftWidth, Height);
                    e.Graphics.FillRectangle(brush, Width - Style.BorderRightWidth, 0, Style.BorderRightWidth, Height);
                }
            }
            if (h > 0)
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine
                    | (Style.TextAlignment == eStyleTextAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                Color color = Style.TextColor.IsEmpty ? ForeColor : Style.TextColor;
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 8, h), color, flags);
            }
        }
    }
}
