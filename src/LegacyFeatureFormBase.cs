/*
 * Hosts a designer-built screen in a fixed frame: a title header docked on top and a host panel
 * filling the rest. A derived form calls ConfigureDesignerFeature once its controls exist; it sets
 * the title, hooks drawing for owner-drawn tab strips and combo boxes, then finds the named panel
 * anywhere in the form, docks it and shows it. Name lookups go through FeatureControl, which the
 * click takeover and the card-code receiver also use.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio
{
    /// <summary>
    /// Base of the screens carved out of MainForm1's tabs: the derived designer puts the tab's
    /// panel into featureHost, and featureHeader shows the screen's title above it.
    /// </summary>
    public class LegacyFeatureFormBase : Form, ICardCodeReceiver
    {
        protected readonly Panel featureHeader = new Panel { Name = "featureHeader", Dock = DockStyle.Top, Height = 64 };
        protected readonly Panel featureHost = new Panel { Name = "featureHost", Dock = DockStyle.Fill };
        private readonly Label featureTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(16, 0, 0, 0) };
        private Control featurePanel;
        private string cardControlName;

        public LegacyFeatureFormBase()
        {
            featureHeader.Controls.Add(featureTitle);
            // The host is added before the header so docking places the header first and the host
            // fills only the space below it.
            Controls.Add(featureHost);
            Controls.Add(featureHeader);
        }

        protected T FeatureControl<T>(string controlName) where T : Control
        {
            // Searches all nested controls and returns the first match of type T, or null when the
            // name is absent or the control has another type.
            return Controls.Find(controlName, true).OfType<T>().FirstOrDefault();
        }

        protected void TakeOverClick(string controlName, EventHandler handler)
        {
            Control control = FeatureControl<Control>(controlName);
            // An unknown name is ignored; the handler is added beside any Click handlers the
            // designer attached.
            if (control != null) control.Click += handler;
        }

        protected void ConfigureDesignerFeature(string title, string panelName)
        {
            Text = title;
            featureTitle.Text = title;
            featureTitle.Font = ModernTheme.CreateUiFont(ModernTheme.BaseFontSize + 4, FontStyle.Bold);
            // The designers' tab strips and lists are owner-drawn (OwnerDrawFixed) and bring no
            // drawing of their own, so the base draws their captions and items.
            foreach (Control control in ResponsiveFeatureLayout.GetAllControls(this))
            {
                // Only controls present now are hooked, and each call adds one more handler.
                if (control is TabControl tabs && tabs.DrawMode == TabDrawMode.OwnerDrawFixed) tabs.DrawItem += DrawFeatureTab;
                if (control is ComboBox list && list.DrawMode == DrawMode.OwnerDrawFixed) list.DrawItem += DrawFeatureItem;
            }
            featurePanel = FeatureControl<Control>(panelName);
            if (featurePanel == null) return;
            featurePanel.Dock = DockStyle.Fill;
            ResponsiveFeatureLayout.Apply(featurePanel);
            ActivateFeaturePanel();
        }

        private static void DrawFeatureTab(object sender, DrawItemEventArgs e)
        {
            TabControl tabs = (TabControl)sender;
            // Colours are read at draw time, so a theme change shows on the next repaint.
            bool selected = e.Index == tabs.SelectedIndex;
            using (Brush fill = new SolidBrush(selected ? ModernTheme.Primary : ModernTheme.PrimaryLight))
                e.Graphics.FillRectangle(fill, e.Bounds);
            TextRenderer.DrawText(e.Graphics, tabs.TabPages[e.Index].Text, tabs.Font, e.Bounds, selected ? Color.White : ModernTheme.PrimaryDark,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        private static void DrawFeatureItem(object sender, DrawItemEventArgs e)
        {
            ComboBox list = (ComboBox)sender;
            e.DrawBackground();
            // Index is -1 when there is no item to draw; the background and focus are still drawn.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, list.GetItemText(list.Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        protected void ConfigureCardReceiver(string controlName)
        {
            cardControlName = controlName;
        }

        public bool CanReceiveCardCode
        {
            // The control is looked up on every call, so one created after ConfigureCardReceiver
            // is still found.
            get { return cardControlName != null && FeatureControl<Control>(cardControlName) != null; }
        }

        public void ReceiveCardCode(string cardId)
        {
            Control control = FeatureControl<Control>(cardControlName);
            if (control == null) return;
            // Off the UI thread, Invoke reruns this method on the control's thread and waits for
            // it.
            if (control.InvokeRequired) { control.Invoke(new Action<string>(ReceiveCardCode), cardId); return; }
            control.Text = cardId;
            control.Focus();
        }

        public void RefreshFeatureLayout()
        {
            if (featurePanel != null) ResponsiveFeatureLayout.Refresh(featurePanel);
        }

        public void ActivateFeaturePanel()
        {
            if (featurePanel == null) return;
            featurePanel.Visible = true;
            featurePanel.BringToFront();
        }

        public void FitEmbeddedContent(Size size)
        {
            // The header height is subtracted only while it is visible and the result is clamped
            // at 0: 800 by 600 gives a host of 800 by 536.
            featureHost.Size = new Size(size.Width, Math.Max(0, size.Height - (featureHeader.Visible ? featureHeader.Height : 0)));
            RefreshFeatureLayout();
        }
    }
}
