// Stand-in for DevComponents DotNetBar's ButtonX: a Button. TextColor is its ForeColor; the
// colour scheme, colour table and style are kept as plain values (BackColor, set beside them in
// the designer code, gives the button its colour; without it the button keeps the plain control
// colour rather than taking its parent's). Click is the Button's own.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        public ButtonX()
        {
            BackColor = SystemColors.Control;
        }

        public ColorScheme ColorScheme { get; } = new ColorScheme();

        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool CallBasePaintBackground { get; set; }

        public bool ThemeAware { get; set; }

        public Color TextColor
        {
            get => ForeColor;
            set => ForeColor = value;
        }
    }
}
