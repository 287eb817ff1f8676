// Stand-in for DevComponents DotNetBar's ComboBoxEx: the project uses only what ComboBox has.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class ComboBoxEx : ComboBox
    {
    }
}
