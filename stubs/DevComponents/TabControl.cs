// Stand-in for DevComponents DotNetBar's TabControl. Its tabs are the TabItems of the
// TabControlPanels added to its Controls, in the order they were added; a strip across the top draws
// the visible ones, and clicking a tab selects it and raises that TabItem's Click. Only the panel of
// SelectedTab is shown; until a tab is selected, the first visible one is.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabControl : Panel
    {
        private TabItem selectedTab;

        public TabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public TabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                selectedTab = value;
                ShowSelectedPanel();
            }
        }

        private int StripHeight => Font.Height + 10;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + StripHeight, r.Width, System.Math.Max(0, r.Height - StripHeight));
            }
        }

        private IEnumerable<TabItem> VisibleTabs =>
            Controls.OfType<TabControlPanel>().Select(p => p.TabItem).Where(t => t != null && t.Visible);

        internal void RefreshTabs() => Invalidate();

        private void ShowSelectedPanel()
        {
            if (selectedTab == null) selectedTab = VisibleTabs.FirstOrDefault();
            foreach (TabControlPanel panel in Controls.OfType<TabControlPanel>())
                panel.Visible = panel.TabItem != null && panel.TabItem == selectedTab;
            Invalidate();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowSelectedPanel();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (IsHandleCreated) ShowSelectedPanel();
        }

        private List<KeyValuePair<TabItem, Rectangle>> TabRectangles()
        {
            var list = new List<KeyValuePair<TabItem, Rectangle>>();
            int x = 2;
            foreach (TabItem tab in VisibleTabs)
            {
                int width = TextRenderer.MeasureText(tab.Text, Font).Width + 20;
                list.Add(new KeyValuePair<TabItem, Rectangle>(tab, new Rectangle(x, 2, width, StripHeight - 2)));
                x += width + 2;
            }
            return list;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var tab in TabRectangles())
            {
                bool selected = tab.Key == selectedTab;
                Color back = selected ? tab.Key.AttachedControl?.Style.BackColor1.Color ?? SystemColors.Window : SystemColors.ControlLight;
                if (back.IsEmpty) back = SystemColors.Window;
                using (var brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, tab.Value);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, tab.Value.X, tab.Value.Y, tab.Value.Width - 1, tab.Value.Height - (selected ? 0 : 1));
                TextRenderer.DrawText(e.Graphics, tab.Key.Text, Font, tab.Value, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var tab in TabRectangles())
            {
                if (!tab.Value.Contains(e.Location)) continue;
                SelectedTab = tab.Key;
                tab.Key.RaiseClick();
                return;
            }
        }
    }
}
