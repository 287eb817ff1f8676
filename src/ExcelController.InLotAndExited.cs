/*
 * Builds two Excel reports through COM interop from DataSets: vehicles still parked in the lot,
 * and vehicles that left within a given period. Each public method saves the thread culture and
 * switches it to en-US. It then starts a hidden Excel instance, adds a blank workbook, and writes
 * a title, a summary block and detail sections into the first sheet. A running row counter `stt`
 * places each block below the one before it, and the shared helpers `rangeManyCells`,
 * `rangeoneCell` and `rangeFormatManyCells` do the cell writing. Excel is made visible only after
 * every block is written; the `finally` block restores the culture and calls
 * `ReleaseHiddenExcelApp`, which quits only an instance that is still hidden.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Globalization;
using System.Runtime.InteropServices;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Shuts down an Excel instance that never became visible. The report methods set `Visible
        /// = true` only after every block is written, so visibility tells a finished report (left
        /// open for the user) from a failed one (closed here).
        /// </summary>
        private static void ReleaseHiddenExcelApp(Excel.Application xlApp)
        {
            // `xlApp` is still null when the `finally` block runs after `new Excel.Application()`
            // itself failed, so there is nothing to close.
            if (xlApp == null)
                return;
            try
            {
                // A visible instance now belongs to the user and is left running with its
                // workbook.
                if (!xlApp.Visible)
                {
                    // Turning alerts off first stops `Quit` from showing a save prompt for the
                    // unsaved, partly written workbook, so the hidden process can close without
                    // user input.
                    xlApp.DisplayAlerts = false;
                    xlApp.Quit();
                    // Releasing the runtime-callable wrapper drops this process's COM reference so
                    // that the Excel process can exit. Any exception in this block is swallowed so
                    // that cleanup inside a `finally` never replaces the original outcome.
                    Marshal.ReleaseComObject(xlApp);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the lot-stock report. `Tables[0]` gives summary rows (`name`, `xeton`).
        /// `Tables[1]` gives parked vehicles with `IDTICKETMONTH`, `idpart`, `STT`, `NAME`,
        /// `ADDRESS`, `ID`, `TIMESTART`, `DIGIT` and `COMPUTER`. `Tables[2]` gives groups, with the
        /// group id in column 0 and a label in column 1. Monthly and walk-in detail rows are listed
        /// under one header row per group.
        /// </summary>
        public static void Excel_ThongTinXeTon(DataSet xeton)
        {
            // The caller's culture is kept here and restored in `finally`, so the switch below
            // never leaks out, even when an exception is thrown.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // Under en-US, `#,##0` uses comma group separators and `/` in the date pattern prints
            // as a slash, so the numbers and dates written below look the same whatever culture
            // the machine uses.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Starts as null so the `finally` block can tell whether an Excel instance was ever
            // created.
            Excel.Application xlApp = null;
            try
            {
                Excel.Workbook xlWorkBook;
                Excel.Worksheet xlWorkSheet;
                // `Missing.Value` fills the optional template argument of `Workbooks.Add`, which
                // gives a new default workbook.
                object misValue = System.Reflection.Missing.Value;

                xlApp = new Excel.Application();

                xlWorkBook = xlApp.Workbooks.Add(misValue);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

                // The title is merged over A1:H2 and ends with `TitleReport` from the set-card
                // settings. If `getSetCard()` returns null, the member access throws here: the
                // outer catch shows the message and the still-hidden Excel is quit.
                rangeManyCells(xlWorkSheet, "A1", "H2", 14, "E46D0A", true, "THÔNG KÊ XE TỒN BÃI " + SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                rangeManyCells(xlWorkSheet, "D4", "E4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(xlWorkSheet, "D5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E5", "LƯỢNG XE TỒN", "043CAC", 3, true);
                // Formats one summary row per `Tables[0]` row, starting at row 6. With 3 summary
                // rows the ranges are D6:D8 and E6:E8, matching rows 6 to 8 that the loop below
                // fills.
                rangeFormatManyCells(xlWorkSheet, "D6", "D" + (5 + xeton.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "E6", "E" + (5 + xeton.Tables[0].Rows.Count).ToString(), green, true);
                //Thong ke Tong quat xe ton
                Excel.Range range;
                // The array maps the loop index to a column letter, and the `switch` picks the
                // field by that letter. The array and the loop bound must stay the same length.
                string[] arr = { "D", "E" };
                // `stt` always holds the row last written. It is raised before each write, so the
                // first summary row lands on row 6, just under the header on row 5.
                int stt = 5;
                foreach (DataRow dr in xeton.Tables[0].Rows)
                {
                    stt++;
                    for (int j = 0; j <= 1; j++)
                    {
                        string myvar = arr[j].ToString() + stt;
                        range = xlWorkSheet.Range[myvar, myvar];
                        // Each cell has its own `try`, so one bad value blanks only that cell and
                        // the remaining cells and rows are still written.
                        try
                        {
                            switch (arr[j].ToString())
                            {
                                case "D":
                                    // Summary rows whose name contains "Tổng" get the `ed0808`
                                    // colour and different style arguments, so they stand out from
                                    // the per-type rows.
                                    if (dr["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(xlWorkSheet, myvar, dr["name"].ToString(), "ed0808", 2, false);
                                    else rangeoneCell(xlWorkSheet, myvar, dr["name"].ToString());
                                    break;
                                case "E":
                                    // The count is parsed as an integer and then regrouped, so
                                    // 1234 becomes "1,234". A blank or non-integer value throws
                                    // `FormatException`, which the catch turns into an empty cell.
                                    rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["xeton"].ToString()).ToString("#,##0"));
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            rangeoneCell(xlWorkSheet, myvar, "", 3, false);
                        }
                    }
                }

                // Skips three empty rows after the summary. With 3 summary rows, `stt` goes from 8
                // to 12, and the "CHI TIẾT" banner lands on row 12, "XE THÁNG" on row 13 and the
                // column headers on row 14.
                stt += 4;
                rangeManyCells(xlWorkSheet, "A" + stt, "H" + stt, 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                stt++;
                rangeManyCells(xlWorkSheet, "A" + stt, "H" + stt, 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                stt++;
                rangeoneCell(xlWorkSheet, "A" + stt, "TT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + stt, "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + stt, "TÊN KH", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + stt, "ĐỊA CHỈ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + stt, "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + stt, "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + stt, "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + stt, "TÊN MÁY", "043CAC", 3, true);
                // The detail table has eight columns, A to H, so the column map is replaced before
                // the loops that use it.
                arr = new string[] { "A", "B", "C", "D", "E", "F", "G", "H" };
                // Keeps only rows with a non-empty `IDTICKETMONTH` (monthly tickets). `ToTable()`
                // copies the rows the view currently passes, so it must be called after the filter
                // is set.
                xeton.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // The formatted height is the count of filtered vehicles plus one header row per
                // group in `Tables[2]`. For example, 5 monthly vehicles in 2 groups with `stt` =
                // 14 format rows 15 to 21, which is 7 rows.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + stt), "A" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + stt), "B" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + stt), "C" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + stt), "D" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + stt), "E" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + stt), "F" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + stt), "G" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + stt), "H" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);

                // For each group, `Tables[1]` is filtered down to that group's monthly vehicles,
                // and a merged A:H row carries the group label from column 1. A group with no
                // vehicles still gets its label row.
                foreach (DataRow dr in xeton.Tables[2].Rows)
                {
                    // The group id from column 0 is placed inside quotes in the filter, so
                    // `idpart` is compared as text. This filter replaces the one set above, and
                    // the `IDTICKETMONTH` condition is repeated to keep only monthly rows.
                    xeton.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH <> '' and idpart = '" + dr[0].ToString() + "'";
                    stt++;
                    rangeManyCells(xlWorkSheet, "A" + stt, "H" + stt, 12, "E46AAA", true, dr[1].ToString(), 2, 2, true);
                    // Column A numbering restarts at 1 for each group. Column B copies the data's
                    // own `STT` value.
                    int i = 0;
                    foreach (DataRow dr1 in xeton.Tables[1].DefaultView.ToTable().Rows)
                    {
                        stt++;
                        i++;
                        for (int j = 0; j <= 7; j++)
                        {
                            string myvar = arr[j].ToString() + stt;
                            range = xlWorkSheet.Range[myvar, myvar];
                            try
                            {
                                switch (arr[j].ToString())
                                {
                                    case "A":
                                        rangeoneCell(xlWorkSheet, myvar, i.ToString());
                                        break;
                                    case "B":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["STT"].ToString());
                                        break;
                                    case "C":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["NAME"].ToString());
                                        break;
                                    case "D":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["ADDRESS"].ToString());
                                        break;
                                    case "E":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["ID"].ToString());
                                        break;
                                    case "F":
                                        // `TIMESTART` is unboxed straight to `DateTime`. A null
                                        // stored as `DBNull` throws `InvalidCastException`, and
                                        // that cell is left empty.
                                        rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr1["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "G":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["DIGIT"].ToString());
                                        break;
                                    case "H":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["COMPUTER"].ToString());
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                rangeoneCell(xlWorkSheet, myvar, "");
                            }
                        }
                    }
                }



                // Leaves three blank rows after the last monthly vehicle before the walk-in
                // section.
                stt += 4;
                // The walk-in table has only six columns, so its banner is merged across A:F.
                rangeManyCells(xlWorkSheet, "A" + stt, "F" + stt, 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                stt++;
                rangeoneCell(xlWorkSheet, "A" + stt, "TT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + stt, "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + stt, "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + stt, "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + stt, "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + stt, "TÊN MÁY", "043CAC", 3, true);
                arr = new string[] { "A", "B", "C", "D", "E", "F" };
                // Selects walk-in rows, those with an empty `IDTICKETMONTH`, which is the opposite
                // of the monthly filter above.
                xeton.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Uses the same height rule as the monthly block: the filtered walk-in count plus
                // one group header row for each `Tables[2]` row.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + stt), "A" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + stt), "B" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + stt), "C" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + stt), "D" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + stt), "E" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + stt), "F" + (xeton.Tables[1].DefaultView.ToTable().Rows.Count + xeton.Tables[2].Rows.Count + stt), green, true);

                foreach (DataRow dr in xeton.Tables[2].Rows)
                {
                    // Walk-in numbering also restarts at 1 for every group.
                    int i = 0;
                    // Narrows the walk-in rows to the current group. After the loop, the last
                    // group's filter stays on the caller's `Tables[1].DefaultView`.
                    xeton.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH = '' and idpart = '" + dr[0].ToString() + "'";
                    stt++;
                    rangeManyCells(xlWorkSheet, "A" + stt, "F" + stt, 12, "E46AAA", true, dr[1].ToString(), 2, 2, true);
                    foreach (DataRow dr1 in xeton.Tables[1].DefaultView.ToTable().Rows)
                    {
                        i++;
                        stt++;
                        for (int j = 0; j <= 5; j++)
                        {
                            string myvar = arr[j].ToString() + stt;
                            range = xlWorkSheet.Range[myvar, myvar];
                            try
                            {
                                switch (arr[j].ToString())
                                {
                                    case "A":
                                        rangeoneCell(xlWorkSheet, myvar, i.ToString());
                                        break;
                                    case "B":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["STT"].ToString());
                                        break;
                                    case "C":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["ID"].ToString());
                                        break;
                                    case "D":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["DIGIT"].ToString());
                                        break;
                                    case "E":
                                        rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr1["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "F":
                                        rangeoneCell(xlWorkSheet, myvar, dr1["COMPUTER"].ToString());
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                rangeoneCell(xlWorkSheet, myvar, "", 3, false);
                            }
                        }
                    }
                }

                // Column widths are fitted only after all sections are written, so they match the
                // longest final content in each column.
                xlWorkSheet.Columns.AutoFit();

                // Showing Excel marks success. From here on, `ReleaseHiddenExcelApp` leaves the
                // instance and its workbook open for the user.
                xlApp.Visible = true;
            }
            catch (Exception ex)
            {
                // Any error outside the per-cell catches ends the report. The message is shown,
                // and the `finally` block quits the hidden Excel.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The culture is restored before cleanup, on both the success and the failure
                // paths.
                Thread.CurrentThread.CurrentCulture = ci;
                ReleaseHiddenExcelApp(xlApp);
            }
        }

        /// <summary>
        /// Writes the exited-vehicles report. `Tables[1]` gives summary rows (`name`, `RA`,
        /// `tien`). `Tables[0]` gives each exit with `IDTICKETMONTH`, `STTTHE`, `ID`, `TIMESTART`,
        /// `TIMEEND`, `DIGIT`, `LOAIXE`, `IDIN`, `IDOUT`, `cost`, `COMPUTER`, plus `NAME` and
        /// `COMPANY` for monthly tickets. `timestart` and `timeend` are used only as heading text.
        /// `nhanvien` decides whether money amounts are shown.
        /// </summary>
        public static void Excel_XeDaRa(DataSet xematthe, string timestart, string timeend, UserCar nhanvien)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application xlApp = null;
            try
            {
                Excel.Workbook xlWorkBook;
                Excel.Worksheet xlWorkSheet;
                object misValue = System.Reflection.Missing.Value;

                xlApp = new Excel.Application();

                xlWorkBook = xlApp.Workbooks.Add(misValue);
                xlWorkSheet = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);

                // The title is merged over A1:K2, the width of the walk-in detail table.
                rangeManyCells(xlWorkSheet, "A1", "K2", 17, "E46D0A", true, "THÔNG KÊ XE ĐÃ RA " + SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                // The period line prints the two given strings exactly as passed. No date parsing
                // happens here.
                rangeManyCells(xlWorkSheet, "A3", "K3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3, false);
                rangeManyCells(xlWorkSheet, "B4", "D4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(xlWorkSheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C5", "LƯỢNG XE RA", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D5", "TIỀN THU", "043CAC", 3, true);
                //Thong ke Tong quat xe da ra
                Excel.Range range;
                // The summary sits in columns B to D: type name, exit count and money collected.
                string[] arr = { "B", "C", "D" };
                int stt = 5;
                // Unlike the lot-stock report, the summary here comes from `Tables[1]` and the
                // details from `Tables[0]`.
                foreach (DataRow dr in xematthe.Tables[1].Rows)
                {
                    stt++;
                    for (int j = 0; j <= 2; j++)
                    {
                        string myvar = arr[j].ToString() + stt;
                        range = xlWorkSheet.Range[myvar, myvar];
                        try
                        {
                            switch (arr[j].ToString())
                            {
                                case "B":
                                    // Rows whose name contains "Tổng" use the `ed0808` colour, and
                                    // other type rows use `green`.
                                    if(dr["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(xlWorkSheet, myvar, dr["name"].ToString(),"ed0808",2,false);
                                    else rangeoneCell(xlWorkSheet, myvar, dr["name"].ToString(), green, 2, false);
                                    break;
                                case "C":
                                    // The exit count is regrouped the same way, so 1500 becomes
                                    // "1,500". A non-integer value blanks the cell.
                                    rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["RA"].ToString()).ToString("#,##0"), blue, 3, false);
                                    break;
                                case "D":
                                    {
                                        // The money visibility check re-reads the set-card
                                        // settings for every summary row and, below, for every
                                        // detail row.
                                        SetCard setcard = SetCardProcess.getSetCard();
                                        // A null setting returns from the whole method from inside
                                        // the loop. The `finally` block then restores the culture
                                        // and, with Excel still hidden, quits it, so the partly
                                        // written report is discarded.
                                        if (setcard == null)
                                            return;
                                        // When `IsSeeReport` is "false" (any case) or "0", amounts
                                        // are hidden from everyone except the admin user. Any
                                        // other value shows them to all users. A null
                                        // `IsSeeReport` or null `nhanvien` throws, and the catch
                                        // leaves the cell empty.
                                        if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                        {
                                            // The user-name check ignores case, so "Admin" also
                                            // counts. Other users see "0" instead of the amount.
                                            if (nhanvien.NameUser.ToLower() == "admin")
                                                rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["tien"].ToString()).ToString("#,##0"), green, 3, false);
                                            else rangeoneCell(xlWorkSheet, myvar, "0", green, 3, false);

                                        }
                                        else
                                            rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["tien"].ToString()).ToString("#,##0"), green, 3, false);
                                        break;
                                    }
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            rangeoneCell(xlWorkSheet, myvar, "", 3, false);
                        }
                    }
                }
                // No gap is left after the summary. With 2 summary rows, `stt` is 7, so "CHI TIẾT"
                // goes on row 8, "XE VÃNG LAI" on row 9, the headers on row 10 and the first
                // walk-in row on row 11.
                stt++;
                rangeManyCells(xlWorkSheet, "A" + stt, "K" + stt, 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                stt++;
                rangeManyCells(xlWorkSheet, "A" + stt, "K" + stt, 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                stt++;
                rangeoneCell(xlWorkSheet, "A" + stt, "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + stt, "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + stt, "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + stt, "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + stt, "TG RA", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + stt, "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + stt, "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + stt, "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "I" + stt, "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "J" + stt, "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "K" + stt, "MÁY", "043CAC", 3, true);
                arr = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
                // Walk-in exits are the `Tables[0]` rows with an empty `IDTICKETMONTH`. There is
                // no grouping here, so no extra header rows are counted.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Formats exactly the filtered row count below the header. For example, 4 walk-in
                // rows with `stt` = 10 format rows 11 to 14.
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + stt), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + stt), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + stt), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + stt), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + stt), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + stt), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + stt), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + stt), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (1 + stt), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (1 + stt), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "K" + (1 + stt), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                // `i` numbers walk-in rows from 1 in column A. Column B shows the card's own
                // `STTTHE`.
                int i = 0;
                foreach (DataRow dr in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    i++;
                    stt++;
                    for (int j = 0; j <= 10; j++)
                    {
                        string myvar = arr[j].ToString() + stt;
                        range = xlWorkSheet.Range[myvar, myvar];
                        try
                        {
                            switch (arr[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(xlWorkSheet, myvar, i.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, myvar, dr["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, myvar, dr["ID"].ToString());
                                    break;
                                case "D":
                                    // Both times are unboxed to `DateTime`, so a vehicle with a
                                    // null `TIMEEND` gets an empty exit-time cell while its other
                                    // columns are still filled.
                                    rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, myvar, dr["DIGIT"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, myvar, dr["LOAIXE"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, myvar, dr["IDIN"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, myvar, dr["IDOUT"].ToString());
                                    break;
                                case "J":
                                    {
                                        // The same visibility rule as the summary is applied to
                                        // each row's `cost`, including the early return when the
                                        // settings are null.
                                        SetCard setcard = SetCardProcess.getSetCard();
                                        if (setcard == null)
                                            return;
                                        if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                        {
                                            if (nhanvien.NameUser.ToLower() == "admin")
                                                rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["cost"].ToString()).ToString("#,##0"));
                                            else rangeoneCell(xlWorkSheet, myvar, "0");
                                        }
                                        else rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["cost"].ToString()).ToString("#,##0"));
                                        break;
                                    }
                                case "K":
                                    rangeoneCell(xlWorkSheet, myvar, dr["COMPUTER"].ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            rangeoneCell(xlWorkSheet, myvar, "", 3, false);
                        }
                    }
                }

                // The monthly section starts on the row right after the last walk-in row, with no
                // blank gap.
                stt++;
                // The monthly table has thirteen columns, so its banner is merged across A:M,
                // wider than the A:K title.
                rangeManyCells(xlWorkSheet, "A" + stt, "M" + stt, 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                stt++;
                rangeoneCell(xlWorkSheet, "A" + stt, "STT", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "B" + stt, "STT THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "C" + stt, "TÊN KH", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "D" + stt, "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "E" + stt, "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "F" + stt, "TG VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "G" + stt, "TG RA", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "H" + stt, "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "I" + stt, "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "J" + stt, "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "K" + stt, "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "L" + stt, "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(xlWorkSheet, "M" + stt, "MÁY", "043CAC", 3, true);
                arr = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M" };
                // Switches the same view to monthly exits. `ToTable()` is called again after this,
                // so the counts and rows below reflect the new filter.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                rangeFormatManyCells(xlWorkSheet, "A" + (1 + stt), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (1 + stt), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (1 + stt), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (1 + stt), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (1 + stt), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (1 + stt), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (1 + stt), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (1 + stt), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (1 + stt), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (1 + stt), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "K" + (1 + stt), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                rangeFormatManyCells(xlWorkSheet, "L" + (1 + stt), "L" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), green, true);
                rangeFormatManyCells(xlWorkSheet, "M" + (1 + stt), "M" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + stt), blue, true);
                // Resets the row number so monthly exits are numbered from 1, separately from
                // walk-ins.
                i = 0;
                foreach (DataRow dr in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    i++;
                    stt++;
                    for (int j = 0; j <= 12; j++)
                    {
                        string myvar = arr[j].ToString() + stt;
                        range = xlWorkSheet.Range[myvar, myvar];
                        try
                        {
                            switch (arr[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(xlWorkSheet, myvar, i.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, myvar, dr["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, myvar, dr["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(xlWorkSheet, myvar, dr["COMPANY"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, myvar, dr["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, myvar, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, myvar, dr["DIGIT"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, myvar, dr["LOAIXE"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(xlWorkSheet, myvar, dr["IDIN"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(xlWorkSheet, myvar, dr["IDOUT"].ToString());
                                    break;
                                case "L":
                                    {
                                        // Monthly amounts follow the same admin and `IsSeeReport`
                                        // rule, including its early return.
                                        SetCard setcard = SetCardProcess.getSetCard();
                                        if (setcard == null)
                                            return;
                                        if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                        {
                                            if (nhanvien.NameUser.ToLower() == "admin")
                                                rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["cost"].ToString()).ToString("#,##0"));
                                            else rangeoneCell(xlWorkSheet, myvar, "0");
                                        }
                                        else rangeoneCell(xlWorkSheet, myvar, int.Parse(dr["cost"].ToString()).ToString("#,##0"));
                                        break;
                                    }
                                case "M":
                                    rangeoneCell(xlWorkSheet, myvar, dr["COMPUTER"].ToString());
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            rangeoneCell(xlWorkSheet, myvar, "");
                        }
                    }
                }

                // Widths are fitted once, after both detail tables exist, so each column suits the
                // wider of its two uses.
                xlWorkSheet.Columns.AutoFit();

                // From here on, the report stays open in a visible Excel, and the cleanup in
                // `finally` leaves it alone.
                xlApp.Visible = true;
                
            }
            catch (Exception ex)
            {
                // Unhandled errors are reported to the user in a message box rather than passed on
                // to the caller.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Restores the caller's culture, then closes Excel if it is still hidden, on both
                // the success and the failure paths.
                Thread.CurrentThread.CurrentCulture = ci;
                ReleaseHiddenExcelApp(xlApp);
            }
        }

       
    }
}
