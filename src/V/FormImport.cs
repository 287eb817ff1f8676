/*
 * Loads the first worksheet of an Excel file into a grid for preview, then imports the previewed
 * rows into the database as smart cards, monthly tickets or car records, depending on the selected
 * mode. Opening a file reads it off the UI thread: .xls goes through OLE DB, and the other
 * extensions go through the Open XML SDK with a shared-string lookup. Import copies the grid into
 * string arrays on the UI thread and hands them to a BackgroundWorker, which builds one SQL insert
 * per row. The fields loai, per, totalrow and error are shared between the UI thread and the
 * worker: the worker writes per and error, and the UI handlers read them for progress and the
 * final message.
 */
#pragma warning disable IDE1006

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorveLio.V
{
    public class FormImport : Form
    {
        /// <summary>
        /// Its values match the loai numbers 1 and 2; mode 3, the car table, has no member here.
        /// </summary>
        public enum ImportMode
        {
            VehicleCard = 1,
            MonthlyTicket = 2
        }

        /// <summary>
        /// Signature used to marshal a label update back onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void SetTextCallback(string text);

        /// <summary>
        /// Owns timer1, so Dispose releases it together with the form.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel layoutRoot;
        private TableLayoutPanel toolbarLayout;
        private Panel modePanel;
        private Label lblModeTitle;
        private FlowLayoutPanel modeFlow;
        private Panel gridHost;
        private TableLayoutPanel footerLayout;
        private Label lblProgressTitle;
        private FlowLayoutPanel progressFlow;
        private Label lblHint;
        private Button btn_open;
        private OpenFileDialog openFileDialog1;
        private DataGridView GridImport;
        private Button btn_Import;
        private Label lblper;
        private ProgressBar probar;
        private Timer timer1;
        private Button btn_FIleVT;
        private SaveFileDialog saveFileDialog1;
        private RadioButton rdchip;
        private RadioButton rdvt;
        private Label label1;
        private Label lbltotalrow;
        private BackgroundWorker backgroundWorker1;
        private RadioButton rdcar;

        public FormImport()
        {
            InitializeComponent();
            ModernTheme.Apply(this);
        }

        /// <summary>
        /// Only the radio button for the given mode stays visible and checked, and rdcar is hidden,
        /// so the user cannot switch mode on this form. Setting Checked raises
        /// rdchip_CheckedChanged, which writes the same value back into loai.
        /// </summary>
        public FormImport(ImportMode mode) : this()
        {
            loai = (int)mode;
            rdchip.Checked = mode == ImportMode.VehicleCard;
            rdvt.Checked = mode == ImportMode.MonthlyTicket;
            rdcar.Checked = false;
            rdchip.Visible = mode == ImportMode.VehicleCard;
            rdvt.Visible = mode == ImportMode.MonthlyTicket;
            rdcar.Visible = false;
            Text = mode == ImportMode.VehicleCard
                ? "Import danh sách thẻ xe"
                : "Import danh sách vé tháng";
        }

        /// <summary>
        /// Mode number: 1 chip card, 2 monthly ticket, 3 car. It is set by the constructor, the
        /// radio handler, the Import click and the worker, and read by the template download.
        /// </summary>
        int loai = 1;
        UserCar nhanvien;
        /// <summary>
        /// Count of rows processed so far. The worker thread writes it and ProgressChanged reads it
        /// on the UI thread.
        /// </summary>
        public int per = 0;
        /// <summary>
        /// Row count used as the divisor for the reported percentage and as the progress bar
        /// maximum.
        /// </summary>
        public int totalrow = 0;
        /// <summary>
        /// Failures are appended here as the worker runs, and RunWorkerCompleted shows the whole
        /// string; empty means every row succeeded.
        /// </summary>
        public string error = "";

        /// <summary>
        /// The async handler lets the file be parsed on a pool thread while the form stays
        /// responsive. Binding the grid and the labels happens after the await, back on the UI
        /// thread. The local dialog shadows the field of the same name.
        /// </summary>
        private async void btn_open_Click(object sender, EventArgs e)
        {
            bool previousWaitCursor = UseWaitCursor;
            try
            {
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.Filter = "Excel Files (*.xls; *.xlsx; *.xlsm; *.xlsb)|*.xls; *.xlsx; *.xlsm; *.xlsb";
                    openFileDialog1.FilterIndex = 1;
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.Title = "Chọn file Excel";
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        string filePath = openFileDialog1.FileName;
                        string extension = Path.GetExtension(filePath).ToLower();
                        // The radio state is read here on the UI thread, because the lambda below
                        // runs on a pool thread and must not touch controls.
                        bool importCar = rdcar.Checked;
                        btn_open.Enabled = false;
                        UseWaitCursor = true;

                        DataTable importedData;
                        // The .xls path ignores importCar, so the car date conversion applies only
                        // to the Open XML formats.
                        if (extension == ".xls")
                        {
                            importedData = await System.Threading.Tasks.Task.Run(() => ReadXlsFile(filePath));
                        }
                        else if (extension == ".xlsx" || extension == ".xlsm" || extension == ".xlsb")
                        {
                            importedData = await System.Threading.Tasks.Task.Run(() => importCar ? ReadXlsxFileCar(filePath) : ReadXlsxFile(filePath));
                        }
                        else
                        {
                            // Returning inside the try still runs the finally block, which
                            // restores the cursor and the button.
                            MessageBox.Show("Định dạng tệp không được hỗ trợ.");
                            return;
                        }

                        GridViewPerformance.Bind(GridImport, importedData);
                        Setlblrow(GridImport.RowCount.ToString());
                        totalrow = GridImport.RowCount;
                        // Math.Max keeps the maximum at 1 even when the file has no data rows.
                        probar.Maximum = Math.Max(1, totalrow);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // The form may have been closed during the await, so controls are touched only
                // while it is still alive.
                if (!IsDisposed)
                {
                    UseWaitCursor = previousWaitCursor;
                    if (btn_open != null && !btn_open.IsDisposed)
                    {
                        btn_open.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the ACE OLE DB provider. HDR=Yes turns the first row into column names, and IMEX=1
        /// reads mixed-type columns as text. Only a sheet named Sheet1 is queried, whatever the
        /// workbook's first sheet is.
        /// </summary>
        private static DataTable ReadXlsFile(string path)
        {
            string connectionString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={path};Extended Properties='Excel 8.0;HDR=Yes;IMEX=1;'";
            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString))
            {
                conn.Open();
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("SELECT * FROM [Sheet1$]", conn);
                System.Data.OleDb.OleDbDataAdapter adapter = new System.Data.OleDb.OleDbDataAdapter(cmd);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                return dataTable;
            }
        }
        /// <summary>
        /// Reads the first sheet in workbook order. Row 1 supplies the column names, and every
        /// later row becomes one DataRow. Cells the file omits stay DBNull, because each cell's
        /// position comes from its reference letters and not from its order in the XML.
        /// </summary>
        private static DataTable ReadXlsxFile(string path)
        {
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument msDoc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(path, false))
            {
                DocumentFormat.OpenXml.Packaging.WorkbookPart workbookPart = msDoc.WorkbookPart;
                DocumentFormat.OpenXml.Spreadsheet.Sheet sheet = workbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault();
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = (DocumentFormat.OpenXml.Packaging.WorksheetPart)workbookPart.GetPartById(sheet.Id);
                DocumentFormat.OpenXml.Spreadsheet.SheetData sheetData = worksheetPart.Worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.SheetData>().FirstOrDefault();

                string[] sharedStrings = ReadSharedStrings(workbookPart);

                DataTable dataTable = new DataTable();
                foreach (DocumentFormat.OpenXml.Spreadsheet.Row row in sheetData.Elements<DocumentFormat.OpenXml.Spreadsheet.Row>())
                {
                    DataRow dataRow = dataTable.NewRow();
                    int columnIndex = 0;
                    foreach (DocumentFormat.OpenXml.Spreadsheet.Cell cell in row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                    {
                        string value = GetCellValue(cell, sharedStrings);
                        // Letters are read as base-26 and then made zero-based: "AB12" gives A=1,
                        // then 1*26+2=28, so index 27. A cell without a reference takes the
                        // previous index plus one.
                        if (cell.CellReference != null) columnIndex = cell.CellReference.Value.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
                        // Header cells are appended in XML order. DataTable gives an empty name a
                        // generated one and throws on a repeated name.
                        if (row.RowIndex == 1) // Assuming first row contains headers
                        {
                            dataTable.Columns.Add(value);
                        }
                        else if (columnIndex < dataTable.Columns.Count)
                        {
                            dataRow[columnIndex] = value;
                        }
                        columnIndex++;
                    }
                    if (row.RowIndex != 1)
                    {
                        dataTable.Rows.Add(dataRow);
                    }
                }
                return dataTable;
            }
        }
        /// <summary>
        /// Same parsing as ReadXlsxFile, except that the third column (index 2) is normalised to a
        /// "yyyy-MM-dd HH:mm:ss" date string.
        /// </summary>
        private static DataTable ReadXlsxFileCar(string path)
        {
            using (DocumentFormat.OpenXml.Packaging.SpreadsheetDocument msDoc = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(path, false))
            {
                DocumentFormat.OpenXml.Packaging.WorkbookPart workbookPart = msDoc.WorkbookPart;
                DocumentFormat.OpenXml.Spreadsheet.Sheet sheet = workbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault();
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = (DocumentFormat.OpenXml.Packaging.WorksheetPart)workbookPart.GetPartById(sheet.Id);
                DocumentFormat.OpenXml.Spreadsheet.SheetData sheetData = worksheetPart.Worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.SheetData>().FirstOrDefault();

                string[] sharedStrings = ReadSharedStrings(workbookPart);

                DataTable dataTable = new DataTable();
                foreach (DocumentFormat.OpenXml.Spreadsheet.Row row in sheetData.Elements<DocumentFormat.OpenXml.Spreadsheet.Row>())
                {
                    DataRow dataRow = dataTable.NewRow();
                    int columnIndex = 0;
                    foreach (DocumentFormat.OpenXml.Spreadsheet.Cell cell in row.Elements<DocumentFormat.OpenXml.Spreadsheet.Cell>())
                    {
                        string value = GetCellValue(cell, sharedStrings);
                        if (cell.CellReference != null) columnIndex = cell.CellReference.Value.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) - 1;
                        if (row.RowIndex == 1) // Assuming first row contains headers
                        {
                            dataTable.Columns.Add(value);
                        }
                        else if (columnIndex < dataTable.Columns.Count)
                        {
                            if (columnIndex == 2 && !string.IsNullOrEmpty(value))
                            {
                                DateTime expiredAt;
                                // A number is taken as an OLE Automation date serial: 1.5 becomes
                                // 1899-12-31 12:00:00. Text falls back to DateTime.TryParse, and
                                // if that fails expiredAt is DateTime.MinValue, giving "0001-01-01
                                // 00:00:00".
                                if (double.TryParse(value, out double serial))
                                    expiredAt = DateTime.FromOADate(serial);
                                else
                                    DateTime.TryParse(value, out expiredAt);
                                value = expiredAt.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            dataRow[columnIndex] = value;
                        }
                        columnIndex++;
                    }
                    if (row.RowIndex != 1)
                    {
                        dataTable.Rows.Add(dataRow);
                    }
                }
                return dataTable;
            }
        }

        /// <summary>
        /// The array index equals the shared-string index stored in cells. InnerText joins all
        /// rich-text runs of an item. A workbook with no shared-string part yields an empty array,
        /// so every lookup then returns an empty string.
        /// </summary>
        private static string[] ReadSharedStrings(DocumentFormat.OpenXml.Packaging.WorkbookPart workbookPart)
        {
            if (workbookPart == null || workbookPart.SharedStringTablePart == null || workbookPart.SharedStringTablePart.SharedStringTable == null)
                return new string[0];

            return workbookPart.SharedStringTablePart.SharedStringTable
                .Elements<DocumentFormat.OpenXml.Spreadsheet.SharedStringItem>()
                .Select(item => item.InnerText ?? string.Empty)
                .ToArray();
        }

        /// <summary>
        /// Shared-string cells hold an index, which is resolved through the array; an unparsable or
        /// out-of-range index gives an empty string. Other cells return their raw stored text, so
        /// numbers and dates come back as serial text. Cells without a CellValue, such as inline
        /// strings, return empty.
        /// </summary>
        private static string GetCellValue(DocumentFormat.OpenXml.Spreadsheet.Cell cell, string[] sharedStrings)
        {
            if (cell == null || cell.CellValue == null)
                return string.Empty;

            string value = cell.CellValue.InnerText;
            if (cell.DataType != null && cell.DataType.Value == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString)
            {
                int sharedStringIndex;
                return int.TryParse(value, out sharedStringIndex) && sharedStringIndex >= 0 && sharedStringIndex < sharedStrings.Length
                    ? sharedStrings[sharedStringIndex]
                    : string.Empty;
            }

            return value;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a SQL string literal: O'Neil
        /// becomes O''Neil. Null is returned as is.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Called from any thread. Off the UI thread it re-posts itself through BeginInvoke and
        /// returns at once. Updates are dropped when the label is disposed or has no handle yet.
        /// Exceptions raised while the form is closing are swallowed.
        /// </summary>
        private void SetlblPer(string text)
        {
            if (lblper == null || lblper.IsDisposed) return;

            if (lblper.InvokeRequired)
            {
                if (!lblper.IsHandleCreated) return;

                try
                {
                    lblper.BeginInvoke(new SetTextCallback(SetlblPer), new object[] { text });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                lblper.Text = text;
            }
        }
        /// <summary>
        /// Same marshalling pattern as SetlblPer, for the total-row label. btn_open calls it after
        /// its await, so it takes the direct branch there.
        /// </summary>
        private void Setlblrow(string text)
        {
            if (lbltotalrow == null || lbltotalrow.IsDisposed) return;

            if (lbltotalrow.InvokeRequired)
            {
                if (!lbltotalrow.IsHandleCreated) return;

                try
                {
                    lbltotalrow.BeginInvoke(new SetTextCallback(Setlblrow), new object[] { text });
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                lbltotalrow.Text = text;
            }
        }
        /// <summary>
        /// Snapshots the grid into string arrays on the UI thread, because the worker must not read
        /// controls. The required column count matches the highest index the worker reads in each
        /// mode: chip 0..2, ticket 0..10, car 0..4.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            // A second click while an import runs is ignored, because RunWorkerAsync throws when
            // the worker is busy.
            if (backgroundWorker1.IsBusy) return;

            int importMode = rdchip.Checked ? 1 : rdvt.Checked ? 2 : 3;
            int requiredColumns = importMode == 1 ? 3 : importMode == 2 ? 11 : 5;
            List<string[]> rows = new List<string[]>();

            foreach (DataGridViewRow row in GridImport.Rows)
            {
                if (row.IsNewRow) continue;

                // Convert.ToString turns null and DBNull cells into empty strings, so the worker's
                // empty checks see "" and not null.
                string[] values = row.Cells.Cast<DataGridViewCell>()
                    .Select(cell => Convert.ToString(cell.Value) ?? string.Empty)
                    .ToArray();

                // A single short row cancels the whole import before anything is written.
                if (values.Length < requiredColumns)
                {
                    MessageBox.Show(
                        this,
                        "File Excel không đủ số cột cho loại dữ liệu đã chọn.",
                        "Dữ liệu chưa đúng",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                rows.Add(values);
            }

            if (rows.Count == 0)
            {
                MessageBox.Show(
                    this,
                    "Vui lòng chọn file Excel trước khi Import.",
                    "Chưa có dữ liệu",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // Progress state is reset before the worker starts, so a previous run's counts do not
            // show.
            loai = importMode;
            totalrow = rows.Count;
            per = 0;
            probar.Minimum = 0;
            probar.Maximum = Math.Max(1, totalrow);
            probar.Value = 0;
            lblper.Text = "0";
            lbltotalrow.Text = totalrow.ToString();

            // These stay disabled until RunWorkerCompleted re-enables them.
            btn_Import.Enabled = false;
            btn_open.Enabled = false;
            btn_FIleVT.Enabled = false;
            modePanel.Enabled = false;
            backgroundWorker1.RunWorkerAsync(new ImportRequest {
                Mode = importMode,
                Rows = rows
            });
        }

        /// <summary>
        /// Copies a bundled template from the File folder under the startup path. Mode 1 copies the
        /// chip template, and any other mode copies the monthly-ticket one. FileName is absolute,
        /// so Path.Combine returns it unchanged and the copy lands exactly on the chosen file,
        /// replacing it if it exists.
        /// </summary>
        private void btn_FIleVT_Click(object sender, EventArgs e)
        {
            if (loai == 1)
            {
                try
                {

                    string pathStartup = Application.StartupPath + "\\File";
                    saveFileDialog1.FileName = "Mẩu import thẻ chip.xlsx";
                    saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";

                    saveFileDialog1.FilterIndex = 1;

                    saveFileDialog1.RestoreDirectory = true;
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    string InputFilePath = saveFileDialog1.FileName;

                    File.Copy(Path.Combine(pathStartup, "filethechip.xlsx"), Path.Combine(InputFilePath, saveFileDialog1.FileName), true);
                    MessageBox.Show("Tải thành công!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

            }
            else
            {
                try
                {

                    string pathStartup = Application.StartupPath + "\\File";
                    saveFileDialog1.FileName = "Mẩu import vé tháng.xlsx";
                    saveFileDialog1.Filter = "Excel 2007 files (*.xlsx)|*.xlsx|All files (*.*)|*.*";

                    saveFileDialog1.FilterIndex = 1;

                    saveFileDialog1.RestoreDirectory = true;
                    if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    string InputFilePath = saveFileDialog1.FileName;

                    File.Copy(Path.Combine(pathStartup, "filevt.xlsx"), Path.Combine(InputFilePath, saveFileDialog1.FileName), true);
                    MessageBox.Show("Tải thành công!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. Each mode loops over the snapshot rows, validates the key column,
        /// left-pads it with zeros and issues one insert through UsingSql. Failures are appended to
        /// error, and per plus ReportProgress report each finished row.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            ImportRequest request = e.Argument as ImportRequest;
            if (request == null || request.Rows == null || request.Rows.Count == 0) return;

            loai = request.Mode;
            List<string[]> rows = request.Rows;
            error = "";
            string query;
            // Fixed value written into the ticketmonth insert.
            string usertxt = "ksv";
            int f = 0;
            if (loai == 1)
            {
                try
                {
                    for (int i = 0; i < rows.Count; i++)
                    {


                        // f is incremented before the test, so the f >= 1 block runs for every
                        // row.
                        f = ++f;

                        if (f >= 1)
                        {
                            string idNumber = rows[i][0];
                            string customerIdCardNo = rows[i][1];
                            string customerIdCardProviderTime = rows[i][2];
                            string customerIsActiveYN = "True";
                            string customerCheckInTime = "getdate()";
                            // The single & evaluates both sides, so CheckID runs even for an empty
                            // number, which pads to "00000000". A row is inserted only when
                            // CheckID returns true for the padded number.
                            if (customerIdCardNo != "" & SmartCardProcess.CheckID(customerIdCardNo.PadLeft(8, '0')) == true)
                            {
                                // Pads to eight characters: "1234" becomes "00001234". Longer
                                // values are left unchanged.
                                while (customerIdCardNo.Length < 8)
                                {
                                    customerIdCardNo = "0" + customerIdCardNo;
                                }
                                // getdate() and newid() are left unquoted, so the server evaluates
                                // them. The third column's text goes in as a quoted literal.
                                query = "insert into SmartCard values('" + SqlText(idNumber) + "','" + SqlText(customerIdCardNo) + "','" + customerIsActiveYN + "','" + SqlText(customerIdCardProviderTime) + "'," + customerCheckInTime + ",newid())";
                                int resp = UsingSql.Proccess(UsingSql.insertQuery("smartcard", query));
                                // Here both 0 and -1 from Proccess count as a failed insert.
                                if (resp == 0 || resp == -1)
                                {
                                    error = error + idNumber.ToString() + "Lỗi | ";
                                }

                            }
                            else
                            {
                                error = error + idNumber.ToString() + "Trùng ID | ";
                            }
                        }
                        per = i + 1;
                        // The reported percentage uses integer division, so row 3 of 12 reports
                        // 25. ProgressChanged reads per instead of this value.
                        backgroundWorker1.ReportProgress(per * 100 / totalrow);
                    }
                }
                catch (Exception ex)
                {
                    // The catch is outside the loop, so one exception ends the chip import and
                    // leaves the remaining rows unprocessed.
                    error = error + "Lỗi thẻ xe: " + ex.Message;
                }

            }
            else if(loai == 2)
            {
                try
                {
                    for (int i = 0; i < rows.Count; i++)
                    {


                        f = ++f;
                        if (f >= 1)
                        {
                            try
                            {
                                // A fresh value is fetched for every row and becomes the first
                                // inserted column.
                                int maxRowId = TicketMonthProcess.getMaxRowIDTicketMonth();

                                string idTable = rows[i][0];
                                string cusDriverIdNumber = rows[i][1];
                                if (cusDriverIdNumber != "" & TicketMonthProcess.CheckID(cusDriverIdNumber.PadLeft(8, '0')) == true)
                                {
                                    while (cusDriverIdNumber.Length < 8)
                                    {
                                        cusDriverIdNumber = "0" + cusDriverIdNumber;
                                    }

                                    // Dots are stripped from column 3, so "1.500.000" becomes
                                    // "1500000". The N prefix makes columns 3, 4, 5 and 9 Unicode
                                    // literals. The padded number is written twice.
                                    query = "insert into ticketmonth values ('" + maxRowId.ToString() + "','" + SqlText(rows[i][0]) + "','" + SqlText(cusDriverIdNumber) + "',getDate(),'" + SqlText(rows[i][2]) + "',N'" + SqlText(rows[i][3].Replace(".", "")) + "','',N'" + SqlText(rows[i][4]) + "','','',N'" + SqlText(rows[i][5]) + "','" + SqlText(rows[i][6]) + "','" + SqlText(rows[i][7]) + "','" + SqlText(rows[i][8]) + "',N'" + SqlText(rows[i][9]) + "','" + SqlText(rows[i][10]) + "','','','" + usertxt + "','" + SqlText(cusDriverIdNumber) + "',getDate())";
                                    // Unlike the chip branch, only 0 counts as a failure here.
                                    if (UsingSql.Proccess(UsingSql.insertQuery("ticketmonth", query)) == 0)
                                    {
                                        error = error + idTable + ",";
                                    }
                                }
                                else
                                {
                                    error = error + idTable + ",";
                                }
                            }
                            catch
                            {
                                // This catch is per row, so a failing row is recorded by its first
                                // column and the loop goes on.
                                error = error + rows[i][0] + ",";
                            }
                        }
                        else
                        {
                        }
                        per = i + 1;
                        backgroundWorker1.ReportProgress(per * 100 / totalrow);
                    }
                }
                catch (Exception ex)
                {
                    error = error + "Lỗi vé tháng: " + ex.Message;
                }

                // A final 100 is reported after the loop; the chip branch does not report one.
                backgroundWorker1.ReportProgress(100);
            }
            else
            {
                try
                {
                    for (int i = 0; i < rows.Count; i++)
                    {
                        f = ++f;
                        if (f >= 1)
                        {
                            try
                            {
                                string profileID = rows[i][0];
                                string licenseDate = rows[i][1];
                                string personName = rows[i][2];
                                string customerPhone = rows[i][3];
                                string address = rows[i][4];
                                // Column 1 is padded with leading zeros to ten characters and
                                // inserted first. A row with an empty column 1 is recorded by its
                                // column 0 value.
                                if (licenseDate != "")
                                {
                                    while (licenseDate.Length < 10)
                                    {
                                        licenseDate = "0" + licenseDate;
                                    }
                                    query = "insert into car values('" + SqlText(licenseDate) + "','" + SqlText(personName) + "',NULL,'" + SqlText(customerPhone.ToUpper()) + "','ksv','NULL',\r\n            '0','NULL','0','NULL','" + SqlText(address) + "',\r\n            'NULL', 'NULL','NULL','NULL','0','NULL',NULL,NULL,0,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL)";
                                    if (UsingSql.Proccess(UsingSql.insertQuery("car", query)) == 0)
                                    {
                                        // This branch records the zero-based loop index, not a
                                        // cell value as the other branches do.
                                        error = error + i.ToString() + ",";
                                    }
                                }
                                else
                                {
                                    error = error + profileID + ",";
                                }
                            }
                            catch
                            {
                                error = error + rows[i][0] + ",";
                            }
                        }
                        else
                        {
                        }
                        per = i + 1;
                        backgroundWorker1.ReportProgress(per * 100 / totalrow);
                    }
                }
                catch (Exception ex)
                {
                    error = error + "Lỗi bảng Car: " + ex.Message;
                }

                backgroundWorker1.ReportProgress(100);
            }
        }
        /// <summary>
        /// Runs on the UI thread. It shows the row count in per, not the percentage, so with 12
        /// rows the bar reaches 3 of 12 after row 3. Clamping keeps Value inside Minimum..Maximum,
        /// because ProgressBar throws outside that range.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            probar.Value = Math.Max(probar.Minimum, Math.Min(probar.Maximum, per));
            lblper.Text = per.ToString();
        }

        /// <summary>
        /// The buttons and mode panel are re-enabled only in the last branch.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                probar.Value = 0;
                lblper.Text = "0";
            }
            else if (e.Error != null)
            {
                MessageBox.Show(
                    this,
                    "Import không hoàn tất: " + e.Error.Message,
                    "Lỗi Import",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                if (error == "")
                {
                    MessageBox.Show("Import Thành Công!");
                }
                else
                {
                    // The error text is the concatenation of every marker the worker appended.
                    MessageBox.Show("STT lỗi :" + error);
                }

                btn_Import.Enabled = true;
                btn_open.Enabled = true;
                btn_FIleVT.Enabled = true;
                modePanel.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all three radio buttons. CheckedChanged fires on both the button being cleared
        /// and the one being set, so the chain reads whichever button is now checked.
        /// </summary>
        private void rdchip_CheckedChanged(object sender, EventArgs e)
        {
            if (rdchip.Checked)
            {
                loai = 1;
            }
            else if (rdvt.Checked)
            {
                loai = 2;
            }
            else if (rdcar.Checked)
            {
                loai = 3;
            }
        }

        /// <summary>
        /// Carries the mode and the row snapshot from the UI thread to DoWork as the worker
        /// argument.
        /// </summary>
        private sealed class ImportRequest
        {
            internal int Mode;
            internal System.Collections.Generic.List<string[]> Rows;
        }

        private void FormImport_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container, which holds timer1, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.layoutRoot = new TableLayoutPanel();
            this.toolbarLayout = new TableLayoutPanel();
            this.btn_FIleVT = new Button();
            this.modePanel = new Panel();
            this.modeFlow = new FlowLayoutPanel();
            this.rdchip = new RadioButton();
            this.rdvt = new RadioButton();
            this.rdcar = new RadioButton();
            this.lblModeTitle = new Label();
            this.btn_open = new Button();
            this.gridHost = new Panel();
            this.GridImport = new DataGridView();
            this.footerLayout = new TableLayoutPanel();
            this.lblProgressTitle = new Label();
            this.probar = new ProgressBar();
            this.progressFlow = new FlowLayoutPanel();
            this.lblper = new Label();
            this.label1 = new Label();
            this.lbltotalrow = new Label();
            this.btn_Import = new Button();
            this.lblHint = new Label();
            this.openFileDialog1 = new OpenFileDialog();
            this.timer1 = new Timer(this.components);
            this.saveFileDialog1 = new SaveFileDialog();
            this.backgroundWorker1 = new BackgroundWorker();
            this.layoutRoot.SuspendLayout();
            this.toolbarLayout.SuspendLayout();
            this.modePanel.SuspendLayout();
            this.modeFlow.SuspendLayout();
            this.gridHost.SuspendLayout();
            ((ISupportInitialize)this.GridImport).BeginInit();
            this.footerLayout.SuspendLayout();
            this.progressFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutRoot
            // 
            this.layoutRoot.BackColor = Color.FromArgb(232, 241, 250);
            this.layoutRoot.ColumnCount = 1;
            this.layoutRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutRoot.Controls.Add(this.toolbarLayout, 0, 0);
            this.layoutRoot.Controls.Add(this.gridHost, 0, 1);
            this.layoutRoot.Controls.Add(this.footerLayout, 0, 2);
            this.layoutRoot.Dock = DockStyle.Fill;
            this.layoutRoot.Location = new Point(0, 0);
            this.layoutRoot.Name = "layoutRoot";
            this.layoutRoot.Padding = new Padding(14);
            this.layoutRoot.RowCount = 3;
            this.layoutRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 78F));
            this.layoutRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.layoutRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 94F));
            this.layoutRoot.Size = new Size(1080, 680);
            this.layoutRoot.TabIndex = 0;
            // 
            // toolbarLayout
            // 
            this.toolbarLayout.BackColor = Color.White;
            this.toolbarLayout.ColumnCount = 4;
            this.toolbarLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            this.toolbarLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 330F));
            this.toolbarLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.toolbarLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.toolbarLayout.Controls.Add(this.btn_FIleVT, 0, 0);
            this.toolbarLayout.Controls.Add(this.modePanel, 1, 0);
            this.toolbarLayout.Controls.Add(this.btn_open, 3, 0);
            this.toolbarLayout.Dock = DockStyle.Fill;
            this.toolbarLayout.Location = new Point(14, 14);
            this.toolbarLayout.Margin = new Padding(0, 0, 0, 10);
            this.toolbarLayout.Name = "toolbarLayout";
            this.toolbarLayout.Padding = new Padding(12, 9, 12, 9);
            this.toolbarLayout.RowCount = 1;
            this.toolbarLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.toolbarLayout.Size = new Size(1052, 68);
            this.toolbarLayout.TabIndex = 0;
            // 
            // btn_FIleVT
            // 
            this.btn_FIleVT.BackColor = Color.FromArgb(17, 48, 83);
            this.btn_FIleVT.Dock = DockStyle.Fill;
            this.btn_FIleVT.FlatAppearance.BorderSize = 0;
            this.btn_FIleVT.FlatStyle = FlatStyle.Flat;
            this.btn_FIleVT.ForeColor = Color.White;
            this.btn_FIleVT.Location = new Point(12, 9);
            this.btn_FIleVT.Margin = new Padding(0, 0, 12, 0);
            this.btn_FIleVT.Name = "btn_FIleVT";
            this.btn_FIleVT.Size = new Size(178, 50);
            this.btn_FIleVT.TabIndex = 0;
            this.btn_FIleVT.Text = "TẢI FILE MẪU";
            this.btn_FIleVT.UseVisualStyleBackColor = false;
            this.btn_FIleVT.Click += new EventHandler(this.btn_FIleVT_Click);
            // 
            // modePanel
            // 
            this.modePanel.Controls.Add(this.modeFlow);
            this.modePanel.Controls.Add(this.lblModeTitle);
            this.modePanel.Dock = DockStyle.Fill;
            this.modePanel.Location = new Point(202, 9);
            this.modePanel.Margin = new Padding(0);
            this.modePanel.Name = "modePanel";
            this.modePanel.Size = new Size(330, 50);
            this.modePanel.TabIndex = 1;
            // 
            // lblModeTitle
            // 
            this.lblModeTitle.Dock = DockStyle.Top;
            this.lblModeTitle.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblModeTitle.ForeColor = Color.FromArgb(17, 48, 83);
            this.lblModeTitle.Location = new Point(0, 0);
            this.lblModeTitle.Name = "lblModeTitle";
            this.lblModeTitle.Size = new Size(330, 21);
            this.lblModeTitle.TabIndex = 0;
            this.lblModeTitle.Text = "LOẠI DỮ LIỆU IMPORT";
            // 
            // modeFlow
            // 
            this.modeFlow.Controls.Add(this.rdchip);
            this.modeFlow.Controls.Add(this.rdvt);
            this.modeFlow.Controls.Add(this.rdcar);
            this.modeFlow.Dock = DockStyle.Fill;
            this.modeFlow.Location = new Point(0, 21);
            this.modeFlow.Name = "modeFlow";
            this.modeFlow.Padding = new Padding(0, 3, 0, 0);
            this.modeFlow.Size = new Size(330, 29);
            this.modeFlow.TabIndex = 1;
            this.modeFlow.WrapContents = false;
            // 
            // rdchip
            // 
            this.rdchip.AutoSize = true;
            this.rdchip.Checked = true;
            this.rdchip.Location = new Point(3, 6);
            this.rdchip.Margin = new Padding(3, 3, 16, 3);
            this.rdchip.Name = "rdchip";
            this.rdchip.Size = new Size(70, 21);
            this.rdchip.TabIndex = 0;
            this.rdchip.TabStop = true;
            this.rdchip.Text = "Thẻ chip";
            this.rdchip.UseVisualStyleBackColor = true;
            this.rdchip.CheckedChanged += new EventHandler(this.rdchip_CheckedChanged);
            // 
            // rdvt
            // 
            this.rdvt.AutoSize = true;
            this.rdvt.Location = new Point(92, 6);
            this.rdvt.Margin = new Padding(3, 3, 16, 3);
            this.rdvt.Name = "rdvt";
            this.rdvt.Size = new Size(79, 21);
            this.rdvt.TabIndex = 1;
            this.rdvt.Text = "Vé tháng";
            this.rdvt.UseVisualStyleBackColor = true;
            this.rdvt.CheckedChanged += new EventHandler(this.rdchip_CheckedChanged);
            // 
            // rdcar
            // 
            this.rdcar.AutoSize = true;
            this.rdcar.Location = new Point(190, 6);
            this.rdcar.Name = "rdcar";
            this.rdcar.Size = new Size(77, 21);
            this.rdcar.TabIndex = 2;
            this.rdcar.Text = "Bảng Car";
            this.rdcar.UseVisualStyleBackColor = true;
            this.rdcar.CheckedChanged += new EventHandler(this.rdchip_CheckedChanged);
            // 
            // btn_open
            // 
            this.btn_open.BackColor = Color.FromArgb(25, 82, 145);
            this.btn_open.Dock = DockStyle.Fill;
            this.btn_open.FlatAppearance.BorderSize = 0;
            this.btn_open.FlatStyle = FlatStyle.Flat;
            this.btn_open.ForeColor = Color.White;
            this.btn_open.Location = new Point(890, 9);
            this.btn_open.Margin = new Padding(0);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new Size(150, 50);
            this.btn_open.TabIndex = 2;
            this.btn_open.Text = "CHỌN FILE EXCEL";
            this.btn_open.UseVisualStyleBackColor = false;
            this.btn_open.Click += new EventHandler(this.btn_open_Click);
            // 
            // gridHost
            // 
            this.gridHost.BackColor = Color.White;
            this.gridHost.Controls.Add(this.GridImport);
            this.gridHost.Dock = DockStyle.Fill;
            this.gridHost.Location = new Point(14, 92);
            this.gridHost.Margin = new Padding(0);
            this.gridHost.Name = "gridHost";
            this.gridHost.Padding = new Padding(1);
            this.gridHost.Size = new Size(1052, 480);
            this.gridHost.TabIndex = 1;
            // 
            // GridImport
            // 
            this.GridImport.AllowUserToAddRows = false;
            this.GridImport.AllowUserToDeleteRows = false;
            this.GridImport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.GridImport.BackgroundColor = Color.White;
            this.GridImport.BorderStyle = BorderStyle.None;
            this.GridImport.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.GridImport.ColumnHeadersHeight = 34;
            this.GridImport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.GridImport.Dock = DockStyle.Fill;
            this.GridImport.EnableHeadersVisualStyles = false;
            this.GridImport.GridColor = Color.FromArgb(211, 220, 230);
            this.GridImport.Location = new Point(1, 1);
            this.GridImport.Name = "GridImport";
            this.GridImport.RowHeadersVisible = false;
            this.GridImport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GridImport.Size = new Size(1050, 478);
            this.GridImport.TabIndex = 0;
            // 
            // footerLayout
            // 
            this.footerLayout.BackColor = Color.White;
            this.footerLayout.ColumnCount = 4;
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 82F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            this.footerLayout.Controls.Add(this.lblProgressTitle, 0, 0);
            this.footerLayout.Controls.Add(this.probar, 1, 0);
            this.footerLayout.Controls.Add(this.progressFlow, 2, 0);
            this.footerLayout.Controls.Add(this.btn_Import, 3, 0);
            this.footerLayout.Controls.Add(this.lblHint, 0, 1);
            this.footerLayout.Dock = DockStyle.Fill;
            this.footerLayout.Location = new Point(14, 582);
            this.footerLayout.Margin = new Padding(0, 10, 0, 0);
            this.footerLayout.Name = "footerLayout";
            this.footerLayout.Padding = new Padding(12, 10, 12, 10);
            this.footerLayout.RowCount = 2;
            this.footerLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.footerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.footerLayout.Size = new Size(1052, 84);
            this.footerLayout.TabIndex = 2;
            this.footerLayout.SetColumnSpan(this.lblHint, 3);
            this.footerLayout.SetRowSpan(this.btn_Import, 2);
            // 
            // lblProgressTitle
            // 
            this.lblProgressTitle.Dock = DockStyle.Fill;
            this.lblProgressTitle.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblProgressTitle.ForeColor = Color.FromArgb(17, 48, 83);
            this.lblProgressTitle.Location = new Point(15, 10);
            this.lblProgressTitle.Name = "lblProgressTitle";
            this.lblProgressTitle.Size = new Size(76, 34);
            this.lblProgressTitle.TabIndex = 0;
            this.lblProgressTitle.Text = "TIẾN ĐỘ";
            this.lblProgressTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // probar
            // 
            this.probar.Dock = DockStyle.Fill;
            this.probar.Location = new Point(97, 19);
            this.probar.Margin = new Padding(3, 9, 8, 9);
            this.probar.Name = "probar";
            this.probar.Size = new Size(642, 16);
            this.probar.Step = 1;
            this.probar.TabIndex = 1;
            // 
            // progressFlow
            // 
            this.progressFlow.Controls.Add(this.lblper);
            this.progressFlow.Controls.Add(this.label1);
            this.progressFlow.Controls.Add(this.lbltotalrow);
            this.progressFlow.Dock = DockStyle.Fill;
            this.progressFlow.FlowDirection = FlowDirection.LeftToRight;
            this.progressFlow.Location = new Point(749, 10);
            this.progressFlow.Margin = new Padding(0);
            this.progressFlow.Name = "progressFlow";
            this.progressFlow.Padding = new Padding(0, 7, 0, 0);
            this.progressFlow.Size = new Size(100, 34);
            this.progressFlow.TabIndex = 2;
            this.progressFlow.WrapContents = false;
            // 
            // lblper
            // 
            this.lblper.AutoSize = true;
            this.lblper.Location = new Point(3, 7);
            this.lblper.Name = "lblper";
            this.lblper.Size = new Size(15, 17);
            this.lblper.TabIndex = 0;
            this.lblper.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(12, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "/";
            // 
            // lbltotalrow
            // 
            this.lbltotalrow.AutoSize = true;
            this.lbltotalrow.Location = new Point(42, 7);
            this.lbltotalrow.Name = "lbltotalrow";
            this.lbltotalrow.Size = new Size(15, 17);
            this.lbltotalrow.TabIndex = 2;
            this.lbltotalrow.Text = "0";
            // 
            // btn_Import
            // 
            this.btn_Import.BackColor = Color.FromArgb(14, 165, 164);
            this.btn_Import.Dock = DockStyle.Fill;
            this.btn_Import.FlatAppearance.BorderSize = 0;
            this.btn_Import.FlatStyle = FlatStyle.Flat;
            this.btn_Import.ForeColor = Color.White;
            this.btn_Import.Location = new Point(861, 10);
            this.btn_Import.Margin = new Padding(12, 0, 0, 0);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new Size(179, 64);
            this.btn_Import.TabIndex = 4;
            this.btn_Import.Text = "BẮT ĐẦU IMPORT";
            this.btn_Import.UseVisualStyleBackColor = false;
            this.btn_Import.Click += new EventHandler(this.btn_Import_Click);
            // 
            // lblHint
            // 
            this.lblHint.Dock = DockStyle.Fill;
            this.lblHint.ForeColor = Color.FromArgb(91, 105, 123);
            this.lblHint.Location = new Point(15, 44);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(831, 30);
            this.lblHint.TabIndex = 3;
            this.lblHint.Text = "Chọn đúng loại dữ liệu, tải file mẫu nếu cần, sau đó chọn file Excel để xem trước.";
            this.lblHint.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Interval = 300;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(232, 241, 250);
            this.ClientSize = new Size(1080, 680);
            this.Controls.Add(this.layoutRoot);
            this.Font = new Font("Segoe UI", 9.25F);
            this.MinimumSize = new Size(760, 520);
            this.Name = "FormImport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import dữ liệu";
            this.Load += new EventHandler(this.FormImport_Load);
            this.layoutRoot.ResumeLayout(false);
            this.toolbarLayout.ResumeLayout(false);
            this.modePanel.ResumeLayout(false);
            this.modeFlow.ResumeLayout(false);
            this.modeFlow.PerformLayout();
            this.gridHost.ResumeLayout(false);
            ((ISupportInitialize)this.GridImport).EndInit();
            this.footerLayout.ResumeLayout(false);
            this.progressFlow.ResumeLayout(false);
            this.progressFlow.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore IDE1006
