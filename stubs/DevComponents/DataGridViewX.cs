// Stand-in for DevComponents DotNetBar's DataGridViewX: a DataGridView; its three look switches are
// kept as plain values.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public bool HighlightSelectedColumnHeaders { get; set; }

        public bool PaintEnhancedSelection { get; set; }

        public bool UseCustomBackgroundColor { get; set; }
    }
}
