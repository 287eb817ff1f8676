/*
 * Records user interface activity as audit log entries. A process-wide message filter registers
 * each form it first sees, hooks events on that form's whole control tree, and turns left-button
 * releases and control events into short descriptive entries. Start installs the filter once and
 * sets the acting user name. Write and WriteAs go through Enqueue, which drops an identical entry
 * repeated within 700 ms, and one thread-pool worker drains the queue into LogProcess.insertLog.
 * WriteImmediate inserts synchronously, and Stop removes the filter and waits briefly for the
 * queue to drain.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    internal sealed class UserActivityLogger : IMessageFilter
    {
        private const int WmLeftButtonUp = 0x0202;

        /// <summary>
        /// Entries waiting for the background worker; a concurrent queue lets UI threads enqueue
        /// while the worker dequeues.
        /// </summary>
        private static readonly ConcurrentQueue<Log> PendingLogs = new ConcurrentQueue<Log>();
        /// <summary>
        /// Weak-keyed sets of already hooked forms and controls, so each gets its handlers once
        /// without the table keeping it alive; the stored value is only TrackedMarker.
        /// </summary>
        private static readonly ConditionalWeakTable<Form, object> TrackedForms =
            new ConditionalWeakTable<Form, object>();
        private static readonly ConditionalWeakTable<Control, object> TrackedControls =
            new ConditionalWeakTable<Control, object>();
        /// <summary>
        /// Serializes Start and Stop, the duplicate check in Enqueue, and the lookup-then-add on
        /// both tracking tables.
        /// </summary>
        private static readonly object SyncRoot = new object();
        private static readonly object TrackedMarker = new object();

        private static string userName = "admin";
        private static UserActivityLogger instance;
        /// <summary>
        /// 1 while a worker is queued or running, 0 otherwise; changed only through Interlocked.
        /// </summary>
        private static int workerRunning;
        /// <summary>
        /// Signature and time of the last kept entry, used by Enqueue to drop repeats.
        /// </summary>
        private static string lastSignature;
        private static DateTime lastLoggedAt = DateTime.MinValue;

        internal static string CurrentUserName
        {
            get { return userName; }
        }

        /// <summary>
        /// The user name is refreshed on every call, but the filter is added only while no instance
        /// exists, so repeated calls never register a second filter.
        /// </summary>
        internal static void Start(UserCar user)
        {
            lock (SyncRoot)
            {
                userName = user != null && !string.IsNullOrWhiteSpace(user.NameUser)
                    ? user.NameUser.Trim()
                    : "admin";

                if (instance != null)
                {
                    return;
                }

                instance = new UserActivityLogger();
                Application.AddMessageFilter(instance);
            }
        }

        /// <summary>
        /// Removing the filter first stops new click entries, then Flush waits for queued ones but
        /// returns after about 1200 ms even if some are still pending.
        /// </summary>
        internal static void Stop()
        {
            lock (SyncRoot)
            {
                if (instance != null)
                {
                    Application.RemoveMessageFilter(instance);
                    instance = null;
                }
            }

            Flush(1200);
        }

        internal static void Write(string actionType, string screen, string details)
        {
            Enqueue(userName, actionType, screen, details);
        }

        /// <summary>
        /// Attributes the entry to the given actor instead of the current user; a blank actor gets
        /// a fixed unknown-user label.
        /// </summary>
        internal static void WriteAs(string actor, string actionType, string screen, string details)
        {
            Enqueue(string.IsNullOrWhiteSpace(actor) ? "Không xác định" : actor.Trim(), actionType, screen, details);
        }

        /// <summary>
        /// Builds the same entry shape as Enqueue but inserts on the calling thread, with no
        /// duplicate suppression or queue, and returns insertLog's result.
        /// </summary>
        internal static bool WriteImmediate(string actionType, string screen, string details)
        {
            string safeAction = Clean(actionType, 120);
            string safeScreen = Clean(screen, 180);
            string safeDetails = Clean(details, 800);

            return LogProcess.insertLog(
                new Log
                {
                    loaiThaoTac = string.IsNullOrWhiteSpace(safeAction) ? "Thao tác người dùng" : safeAction,
                    thongTin = "Màn hình: " + (string.IsNullOrWhiteSpace(safeScreen) ? "Không xác định" : safeScreen) +
                               (string.IsNullOrWhiteSpace(safeDetails) ? string.Empty : "\r\n- " + safeDetails),
                    nguoiXuLy = userName,
                    ngayXuLy = DateTime.Now,
                    may = Environment.MachineName
                });
        }

        /// <summary>
        /// Fields are cleaned and cut to 120, 180 and 800 characters before a blank action or
        /// screen gets its default label.
        /// </summary>
        private static void Enqueue(string actor, string actionType, string screen, string details)
        {
            string safeAction = Clean(actionType, 120);
            string safeScreen = Clean(screen, 180);
            string safeDetails = Clean(details, 800);

            if (string.IsNullOrWhiteSpace(safeAction))
            {
                safeAction = "Thao tác người dùng";
            }

            if (string.IsNullOrWhiteSpace(safeScreen))
            {
                safeScreen = "Không xác định";
            }

            // The signature covers every field, so only an exact repeat is dropped. lastLoggedAt
            // moves only when an entry is kept: a repeat at 0, 500, 1000 and 1500 ms keeps the 0
            // and 1000 ms entries, since 500 and 1500 are each within 700 ms of the last kept one.
            string signature = actor + "|" + safeAction + "|" + safeScreen + "|" + safeDetails;

            lock (SyncRoot)
            {
                DateTime now = DateTime.Now;
                if (signature == lastSignature && (now - lastLoggedAt).TotalMilliseconds < 700)
                {
                    return;
                }

                lastSignature = signature;
                lastLoggedAt = now;
            }

            // Enqueuing happens outside the lock; StartWorker then makes sure a worker exists to
            // drain the queue.
            PendingLogs.Enqueue(new Log
            {
                loaiThaoTac = safeAction,
                thongTin = "Màn hình: " + safeScreen +
                           (string.IsNullOrWhiteSpace(safeDetails) ? string.Empty : "\r\n- " + safeDetails),
                nguoiXuLy = actor,
                ngayXuLy = DateTime.Now,
                may = Environment.MachineName
            });

            StartWorker();
        }

        /// <summary>
        /// Runs on the UI thread for messages passing through the application's message loop and
        /// returns false on every path, so each message still reaches its control. Exceptions are
        /// swallowed so logging cannot break the user's action.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                Control control = Control.FromHandle(m.HWnd);
                if (control == null)
                {
                    return false;
                }

                // Form registration runs for any message from a known control, not just clicks, so
                // a form is hooked the first time any of its messages passes here.
                EnsureFormTracked(control.FindForm());

                if (m.Msg != WmLeftButtonUp)
                {
                    return false;
                }

                // ToolStrip items are not controls, so the clicked item is found by hit-testing
                // the cursor in the strip's client coordinates.
                ToolStrip toolStrip = control as ToolStrip;
                if (toolStrip != null)
                {
                    ToolStripItem item = toolStrip.GetItemAt(toolStrip.PointToClient(Control.MousePosition));
                    if (item != null && item.Enabled && !string.IsNullOrWhiteSpace(item.Text))
                    {
                        Write(Classify(item.Text), GetScreenName(control), "Chọn \"" + Clean(item.Text, 160) + "\"");
                    }
                    return false;
                }

                TreeView tree = control as TreeView;
                if (tree != null)
                {
                    System.Drawing.Point point = tree.PointToClient(Control.MousePosition);
                    TreeNode node = tree.GetNodeAt(point);
                    // Only nodes with children produce an entry, logged as opening a group; clicks
                    // on leaf nodes log nothing here.
                    if (node != null && node.Nodes.Count > 0)
                    {
                        Write("Mở nhóm chức năng", "Menu chính", "Chọn \"" + Clean(node.Text, 160) + "\"");
                    }
                    return false;
                }

                TabControl tabControl = control as TabControl;
                if (tabControl != null)
                {
                    System.Drawing.Point point = tabControl.PointToClient(Control.MousePosition);
                    // Tab headers are hit-tested in order; the first one containing the cursor is
                    // logged, and a click outside every header logs nothing.
                    for (int i = 0; i < tabControl.TabPages.Count; i++)
                    {
                        if (!tabControl.GetTabRect(i).Contains(point))
                        {
                            continue;
                        }

                        Write(
                            "Chuyển tab",
                            GetScreenName(control),
                            "Chọn tab \"" + Clean(tabControl.TabPages[i].Text, 160) + "\"");
                        break;
                    }
                    return false;
                }

                ListBox listBox = control as ListBox;
                // CheckedListBox clicks are left to the ItemCheck handler attached in
                // TrackControlTree, which keeps one click from giving two entries.
                if (listBox != null && !(listBox is CheckedListBox))
                {
                    Write("Chọn dữ liệu", GetScreenName(control), "Thay đổi lựa chọn tại " + GetFieldName(control));
                    return false;
                }

                if (IsAuditedControl(control))
                {
                    string caption = GetCaption(control);
                    Write(
                        Classify(caption),
                        GetScreenName(control),
                        "Nhấn \"" + caption + "\"" +
                        (string.IsNullOrWhiteSpace(control.Name) ? string.Empty : " (" + Clean(control.Name, 100) + ")"));
                }
            }
            catch
            {
                // Không để ghi log làm gián đoạn thao tác của người dùng.
            }

            return false;
        }

        /// <summary>
        /// The lookup and add share one lock so two threads cannot both register a form; only the
        /// caller that inserted it attaches handlers and writes the open-window entry.
        /// </summary>
        private static void EnsureFormTracked(Form form)
        {
            if (form == null || form.IsDisposed)
            {
                return;
            }

            lock (SyncRoot)
            {
                object ignored;
                if (TrackedForms.TryGetValue(form, out ignored))
                {
                    return;
                }

                TrackedForms.Add(form, TrackedMarker);
            }

            form.FormClosed += TrackedForm_FormClosed;
            TrackControlTree(form);
            // The form title serves as the screen name, or the form's Name when the title is
            // blank.
            Write("Mở cửa sổ", string.IsNullOrWhiteSpace(form.Text) ? form.Name : form.Text, "Hiển thị form " + Clean(form.Name, 120));
        }

        /// <summary>
        /// Recursively registers a control and each descendant once. ControlAdded on every tracked
        /// control catches children added later, which re-enter here through
        /// TrackedControl_ControlAdded.
        /// </summary>
        private static void TrackControlTree(Control root)
        {
            if (root == null || root.IsDisposed)
            {
                return;
            }

            lock (SyncRoot)
            {
                object ignored;
                if (TrackedControls.TryGetValue(root, out ignored))
                {
                    return;
                }

                TrackedControls.Add(root, TrackedMarker);
            }

            root.ControlAdded += TrackedControl_ControlAdded;

            TextBoxBase textBox = root as TextBoxBase;
            if (textBox != null)
            {
                textBox.Validated += TrackedTextBox_Validated;
            }

            ComboBox comboBox = root as ComboBox;
            if (comboBox != null)
            {
                comboBox.SelectionChangeCommitted += TrackedSelectionChanged;
            }

            DateTimePicker dateTimePicker = root as DateTimePicker;
            if (dateTimePicker != null)
            {
                dateTimePicker.ValueChanged += TrackedValueChanged;
            }

            NumericUpDown numericUpDown = root as NumericUpDown;
            if (numericUpDown != null)
            {
                numericUpDown.ValueChanged += TrackedValueChanged;
            }

            DataGridView dataGridView = root as DataGridView;
            if (dataGridView != null)
            {
                dataGridView.CellClick += TrackedGrid_CellClick;
            }

            CheckedListBox checkedListBox = root as CheckedListBox;
            if (checkedListBox != null)
            {
                checkedListBox.ItemCheck += TrackedCheckedList_ItemCheck;
            }

            foreach (Control child in root.Controls)
            {
                TrackControlTree(child);
            }
        }

        private static void TrackedControl_ControlAdded(object sender, ControlEventArgs e)
        {
            TrackControlTree(e.Control);
        }

        /// <summary>
        /// The close handler stays attached and the form is not removed from TrackedForms, so
        /// showing the same instance again does not log a second open entry.
        /// </summary>
        private static void TrackedForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            if (form == null)
            {
                return;
            }

            Write(
                "Đóng cửa sổ",
                string.IsNullOrWhiteSpace(form.Text) ? form.Name : form.Text,
                "Đóng form; lý do: " + e.CloseReason);
        }

        /// <summary>
        /// Modified is reset after logging, so validating the field again without new edits writes
        /// nothing.
        /// </summary>
        private static void TrackedTextBox_Validated(object sender, EventArgs e)
        {
            TextBoxBase textBox = sender as TextBoxBase;
            if (textBox == null || !textBox.Modified)
            {
                return;
            }

            textBox.Modified = false;
            Write(
                "Chỉnh sửa trường dữ liệu",
                GetScreenName(textBox),
                "Đã thay đổi " + GetFieldName(textBox) + " (không lưu nội dung vào log)");
        }

        private static void TrackedSelectionChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            Write("Thay đổi lựa chọn", GetScreenName(control), "Đã thay đổi " + GetFieldName(control));
        }

        /// <summary>
        /// Changes while the control lacks focus, such as values assigned by code during loading,
        /// are ignored.
        /// </summary>
        private static void TrackedValueChanged(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control == null || !control.Focused)
            {
                return;
            }

            Write(
                "Thay đổi giá trị",
                GetScreenName(control),
                "Đã thay đổi " + GetFieldName(control) + " (không lưu giá trị vào log)");
        }

        private static void TrackedGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            if (grid == null)
            {
                return;
            }

            string target;
            // A negative RowIndex is a header click, reported by column header text; otherwise
            // rows are reported 1-based, so RowIndex 4 is logged as row 5. An out-of-range column
            // index, such as the row-header column, adds no column part.
            if (e.RowIndex < 0)
            {
                string columnName = e.ColumnIndex >= 0 && e.ColumnIndex < grid.Columns.Count
                    ? grid.Columns[e.ColumnIndex].HeaderText
                    : "không xác định";
                target = "tiêu đề cột \"" + Clean(columnName, 120) + "\"";
            }
            else
            {
                target = "dòng " + (e.RowIndex + 1);
                if (e.ColumnIndex >= 0 && e.ColumnIndex < grid.Columns.Count)
                {
                    target += ", cột \"" + Clean(grid.Columns[e.ColumnIndex].HeaderText, 120) + "\"";
                }
            }

            Write("Chọn dữ liệu", GetScreenName(grid), "Chọn " + target + " tại " + GetFieldName(grid));
        }

        private static void TrackedCheckedList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            Control control = sender as Control;
            if (control == null)
            {
                return;
            }

            Write("Thay đổi lựa chọn", GetScreenName(control), "Đánh dấu/bỏ đánh dấu mục tại " + GetFieldName(control));
        }

        /// <summary>
        /// Disabled controls are skipped. Besides ButtonBase and LinkLabel, any control whose type
        /// name contains "Button" in any case counts, which covers button classes not derived from
        /// ButtonBase.
        /// </summary>
        private static bool IsAuditedControl(Control control)
        {
            if (!control.Enabled)
            {
                return false;
            }

            if (control is ButtonBase || control is LinkLabel)
            {
                return true;
            }

            string type = control.GetType().Name;
            return type.IndexOf("Button", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Caption falls back from AccessibleName to Text to Name; if all are blank the result is
        /// an empty string.
        /// </summary>
        private static string GetCaption(Control control)
        {
            string value = control.AccessibleName;
            if (string.IsNullOrWhiteSpace(value))
            {
                value = control.Text;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                value = control.Name;
            }

            return Clean(value, 160);
        }

        private static string GetScreenName(Control control)
        {
            Form form = control.FindForm();
            return form != null && !string.IsNullOrWhiteSpace(form.Text)
                ? Clean(form.Text, 180)
                : "Màn hình chính";
        }

        /// <summary>
        /// Falls back from AccessibleName to a string Tag, then Name, then the type name, and
        /// returns the result in double quotes.
        /// </summary>
        private static string GetFieldName(Control control)
        {
            if (control == null)
            {
                return "trường không xác định";
            }

            string value = control.AccessibleName;
            if (string.IsNullOrWhiteSpace(value) && control.Tag is string)
            {
                value = (string)control.Tag;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                value = control.Name;
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                value = control.GetType().Name;
            }

            return "\"" + Clean(value, 140) + "\"";
        }

        /// <summary>
        /// The first matching keyword wins, so order matters: logout is tested before export
        /// because its phrase also contains "xuất", and a caption with both the delete and save
        /// keywords is classified as delete.
        /// </summary>
        private static string Classify(string caption)
        {
            string text = (caption ?? string.Empty).Trim().ToLowerInvariant();

            if (text.Contains("đăng xuất"))
            {
                return "Đăng xuất hệ thống";
            }

            if (text.Contains("đăng nhập"))
            {
                return "Đăng nhập hệ thống";
            }

            if (text.Contains("xóa"))
            {
                return "Yêu cầu xóa dữ liệu";
            }

            if (text.Contains("cập nhật") || text.Contains("chỉnh sửa") || text.Contains("sửa"))
            {
                return "Yêu cầu cập nhật dữ liệu";
            }

            if (text.Contains("thêm") || text.Contains("tạo mới"))
            {
                return "Yêu cầu thêm dữ liệu";
            }

            if (text.Contains("lưu"))
            {
                return "Yêu cầu lưu dữ liệu";
            }

            if (text.Contains("import") || text.Contains("nhập file"))
            {
                return "Import dữ liệu";
            }

            if (text.Contains("excel") || text.Contains("xuất"))
            {
                return "Xuất dữ liệu";
            }

            if (text.Contains("tìm") || text.Contains("xem") || text.Contains("tra cứu"))
            {
                return "Tra cứu dữ liệu";
            }

            if (text.Contains("mật khẩu"))
            {
                return "Thao tác mật khẩu";
            }

            if (text.Contains("tải lại") || text.Contains("làm mới"))
            {
                return "Tải lại dữ liệu";
            }

            return "Thao tác người dùng";
        }

        /// <summary>
        /// Line breaks become spaces and runs of spaces collapse to one before the cut:
        /// "A\r\n\r\nB" becomes "A    B" and then "A B". Blank or null input gives an empty string.
        /// </summary>
        private static string Clean(string value, int maximumLength)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return string.Empty;
            }

            string cleaned = value.Replace("\r", " ").Replace("\n", " ").Trim();
            while (cleaned.Contains("  "))
            {
                cleaned = cleaned.Replace("  ", " ");
            }

            return cleaned.Length <= maximumLength ? cleaned : cleaned.Substring(0, maximumLength);
        }

        private static void StartWorker()
        {
            // Only the caller that flips workerRunning from 0 to 1 queues a worker, so at most one
            // worker drains the queue at a time.
            if (Interlocked.CompareExchange(ref workerRunning, 1, 0) != 0)
            {
                return;
            }

            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Log item;
                    // An exception from insertLog ends this loop, but the finally block still
                    // clears the flag and restarts a worker if entries remain.
                    while (PendingLogs.TryDequeue(out item))
                    {
                        LogProcess.insertLog(item);
                    }
                }
                finally
                {
                    // Clearing the flag before checking the queue again covers an entry enqueued
                    // after the last TryDequeue, whose StartWorker call returned early because the
                    // flag was still 1.
                    Interlocked.Exchange(ref workerRunning, 0);
                    if (!PendingLogs.IsEmpty)
                    {
                        StartWorker();
                    }
                }
            });
        }

        /// <summary>
        /// Polls every 15 ms until the queue is empty and no worker is running, or until the
        /// timeout passes; UtcNow keeps local clock changes from stretching or cutting the wait.
        /// </summary>
        private static void Flush(int timeoutMilliseconds)
        {
            DateTime stopAt = DateTime.UtcNow.AddMilliseconds(timeoutMilliseconds);
            while ((!PendingLogs.IsEmpty || Volatile.Read(ref workerRunning) != 0) && DateTime.UtcNow < stopAt)
            {
                Thread.Sleep(15);
            }
        }
    }
}
