// Stand-in for DevComponents DotNetBar's ComboItem (namespace DevComponents.Editors): an item of a
// ComboBoxEx. The project only declares fields of this type.
using System.ComponentModel;

namespace DevComponents.Editors
{
    public class ComboItem : Component
    {
    }
}
