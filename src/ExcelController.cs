/*
 * Builds Excel workbooks from DataTables through Office interop and shows them to the user. Each
 * of the two public export methods starts an Excel application, adds a workbook, fills its first
 * worksheet row by row and makes Excel visible. The private rangeoneCell, rangeManyCells and
 * rangeFormatManyCells overloads do the per-cell and per-block work: merging, bordering, font
 * styling and writing values through Range.Formula. Both exports switch the thread culture to
 * en-US while they run, then in finally restore it and pass the application to
 * ReleaseHiddenExcelApp. An error in the body ends the export with a message box, while an error
 * reading a single cell only blanks that cell.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using DataTable = System.Data.DataTable;
namespace LorveLio
{
    internal partial class ExcelController
    {
        /// <summary>
        /// Hex RGB strings without a leading "#", the form the styling helpers expect. The exports
        /// alternate them across the data columns, so neighbouring columns get different font
        /// colors.
        /// </summary>
        private static readonly string blue = "0000FF", green = "008000", red = "FF0000";

        /// <summary>
        /// Styles a single cell as a bordered, Times New Roman size 11 cell and writes formula into
        /// it. The horizontal value goes to Excel unchanged, and vertical alignment is fixed at 2.
        /// Returns the Range so callers can style it further.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, string formula, string color, int horizontal = 3, bool bold = true)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            expressionValue.Font.Name = (object)"Times New Roman";
            expressionValue.Font.Size = (object)11;
            ColorConverter colorConverter = new ColorConverter();
            // The color string gets "#" added so ColorConverter parses it as hex RGB.
            // ColorTranslator.ToOle then turns the Color into the OLE color integer that Excel's
            // Font.Color takes. A string that is not valid hex makes ConvertFromString throw.
            expressionValue.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            expressionValue.Font.Bold = (object)bold;
            expressionValue.HorizontalAlignment = (object)horizontal;
            expressionValue.VerticalAlignment = (object)2;
            // The value is written through Formula, so text beginning with "=" is evaluated by
            // Excel and other text is stored as a constant. It is set last, so the value lands in
            // an already styled cell.
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Same styling as the overload above, plus the column width and row height of the cell.
        /// The whole column and row change, so other cells in that column or row take on the same
        /// size.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, string formula, string color, int horizontal, int width, int height, bool bold = true)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            expressionValue.Font.Name = (object)"Times New Roman";
            expressionValue.Font.Size = (object)11;
            ColorConverter colorConverter = new ColorConverter();
            expressionValue.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            expressionValue.Font.Bold = (object)bold;
            expressionValue.HorizontalAlignment = (object)horizontal;
            expressionValue.VerticalAlignment = (object)2;
            expressionValue.Formula = (object)formula;
            expressionValue.ColumnWidth = (object)width;
            expressionValue.RowHeight = (object)height;
            return expressionValue;
        }
        /// <summary>
        /// Writes a value and sets the column width only, with no border, font or alignment
        /// changes.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, string formula, int width)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.Formula = (object)formula;
            expressionValue.ColumnWidth = (object)width;
            return expressionValue;
        }
        /// <summary>
        /// The plainest writer: it only sets the value and keeps any font, color and border the
        /// cell already has. The export loops rely on this, because rangeFormatManyCells styles
        /// each data column before the rows are filled.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, string formula)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Writes a value and sizes the cell's column and row, without any styling.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, int width, int height, string formula)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.Formula = (object)formula;
            expressionValue.ColumnWidth = (object)width;
            expressionValue.RowHeight = (object)height;
            return expressionValue;
        }
        /// <summary>
        /// Writes a value with the given horizontal alignment and vertical alignment 2, without
        /// border or font changes.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, string formula, int horizontal, bool bold)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.HorizontalAlignment = (object)horizontal;
            expressionValue.VerticalAlignment = (object)2;
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Bordered single cell whose font size, bold flag and color are all chosen by the caller.
        /// Unlike the other styled overloads, it leaves the font name as it is.
        /// </summary>
        private static Range rangeoneCell(_Worksheet worksheet, string range, int fontSize, string color, bool fontBold, string formula, int horizontal)
        {
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range);
            expressionValue.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            expressionValue.Font.Size = (object)fontSize;
            ColorConverter colorConverter = new ColorConverter();
            expressionValue.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            expressionValue.Font.Bold = (object)fontBold;
            expressionValue.HorizontalAlignment = (object)horizontal;
            expressionValue.VerticalAlignment = (object)2;
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Merges range through range2 into one cell, styles that merged block (Times New Roman,
        /// given size and color, bold) and writes formula into it. The exports use it for titles,
        /// section labels and the totals row. With isBorder set, the thin border goes around the
        /// whole block only.
        /// </summary>
        private static Range rangeManyCells(_Worksheet worksheet, string range, string range2, int fontSize, string color, bool fontBold, string formula, int vertical = 2, int tt = 3, bool isBorder = false)
        {
            ((Range)worksheet.get_Range((object)range, (object)range2)).Merge((object)false);
            // The range is fetched again after merging, and all styling goes through this second
            // reference.
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range2);
            if (isBorder)
            {
                expressionValue.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            }
            expressionValue.Font.Name = (object)"Times New Roman";
            expressionValue.Font.Size = (object)fontSize;
            ColorConverter colorConverter = new ColorConverter();
            expressionValue.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            expressionValue.Font.Bold = (object)true;
            expressionValue.HorizontalAlignment = (object)tt;
            expressionValue.VerticalAlignment = (object)vertical;
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Merged-block variant that also sets column width and row height. For a multi-column
        /// range, ColumnWidth is applied to every column in it.
        /// </summary>
        private static Range rangeManyCells(_Worksheet worksheet, string range, string range2, int fontSize, string color, bool fontBold, string formula, int vertical, int horizontal, int width, int height, bool isborder = false)
        {
            ((Range)worksheet.get_Range((object)range, (object)range2)).Merge((object)false);
            Range expressionValue = (Range)worksheet.get_Range((object)range, (object)range2);
            if (isborder)
            {
                expressionValue.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            }
            expressionValue.Font.Name = (object)"Times New Roman";
            expressionValue.Font.Size = (object)fontSize;
            ColorConverter colorConverter = new ColorConverter();
            expressionValue.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            expressionValue.Font.Bold = (object)true;
            expressionValue.HorizontalAlignment = (object)horizontal;
            expressionValue.VerticalAlignment = (object)vertical;
            expressionValue.ColumnWidth = (object)width;
            expressionValue.RowHeight = (object)height;
            expressionValue.Formula = (object)formula;
            return expressionValue;
        }
        /// <summary>
        /// Prepares a block of cells for data rows. Merge with true merges only across each row, so
        /// a one-column block such as A4:A10 keeps one cell per row. It draws an optional outline
        /// around the block and sets font name and color, so values written later by the plain
        /// rangeoneCell overload take on that look.
        /// </summary>
        private static Range rangeFormatManyCells(_Worksheet worksheet, string range, string range2, string color, bool isborder)
        {
            ((Range)worksheet.get_Range((object)range, (object)range2)).Merge((object)true);
            Range volatile_Range = (Range)worksheet.get_Range((object)range, (object)range2);
            if (isborder)
            {
                volatile_Range.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            }
            volatile_Range.Font.Name = (object)"Times New Roman";
            ColorConverter colorConverter = new ColorConverter();
            volatile_Range.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            return volatile_Range;
        }
        /// <summary>
        /// Same as the overload above, plus column width and row height applied across the block.
        /// </summary>
        private static Range rangeFormatManyCells(_Worksheet worksheet, string range, string range2, string color, int width, int height, bool isborder)
        {
            ((Range)worksheet.get_Range((object)range, (object)range2)).Merge((object)true);
            Range volatile_Range = (Range)worksheet.get_Range((object)range, (object)range2);
            if (isborder)
            {
                volatile_Range.BorderAround((object)XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, (object)XlColorIndex.xlColorIndexAutomatic);
            }
            volatile_Range.Font.Name = (object)"Times New Roman";
            ColorConverter colorConverter = new ColorConverter();
            volatile_Range.Font.Color = (object)ColorTranslator.ToOle((Color)colorConverter.ConvertFromString("#" + color));
            volatile_Range.ColumnWidth = (object)width;
            volatile_Range.RowHeight = (object)height;
            return volatile_Range;
        }
        /// <summary>
        /// Exports login sessions to one sheet. A merged title over A1:F2 names the user from the
        /// first row's second column, headers go on row 3, and each DataRow gets one row from row
        /// 4. A merged total row goes directly under the last data row. Cell values come from named
        /// columns, but the running total is read from column index 5 and treated as minutes.
        /// </summary>
        public static void Excel_ThongTinDangNhap(DataTable dtWorkAssign)
        {
            // The thread culture is switched so that culture-dependent formatting below follows
            // en-US rules, such as the "/" date separator in the dd/MM/yyyy pattern. The original
            // culture is kept here and restored in finally.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Application application = null;
            try
            {
                object missing = Missing.Value;
                application = new Application();
                Workbook workbook = application.Workbooks.Add(missing);
                Worksheet expressionValue = (Worksheet)workbook.Worksheets[(object)1];
                // Rows[0] is read here, so an empty table throws at this point and the catch shows
                // the message. Excel has already been started by then and is still handed to
                // ReleaseHiddenExcelApp.
                ExcelController.rangeManyCells(expressionValue, "A1", "F2", 13, "E46D0A", true, "THÔNG KÊ THỜI GIAN ĐĂNG NHẬP \nNHÂN VIÊN " + dtWorkAssign.Rows[0][1].ToString() + " " + SetCardProcess.getSetCard().TitleReport, 3, 3, true);
                ExcelController.rangeoneCell(expressionValue, "A3", "STT", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "B3", "TÊN NHÂN VIÊN", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "C3", "TG VÀO", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "D3", "TG RA", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "E3", "MÁY", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "F3", "TỔNG GIỜ", "043CAC", 3, true);
                // Each data column's block is styled before any value is written, from row 4 to
                // row 3 + Rows.Count, which are exactly the rows the loop below writes. Colors
                // alternate blue and green per column.
                ExcelController.rangeFormatManyCells(expressionValue, "A4", "A" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "B4", "B" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.green, true);
                ExcelController.rangeFormatManyCells(expressionValue, "C4", "C" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "D4", "D" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.green, true);
                ExcelController.rangeFormatManyCells(expressionValue, "E4", "E" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "F4", "F" + (object)(3 + dtWorkAssign.Rows.Count), ExcelController.green, true);
                string[] strArray = new string[6]
                {
          "A",
          "B",
          "C",
          "D",
          "E",
          "F"
                };
                // Starts at the header row and is incremented before each row is written. So the
                // first DataRow lands on row 4, and after the loop index1 is the last data row.
                int index1 = 3;
                int num1 = 0;
                foreach (DataRow row in dtWorkAssign.Rows)
                {
                    // An empty value adds nothing. A non-empty value that is not an integer makes
                    // int.Parse throw outside the per-cell try, which aborts the whole export into
                    // the outer catch before Excel is made visible.
                    if (row[5].ToString() != "")
                        num1 += int.Parse(row[5].ToString());
                    ++index1;
                    // Walks columns A to F by index into strArray, so the bound 5 must match that
                    // array's length.
                    for (int index2 = 0; index2 <= 5; ++index2)
                    {
                        string range = strArray[index2].ToString() + index1.ToString();
                        Range volatile_Range = (Range)expressionValue.get_Range((object)range, (object)range);
                        // A failure reading or converting one field, such as a missing column name
                        // or a value that is not a DateTime, is caught for that cell alone. The
                        // cell is left empty and the rest of the row continues.
                        try
                        {
                            switch (((string)strArray[index2]).ToString())
                            {
                                case "A":
                                    ExcelController.rangeoneCell(expressionValue, range, row["rownumber"].ToString());
                                    // Inside the for loop, continue ends this switch and moves on
                                    // to the next column.
                                    continue;
                                case "B":
                                    ExcelController.rangeoneCell(expressionValue, range, row["nameuser"].ToString());
                                    continue;
                                case "C":
                                    // ToString of DBNull gives an empty string, so a null start
                                    // time produces an empty cell instead of reaching the DateTime
                                    // cast. Otherwise the date gets a leading apostrophe so Excel
                                    // keeps the formatted text as typed rather than converting it
                                    // to a date value.
                                    if (row["timestart"].ToString() == "")
                                        ExcelController.rangeoneCell(expressionValue, range, "");
                                    else
                                        ExcelController.rangeoneCell(expressionValue, range, "'" + ((DateTime)row["timestart"]).ToString("dd/MM/yyyy HH:mm"));
                                    continue;
                                case "D":
                                    // Same handling as the start time: empty for DBNull, otherwise
                                    // text in the dd/MM/yyyy HH:mm pattern.
                                    if (row["timeend"].ToString() == "")
                                        ExcelController.rangeoneCell(expressionValue, range, "");
                                    else
                                        ExcelController.rangeoneCell(expressionValue, range, "'" + ((DateTime)row["timeend"]).ToString("dd/MM/yyyy HH:mm"));
                                    continue;
                                case "E":
                                    ExcelController.rangeoneCell(expressionValue, range, row["computer"].ToString());
                                    continue;
                                case "F":
                                    ExcelController.rangeoneCell(expressionValue, range, row["totalhour"].ToString());
                                    continue;
                                // Reached only if strArray holds a letter not listed above; such a
                                // cell is left empty.
                                default:
                                    ExcelController.rangeoneCell(expressionValue, range, "");
                                    continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            ExcelController.rangeoneCell(expressionValue, range, "");
                        }
                    }
                }
                // The total row sits directly under the last data row. With two DataRows, data
                // fills rows 4 and 5 and the total goes on row 6.
                int index3 = index1 + 1;
                // num1 is split into days, hours and minutes by integer division. For example,
                // 1530 gives 1530 / 60 = 25 hours, so 1 day, 25 % 24 = 1 hour, and 1530 % 60 = 30
                // minutes.
                int num2 = num1 / 60 / 24;
                int num3 = num1 / 60 % 24;
                int num4 = num1 % 60;
                ExcelController.rangeManyCells(expressionValue, "A" + index3.ToString(), "F" + index3.ToString(), 13, "FF0000", true, "TỔNG CỘNG : " + num2.ToString() + " Ngày " + num3.ToString() + " Giờ " + num4.ToString() + " Phút", 2, 3, true);
                // AutoFit runs after all values are written, so column widths follow the final
                // content.
                expressionValue.Columns.AutoFit();
                // The workbook is shown to the user rather than saved; nothing in this method
                // writes it to disk.
                application.Visible = true;
            }
            catch (Exception ex)
            {
                // Any error outside the per-cell try, including a failure to start Excel, ends the
                // export with only the exception message shown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the caller's culture is restored and the
                // application reference is passed on. That reference is null if Excel never
                // started.
                Thread.CurrentThread.CurrentCulture = currentCulture;
                ExcelController.ReleaseHiddenExcelApp(application);
            }
        }
        /// <summary>
        /// Exports vehicle cards in two sections on one sheet. A summary table from tblTongQuat
        /// sits under a merged title over A1:D2 and a label over A3:C3. Right after the last
        /// summary row come the label and header rows of a detail table from tblChiTiet.
        /// </summary>
        public static void Excel_ThongTinTheXe(DataTable tblTongQuat, DataTable tblChiTiet)
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Application application = null;
            try
            {
                object missing = Missing.Value;
                application = new Application();
                Workbook workbook = application.Workbooks.Add(missing);
                Worksheet expressionValue = (Worksheet)workbook.Worksheets[(object)1];
                // The title spans A1:D2 to cover the four detail columns, while the summary
                // section below uses only A to C.
                ExcelController.rangeManyCells(expressionValue, "A1", "D2", 18, "E46D0A", true, "DANH SÁCH THẺ XE " + SetCardProcess.getSetCard().TitleReport, 3, 3, true);
                ExcelController.rangeManyCells(expressionValue, "A3", "C3", 11, "FF0000", true, "TỔNG QUÁT", 3, 2, true);
                ExcelController.rangeoneCell(expressionValue, "A4", "LOẠI XE", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "B4", "TỔNG SỐ", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "C4", "TÌNH TRẠNG", "043CAC", 3, true);
                // Summary columns are pre-styled from row 5 to row 4 + Rows.Count, matching the
                // rows the loop fills.
                ExcelController.rangeFormatManyCells(expressionValue, "A5", "A" + (object)(4 + tblTongQuat.Rows.Count), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "B5", "B" + (object)(4 + tblTongQuat.Rows.Count), ExcelController.green, true);
                ExcelController.rangeFormatManyCells(expressionValue, "C5", "C" + (object)(4 + tblTongQuat.Rows.Count), ExcelController.blue, true);
                string[] strArray1 = new string[3] { "A", "B", "C" };
                // The header is row 4, and this is incremented before writing, so summary data
                // starts at row 5 and index1 ends on the last summary row.
                int index1 = 4;
                foreach (DataRow row in (InternalDataCollectionBase)tblTongQuat.Rows)
                {
                    ++index1;
                    for (int index2 = 0; index2 <= 2; ++index2)
                    {
                        string range = strArray1[index2].ToString() + index1.ToString();
                        Range volatile_Range = (Range)expressionValue.get_Range((object)range, (object)range);
                        try
                        {
                            switch (((string)strArray1[index2]).ToString())
                            {
                                case "A":
                                    ExcelController.rangeoneCell(expressionValue, range, row["typename"].ToString());
                                    break;
                                case "B":
                                    // The total is parsed as an integer and formatted with
                                    // "#,##0". Under the en-US culture set above this puts a comma
                                    // between thousands, so 12500 becomes 12,500. A value that is
                                    // not an integer throws, and the catch blanks the cell.
                                    ExcelController.rangeoneCell(expressionValue, range, int.Parse(row["total"].ToString()).ToString("#,##0"));
                                    break;
                                case "C":
                                    ExcelController.rangeoneCell(expressionValue, range, row["isusing"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // This catch uses the overload that also sets horizontal alignment,
                            // unlike the detail loop's catch.
                            ExcelController.rangeoneCell(expressionValue, range, "", 3, false);
                        }
                    }
                }
                // With three summary rows (5 to 7), the detail label goes on row 8, its header on
                // row 9, and detail data starts at row 10.
                int index3 = index1 + 1;
                ExcelController.rangeManyCells(expressionValue, "A" + index3.ToString(), "D" + index3.ToString(), 11, "FF0000", true, "CHI TIẾT", 3, 2, true);
                int index4 = index3 + 1;
                ExcelController.rangeoneCell(expressionValue, "A" + index4.ToString(), "SỐ TT", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "B" + index4.ToString(), "MÃ THẺ", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "C" + index4.ToString(), "LOẠI XE", "043CAC", 3, true);
                ExcelController.rangeoneCell(expressionValue, "D" + index4.ToString(), "TÌNH TRẠNG", "043CAC", 3, true);
                // Detail columns are pre-styled from the row after the header down to header row +
                // Rows.Count. These are the same rows the loop below fills as index4 advances.
                ExcelController.rangeFormatManyCells(expressionValue, "A" + (object)(1 + index4), "A" + (object)(tblChiTiet.Rows.Count + index4), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "B" + (object)(1 + index4), "B" + (object)(tblChiTiet.Rows.Count + index4), ExcelController.green, true);
                ExcelController.rangeFormatManyCells(expressionValue, "C" + (object)(1 + index4), "C" + (object)(tblChiTiet.Rows.Count + index4), ExcelController.blue, true);
                ExcelController.rangeFormatManyCells(expressionValue, "D" + (object)(1 + index4), "D" + (object)(tblChiTiet.Rows.Count + index4), ExcelController.green, true);
                string[] strArray2 = new string[4] { "A", "B", "C", "D" };
                // index4 continues from the header row, so each detail DataRow lands one row
                // further down. A failure reading a field blanks only that cell.
                foreach (DataRow row in (InternalDataCollectionBase)tblChiTiet.Rows)
                {
                    ++index4;
                    for (int index2 = 0; index2 <= 3; ++index2)
                    {
                        string range = strArray2[index2].ToString() + index4.ToString();
                        Range volatile_Range = (Range)expressionValue.get_Range((object)range, (object)range);
                        try
                        {
                            switch (((string)strArray2[index2]).ToString())
                            {
                                case "A":
                                    ExcelController.rangeoneCell(expressionValue, range, row["identify"].ToString());
                                    break;
                                case "B":
                                    ExcelController.rangeoneCell(expressionValue, range, row["id"].ToString());
                                    break;
                                case "C":
                                    ExcelController.rangeoneCell(expressionValue, range, row["typename"].ToString());
                                    break;
                                case "D":
                                    ExcelController.rangeoneCell(expressionValue, range, row["isusing"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            ExcelController.rangeoneCell(expressionValue, range, "");
                        }
                    }
                }
                // AutoFit runs after both sections, so widths account for summary and detail
                // values in the shared columns.
                expressionValue.Columns.AutoFit();
                application.Visible = true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
                // As in the login export, the culture is restored and Excel cleanup happens in
                // finally, however the body ended.
                ExcelController.ReleaseHiddenExcelApp(application);
            }
        }
    }
}
