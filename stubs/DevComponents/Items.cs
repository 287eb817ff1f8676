// Stand-in for DevComponents DotNetBar's ribbon items. ButtonItem is a ToolStripButton (its Click
// is raised when it is clicked), LabelItem a ToolStripLabel and Office2007StartButton a
// ToolStripDropDownButton. ItemContainer, GalleryContainer and MicroChartItem are components the
// project only declares fields of.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : ToolStripButton
    {
    }

    public class LabelItem : ToolStripLabel
    {
    }

    public class Office2007StartButton : ToolStripDropDownButton
    {
    }

    public class ItemContainer : Component
    {
    }

    public class GalleryContainer : Component
    {
    }

    public class MicroChartItem : Component
    {
    }
}
