/*
 * Builds a one-sheet Excel workbook on screen from a caller-supplied DataSet, in two variants that
 * differ only in title text, one caption and where one serial column comes from. Each method
 * starts Excel, writes a title block and a two-column summary from Tables[1], then two detail
 * sections from Tables[0], split by whether IDTICKETMONTH is the empty string, through the class's
 * rangeManyCells, rangeoneCell and rangeFormatManyCells helpers. One row counter, i, carries the
 * current sheet row from block to block, so the blocks must be written in this order. The thread
 * culture is set to en-US for the whole run and restored in finally, where ReleaseHiddenExcelApp
 * is also called.
 */
using System;
using System.Linq;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Reflection;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Reads summary rows (name, RA) from Tables[1] and detail rows (IDTICKETMONTH, STTTHE, ID,
        /// TIMESTART, DIGIT, LOAIXE, IDIN, COMPUTER, plus NAME and COMPANY for the second section)
        /// from Tables[0]. Per-cell problems leave blank cells, and any other exception is shown in
        /// a message box, so the method returns normally either way and the caller cannot tell that
        /// it failed. On return, Tables[0].DefaultView.RowFilter is still set to the second
        /// section's filter.
        /// </summary>
        public static void Excel_XeChuaRa(DataSet xematthe, string timestart, string timeend)
        {
            // The caller's culture is saved first so that finally can put it back, even when Excel
            // throws part way through.
            System.Globalization.CultureInfo formerCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-US sets the grouping separator for "#,##0" and the date separator that '/'
            // becomes in "dd/MM/yyyy" below, so 12345 is written as "12,345" whatever the
            // machine's culture. It also applies to every Excel interop call until finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // Declared outside try and set to null so finally can pass it on even when the Excel
            // constructor itself throws.
            Excel.Application xlApp = null;
            try
            {
                Excel.Workbook xlWorkBook;
                Excel.Worksheet xlWorkSheet;
                // Missing.Value tells COM that the optional template argument is omitted, so
                // Workbooks.Add uses its default.
                object misValue = System.Reflection.Missing.Value;
                xlApp = new Excel.Application();
                xlWorkBook = xlApp.Workbooks.Add(misValue);
                // Excel collections are 1-based, so item 1 is the first sheet of the new workbook.
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
                // Rows 1 to 3 are fixed. The A1:H2 block gets the report title from
                // SetCardProcess.getSetCard().TitleReport, and A3:H3 gets timestart and timeend
                // exactly as the caller formatted them.
                rangeManyCells(xlWorkSheet, "A1", "H2", 17, "E46D0A", true, "THÔNG KÊ XE TỒN " + SetCardProcess.getSetCard().TitleReport, 3, 3);
                rangeManyCells(xlWorkSheet, "A3", "H3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3);
                // The summary uses only columns B and C. Row 4 holds its heading and row 5 its
                // captions, so summary data starts on row 6.
                rangeManyCells(xlWorkSheet, "B4", "C4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(xlWorkSheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C5", "LƯỢNG XE TỒN", "043CAC", 3, true);
                Excel.Range xlRange;
                string[] cells = new string[2] { "B", "C" };
                // i always names the last row used, and each block increments it before writing.
                // Starting at 5 puts the first summary row on row 6.
                int i = 5;
                // One sheet row per row of Tables[1]. With 3 rows they go to rows 6, 7 and 8, and
                // i ends at 8.
                foreach (DataRow r in xematthe.Tables[1].Rows)
                {
                    i++;
                    // k runs over the entries of cells, and the switch chooses what to write by
                    // the column letter, not by k.
                    for (int k = 0; k <= 1; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "B":
                                    // A name containing "Tổng" is passed with colour ed0808
                                    // instead of green, so those rows are marked apart from the
                                    // rest wherever they fall. Contains here is an ordinal,
                                    // case-sensitive match.
                                    if (r["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(xlWorkSheet, a, r["name"].ToString(), "ed0808", 2);
                                    else
                                        rangeoneCell(xlWorkSheet, a, r["name"].ToString(), green, 2);
                                    break;
                                case "C":
                                    // RA goes through int.Parse and back out with grouping, so
                                    // "1500" becomes "1,500". DBNull turns into "" and a
                                    // non-integer text fails to parse; either way int.Parse throws
                                    // and the catch below writes an empty cell instead.
                                    rangeoneCell(xlWorkSheet, a, int.Parse(r["RA"].ToString()).ToString("#,##0"), blue, 3);
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // A failure in one cell is swallowed here. Only that cell is blanked,
                            // and the loop goes on with the next column and row.
                            rangeoneCell(xlWorkSheet, a, "", 3);
                        }
                    }
                }
                // The row right after the summary, with no blank spacer, holds the CHI TIẾT
                // heading. With 3 summary rows that is row 9.
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "H" + i.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                i++;
                // The next row (row 10 in the example) heads the section of rows whose
                // IDTICKETMONTH is empty.
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "H" + i.ToString(), 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                i++;
                // Row 11 in the example holds eight captions, A to H, in the same order the data
                // loop below fills the columns.
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "MÁY VÀO", "043CAC", 3, true);
                // cells is reassigned to eight letters, and the k <= 7 bound in the loop below
                // depends on that length.
                cells = new string[8] { "A", "B", "C", "D", "E", "F", "G", "H" };
                // This RowFilter is set on the DataTable's shared DefaultView, so it changes what
                // every later ToTable call returns. It also stays on the caller's table
                // afterwards. It keeps rows whose IDTICKETMONTH equals the empty string.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Each column is pre-formatted from row i+1 to row i+count, where count is the
                // filtered row count. With i = 11 and 4 rows that gives A12:A15. Colours alternate
                // blue and green across columns. With no matching rows the end address is row i,
                // one above the start.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                // num is the serial number for column A and counts from 1 within this section.
                int num = 0;
                // ToTable builds a fresh copy of the filtered rows. The filter has not changed
                // since the counts above, so these are the same rows that were counted for
                // formatting.
                foreach (DataRow r in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    num++;
                    // i moves down one row per data row, so the rows written match the range
                    // formatted above.
                    i++;
                    for (int k = 0; k <= 7; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "A":
                                    rangeoneCell(xlWorkSheet, a, num.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, a, r["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, a, r["ID"].ToString());
                                    break;
                                case "D":
                                    // TIMESTART must hold a DateTime. DBNull makes the cast throw,
                                    // and the catch blanks the cell. The output is
                                    // day/month/four-digit year followed by 24-hour time.
                                    rangeoneCell(xlWorkSheet, a, ((DateTime)r["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, a, r["DIGIT"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, a, r["LOAIXE"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, a, r["IDIN"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, a, r["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            rangeoneCell(xlWorkSheet, a, "", 3);
                        }
                    }
                }
                // The second detail heading spans A to J, wider than the earlier ones, because
                // this section has ten columns.
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "J" + i.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                i++;
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "TÊN KH", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "I" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "J" + i.ToString(), "MÁY", "043CAC", 3, true);
                // Now ten letters, matching the k <= 9 bound and the ten captions just written.
                cells = new string[10] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                // The inverse filter: rows whose IDTICKETMONTH is not the empty string. This is
                // the value left on the DefaultView when the method returns.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // This section's colours start with green, the reverse of the first section's
                // blue-first order.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (1 + i).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (1 + i).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                // Serial numbering restarts at 1 for the second section.
                num = 0;
                foreach (DataRow r in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    num++;
                    i++;
                    for (int k = 0; k <= 9; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "A":
                                    rangeoneCell(xlWorkSheet, a, num.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, a, r["STTTHE"].ToString());
                                    break;
                                case "C":
                                    // NAME and COMPANY are read only in this section. The first
                                    // section's loop never touches them.
                                    rangeoneCell(xlWorkSheet, a, r["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(xlWorkSheet, a, r["COMPANY"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, a, r["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, a, ((DateTime)r["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, a, r["DIGIT"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, a, r["LOAIXE"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, a, r["IDIN"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(xlWorkSheet, a, r["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // Unlike the earlier catches, this one calls rangeoneCell without the
                            // trailing 3, so a different overload handles the blank cell.
                            rangeoneCell(xlWorkSheet, a, "");
                        }
                    }
                }

                // AutoFit runs after every value is written, so each column's width follows its
                // longest text, including the long merged headings.
                xlWorkSheet.Columns.AutoFit();
                // The workbook is only made visible, never saved. What happens to it is up to the
                // user.
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // Any failure not caught per cell ends here, such as a missing table or Excel
                // failing to start. Only the message is shown, and the method returns normally.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The culture is restored before Excel is released, so the caller's formatting is
                // back even if the release call throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = formerCI;
                // Runs after success and failure alike. xlApp is still null here if the Excel
                // constructor threw.
                ReleaseHiddenExcelApp(xlApp);
            }
        }
        /// <summary>
        /// Follows the same data flow and row bookkeeping as Excel_XeChuaRa. The differences are
        /// the row 1 title text, the caption TÊN MÁY for the last column of both detail sections,
        /// and column A of the second section, which comes from the row's STT column instead of the
        /// running counter.
        /// </summary>
        public static void Excel_XeQuaDem(DataSet xematthe, string timestart, string timeend)
        {
            System.Globalization.CultureInfo formerCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Same culture switch as the first report, needed for the "#,##0" and date patterns
            // below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Excel.Application xlApp = null;
            try
            {
                Excel.Workbook xlWorkBook;
                Excel.Worksheet xlWorkSheet;
                object misValue = System.Reflection.Missing.Value;
                xlApp = new Excel.Application();
                xlWorkBook = xlApp.Workbooks.Add(misValue);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
                // Only the title text differs from the other report. Rows 2 to 5, including the
                // summary captions, are identical.
                rangeManyCells(xlWorkSheet, "A1", "H2", 17, "E46D0A", true, "THÔNG KÊ XE QUA ĐÊM " + SetCardProcess.getSetCard().TitleReport, 3, 3);
                rangeManyCells(xlWorkSheet, "A3", "H3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3);
                rangeManyCells(xlWorkSheet, "B4", "C4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(xlWorkSheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C5", "LƯỢNG XE TỒN", "043CAC", 3, true);
                Excel.Range xlRange;
                string[] cells = new string[2] { "B", "C" };
                // Same starting point as the first report, so summary data begins on row 6.
                int i = 5;
                foreach (DataRow r in xematthe.Tables[1].Rows)
                {
                    i++;
                    for (int k = 0; k <= 1; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "B":
                                    // Rows whose name contains "Tổng" get colour ed0808, the
                                    // others green, just as in the first report.
                                    if (r["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(xlWorkSheet, a, r["name"].ToString(), "ed0808", 2);
                                    else
                                        rangeoneCell(xlWorkSheet, a, r["name"].ToString(), green, 2);
                                    break;
                                case "C":
                                    // Same rule as before: a DBNull or non-integer RA makes
                                    // int.Parse throw, and the catch leaves the cell empty.
                                    rangeoneCell(xlWorkSheet, a, int.Parse(r["RA"].ToString()).ToString("#,##0"), blue, 3);
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            rangeoneCell(xlWorkSheet, a, "", 3);
                        }
                    }
                }
                // The detail heading goes on the row right after the last summary row.
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "H" + i.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "H" + i.ToString(), 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                i++;
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "TÊN MÁY", "043CAC", 3, true);
                cells = new string[8] { "A", "B", "C", "D", "E", "F", "G", "H" };
                // This method also changes the caller's shared DefaultView. This filter selects
                // rows with an empty IDTICKETMONTH.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // The format range ends at row i plus the filtered count, the same arithmetic as
                // in the first report.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                // The serial number counts from 1 for this section.
                int num = 0;
                foreach (DataRow r in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    num++;
                    i++;
                    for (int k = 0; k <= 7; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "A":
                                    rangeoneCell(xlWorkSheet, a, num.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, a, r["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, a, r["ID"].ToString());
                                    break;
                                case "D":
                                    // Same DateTime cast and pattern as the first report. A
                                    // non-DateTime value blanks the cell.
                                    rangeoneCell(xlWorkSheet, a, ((DateTime)r["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, a, r["DIGIT"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, a, r["LOAIXE"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, a, r["IDIN"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, a, r["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            rangeoneCell(xlWorkSheet, a, "", 3);
                        }
                    }
                }
                // The second section's heading row, spanning A to J for its ten columns.
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "J" + i.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                i++;
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "TÊN KH", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "I" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "J" + i.ToString(), "TÊN MÁY", "043CAC", 3, true);
                cells = new string[10] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                // Flipped to non-empty IDTICKETMONTH. This filter stays on the view after return.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (1 + i).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (1 + i).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                // num is still reset and incremented for each row, but column A in this section is
                // filled from the row's STT column, not from num.
                num = 0;
                foreach (DataRow r in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    num++;
                    i++;
                    for (int k = 0; k <= 9; k++)
                    {
                        string a = cells[k].ToString() + i.ToString();
                        xlRange = xlWorkSheet.get_Range(a, a);
                        try
                        {
                            switch (cells[k].ToString())
                            {
                                case "A":
                                    // STT is read from the data row. If Tables[0] has no STT
                                    // column the indexer throws, the catch leaves A blank, and the
                                    // rest of the row is still written.
                                    rangeoneCell(xlWorkSheet, a, r["STT"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, a, r["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, a, r["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(xlWorkSheet, a, r["COMPANY"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, a, r["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, a, ((DateTime)r["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, a, r["DIGIT"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, a, r["LOAIXE"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, a, r["IDIN"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(xlWorkSheet, a, r["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            // The blank-cell call here also leaves off the trailing 3, as in the
                            // first report's second section.
                            rangeoneCell(xlWorkSheet, a, "");
                        }
                    }
                }

                // Widths are fitted once, after both detail sections are filled.
                xlWorkSheet.Columns.AutoFit();
                // Shown to the user unsaved, as in the first report.
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The user sees only its message.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The caller's culture is put back before Excel is released.
                System.Threading.Thread.CurrentThread.CurrentCulture = formerCI;
                // Called on every path. xlApp is null if starting Excel failed.
                ReleaseHiddenExcelApp(xlApp);
            }
        }
    }
}
