// Stand-in for DevComponents DotNetBar's ribbon: RibbonControl is a ToolStrip that holds the
// ribbon's tab items and buttons, RibbonPanel a Panel for a tab's content, and RibbonTabItem a
// ToolStripButton. One RibbonTabItem of a RibbonControl is checked at a time: checking one (in code
// or by a click) unchecks the others, and its Panel is shown while it is checked. Click, Checked and
// Visible are the ToolStripButton's own.
using System;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class RibbonControl : ToolStrip
    {
    }

    public class RibbonPanel : Panel
    {
    }

    public class RibbonTabItem : ToolStripButton
    {
        public RibbonPanel Panel { get; set; }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Owner != null)
                foreach (RibbonTabItem other in Owner.Items.OfType<RibbonTabItem>().Where(i => i != this))
                    other.Checked = false;
            if (Panel != null) Panel.Visible = Checked;
            base.OnCheckedChanged(e);
        }
    }
}
