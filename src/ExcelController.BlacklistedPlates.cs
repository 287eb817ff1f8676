/*
 * Builds an Excel workbook through COM interop from a DataSet, in three blocks on one sheet: a
 * summary table from Tables[1], then Tables[0] rows whose IDTICKETMONTH is empty, then Tables[0]
 * rows whose IDTICKETMONTH is not empty. A single running row counter i carries each block's last
 * row into the next block's start, so the blocks must be written in this order. Cell text and
 * styling go through the class helpers rangeManyCells, rangeoneCell and rangeFormatManyCells.
 * Errors end in a message box, and the finally block restores the thread culture and hands the
 * Excel instance to ReleaseHiddenExcelApp.
 */
using System;

using Excel = Microsoft.Office.Interop.Excel;
using System.Data;
using System.Threading;
using System.Globalization;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Expects xematthe to hold at least two tables: Tables[1] with name, vao, ra and tien
        /// columns for the summary, and Tables[0] with the per-vehicle columns read below.
        /// timestart and timeend are only printed as text in row 3. Nothing is returned; the result
        /// is the Excel window made visible at the end.
        /// </summary>
        public static void Excel_XeSoDen(DataSet xematthe,string timestart,string timeend,UserCar nhanvien)
        {
            // The caller's culture is saved so finally can put it back whether the report succeeds
            // or throws.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // en-US makes the "#,##0" format group thousands with commas and makes the "/" in the
            // date formats below print as a slash rather than another culture's date separator.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Declared outside try and set to null so finally can pass it to ReleaseHiddenExcelApp
            // even if ApplicationClass construction throws.
            Excel.Application excel = null;
            try
            {
                Excel.Workbook excelworkBook;
                Excel.Worksheet excelSheet;
                Excel.Range excelCell;

                // Missing.Value is the COM placeholder for an omitted optional argument, so
                // Workbooks.Add creates a workbook from the default template.
                object misValue = System.Reflection.Missing.Value;

                excel = new Excel.ApplicationClass();
                excelworkBook = excel.Workbooks.Add(misValue);
                // Worksheet indexes in the Excel object model start at 1, so this is the
                // workbook's first sheet.
                excelSheet = (Excel.Worksheet)excelworkBook.Worksheets.get_Item(1);
                // The title spans A1 to K2 and appends TitleReport from
                // SetCardProcess.getSetCard(); row 3 below carries the period text.
                rangeManyCells(excelSheet, "A1", "K2", 17, "E46D0A", true, "THÔNG KÊ XE BIỂN SỐ ĐEN "+ SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                rangeManyCells(excelSheet, "A3", "K3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3, false);

                rangeManyCells(excelSheet, "B4", "D4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(excelSheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(excelSheet, "C5", "LƯỢNG XE VÀO", "043CAC", 3, true);
                rangeoneCell(excelSheet, "D5", "LƯỢNG XE RA", "043CAC", 3, true);
                rangeoneCell(excelSheet, "E5", "LƯỢNG TIỀN THU", "043CAC", 3, true);
                // h maps the inner loop index j to a column letter, so j = 0..3 writes B, C, D and
                // E in turn.
                string[] h = { "B", "C", "D", "E" };
                // i starts on the header row 5 and is incremented before each data row, so the
                // first summary row lands on row 6.
                int i = 5;
                // Each Tables[1] row becomes one sheet row; with three summary rows the data fills
                // rows 6, 7 and 8 and i ends at 8.
                foreach (DataRow row in xematthe.Tables[1].Rows)
                {
                    i++;
                    for (int j = 0; j <= 3; j++)
                    {
                        string tmp = h[j].ToString() + i.ToString();
                        excelCell = (Excel.Range)excelSheet.get_Range(tmp, tmp);
                        try
                        {
                            switch (h[j].ToString())
                            {
                                case "B":
                                    // A row whose name contains "Tổng" is written with the
                                    // "ed0808" colour instead of green, so it differs in colour
                                    // from the other rows.
                                    if (row["name"].ToString().Contains("Tổng")) rangeoneCell(excelSheet, tmp, row["name"].ToString(), "ed0808", 2);
                                    else rangeoneCell(excelSheet, tmp, row["name"].ToString(), green, 2);
                                    break;
                                case "E":
                                    // int.Parse on the text form throws for DBNull (empty text),
                                    // for decimal text such as "1000.5" and for values outside int
                                    // range; each case lands in the catch. A value of 1500000
                                    // prints as 1,500,000.
                                    rangeoneCell(excelSheet, tmp, int.Parse(row["tien"].ToString()).ToString("#,##0"), green);
                                    break;
                                case "C":
                                    rangeoneCell(excelSheet, tmp, int.Parse(row["vao"].ToString()).ToString("#,##0"), blue);
                                    break;
                                case "D":
                                    rangeoneCell(excelSheet, tmp, int.Parse(row["ra"].ToString()).ToString("#,##0"), green);
                                    break;

                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure in one cell leaves that cell blank and moves on to the
                            // next column, so one bad value never stops the row or the report.
                            rangeoneCell(excelSheet, tmp, "", 3);
                            continue;
                        }
                    }
                }
                // Continuing the three-row example, i goes from 8 to 9 for the CHI TIẾT heading,
                // 10 for XE VÃNG LAI and 11 for the column headers.
                i++;
                rangeManyCells(excelSheet, "A" + i.ToString(), "K" + i.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                i++;
                rangeManyCells(excelSheet, "A" + i.ToString(), "K" + i.ToString(), 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                i++;
                rangeoneCell(excelSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(excelSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "C" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "D" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(excelSheet, "E" + i.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(excelSheet, "F" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "G" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(excelSheet, "H" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(excelSheet, "I" + i.ToString(), "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(excelSheet, "J" + i.ToString(), "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(excelSheet, "K" + i.ToString(), "TÊN MÁY", "043CAC", 3, true);
                // h is widened to A..K to match the eleven headers just written.
                h = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
                // The filter keeps Tables[0] rows whose IDTICKETMONTH is the empty string; it
                // stays on the shared DefaultView, so every ToTable() call below copies only these
                // rows.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Each column of the data block is styled from row i+1 to row i+count, alternating
                // blue and green; with headers on row 11 and four matching rows that is rows 12 to
                // 15. ToTable() builds a fresh copy on every call, so the same count is recomputed
                // for each column.
                rangeFormatManyCells(excelSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "I" + (1 + i).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "J" + (1 + i).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "K" + (1 + i).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                // stt is the 1-based running number shown in column A; it counts rows within this
                // block only, while i tracks the sheet row.
                int stt = 0;
                foreach (DataRow dr in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    stt++;
                    i++;
                    // j runs 0..10, covering all eleven entries of h.
                    for (int j = 0; j <= 10; j++)
                    {
                        string tmp = h[j].ToString() + i.ToString();
                        excelCell = (Excel.Range)excelSheet.get_Range(tmp, tmp);
                        try
                        {
                            switch (h[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(excelSheet, tmp, stt.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelSheet, tmp, dr["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(excelSheet, tmp, dr["ID"].ToString());
                                    break;
                                case "D":
                                    // The direct cast needs a DateTime in TIMESTART; a DBNull
                                    // throws InvalidCastException, which the catch turns into a
                                    // blank cell. Output is day/month/year with 24-hour time.
                                    rangeoneCell(excelSheet, tmp, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));

                                    break;
                                case "E":
                                    rangeoneCell(excelSheet, tmp, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "F":
                                    rangeoneCell(excelSheet, tmp, dr["DIGIT"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(excelSheet, tmp, dr["LOAIXE"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(excelSheet, tmp, dr["IDIN"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(excelSheet, tmp, dr["IDOUT"].ToString());
                                    break;
                                case "J":
                                    // COST goes through the same int.Parse and "#,##0" path as the
                                    // summary amounts, with the same failure cases.
                                    rangeoneCell(excelSheet, tmp, int.Parse(dr["COST"].ToString()).ToString("#,##0"));
                                    break;
                                case "K":
                                    rangeoneCell(excelSheet, tmp, dr["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            rangeoneCell(excelSheet, tmp, "", 3);
                            continue;
                        }
                    }
                }
                // The monthly block heading spans A to M because this block has thirteen columns,
                // two more than the previous block.
                i++;
                rangeManyCells(excelSheet, "A" + i.ToString(), "M" + i.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                i++;
                rangeoneCell(excelSheet, "A" + i.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(excelSheet, "B" + i.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "C" + i.ToString(), "TÊN KH", "043CAC", 3, true);
                rangeoneCell(excelSheet, "D" + i.ToString(), "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(excelSheet, "E" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "F" + i.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(excelSheet, "G" + i.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(excelSheet, "H" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(excelSheet, "I" + i.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(excelSheet, "J" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(excelSheet, "K" + i.ToString(), "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(excelSheet, "L" + i.ToString(), "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(excelSheet, "M" + i.ToString(), "TÊN MÁY", "043CAC", 3, true);
                // h is widened to A..M to match the thirteen headers.
                h = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M" };
                // The opposite filter selects rows with a non-empty IDTICKETMONTH.
                // Tables[0].DefaultView still carries this filter after the method returns.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // The colour alternation here starts with green on column A, the reverse of the
                // previous block.
                rangeFormatManyCells(excelSheet, "A" + (1 + i).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "B" + (1 + i).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "C" + (1 + i).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "D" + (1 + i).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "E" + (1 + i).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "F" + (1 + i).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "G" + (1 + i).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "H" + (1 + i).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "I" + (1 + i).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "J" + (1 + i).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "K" + (1 + i).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(excelSheet, "L" + (1 + i).ToString(), "L" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(excelSheet, "M" + (1 + i).ToString(), "M" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                stt = 0;
                foreach (DataRow dr in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    stt++;
                    i++;
                    // j runs 0..12; NAME and COMPANY take columns C and D, which puts the
                    // remaining fields two columns to the right of where they sit in the previous
                    // block.
                    for (int j = 0; j <= 12; j++)
                    {
                        string tmp = h[j].ToString() + i.ToString();
                        excelCell = (Excel.Range)excelSheet.get_Range(tmp, tmp);
                        try
                        {
                            switch (h[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(excelSheet, tmp, stt.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(excelSheet, tmp, dr["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(excelSheet, tmp, dr["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(excelSheet, tmp, dr["COMPANY"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(excelSheet, tmp, dr["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(excelSheet, tmp, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));

                                    break;
                                case "G":
                                    rangeoneCell(excelSheet, tmp, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "H":
                                    rangeoneCell(excelSheet, tmp, dr["DIGIT"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(excelSheet, tmp, dr["LOAIXE"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(excelSheet, tmp, dr["IDIN"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(excelSheet, tmp, dr["IDOUT"].ToString());
                                    break;
                                case "L":
                                    rangeoneCell(excelSheet, tmp, int.Parse(dr["COST"].ToString()).ToString("#,##0"));
                                    break;
                                case "M":
                                    rangeoneCell(excelSheet, tmp, dr["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // As in the other blocks, a failing cell is left blank and the loop
                            // moves to the next column.
                            rangeoneCell(excelSheet, tmp, "");
                            continue;
                        }
                    }

                }

                // AutoFit runs once after every block is written, so column widths fit all the
                // text on the sheet.
                excelSheet.Columns.AutoFit();
                // Making Excel visible hands the workbook to the user; nothing here saves it to
                // disk.
                excel.Visible = true;

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Restored in finally so the caller's thread culture is back in place even after
                // the message box path.
                Thread.CurrentThread.CurrentCulture = ci;
                // excel is still null here if ApplicationClass construction failed.
                ReleaseHiddenExcelApp(excel);
            }
        }
    }
}
