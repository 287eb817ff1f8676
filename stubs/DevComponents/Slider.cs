// Stand-in for DevComponents DotNetBar's Slider: a TrackBar whose Value, when set outside
// Minimum..Maximum, is set to the nearer bound instead of throwing.
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class Slider : TrackBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
