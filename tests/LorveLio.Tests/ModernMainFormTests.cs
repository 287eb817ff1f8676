/*
 * Drives the main window end to end. Each test opens it through OpenMainWindow, then selects
 * menu-tree nodes, clicks buttons or calls protected handlers through reflection. It then pumps
 * the message loop with Application.DoEvents or Pump, so that handlers and timers run before the
 * asserts. Leaves yields the menu's feature entries, and Find fetches controls by name at any
 * depth.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorveLio.Tests
{
    // The main window as Program.Main opens it for the administrator that db/schema.sql seeds.
    public class ModernMainFormTests
    {
        /// <summary>
        /// Loads both XML files from the test output folder and the server settings from the
        /// database, failing with LastError if that load fails. It then signs in as admin and shows
        /// the window, which the caller disposes.
        /// </summary>
        static ModernMainForm OpenMainWindow()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            MyServerConfig.InitServer(Path.Combine(folder, "ServerConfig.xml"));
            PorttableConfig.InitServer(Path.Combine(folder, "Porttable.xml"));
            Assert.True(MyServerConfig.LoadServerConfigFromDatabase(), MyServerConfig.LastError);
            ModernMainForm main = new ModernMainForm(new UserCarProcess("admin", "admin").UserCar);
            main.Show();
            Application.DoEvents();
            return main;
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; a missing name makes the indexing throw, and a control of
            // another type fails the cast.
            return (T)root.Controls.Find(name, true)[0];
        }

        // Pumps the UI until the condition holds or the time runs out.
        static bool Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (done()) return true;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // One last check after the deadline, so a condition met during the final pump still
            // counts.
            return done();
        }

        /// <summary>
        /// Depth-first and lazy; a node with children yields only its leaf descendants, never
        /// itself.
        /// </summary>
        static IEnumerable<TreeNode> Leaves(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Nodes.Count == 0) yield return node;
                foreach (TreeNode leaf in Leaves(node.Nodes)) yield return leaf;
            }
        }

        [Fact]
        public void EveryMenuEntry_OpensItsScreenInATab()
        {
            // Any message box that comes up (an error, a refusal) is closed and its caption kept.
            List<string> boxes = new List<string>();
            using (ModernMainForm main = OpenMainWindow())
            {
                // A Windows Forms timer ticks only while messages are pumped, which the DoEvents
                // in the loop below provides.
                Timer closer = new Timer { Interval = 300 };
                closer.Tick += (s, e) =>
                {
                    // Copied to a list first, since closing a box removes it from
                    // Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != main && f.TopLevel).ToList())
                    {
                        boxes.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                TreeView menu = Find<TreeView>(main, "treeMainMenu");
                TabControl tabs = Find<TabControl>(main, "mainTabs");
                List<string> features = Leaves(menu.Nodes).Where(n => n.Name != "dashboard").Select(n => n.Text).ToList();
                foreach (TreeNode leaf in Leaves(menu.Nodes).Where(n => n.Name != "dashboard").ToList())
                {
                    menu.SelectedNode = leaf;
                    Application.DoEvents();
                }
                closer.Stop();
                Assert.Empty(boxes);
                // Guards against a nearly empty menu, for which the tab comparison below would
                // pass trivially.
                Assert.True(features.Count > 20);
                List<string> opened = tabs.TabPages.Cast<TabPage>().Select(p => p.Tag as string).Where(t => t != null).ToList();
                // Both sides are sorted, so each feature needs exactly one tab; a missing screen
                // or a duplicate tab fails.
                Assert.Equal(features.OrderBy(f => f), opened.OrderBy(f => f));
                Assert.Equal(features.Last(), tabs.SelectedTab.Tag);
            }
        }

        [Fact]
        public void ACardOnTheReader_ReachesTheActiveScreenReordered_AndAQuickRepeatIsDropped()
        {
            string card = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("LORVELIO_CARD_FILE", card);
            File.WriteAllText(card, string.Empty);
            try
            {
                using (ModernMainForm main = OpenMainWindow())
                {
                    TreeView menu = Find<TreeView>(main, "treeMainMenu");
                    menu.SelectedNode = Leaves(menu.Nodes).First(n => n.Text == "Quản lý vé tháng");
                    Application.DoEvents();
                    TextBox search = Find<TextBox>(main, "txtSearch");
                    File.WriteAllText(card, "12345678");
                    // The digits come back as byte pairs in reverse order: 12 34 56 78 becomes 78
                    // 56 34 12.
                    Assert.True(Pump(() => search.Text == "78563412", 5000), "card not delivered: " + search.Text);
                    // The card stays on the reader: the next read, within 800 ms, is dropped.
                    search.Text = string.Empty;
                    // 600 ms stays inside the 800 ms window; the result is ignored, and only the
                    // still-empty box below counts.
                    Pump(() => search.Text.Length > 0, 600);
                    Assert.Equal(string.Empty, search.Text);
                }
            }
            finally
            {
                // Runs even after a failed assert, closing the connection before clearing the
                // variable and deleting the file.
                CommunicationManagerv7.Disconnect();
                Environment.SetEnvironmentVariable("LORVELIO_CARD_FILE", null);
                File.Delete(card);
            }
        }

        [Fact]
        public void TheCollapsedSidebar_ShowsLogout_WhichAsksBeforeClosing()
        {
            using (ModernMainForm main = OpenMainWindow())
            {
                Find<Button>(main, "btnToggleSidebar").PerformClick();
                Application.DoEvents();
                FlowLayoutPanel strip = Find<FlowLayoutPanel>(main, "navFlow");
                Button logout = Find<Button>(main, "btnLogout");
                Assert.True(strip.Visible && logout.Visible);
                // Bounds are in the parent's coordinates, so the parent is checked before the
                // containment test.
                Assert.Same(strip, logout.Parent);
                Assert.True(strip.ClientRectangle.Contains(logout.Bounds), "logout outside the strip: " + logout.Bounds);
                // Every message box is answered No; the returned texts must be exactly the one
                // closing question, and the window must stay open.
                List<string> shown = Screens.Answer(DialogResult.No, logout.PerformClick);
                Assert.Equal(new[] { "Bạn có chắc chắn muốn đóng phần mềm không?" }, shown);
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void ClosingTheLeftScreensTab_ShowsTheDashboard_AndTheOtherScreenStillShows()
        {
            using (ModernMainForm main = OpenMainWindow())
            {
                TreeView menu = Find<TreeView>(main, "treeMainMenu");
                TabControl tabs = Find<TabControl>(main, "mainTabs");
                foreach (string feature in new[] { "Thông tin nhân sự", "Nhật ký hệ thống" })
                {
                    menu.SelectedNode = Leaves(menu.Nodes).First(n => n.Text == feature);
                    Application.DoEvents();
                }
                // Kept by reference, because closing the tab at index 1 shifts the indexes.
                TabPage log = tabs.TabPages[2];
                // The × of the left screen's tab, clicked as the mouse clicks it.
                System.Drawing.Rectangle tab = tabs.GetTabRect(1);
                // OnMouseDown is protected, so reflection calls it 16 px left of the tab's right
                // edge, halfway down; a tab spanning x 100 to 220 is hit at x 204.
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tabs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, tab.Right - 16, tab.Top + tab.Height / 2, 0) });
                Application.DoEvents();
                // As on .NET, the first tab comes up at once; the remaining screen shows when its tab is chosen.
                Assert.Same(tabs.TabPages[0], tabs.SelectedTab);
                Assert.True(tabs.SelectedTab.Visible);
                tabs.SelectedTab = log;
                Assert.True(log.Controls.OfType<SystemLogForm>().Single().Visible);
            }
        }
    }
}
