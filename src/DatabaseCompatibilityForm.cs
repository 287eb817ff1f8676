/*
 * Tells the user that the database lacks tables or columns a feature needs, lists them, and offers
 * the repair: "Cập nhật database" closes with DialogResult.Yes (only when the validation says the
 * repair is possible), "Đóng" with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorveLio.C.Controller;

namespace LorveLio
{
    public class DatabaseCompatibilityForm : Form
    {
        private readonly Label lblMessage;
        private readonly ListBox lstMissing;
        private readonly Button btnRepair;
        private readonly Button btnClose;

        /// <summary>
        /// The validation is read directly, so it must not be null; the feature name only goes into
        /// the window title.
        /// </summary>
        internal DatabaseCompatibilityForm(string feature, DatabaseValidationResult validation)
        {
            Text = "Database chưa tương thích – " + feature;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // The client size fits the fixed layout: the list ends at 80 + 196 = 276 and the
            // buttons run from 288 to 320, leaving a 10-pixel margin below.
            ClientSize = new Size(520, 330);

            lblMessage = new Label
            {
                Location = new Point(12, 12),
                Size = new Size(496, 62),
                Text = validation.Message + (validation.CanRepair
                    ? "\r\nChọn Cập nhật database để bổ sung các mục còn thiếu."
                    : string.Empty)
            };
            // IntegralHeight off keeps the list at exactly 196 pixels instead of shrinking it to a
            // whole number of items.
            lstMissing = new ListBox { Location = new Point(12, 80), Size = new Size(496, 196), IntegralHeight = false };
            // Either list may be null and is then skipped; missing tables are listed before
            // missing columns.
            if (validation.MissingTables != null)
                foreach (string table in validation.MissingTables)
                    lstMissing.Items.Add("Thiếu bảng dbo." + table);
            if (validation.MissingColumns != null)
                foreach (DatabaseMissingColumn column in validation.MissingColumns)
                    lstMissing.Items.Add("Thiếu cột dbo." + column.TableName + "." + column.ColumnName);

            // Disabled when the repair is not possible, so the dialog cannot return Yes then.
            btnRepair = new Button
            {
                Text = "Cập nhật database",
                DialogResult = DialogResult.Yes,
                Enabled = validation.CanRepair,
                Location = new Point(244, 288),
                Size = new Size(160, 32)
            };
            btnClose = new Button
            {
                Text = "Đóng",
                DialogResult = DialogResult.Cancel,
                Location = new Point(412, 288),
                Size = new Size(96, 32)
            };
            Controls.AddRange(new Control[] { lblMessage, lstMissing, btnRepair, btnClose });
            // Enter presses the repair button only when it is enabled and otherwise Close; Esc
            // always closes with Cancel.
            AcceptButton = validation.CanRepair ? btnRepair : btnClose;
            CancelButton = btnClose;
            // Restyles the controls found under the form at the time of the call, so it runs after
            // they are added.
            ModernTheme.Apply(this);
        }
    }
}
