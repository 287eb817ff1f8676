// Stand-in for DevComponents DotNetBar's TextBoxX: a TextBox; its border style and the tooltips of
// its (unused) side buttons are kept as plain values.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();

        public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();

        public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
    }
}
