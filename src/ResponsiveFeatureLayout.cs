/*
 * Restructures a fixed-position WinForms feature panel into a resizable layout. It finds controls
 * by name and rehosts them in docked panels, table layouts and flow strips. Apply does the
 * one-time rebuild: most helpers tag their container "responsive" so a repeat call skips it, and
 * several attach SizeChanged handlers that re-clamp sizes. Refresh can run afterwards to re-fit
 * the "_Top" and "_Side" hosts, splitters and grids to the current size, and to enable scrolling
 * where content overflows. Per-control state lives in static ConditionalWeakTables, which do not
 * keep their control keys alive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Padding = System.Windows.Forms.Padding;

namespace LorveLio
{
    internal static class ResponsiveFeatureLayout
    {
        /// <summary>
        /// Control.DoubleBuffered is protected, so it is read through reflection with NonPublic. If
        /// the lookup yields null, EnableSmoothRendering still records controls but sets nothing.
        /// </summary>
        private static readonly PropertyInfo DoubleBufferedProperty = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
        /// <summary>
        /// Records which controls EnableSmoothRendering has already visited. Entries go away with
        /// their controls because the table holds its keys weakly.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, object> SmoothControls = new ConditionalWeakTable<Control, object>();
        /// <summary>
        /// Single shared value stored for every entry in SmoothControls; only the presence of the
        /// key matters.
        /// </summary>
        private static readonly object SmoothMarker = new object();
        /// <summary>
        /// One RefreshState per feature panel, created on the first Refresh call for that panel.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, RefreshState> RefreshStates = new ConditionalWeakTable<Control, RefreshState>();

        private sealed class RefreshState
        {
            /// <summary>
            /// True while Refresh is running its layout steps for the owning panel. A call that
            /// finds it set returns at once instead of running the steps nested.
            /// </summary>
            internal bool Running;
        }

        /// <summary>
        /// Walks the root and all its descendants, turning on double buffering for forms, panels,
        /// tab controls and grids. Each control is handled at most once, so a later call only
        /// touches controls added since.
        /// </summary>
        internal static void EnableSmoothRendering(Control root)
        {
            if (root == null) return;
            foreach (Control control in GetAllControlsAndRoot(root))
            {
                // Already visited: skip so the reflective set is not repeated.
                if (SmoothControls.TryGetValue(control, out _)) continue;
                if (DoubleBufferedProperty != null && (control is Form || control is Panel || control is TabControl || control is DataGridView))
                {
                    DoubleBufferedProperty.SetValue(control, true, null);
                }
                // Marked even when nothing was set (another control type, or property not found),
                // so the type check is not rerun for it.
                SmoothControls.Add(control, SmoothMarker);
            }
        }

        /// <summary>
        /// Each helper looks up its controls by name and returns without change if any is missing,
        /// so tabs absent from this panel are simply skipped. Most helpers also skip a container
        /// already tagged "responsive". Layout is suspended for the whole sequence and resumed with
        /// a forced layout at the end.
        /// </summary>
        internal static void Apply(Control featurePanel)
        {
            if (featurePanel == null) return;
            featurePanel.SuspendLayout();
            featurePanel.BackColor = ModernTheme.Canvas;
            featurePanel.Padding = new Padding(10);
            // The number passed to each TopAndFill and SideAndFill call is the preferred height or
            // width, in pixels, of the new top or side panel. It is also stored in that panel's
            // Tag for RefreshResponsiveHosts to read back.
            TopAndFill(featurePanel, "gpVeThang_GiaHan", "gvHeThong_XemThongTin", 294);
            TopAndFill(featurePanel, "tabControlPanel23", "gridViewMatThe", 154);
            TopAndFill(featurePanel, "tabControlPanel18", "gridViewDT", 215);
            TopAndFill(featurePanel, "tabControlPanel32", "gridKH", 170);
            TopAndFill(featurePanel, "tabControlPanel34", "gridKHT", 170);
            LayoutAccessLookup(featurePanel);
            TopAndFill(featurePanel, "tabControlPanel37", "gridVaoRaVT", 127);
            TopAndFill(featurePanel, "groupBox17", "dgvThongTin", 272);
            TopAndFill(featurePanel, "tabControlPanel17", "GridViewR", 213);
            // Must run before LayoutSystemLog, which looks up the "groupPanel6_Top" panel this
            // call creates and does nothing if it is absent.
            TopAndFill(featurePanel, "groupPanel6", "dagrNK", 328);
            LayoutSystemLog(featurePanel);
            SideAndFill(featurePanel, "tabControlPanel6", "gridLoaiXe", 390);
            SideAndFill(featurePanel, "tabControlPanel41", "gridTLCT_DataTable", 380);
            SideAndFill(featurePanel, "tabControlPanel1", "GridViewHuman", 360);
            SideAndFill(featurePanel, "tabControlPanel7", "gvNhanSu_ChamCong", 378);
            FillSingleContainer(featurePanel, "tabControlPanel3", "groupSearchSetCostNormal");
            FillSingleContainer(featurePanel, "tabControlPanel27", "groupBox10");
            FillSingleContainer(featurePanel, "tabControlPanel4", "group_tinh_tien");
            FillSingleContainer(featurePanel, "tabControlPanel33", "groupPanel9");
            FillSingleContainer(featurePanel, "tabControlPanel29", "groupPanel1");
            FillSingleContainer(featurePanel, "tabControlPanel24", "groupPanel5");
            FillSingleContainer(featurePanel, "tabControlPanel40", "groupPanel16");
            FillSingleContainer(featurePanel, "tabControlPanel21", "tabControlPanel22");
            // tabControlPanel34 was already restructured by TopAndFill above; here it is only made
            // to fill tabControlPanel30, whose own tag is what this call checks.
            FillSingleContainer(featurePanel, "tabControlPanel30", "tabControlPanel34");
            BottomActionsAndFill(featurePanel, "tabControlPanel25", "groupBox4", 66, "btLuuKN");
            BottomActionsAndFill(featurePanel, "tabControlPanel42", "groupBox25", 66, "bthuy", "btthemchotrong");
            BottomActionsAndFill(featurePanel, "tabControlPanel44", "groupBox24", 66, "btnTLCT_Huy", "btnTLCT_ChinhSua");
            BottomActionsAndFill(featurePanel, "tabControlPanel16", "g_TNV", 66, "btTaoNVHuy", "btTaoNVThem");
            LayoutRevenue(featurePanel);
            LayoutVehicleCards(featurePanel);
            LayoutMonthlyTickets(featurePanel);
            // Runs after the named layouts, so grids they already docked are skipped and only
            // grids still at DockStyle.None are handled.
            DockRemainingGrids(featurePanel);
            // Attaches size-driven handlers to the table LayoutRevenue creates and to every
            // SplitContainer, so it must follow LayoutRevenue.
            ConfigureAdaptiveLayouts(featurePanel);
            OptimizeGrids(featurePanel);
            featurePanel.ResumeLayout(true);
        }

        /// <summary>
        /// Re-fits an already restructured panel to its current size. Repeating the call attaches
        /// no new handlers, because ConfigureAdaptiveLayouts skips controls tagged "adaptive". The
        /// RefreshState flag turns a nested call for the same panel into a no-op.
        /// </summary>
        internal static void Refresh(Control featurePanel)
        {
            if (featurePanel == null || featurePanel.IsDisposed) return;

            // GetValue creates the state on the first call for this panel and returns the same
            // instance afterwards.
            var state = RefreshStates.GetValue(featurePanel, _ => new RefreshState());
            if (state.Running) return;
            state.Running = true;
            featurePanel.SuspendLayout();
            try
            {
                featurePanel.Dock = DockStyle.Fill;
                RefreshResponsiveHosts(featurePanel);
                ConfigureAdaptiveLayouts(featurePanel);
                DockRemainingGrids(featurePanel);
                OptimizeGrids(featurePanel);
                EnsureOverflowScrolling(featurePanel);
                featurePanel.PerformLayout();
            }
            finally
            {
                featurePanel.ResumeLayout(true);
                state.Running = false;
            }
        }

        /// <summary>
        /// Re-fits every panel whose name ends in "_Top" or "_Side", plus the monthly ticket editor
        /// host. Each gets its preferred size from the int stored in Tag, falling back to its
        /// current size. That size is grown to fit visible children and clamped to what the parent
        /// can spare.
        /// </summary>
        private static void RefreshResponsiveHosts(Control root)
        {
            foreach (var top in GetAllControls(root).OfType<Panel>().Where(panel => panel.Name.EndsWith("_Top", StringComparison.Ordinal)))
            {
                var container = top.Parent;
                if (container == null) continue;
                // Tag holds the preferred height as an int for panels made by this class; any
                // other Tag value falls back to the current height.
                var preferredHeight = top.Tag is int saved ? saved : top.Height;
                // Content extent when no child is visible: vertical padding plus a 4-pixel gap.
                var contentBottom = top.Padding.Vertical + 4;
                foreach (Control child in top.Controls)
                {
                    if (!child.Visible) continue;
                    // Content height is the lowest visible child's bottom edge plus its bottom
                    // margin, the panel's bottom padding and 4 pixels.
                    contentBottom = Math.Max(contentBottom, child.Bottom + child.Margin.Bottom + top.Padding.Bottom + 4);
                }
                // Leaves at least 220 pixels of the parent for the filled grid, but never goes
                // below 120; these are the same bounds as TopAndFill's resize handler.
                var maximumHeight = Math.Max(120, container.ClientSize.Height - 220);
                // Example: a parent 500 tall gives a maximum of 280. A preferred height of 294 and
                // a content bottom of 200 give 294, clamped to 280. AutoScroll is then off because
                // 200 fits. With a parent 300 tall the maximum stays 120.
                var height = Clamp(Math.Max(preferredHeight, contentBottom), 120, maximumHeight);
                // Scrolling is on only while the clamp cuts content off, and is switched back off
                // once it fits.
                top.AutoScroll = contentBottom > height;
                if (top.Height != height) top.Height = height;
            }

            foreach (var side in GetAllControls(root).OfType<Panel>().Where(panel => panel.Name.EndsWith("_Side", StringComparison.Ordinal)))
            {
                var container = side.Parent;
                if (container == null) continue;
                var preferredWidth = side.Tag is int saved ? saved : side.Width;
                var contentRight = side.Padding.Horizontal + 4;
                foreach (Control child in side.Controls)
                {
                    if (!child.Visible) continue;
                    contentRight = Math.Max(contentRight, child.Right + child.Margin.Right + side.Padding.Right + 4);
                }
                // Side panels keep at least 260 pixels and leave 420 for the grid beside them.
                // Example: a 1000-pixel parent gives a maximum of 580, so 390 stays 390; a
                // 600-pixel parent gives 260.
                var maximumWidth = Math.Max(260, container.ClientSize.Width - 420);
                var width = Clamp(Math.Max(preferredWidth, contentRight), 260, maximumWidth);
                side.AutoScroll = contentRight > width;
                if (side.Width != width) side.Width = width;
            }

            // The editor host is sized only from its preferred width, not from content: between
            // 300 and the parent width minus 440.
            if (Find(root, "monthlyTicketEditorHost") is Panel editorHost && editorHost.Parent != null)
            {
                var preferredWidth = editorHost.Tag is int saved ? saved : editorHost.Width;
                var maximumWidth = Math.Max(300, editorHost.Parent.ClientSize.Width - 440);
                editorHost.Width = Clamp(preferredWidth, 300, maximumWidth);
            }
        }

        /// <summary>
        /// Splits a container into a top panel holding its other controls and a grid filling the
        /// rest. It returns without change when either control is missing, when the grid is not a
        /// direct child, or when the container is already tagged "responsive".
        /// </summary>
        private static void TopAndFill(Control root, string containerName, string gridName, int topHeight)
        {
            var container = Find(root, containerName);
            var grid = Find(root, gridName) as DataGridView;
            if (container == null || grid == null || grid.Parent != container || container.Tag as string == "responsive") return;

            // PictureBoxes stay in the container. Every other child except the grid moves into the
            // top panel, keeping its Location values, which are now measured from the new panel.
            var children = container.Controls.Cast<Control>().Where(c => c != grid && !(c is PictureBox)).ToList();
            // Tag stores the preferred height as an int, which RefreshResponsiveHosts reads back
            // by the "_Top" name suffix.
            var top = new Panel
            {
                Name = containerName + "_Top",
                Dock = DockStyle.Top,
                Height = topHeight,
                BackColor = ModernTheme.PrimaryLight,
                AutoScroll = true,
                Padding = new Padding(8),
                BorderStyle = BorderStyle.FixedSingle,
                Tag = topHeight
            };
            foreach (var child in children)
            {
                container.Controls.Remove(child);
                top.Controls.Add(child);
            }
            container.Controls.Add(top);
            grid.Dock = DockStyle.Fill;
            // WinForms docks children in reverse z-order, so the top panel at index 1 is placed
            // first and the grid at index 0 fills the space below it. Swapped, the grid would take
            // the whole area and the top panel would overlap it.
            container.Controls.SetChildIndex(grid, 0);
            container.Controls.SetChildIndex(top, 1);
            // On every container resize the top panel goes back to its preferred height, clamped
            // between 120 and the container height minus 220. Example: a 600-pixel container keeps
            // 294, while a 400-pixel one shrinks it to 180.
            EventHandler resetHeight = (sender, args) =>
            {
                var maximumHeight = Math.Max(120, container.ClientSize.Height - 220);
                top.Height = Clamp(topHeight, 120, maximumHeight);
            };
            container.SizeChanged += resetHeight;
            // Called once directly so the initial height is clamped without waiting for a resize.
            resetHeight(container, EventArgs.Empty);
            // Marks the container so a later Apply leaves it alone and the SizeChanged handler is
            // not attached twice.
            container.Tag = "responsive";
        }

        /// <summary>
        /// Rebuilds the access lookup tab. The filter box becomes a two-column workspace: a table
        /// of query fields and buttons on the left (46%) and a 2x2 grid of vehicle pictures on the
        /// right (54%). The workspace sits in a 372-pixel top panel above GridViewV.
        /// </summary>
        private static void LayoutAccessLookup(Control root)
        {
            var container = Find(root, "tabControlPanel36");
            var grid = Find(root, "GridViewV") as DataGridView;
            var filter = Find(root, "groupPanel7");
            if (container == null || grid == null || filter == null || container.Tag as string == "responsive") return;

            var decorativePicture = Find(container, "pictureBox8");
            if (decorativePicture != null) decorativePicture.Visible = false;

            var workspace = new TableLayoutPanel
            {
                Name = "accessLookupWorkspace",
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = ModernTheme.Canvas,
                Padding = new Padding(8),
                Margin = Padding.Empty
            };
            workspace.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46f));
            workspace.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54f));
            workspace.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            var filterCard = new Panel
            {
                Name = "accessFilterCard",
                Dock = DockStyle.Fill,
                BackColor = ModernTheme.Surface,
                Padding = new Padding(10),
                Margin = new Padding(0, 0, 8, 0),
                BorderStyle = BorderStyle.FixedSingle
            };
            var filterLayout = new TableLayoutPanel
            {
                Name = "accessFilterLayout",
                Dock = DockStyle.Fill,
                ColumnCount = 4,
                RowCount = 8,
                BackColor = ModernTheme.Surface,
                Margin = Padding.Empty,
                Padding = Padding.Empty
            };
            // Columns alternate label and field at 20% and 30%, so each row holds two label/field
            // pairs.
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            // Rows 0 to 5 are fixed 36-pixel field rows; row 6 takes the remaining height for the
            // result label, and row 7 is a 52-pixel button strip.
            for (var i = 0; i < 6; i++) filterLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            filterLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            filterLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 52f));

            // The query type selector spans columns 1 to 3 of the first row. A non-null text
            // argument replaces the moved label's text.
            MoveToCell(filter, filterLayout, "label35", 0, 0, "Truy vấn", 1);
            MoveToCell(filter, filterLayout, "cbLoaiTruyVan", 1, 0, null, 3);
            MoveToCell(filter, filterLayout, "lbTuNgay", 0, 1, "Từ ngày", 1);
            MoveToCell(filter, filterLayout, "NgayVao", 1, 1);
            // New labels are created here rather than moved from the filter box.
            AddFieldLabel(filterLayout, "Giờ", 2, 1);
            MoveToCell(filter, filterLayout, "GioVao", 3, 1);
            MoveToCell(filter, filterLayout, "lbDenNgay", 0, 2, "Đến ngày", 1);
            MoveToCell(filter, filterLayout, "NgayRa", 1, 2);
            AddFieldLabel(filterLayout, "Giờ", 2, 2);
            MoveToCell(filter, filterLayout, "GioRa", 3, 2);
            MoveToCell(filter, filterLayout, "label42", 0, 3, "STT thẻ", 1);
            MoveToCell(filter, filterLayout, "TBStt", 1, 3);
            MoveToCell(filter, filterLayout, "label30", 2, 3, "Biển số", 1);
            MoveToCell(filter, filterLayout, "txtBienSo", 3, 3);
            MoveToCell(filter, filterLayout, "label31", 0, 4, "Quét thẻ", 1);
            MoveToCell(filter, filterLayout, "txtMaVach", 1, 4);
            MoveToCell(filter, filterLayout, "label49", 2, 4, "Loại xe", 1);
            MoveToCell(filter, filterLayout, "cbIDPart", 3, 4);
            MoveToCell(filter, filterLayout, "label45", 0, 5, "NV vào", 1);
            MoveToCell(filter, filterLayout, "cb_nhanvienV", 1, 5);
            MoveToCell(filter, filterLayout, "label46", 2, 5, "NV ra", 1);
            MoveToCell(filter, filterLayout, "cb_nhanvienR", 3, 5);

            var result = new Label
            {
                Name = "lblAccessResult",
                Dock = DockStyle.Fill,
                ForeColor = ModernTheme.MutedText,
                Text = "Nhập điều kiện rồi chọn Tìm kiếm.",
                TextAlign = ContentAlignment.MiddleLeft,
                AutoEllipsis = true,
                Padding = new Padding(4, 0, 4, 0)
            };
            filterLayout.Controls.Add(result, 0, 6);
            filterLayout.SetColumnSpan(result, 4);

            var actions = new FlowLayoutPanel
            {
                Name = "accessLookupActions",
                Dock = DockStyle.Fill,
                BackColor = ModernTheme.PrimaryLight,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
                Padding = new Padding(4, 7, 4, 5),
                Margin = new Padding(0, 4, 0, 0)
            };
            // The last argument is each button's width; MoveAction fixes the height at 36.
            MoveAction(filter, actions, "butTim", "TÌM KIẾM", 112);
            MoveAction(filter, actions, "btDSMatThe", "XUẤT EXCEL", 126);
            MoveAction(filter, actions, "btLuuMatThe", "LƯU MẤT THẺ", 136);
            filterLayout.Controls.Add(actions, 0, 7);
            filterLayout.SetColumnSpan(actions, 4);
            filterCard.Controls.Add(filterLayout);

            var images = new TableLayoutPanel
            {
                Name = "accessImageLayout",
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                RowCount = 2,
                BackColor = ModernTheme.Canvas,
                Margin = Padding.Empty
            };
            images.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            images.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            images.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            images.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));

            // AddImageCard skips a missing picture, leaving its cell empty.
            AddImageCard(filter, images, "pic2", "XE VÀO • TOÀN CẢNH", 0, 0);
            AddImageCard(filter, images, "pic1", "XE VÀO • BIỂN SỐ", 1, 0);
            AddImageCard(filter, images, "pic4", "XE RA • TOÀN CẢNH", 0, 1);
            AddImageCard(filter, images, "pic3", "XE RA • BIỂN SỐ", 1, 1);

            workspace.Controls.Add(filterCard, 0, 0);
            workspace.Controls.Add(images, 1, 0);
            // Runs after every wanted control has been moved out, so only controls not placed
            // above are removed before the filter box receives the workspace.
            filter.Controls.Clear();
            filter.Controls.Add(workspace);
            filter.Dock = DockStyle.Fill;
            filter.Margin = Padding.Empty;

            // The "_Top" suffix and the height in Tag let RefreshResponsiveHosts resize this panel
            // later; unlike TopAndFill, no SizeChanged handler is attached here.
            var top = new Panel
            {
                Name = "tabControlPanel36_Top",
                Dock = DockStyle.Top,
                Height = 372,
                BackColor = ModernTheme.Canvas,
                Padding = Padding.Empty,
                Tag = 372
            };
            container.Controls.Remove(filter);
            top.Controls.Add(filter);
            container.Controls.Add(top);
            grid.Dock = DockStyle.Fill;
            // Same z-order arrangement as TopAndFill: the top panel is docked first and the grid
            // fills below it.
            container.Controls.SetChildIndex(grid, 0);
            container.Controls.SetChildIndex(top, 1);
            container.Tag = "responsive";
        }

        /// <summary>
        /// Moves a named control from anywhere under source into one cell of target, filling the
        /// cell with a 4-pixel margin and forcing it visible. A missing name is ignored, and a null
        /// text keeps the control's current text.
        /// </summary>
        private static void MoveToCell(Control source, TableLayoutPanel target, string name, int column, int row, string text = null, int columnSpan = 1)
        {
            var control = Find(source, name);
            if (control == null) return;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            if (text != null) control.Text = text;
            control.Visible = true;
            control.Dock = DockStyle.Fill;
            control.Margin = new Padding(4);
            if (control is Label label)
            {
                // AutoSize off lets the docked label stretch to its cell and centre its text
                // vertically.
                label.AutoSize = false;
                label.TextAlign = ContentAlignment.MiddleLeft;
            }
            target.Controls.Add(control, column, row);
            // Span is set only when more than one column is asked for, since 1 is the default.
            if (columnSpan > 1) target.SetColumnSpan(control, columnSpan);
        }

        private static void AddFieldLabel(TableLayoutPanel target, string text, int column, int row)
        {
            var label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Margin = new Padding(4) };
            target.Controls.Add(label, column, row);
        }

        /// <summary>
        /// Moves a named button into the flow strip with a new caption, a fixed 36-pixel height and
        /// the given width. The 8-pixel right margin spaces consecutive buttons.
        /// </summary>
        private static void MoveAction(Control source, FlowLayoutPanel target, string name, string text, int width)
        {
            var control = Find(source, name);
            if (control == null) return;
            if (control.Parent != null) control.Parent.Controls.Remove(control);
            control.Text = text;
            control.Size = new Size(width, 36);
            control.Margin = new Padding(0, 0, 8, 0);
            target.Controls.Add(control);
        }

        /// <summary>
        /// Wraps a picture box in a bordered card with a bold caption above it and puts the card in
        /// a table cell. Does nothing if the name is missing or does not refer to a PictureBox.
        /// </summary>
        private static void AddImageCard(Control source, TableLayoutPanel target, string pictureName, string title, int column, int row)
        {
            if (!(Find(source, pictureName) is PictureBox picture)) return;
            if (picture.Parent != null) picture.Parent.Controls.Remove(picture);
            picture.Dock = DockStyle.Fill;
            // Zoom keeps the image's aspect ratio while it scales with the cell.
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.BackColor = Color.FromArgb(245, 248, 252);
            picture.Cursor = Cursors.Hand;
            var host = new Panel { Dock = DockStyle.Fill, BackColor = ModernTheme.Surface, BorderStyle = BorderStyle.FixedSingle, Padding = new Padding(6), Margin = new Padding(4) };
            var caption = new Label
            {
                Dock = DockStyle.Top,
                Height = 25,
                Text = title,
                TextAlign = ContentAlignment.MiddleLeft,
                ForeColor = ModernTheme.PrimaryDark,
                Font = ModernTheme.CreateUiFont(9f, FontStyle.Bold)
            };
            host.Controls.Add(picture);
            // The caption is added last, so it is docked first at the top and the filled picture
            // takes the area under it.
            host.Controls.Add(caption);
            target.Controls.Add(host, column, row);
        }

        /// <summary>
        /// Works like TopAndFill, but the other controls go into a right-docked side panel whose
        /// preferred width is stored in its Tag.
        /// </summary>
        private static void SideAndFill(Control root, string containerName, string gridName, int sideWidth)
        {
            var container = Find(root, containerName);
            var grid = Find(root, gridName) as DataGridView;
            if (container == null || grid == null || grid.Parent != container || container.Tag as string == "responsive") return;

            var children = container.Controls.Cast<Control>().Where(c => c != grid && !(c is PictureBox)).ToList();
            var side = new Panel
            {
                Name = containerName + "_Side",
                Dock = DockStyle.Right,
                Width = sideWidth,
                BackColor = ModernTheme.PrimaryLight,
                AutoScroll = true,
                Padding = new Padding(8),
                BorderStyle = BorderStyle.FixedSingle,
                Tag = sideWidth
            };
            foreach (var child in children)
            {
                container.Controls.Remove(child);
                side.Controls.Add(child);
            }
            container.Controls.Add(side);
            grid.Dock = DockStyle.Fill;
            container.Controls.SetChildIndex(grid, 0);
            container.Controls.SetChildIndex(side, 1);
            // If a grid was among the moved controls, the first one is docked at the bottom of the
            // side panel. Its height is capped at the larger of 180 and half the side height: a
            // 300-pixel editor in a 500-pixel panel becomes 250.
            var editor = side.Controls.OfType<DataGridView>().FirstOrDefault();
            if (editor != null)
            {
                editor.Dock = DockStyle.Bottom;
                editor.Height = Math.Min(editor.Height, Math.Max(180, side.Height / 2));
            }
            // Side width returns on each resize to the preferred width, clamped between 260 and
            // the container width minus 420.
            EventHandler resetWidth = (sender, args) =>
            {
                var maximumWidth = Math.Max(260, container.ClientSize.Width - 420);
                side.Width = Clamp(sideWidth, 260, maximumWidth);
            };
            container.SizeChanged += resetWidth;
            resetWidth(container, EventArgs.Empty);
            container.Tag = "responsive";
        }

        /// <summary>
        /// Places the detail group box right of a 270-pixel left area inside the top panel
        /// TopAndFill made for groupPanel6. A SizeChanged handler keeps it sized to that panel on
        /// every resize.
        /// </summary>
        private static void LayoutSystemLog(Control root)
        {
            var container = Find(root, "groupPanel6");
            var top = Find(root, "groupPanel6_Top");
            var detail = Find(root, "groupBox15");
            var grid = Find(root, "dagrNK") as DataGridView;
            if (container == null || top == null || detail == null || grid == null) return;
            container.Dock = DockStyle.Fill;
            container.Margin = Padding.Empty;
            container.Padding = Padding.Empty;
            top.Dock = DockStyle.Top;
            grid.Dock = DockStyle.Fill;
            EventHandler layout = (sender, args) =>
            {
                // Width is the top panel width less 270 and 16 pixels of gaps, but never below
                // 320. Example: a 1000-pixel panel gives 714, and a 500-pixel panel gives 320.
                var available = Math.Max(320, top.ClientSize.Width - 270 - 16);
                detail.Location = new Point(278, 8);
                detail.Size = new Size(available, Math.Max(120, top.ClientSize.Height - 16));
                detail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            };
            top.SizeChanged += layout;
            layout(top, EventArgs.Empty);
        }

        /// <summary>
        /// Makes one direct-child content control fill its container inside 12 pixels of padding,
        /// and turns on scrolling if the content supports it.
        /// </summary>
        private static void FillSingleContainer(Control root, string containerName, string contentName)
        {
            var container = Find(root, containerName);
            var content = Find(root, contentName);
            if (container == null || content == null || content.Parent != container || container.Tag as string == "responsive") return;
            container.Padding = new Padding(12);
            container.BackColor = ModernTheme.Canvas;
            content.Dock = DockStyle.Fill;
            content.BackColor = ModernTheme.Surface;
            if (content is ScrollableControl scroll) scroll.AutoScroll = true;
            // Brought to front so it is docked last and fills only the space other docked children
            // leave.
            content.BringToFront();
            container.Tag = "responsive";
        }

        /// <summary>
        /// Moves the listed buttons from the container into a bottom flow strip and makes the
        /// content fill the rest. Names that are not found, or are found deeper than a direct
        /// child, are skipped.
        /// </summary>
        private static void BottomActionsAndFill(Control root, string containerName, string contentName, int actionHeight, params string[] actionNames)
        {
            var container = Find(root, containerName);
            var content = Find(root, contentName);
            if (container == null || content == null || content.Parent != container || container.Tag as string == "responsive") return;
            // With RightToLeft flow, the first named button ends up at the right end of the strip.
            var actions = new FlowLayoutPanel
            {
                Name = containerName + "_Actions",
                Dock = DockStyle.Bottom,
                Height = actionHeight,
                BackColor = ModernTheme.PrimaryLight,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                Padding = new Padding(10, 12, 10, 8)
            };
            foreach (var actionName in actionNames)
            {
                var action = Find(container, actionName);
                if (action == null || action.Parent != container) continue;
                container.Controls.Remove(action);
                action.Margin = new Padding(5, 0, 0, 0);
                actions.Controls.Add(action);
            }
            container.Padding = new Padding(10);
            container.Controls.Add(actions);
            content.Dock = DockStyle.Fill;
            if (content is ScrollableControl scroll) scroll.AutoScroll = true;
            content.BringToFront();
            actions.BringToFront();
            container.Tag = "responsive";
        }

        /// <summary>
        /// Rebuilds the revenue tab as a table. The statistics grid goes top-left, with a strip of
        /// export buttons and radio filters below it, and the search filter sits in a right column
        /// spanning both rows.
        /// </summary>
        private static void LayoutRevenue(Control root)
        {
            var container = Find(root, "tabControlPanel2");
            var grid = Find(root, "gridViewThongKe") as DataGridView;
            var filter = Find(root, "groupSearchInOut");
            if (container == null || grid == null || filter == null || container.Tag as string == "responsive") return;
            var workspace = new TableLayoutPanel
            {
                Name = "revenueWorkspace",
                Dock = DockStyle.Fill,
                ColumnCount = 2,
                RowCount = 2,
                BackColor = ModernTheme.Canvas,
                Padding = new Padding(8)
            };
            // Column 1 starts at 365 pixels; ConfigureAdaptiveLayouts later recomputes it from the
            // table width.
            workspace.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            workspace.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 365f));
            workspace.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            // The bottom row is fixed at 108 pixels for the button strip, which wraps and scrolls
            // when its controls don't fit.
            workspace.RowStyles.Add(new RowStyle(SizeType.Absolute, 108f));
            var gridHost = new Panel
            {
                Name = "revenueGridHost",
                Dock = DockStyle.Fill,
                BackColor = ModernTheme.Surface,
                Padding = new Padding(0),
                Margin = new Padding(0, 0, 8, 0),
                BorderStyle = BorderStyle.FixedSingle
            };
            var filterHost = new Panel
            {
                Name = "revenueFilterHost",
                Dock = DockStyle.Fill,
                BackColor = ModernTheme.PrimaryLight,
                Padding = new Padding(8),
                Margin = Padding.Empty,
                AutoScroll = true,
                BorderStyle = BorderStyle.FixedSingle
            };
            var actions = new FlowLayoutPanel
            {
                Name = "revenueActions",
                Dock = DockStyle.Fill,
                BackColor = ModernTheme.PrimaryLight,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = true,
                AutoScroll = true,
                Padding = new Padding(8, 10, 8, 6),
                Margin = new Padding(0, 8, 8, 0)
            };
            var stripNames = new[] { "ExcelTongQuat", "btExcelThuTienThang", "btExcelChiTiet", "btTinhHinhGiaoCa", "rbTatCa", "rbVeThang", "rbVangLai" };
            // Controls are looked up under the container only, and missing names are dropped
            // before anything is moved.
            var controls = stripNames.Select(name => Find(container, name)).Where(control => control != null).ToList();
            foreach (var control in controls)
            {
                container.Controls.Remove(control);
                control.Margin = new Padding(0, 0, 8, 0);
                if (control is Button actionButton)
                {
                    // Buttons are capped at 190 pixels wide and raised to at least 34 tall; radio
                    // buttons instead get a 6-pixel top margin.
                    if (actionButton.Width > 190) actionButton.Width = 190;
                    if (actionButton.Height < 34) actionButton.Height = 34;
                }
                else if (control is RadioButton)
                {
                    control.Margin = new Padding(0, 6, 8, 0);
                }
                actions.Controls.Add(control);
            }
            container.Controls.Remove(grid);
            container.Controls.Remove(filter);
            gridHost.Controls.Add(grid);
            filterHost.Controls.Add(filter);
            grid.Dock = DockStyle.Fill;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            filter.Dock = DockStyle.Fill;
            workspace.Controls.Add(gridHost, 0, 0);
            workspace.Controls.Add(actions, 0, 1);
            workspace.Controls.Add(filterHost, 1, 0);
            // The filter host spans both rows, so the right column runs the full height beside the
            // grid and the strip.
            workspace.SetRowSpan(filterHost, 2);
            container.Controls.Add(workspace);
            // Brought to front so it docks last and fills what any docked controls left in the
            // container leave free.
            workspace.BringToFront();
            container.Tag = "responsive";
        }

        /// <summary>
        /// Splits the vehicle card tab into two equal columns, assigning each child by its current
        /// horizontal position. The left grid and anything starting left of x=510 go left, and the
        /// rest go right; picture boxes stay in the container.
        /// </summary>
        private static void LayoutVehicleCards(Control root)
        {
            var container = Find(root, "tabControlPanel8");
            var leftGrid = Find(root, "gridViewDSTongThe") as DataGridView;
            var rightGrid = Find(root, "btImportDSXe") as DataGridView;
            if (container == null || leftGrid == null || rightGrid == null || container.Tag as string == "responsive") return;
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1, BackColor = Color.White };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            var left = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            var right = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            var children = container.Controls.Cast<Control>().Where(c => !(c is PictureBox)).ToList();
            foreach (var child in children)
            {
                container.Controls.Remove(child);
                if (child == leftGrid || child.Left < 510) left.Controls.Add(child); else right.Controls.Add(child);
            }
            // The first left-side control other than the grid whose top lies above y=190 is docked
            // at the top, at least 160 pixels tall.
            var tabHeader = left.Controls.Cast<Control>().FirstOrDefault(c => c != leftGrid && c.Top < 190);
            if (tabHeader != null) { tabHeader.Dock = DockStyle.Top; tabHeader.Height = Math.Max(160, tabHeader.Height); }
            // BringToFront makes each grid dock last in its panel, so it fills what remains after
            // its docked siblings.
            leftGrid.Dock = DockStyle.Fill; leftGrid.BringToFront();
            rightGrid.Dock = DockStyle.Fill; rightGrid.BringToFront();
            layout.Controls.Add(left, 0, 0); layout.Controls.Add(right, 1, 0);
            container.Controls.Add(layout);
            container.Tag = "responsive";
        }

        /// <summary>
        /// Rebuilds the monthly ticket tab. The editor tab control goes into a right-docked host
        /// named "monthlyTicketEditorHost" (held in the variable left). Every other non-picture
        /// child goes into a bottom button strip, and the grid fills the rest.
        /// </summary>
        private static void LayoutMonthlyTickets(Control root)
        {
            var container = Find(root, "tabControlPanel15");
            var grid = Find(root, "gridViewQLTT") as DataGridView;
            var editor = Find(root, "tabControl6");
            if (container == null || grid == null || editor == null || container.Tag as string == "responsive") return;
            var left = new Panel
            {
                Name = "monthlyTicketEditorHost",
                Dock = DockStyle.Right,
                Width = 390,
                BackColor = ModernTheme.PrimaryLight,
                Padding = new Padding(8),
                BorderStyle = BorderStyle.FixedSingle,
                AutoScroll = true,
                Tag = 390
            };
            container.Controls.Remove(editor);
            left.Controls.Add(editor);
            editor.Dock = DockStyle.Fill;
            var bottom = new FlowLayoutPanel
            {
                Dock = DockStyle.Bottom,
                Height = 62,
                BackColor = ModernTheme.PrimaryLight,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                Padding = new Padding(8, 10, 8, 6)
            };
            var buttons = container.Controls.Cast<Control>().Where(c => c != grid && !(c is PictureBox)).ToList();
            foreach (var button in buttons)
            {
                container.Controls.Remove(button);
                button.Margin = new Padding(5, 0, 0, 0);
                bottom.Controls.Add(button);
            }
            container.Controls.Add(left);
            container.Controls.Add(bottom);
            grid.Dock = DockStyle.Fill;
            container.Controls.SetChildIndex(grid, 0);
            container.Controls.SetChildIndex(bottom, 1);
            // Reverse z-order docking places the editor host first, across the full height. The
            // button strip then goes along the bottom of the remaining width, and the grid fills
            // what is left.
            container.Controls.SetChildIndex(left, 2);
            // Host width returns to 390 on resize, clamped between 300 and the container width
            // minus 440; a 700-pixel container gives 300.
            EventHandler resetWidth = (sender, args) =>
            {
                var maximumWidth = Math.Max(300, container.ClientSize.Width - 440);
                left.Width = Clamp(390, 300, maximumWidth);
            };
            container.SizeChanged += resetWidth;
            resetWidth(container, EventArgs.Empty);
            container.Tag = "responsive";
        }

        /// <summary>
        /// Attaches resize handlers once to the revenue table and to each SplitContainer under
        /// root. Each is tagged "adaptive" so Refresh can call this repeatedly without stacking
        /// handlers, while split containers added since the last call still get one.
        /// </summary>
        private static void ConfigureAdaptiveLayouts(Control root)
        {
            if (Find(root, "revenueWorkspace") is TableLayoutPanel revenue && revenue.ColumnStyles.Count >= 2 && revenue.Tag as string != "adaptive")
            {
                EventHandler layoutRevenue = (sender, args) =>
                {
                    // The filter column gets 32% of the inner width, clamped to 285 to 365, but
                    // shrinks (not below 250) so the grid column keeps 480 pixels. Example: 1000
                    // gives 320; 700 gives 224, raised to 285, then lowered to 250 because 700
                    // minus 285 is under 480.
                    var available = revenue.ClientSize.Width - revenue.Padding.Horizontal;
                    var filterWidth = Clamp((int)(available * 0.32f), 285, 365);
                    if (available - filterWidth < 480) filterWidth = Math.Max(250, available - 480);
                    revenue.ColumnStyles[1].SizeType = SizeType.Absolute;
                    revenue.ColumnStyles[1].Width = Math.Max(0, filterWidth);
                };
                revenue.SizeChanged += layoutRevenue;
                layoutRevenue(revenue, EventArgs.Empty);
                revenue.Tag = "adaptive";
            }
            foreach (var split in GetAllControls(root).OfType<SplitContainer>())
            {
                if (split.Tag as string == "adaptive") continue;
                // The preferred second-panel size is captured once, when the handler is attached:
                // at least 280 wide for side-by-side panels, or at least 180 tall for stacked
                // ones.
                var preferredPanel2 = split.Orientation == Orientation.Vertical ? Math.Max(280, split.Panel2.Width) : Math.Max(180, split.Panel2.Height);
                EventHandler normalize = (sender, args) => NormalizeSplitter(split, preferredPanel2);
                split.SizeChanged += normalize;
                normalize(split, EventArgs.Empty);
                split.Tag = "adaptive";
            }
        }

        /// <summary>
        /// Sets SplitterDistance so Panel2 gets its preferred size where possible, after lowering
        /// the minimum panel sizes so both panels fit.
        /// </summary>
        private static void NormalizeSplitter(SplitContainer split, int preferredPanel2)
        {
            // Usable length along the split axis without the splitter bar; nothing is changed when
            // it is zero or negative.
            var available = (split.Orientation == Orientation.Vertical ? split.ClientSize.Width : split.ClientSize.Height) - split.SplitterWidth;
            if (available <= 0) return;
            // An existing minimum is kept unless it exceeds the larger of its floor (180, or 160
            // for Panel2) and half the length.
            var minPanel1 = Math.Min(split.Panel1MinSize, Math.Max(180, available / 2));
            var minPanel2 = Math.Min(split.Panel2MinSize, Math.Max(160, available / 2));
            // If the capped minimums still don't fit together, the length is split about evenly,
            // with floors of 140 and 120.
            if (minPanel1 + minPanel2 > available)
            {
                minPanel1 = Math.Max(140, available / 2);
                minPanel2 = Math.Max(120, available - minPanel1);
            }
            // Both minimums are bounded by the available length, and Panel2's by what remains
            // after Panel1's.
            split.Panel1MinSize = Math.Max(0, Math.Min(minPanel1, available));
            split.Panel2MinSize = Math.Max(0, Math.Min(minPanel2, available - split.Panel1MinSize));
            // Example: a vertical split 900 wide with a 4-pixel splitter leaves 896. With minimums
            // of 25 and a preferred Panel2 of 280, panel2 stays 280 and the distance becomes 616.
            var panel2 = Clamp(preferredPanel2, split.Panel2MinSize, Math.Max(split.Panel2MinSize, available - split.Panel1MinSize));
            var distance = available - panel2;
            var maximumDistance = Math.Max(split.Panel1MinSize, available - split.Panel2MinSize);
            distance = Clamp(distance, split.Panel1MinSize, maximumDistance);
            if (distance >= 0 && distance <= available) split.SplitterDistance = distance;
        }

        /// <summary>
        /// Applies GridViewPerformance.Configure to every grid, then enforces minimum row (26) and
        /// header (34) heights, a white background, a border and both scrollbars.
        /// </summary>
        private static void OptimizeGrids(Control root)
        {
            foreach (var grid in GetAllControls(root).OfType<DataGridView>())
            {
                GridViewPerformance.Configure(grid);
                grid.RowTemplate.Height = Math.Max(26, grid.RowTemplate.Height);
                grid.ColumnHeadersHeight = Math.Max(34, grid.ColumnHeadersHeight);
                grid.BackgroundColor = Color.White;
                grid.BorderStyle = BorderStyle.FixedSingle;
                grid.ScrollBars = ScrollBars.Both;
            }
        }

        /// <summary>
        /// Handles grids no layout step has docked. A grid with no visible sibling other than
        /// labels and pictures fills its parent; otherwise it is anchored on all sides and
        /// stretches with the parent from its current position.
        /// </summary>
        private static void DockRemainingGrids(Control root)
        {
            foreach (var grid in GetAllControls(root).OfType<DataGridView>())
            {
                if (grid.Dock != DockStyle.None || grid.Parent == null) continue;
                var siblings = grid.Parent.Controls.Cast<Control>().Where(c => c != grid && c.Visible && !(c is PictureBox) && !(c is Label)).ToList();
                if (siblings.Count == 0)
                {
                    grid.Dock = DockStyle.Fill;
                    grid.BringToFront();
                }
                else
                {
                    grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
            }
        }

        /// <summary>
        /// Turns on AutoScroll for scrollable containers whose visible undocked children extend
        /// past the client area less padding. It only ever enables scrolling, and it skips forms
        /// and empty containers.
        /// </summary>
        private static void EnsureOverflowScrolling(Control root)
        {
            foreach (var panel in GetAllControls(root).OfType<ScrollableControl>())
            {
                if (panel is Form || panel.Controls.Count == 0) continue;
                var needs = false;
                var availableWidth = Math.Max(0, panel.ClientSize.Width - panel.Padding.Horizontal);
                var availableHeight = Math.Max(0, panel.ClientSize.Height - panel.Padding.Vertical);
                foreach (Control child in panel.Controls)
                {
                    if (!child.Visible || child.Dock != DockStyle.None) continue;
                    // Example: a client width of 400 with 8 pixels of padding on each side leaves
                    // 384, so a child whose right edge is at 390 needs scrolling.
                    if (child.Right > availableWidth || child.Bottom > availableHeight)
                    {
                        needs = true;
                        break;
                    }
                }
                if (needs) panel.AutoScroll = true;
            }
        }

        /// <summary>
        /// Returns root itself when its name matches; otherwise it returns the first match anywhere
        /// under it, or null.
        /// </summary>
        private static Control Find(Control root, string name)
        {
            if (root.Name == name) return root;
            var match = root.Controls.Find(name, true);
            return match.Length == 0 ? null : match[0];
        }

        /// <summary>
        /// Lazily yields every descendant depth-first, each control before its children; the root
        /// itself is not included.
        /// </summary>
        internal static IEnumerable<Control> GetAllControls(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (var nested in GetAllControls(child)) yield return nested;
            }
        }

        internal static IEnumerable<Control> GetAllControlsAndRoot(Control root)
        {
            yield return root;
            foreach (var control in GetAllControls(root)) yield return control;
        }

        /// <summary>
        /// When maximum is below minimum, minimum wins: Clamp(390, 300, 260) returns 300.
        /// </summary>
        private static int Clamp(int value, int minimum, int maximum)
        {
            if (maximum < minimum) maximum = minimum;
            return Math.Max(minimum, Math.Min(value, maximum));
        }
    }
}
