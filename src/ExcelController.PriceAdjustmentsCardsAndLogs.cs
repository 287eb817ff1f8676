/*
 * Builds Excel reports through COM interop from DataTables, and reads one worksheet back into a
 * DataTable through OLE DB. Each export method saves the thread culture and switches it to en-US.
 * It then starts a new Excel instance, adds a workbook and writes title and header cells on the
 * first sheet. Next it formats the data area and writes one sheet row per DataRow, using a switch
 * to map each column letter to a DataRow field. Finally it autofits the sheet, makes Excel
 * visible, and in a finally block restores the culture and passes the instance to
 * ReleaseHiddenExcelApp. Errors are shown in a message box, and an error in a single cell leaves
 * that cell blank. ReadExcel opens the file with the ACE provider, falls back to Jet, and fills a
 * table from the sheet named Sheet1.
 */
using System;
using System.Reflection;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Threading;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Writes a price-change report from tblChinhgia. A summary block in rows 3 to 8 holds the
        /// totals, and a detail block has its header in row 10 with one data row per DataRow from
        /// row 11 on. The table must supply the columns ROW, ID, DIGIT, COSTBEFORE, COST, NOTE,
        /// TIMESTART, TIMEEND, DATEUPDATE and ACCOUNT. For example, a table with 3 rows fills sheet
        /// rows 11 to 13.
        /// </summary>
        public static void Excel_DSXeDieuChinhGia(DataTable tblChinhgia)

        {

            // The caller's culture is kept here so the finally block can put it back, whatever
            // happens in between.
            CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            // While the report is built, number formatting such as "#,##0" and Double.Parse follow
            // en-US rules: a comma groups thousands and a dot marks decimals. For example, 15000
            // is written as "15,000".
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            // The instance is declared outside the try so the finally block can reach it. If the
            // constructor throws, it is still null when it is passed to ReleaseHiddenExcelApp.
            Excel.Application excelApp = null;
            try
            {

                Excel.Workbook excelWorkBook;
                Excel.Worksheet excelWorkSheet;
                // Missing.Value fills an optional COM argument, so Workbooks.Add creates a default
                // new workbook.
                object misValue = System.Reflection.Missing.Value;

                excelApp = new Excel.ApplicationClass();
                excelWorkBook = excelApp.Workbooks.Add(misValue);
                // Excel sheet indexes start at 1, so this is the first sheet of the new workbook.
                excelWorkSheet = (Excel.Worksheet)excelWorkBook.Worksheets.get_Item(1);
                // The title across A1:J2 joins the fixed heading with TitleReport from the current
                // SetCardProcess settings.
                rangeManyCells(excelWorkSheet, "A1", "J2", 14, "E46D0A", true, "DANH SÁCH XE THAY ĐỔI TIỀN THU "
                   + SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                // Only labels are written in the summary block here; the values in B5 to B8 are
                // written after the loop, because the totals are known only then.
                rangeManyCells(excelWorkSheet, "A3", "B3",12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(excelWorkSheet, "A4", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "B4", "TỔNG CỘNG", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "A5", "Tiền lúc trước", green, 3, false);
                rangeoneCell(excelWorkSheet, "A6", "Tiền lúc sau", green, 3, false);
                rangeoneCell(excelWorkSheet, "A7", "Chênh lệch", green, 3, false);
                rangeoneCell(excelWorkSheet, "A8", "Tổng xe", green, 3, false);

                // The detail section header spans A9:J9, and its column captions follow in row 10.
                rangeManyCells(excelWorkSheet, "A9", "J9",12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                rangeoneCell(excelWorkSheet, "A10", "STT", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "B10", "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "C10", "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "D10", "TIỀN TRƯỚC", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "E10", "TIỀN SAU", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "F10", "GHI CHÚ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "G10", "NGÀY VÀO", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "H10", "NGÀY RA", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "I10", "NGÀY XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "J10", "NGƯỜI XỬ LÝ", "043CAC", 3, true);

                // Each data column from row 11 to 10 + Rows.Count is formatted before writing,
                // with colours alternating blue and green by column. For example, 25 rows give
                // A11:A35.
                rangeFormatManyCells(excelWorkSheet, "A11", "A" + (10 + tblChinhgia.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "B11", "B" + (10 + tblChinhgia.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "C11", "C" + (10 + tblChinhgia.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "D11", "D" + (10 + tblChinhgia.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "E11", "E" + (10 + tblChinhgia.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "F11", "F" + (10 + tblChinhgia.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "G11", "G" + (10 + tblChinhgia.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "H11", "H" + (10 + tblChinhgia.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "I11", "I" + (10 + tblChinhgia.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "J11", "J" + (10 + tblChinhgia.Rows.Count).ToString(), green, true);
                Excel.Range excelCell;
                // Despite its name, this array holds the column letters; index j picks the letter
                // for the current cell.
                string[] row = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                // Starting at 10 makes the first increment in the loop land on row 11, directly
                // below the header row.
                int i = 10;
                // These are running sums of the before and after amounts and the row count, used
                // later for B5 to B8.
                double cotns = 0;
                double cotsau = 0;
                int sl = 0;
                foreach (DataRow dr in tblChinhgia.Rows)
                {
                    i++;
                    // This parse sits outside the per-cell try. A value that is not numeric, or
                    // DBNull, which gives "", throws to the outer catch: the report stops and a
                    // message box shows the error.
                    cotns = cotns + Double.Parse(dr["COSTBEFORE"].ToString());
                    cotsau = cotsau + Double.Parse(dr["COST"].ToString());
                    sl = sl + 1;

                    // j runs from 0 to 9, one pass for each of the ten column letters A to J.
                    for (int j = 0; j <= 9; j++)
                    {
                        string pos = row[j].ToString() + i.ToString();
                        excelCell = ((Excel.Worksheet)excelWorkSheet).get_Range(pos, pos);
                        try
                        {
                            // The switch turns the column letter into the DataRow field to write;
                            // a new column needs both a letter in the array and a case here.
                            switch (row[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(excelWorkSheet, pos, dr["ROW"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelWorkSheet, pos, dr["ID"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(excelWorkSheet, pos, dr["DIGIT"].ToString());
                                    break;
                                case "D":
                                    // The amount is parsed as an integer and grouped, so "15000"
                                    // becomes "15,000". A string with a decimal part fails
                                    // int.Parse, and the catch below leaves the cell blank.
                                    rangeoneCell(excelWorkSheet, pos, int.Parse(dr["COSTBEFORE"].ToString()).ToString("#,##0"));
                                    break;
                                case "E":
                                    rangeoneCell(excelWorkSheet, pos, int.Parse(dr["COST"].ToString()).ToString("#,##0"));
                                    break;
                                case "F":
                                    rangeoneCell(excelWorkSheet, pos, dr["NOTE"].ToString());
                                    break;
                                case "G":
                                    // The cast needs a real DateTime. DBNull throws
                                    // InvalidCastException, and the catch writes an empty cell.
                                    rangeoneCell(excelWorkSheet, pos, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "H":
                                    rangeoneCell(excelWorkSheet, pos, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "I":
                                    rangeoneCell(excelWorkSheet, pos, ((DateTime)dr["DATEUPDATE"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "J":
                                    rangeoneCell(excelWorkSheet, pos, dr["ACCOUNT"].ToString());
                                    break;
                            }
                        }
                        catch (Exception) { rangeoneCell(excelWorkSheet, pos, "", 3,false); }
                    }
                }
                // The totals are written only after every row has been added. For example,
                // before-amounts of 30000 and 20000 and after-amounts of 25000 and 20000 give
                // 50,000, 45,000, 5,000 and 2.
                rangeoneCell(excelWorkSheet, "B5", cotns.ToString("#,##0"), blue, 3, false);
                rangeoneCell(excelWorkSheet, "B6", cotsau.ToString("#,##0"), blue, 3, false);
                // The difference is before minus after, so a positive value means the amount
                // collected went down.
                rangeoneCell(excelWorkSheet, "B7", (cotns - cotsau).ToString("#,##0"), blue, 3, false);
                rangeoneCell(excelWorkSheet, "B8", sl.ToString("#,##0"), blue, 3, false);
                // Autofit comes after all cells are filled, so the column widths match the final
                // content.
                excelWorkSheet.Columns.AutoFit();
                // Showing Excel hands the unsaved workbook to the user; nothing is saved to disk
                // here.
                excelApp.Visible = true;
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                // The culture is restored in finally, so it returns to the caller's value even
                // after an exception or an early return.
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(excelApp);
            }


        }
        /// <summary>
        /// Returns the first table read from the worksheet Sheet1 of the file at fullpath. It
        /// returns null when Duong_dan is null or 4 characters or fewer, or when any step fails.
        /// For example, "a.xls" (5 characters) lets the read go ahead, while "a.xl" returns null.
        /// Only fullpath is opened.
        /// </summary>
        public static DataTable ReadExcel(string fullpath, string Duong_dan)
        {

            try
            {
                if (Duong_dan != null)
                    if (Duong_dan.Length > 4)
                    {
                        OleDbConnection cnn = new OleDbConnection();
                        // This tries the ACE 12.0 provider first. "Excel 8.0" is the Extended
                        // Properties setting for the 97–2003 workbook format, and with no HDR
                        // setting the first sheet row is taken as column names.
                        cnn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=Excel 8.0;Data Source=" + fullpath);
                        // The "$" after the name addresses a worksheet. A file with no sheet named
                        // Sheet1 makes the query fail, and the outer catch returns null.
                        string sqlx = "Select * FROM [Sheet1$]";
                        try
                        {
                            // If ACE cannot open the file, for example because that provider is
                            // not installed, the catch below retries with Jet.
                            cnn.Open();
                        }
                        catch
                        {
                            // This is the Jet 4.0 fallback with the same query. If it also fails,
                            // the exception reaches the outer catch, which returns null.
                            cnn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Extended Properties=Excel 8.0;Data Source=" + fullpath);
                            sqlx = "Select * FROM [Sheet1$]";
                            cnn.Open();
                        }
                        try
                        {
                            OleDbCommand cmn = new OleDbCommand(sqlx, cnn);
                            OleDbDataAdapter da = new OleDbDataAdapter();
                            da.SelectCommand = cmn;
                            DataSet ds = new DataSet();
                            // Fill creates one table in the DataSet from the query result; the
                            // first table is the sheet's data.
                            da.Fill(ds);
                            return ds.Tables[0];
                        }
                        finally
                        {
                            // The connection is closed in finally, so it also closes when Fill
                            // throws or after the return value has been taken.
                            cnn.Close();
                        }

                    }
                // This is reached only when Duong_dan is null or too short.
                return null;
            }
            catch { return null; }
        }

        /// <summary>
        /// Exports a four-column list with headers identify, ID, using and type in row 1 and one
        /// DataRow per sheet row from row 2. The header captions are the same as the DataRow column
        /// names the switch reads.
        /// </summary>
        public static void ExportDSThe(DataTable dataTable)
        {

            CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Excel.Application excelApp = null;
            try
            {

                Excel.Workbook excelWorkBook;
                Excel.Worksheet excelWorkSheet;
                object misValue = System.Reflection.Missing.Value;

                excelApp = new Excel.ApplicationClass();
                excelWorkBook = excelApp.Workbooks.Add(misValue);
                excelWorkSheet = (Excel.Worksheet)excelWorkBook.Worksheets.get_Item(1);
                //cau truc cot
                rangeoneCell(excelWorkSheet, "A1", "identify", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "B1", "ID", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "C1", "using", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "D1", "type", "043CAC", 3, true);

                // The data area runs from row 2 to 1 + Rows.Count; for example, 40 rows give
                // A2:A41.
                rangeFormatManyCells(excelWorkSheet, "A2", "A" + (1 + dataTable.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "B2", "B" + (1 + dataTable.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "C2", "C" + (1 + dataTable.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "D2", "D" + (1 + dataTable.Rows.Count).ToString(), blue, true);

                Excel.Range excelCell;
                string[] row = { "A", "B", "C", "D" };
                // Starting at 1 makes the first data row land on sheet row 2, under the header.
                int i = 1;
                foreach (DataRow dr in dataTable.Rows)
                {
                    i++;

                    for (int j = 0; j <= 3; j++)
                    {
                        string pos = row[j].ToString() + i.ToString();
                        excelCell = ((Excel.Worksheet)excelWorkSheet).get_Range(pos, pos);
                        try
                        {
                            switch (row[j].ToString())
                            {
                                case "A":
                                    // ToString on DBNull gives an empty string, so missing values
                                    // become empty cells without reaching the catch.
                                    rangeoneCell(excelWorkSheet, pos, dr["identify"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelWorkSheet, pos, dr["ID"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(excelWorkSheet, pos, dr["using"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(excelWorkSheet, pos, dr["type"].ToString());
                                    break;
                            }
                        }
                        catch (Exception) { rangeoneCell(excelWorkSheet, pos, ""); }
                    }
                }
                excelWorkSheet.Columns.AutoFit();
                excelApp.Visible = true;
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(excelApp);
            }


        }
        /// <summary>
        /// Writes a six-column log report. Rows 1 to 4 hold the title, date and condition texts,
        /// row 5 holds the headers, and data starts at row 6.
        /// </summary>
        public static void Excel_ThongKeNhatkyHT(string title, string date, string condition, DataTable DataSource)
        {
            CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Excel.Application excelApp = null;
            try
            {
                // This return runs inside the try, so finally still restores the culture and calls
                // ReleaseHiddenExcelApp, with excelApp still null.
                if (DataSource == null) return;
                Excel.Workbook excelWorkBook;
                Excel.Worksheet excelWorkSheet;
                object misValue = System.Reflection.Missing.Value;

                excelApp = new Excel.ApplicationClass();
                excelWorkBook = excelApp.Workbooks.Add(misValue);
                excelWorkSheet = (Excel.Worksheet)excelWorkBook.Worksheets.get_Item(1);
                // The caller's title is joined with TitleReport. The date and condition texts go
                // on rows 3 and 4, each across columns A to F.
                rangeManyCells(excelWorkSheet, "A1", "F2",14, "F46D0A", true, title + " " + SetCardProcess.getSetCard().TitleReport, 2, 3, false);

                rangeManyCells(excelWorkSheet, "A3", "F3", 12, "F46D0A", true, date, 2, 3, false);
                rangeManyCells(excelWorkSheet, "A4", "F4", 12, "F46D0A", true, condition, 2, 3, false);
                //cau truc cot
                rangeoneCell(excelWorkSheet, "A5", "STT", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "B5", "LOẠI XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "C5", "NGÀY XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "D5", "NỘI DUNG", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "E5", "NGƯỜI XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "F5", "MÁY", "043CAC", 3, true);


                Excel.Range excelCell;
                string[] row = { "A", "B", "C", "D", "E", "F" };
                // Starting at 5 puts the first data row on row 6, below the header row.
                int i = 5;
                rangeFormatManyCells(excelWorkSheet, "A6", "A" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "B6", "B" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "C6", "C" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "D6", "D" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "E6", "E" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "F6", "F" + (5 + DataSource.Rows.Count).ToString(), green, true);
                foreach (DataRow dr in DataSource.Rows)
                {
                    i++;

                    for (int j = 0; j <= 5; j++)
                    {
                        string pos = row[j].ToString() + i.ToString();
                        excelCell = ((Excel.Worksheet)excelWorkSheet).get_Range(pos, pos);
                        try
                        {
                            switch (row[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(excelWorkSheet, pos, dr["identify"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelWorkSheet, pos, dr["loaithaotac"].ToString());
                                    break;
                                case "C":
                                    // Only the date part is written, as day/month/year; the time
                                    // of day is dropped. A non-DateTime value throws, and the cell
                                    // is left blank.
                                    rangeoneCell(excelWorkSheet, pos, ((DateTime)dr["ngayxuly"]).ToString("dd/MM/yyyy"));
                                    break;
                                case "D":
                                    // This is the only cell call in this method that passes a
                                    // fourth argument, 200, and it is used just for the content
                                    // column.
                                    rangeoneCell(excelWorkSheet, pos, dr["thongtin"].ToString(),200);
                                    break;
                                case "E":
                                    rangeoneCell(excelWorkSheet, pos, dr["nguoixuly"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(excelWorkSheet, pos, dr["may"].ToString());
                                    break;
                                
                            }
                        }
                        catch (Exception) { rangeoneCell(excelWorkSheet, pos, ""); }
                    }
                }
                i++;

                // Unlike the other exports, row heights are autofit too, and this happens before
                // the columns are autofit.
                excelWorkSheet.Rows.AutoFit();
                excelWorkSheet.Columns.AutoFit();
                excelApp.Visible = true;
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(excelApp);
            }
        }
        /// <summary>
        /// Writes a 17-column card log, A to Q, with the same title rows 1 to 4 and header row 5 as
        /// the method above. This one has no null check: a null DataSource throws at the first
        /// rangeFormatManyCells call, and the outer catch shows the message.
        /// </summary>
        public static void Excel_ThongKeNhatky(string title, string date, string condition, DataTable DataSource)
        {

            CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;

            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            Excel.Application excelApp = null;
            try
            {

                Excel.Workbook excelWorkBook;
                Excel.Worksheet excelWorkSheet;
                object misValue = System.Reflection.Missing.Value;

                excelApp = new Excel.ApplicationClass();
                excelWorkBook = excelApp.Workbooks.Add(misValue);
                excelWorkSheet = (Excel.Worksheet)excelWorkBook.Worksheets.get_Item(1);
                rangeManyCells(excelWorkSheet, "A1", "Q2",14, "E46D0A", true, title + " "+ SetCardProcess.getSetCard().TitleReport, 2, 3, false);

                rangeManyCells(excelWorkSheet, "A3", "Q3", 12, "E46D0A", true, date, 2, 3, false);
                rangeManyCells(excelWorkSheet, "A4", "Q4", 12, "E46D0A", true, condition, 2, 3, false);
                //cau truc cot
                rangeoneCell(excelWorkSheet, "A5", "STT", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "B5", "LOẠI XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "C5", "NGÀY XỬ LÝ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "D5", "STT THẺ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "E5", "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "F5", "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "G5", "NGÀY BẮT ĐẦU", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "H5", "NGÀY HẾT HẠN", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "I5", "TÊN KHÁCH HÀNG", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "J5", "ĐỊA CHỈ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "K5", "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "L5", "CMND", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "M5", "EMAIL", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "N5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "O5", "KIỂU XE", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "P5", "GHI CHÚ", "043CAC", 3, true);
                rangeoneCell(excelWorkSheet, "Q5", "NGƯỜI XỬ LÝ", "043CAC", 3, true);
                
                Excel.Range excelCell;
                // The 17 letters match j from 0 to 16; adding a column means extending this array,
                // the loop bound, the header cells, the formatting calls and the switch.
                string[] row = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q" };
                int i = 5;
                // The data area runs from row 6 to 5 + Rows.Count; for example, 10 rows give
                // A6:A15.
                rangeFormatManyCells(excelWorkSheet, "A6", "A" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "B6", "B" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "C6", "C" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "D6", "D" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "E6", "E" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "F6", "F" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "G6", "G" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "H6", "H" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "I6", "I" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "J6", "J" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "K6", "K" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "L6", "L" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "M6", "M" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "N6", "N" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "O6", "O" + (5 + DataSource.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(excelWorkSheet, "P6", "P" + (5 + DataSource.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(excelWorkSheet, "Q6", "Q" + (5 + DataSource.Rows.Count).ToString(), blue, true);

                foreach (DataRow dr in DataSource.Rows)
                {
                    i++;

                    for (int j = 0; j <= 16; j++)
                    {
                        string pos = row[j].ToString() + i.ToString();
                        excelCell = ((Excel.Worksheet)excelWorkSheet).get_Range(pos, pos);
                        try
                        {
                            switch (row[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(excelWorkSheet, pos, dr["identify"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelWorkSheet, pos, dr["processtype"].ToString());
                                    break;
                                case "C":
                                    // Only the process date is cast and formatted as
                                    // day/month/year; the other date columns below are written
                                    // with plain ToString.
                                    rangeoneCell(excelWorkSheet, pos, ((DateTime)dr["dateprocess"]).ToString("dd/MM/yyyy"));
                                    break;
                                case "D":
                                    rangeoneCell(excelWorkSheet, pos, dr["stt"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(excelWorkSheet, pos, dr["id"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(excelWorkSheet, pos, dr["digit"].ToString());
                                    break;
                                case "G":
                                    // If this field holds a DateTime, ToString uses the en-US
                                    // pattern set at the top: month first, with the time and
                                    // AM/PM. Column C uses dd/MM/yyyy instead.
                                    rangeoneCell(excelWorkSheet, pos, dr["datestart"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(excelWorkSheet, pos, dr["dateend"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(excelWorkSheet, pos, dr["tenkh"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(excelWorkSheet, pos, dr["address"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(excelWorkSheet, pos, dr["company"].ToString());
                                    break;
                                case "L":
                                    rangeoneCell(excelWorkSheet, pos, dr["cmnd"].ToString());
                                    break;
                                case "M":
                                    rangeoneCell(excelWorkSheet, pos, dr["email"].ToString());
                                    break;
                                case "N":
                                    rangeoneCell(excelWorkSheet, pos, dr["carkind"].ToString());
                                    break;
                                case "O":
                                    rangeoneCell(excelWorkSheet, pos, dr["cartype"].ToString());
                                    break;
                                case "P":
                                    rangeoneCell(excelWorkSheet, pos, dr["note"].ToString());
                                    break;
                                case "Q":
                                    rangeoneCell(excelWorkSheet, pos, dr["account"].ToString());
                                    break;
                            }
                        }
                        catch (Exception) { rangeoneCell(excelWorkSheet, pos, ""); }
                    }
                }
                i++;

                // Only columns are autofit here; row heights stay at Excel's default.
                excelWorkSheet.Columns.AutoFit();
                excelApp.Visible = true;
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message); }
            finally
            {
                // The culture is restored and the instance released on every path, including
                // errors caught above.
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(excelApp);
            }


        }
    }
}
