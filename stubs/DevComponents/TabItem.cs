// Stand-in for DevComponents DotNetBar's TabItem: one tab of a TabControl, not a control itself.
// AttachedControl is the TabControlPanel it shows; IsSelected says whether that panel's TabControl
// has this tab selected. Hiding a tab takes it off the strip. Click is raised when the user clicks
// the tab.
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class TabItem : Component
    {
        private bool visible = true;
        private string text;

        public TabItem(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Click;

        public string Name { get; set; }

        public string Text
        {
            get => text;
            set { text = value; Owner?.RefreshTabs(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; Owner?.RefreshTabs(); }
        }

        public TabControlPanel AttachedControl { get; set; }

        public bool IsSelected => Owner != null && Owner.SelectedTab == this;

        private TabControl Owner => AttachedControl?.Parent as TabControl;

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
    }
}
