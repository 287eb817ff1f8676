/*
 * Tab control that turns on double buffering and full repaint on resize to reduce flicker, with no
 * other behavior.
 */
using System.Windows.Forms;

namespace LorveLio
{
    public class SmoothTabControl : TabControl
    {
        public SmoothTabControl()
        {
            SetStyle(
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer,
                true);
            DoubleBuffered = true;
        }
    }
}
