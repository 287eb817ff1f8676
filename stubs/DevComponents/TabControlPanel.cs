// Stand-in for DevComponents DotNetBar's TabControlPanel: the page of one TabItem. Placed in a
// TabControl it is shown while its TabItem is selected. It fills itself from Style.BackColor1 to
// Style.BackColor2 at Style.GradientAngle and draws a one-pixel border in Style.BorderColor on the
// sides in Style.BorderSide when Style.Border is SingleLine.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControlPanel : Panel
    {
        public TabControlPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public TabItem TabItem { get; set; }

        public TabPanelStyle Style { get; } = new TabPanelStyle();

        public Color DisabledBackColor { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Color from = Style.BackColor1.Color, to = Style.BackColor2.Color.IsEmpty ? from : Style.BackColor2.Color;
            if (!from.IsEmpty && Width > 0 && Height > 0)
                using (var brush = new LinearGradientBrush(ClientRectangle, from, to, Style.GradientAngle))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            if (Style.Border != eBorderType.SingleLine || Style.BorderColor.Color.IsEmpty) return;
            using (var pen = new Pen(Style.BorderColor.Color))
            {
                if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(pen, 0, 0, 0, Height - 1);
                if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
                if ((Style.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
                if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
            }
        }
    }
}
