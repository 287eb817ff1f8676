/*
 * Builds two Excel reports through Office Interop from a DataSet: a vehicle in/out report and a
 * lost-card report. Each report has a title block, a summary grid, and then detail grids for
 * walk-in vehicles and for monthly-card vehicles. Both methods follow the same path. They switch
 * the thread culture to en-US, start an Excel instance, and write cells row by row while a counter
 * j holds the last used worksheet row, then auto-fit the columns and show the workbook. Detail
 * rows come from one DataTable, split in two by setting its DefaultView.RowFilter to an empty or a
 * non-empty IDTICKETMONTH. The finally block always passes the Excel instance to
 * ReleaseHiddenExcelApp and restores the caller's culture.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Data;
using System.Threading;
using System.Globalization;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Writes the in/out report. Tables[1] of xematthe feeds the summary grid (columns name,
        /// vao, ra, tien) and Tables[0] feeds both detail grids. timestart and timeend are printed
        /// as given and never parsed. Together with the IsSeeReport setting, nhanvien decides
        /// whether money cells show real amounts or "0". Errors in the body are shown in a message
        /// box rather than thrown, so the caller receives no exception when an export fails.
        /// </summary>
        public static void Excel_XeVaoRa(DataSet xematthe, string timestart, string timeend, UserCar nhanvien)
        {
            // Saved so the finally block can put the caller's culture back whether the export
            // completes, returns early or throws.
            CultureInfo defaultCulture = Thread.CurrentThread.CurrentCulture;

            // en-US fixes how int.Parse reads source values and how "#,##0" formats them, so
            // 1500000 becomes "1,500,000". It also makes the '/' in "dd/MM/yyyy HH:mm" print as a
            // slash whatever the user's regional settings are.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Declared outside the try so the finally block can reach it; it is still null there
            // if constructing the Excel application throws.
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                Microsoft.Office.Interop.Excel.Workbook workbook;
                Microsoft.Office.Interop.Excel.Worksheet worksheet;

                excel = new Microsoft.Office.Interop.Excel.Application();

                // Missing.Value takes the default for the optional template argument, giving a new
                // workbook whose first sheet receives the whole report.
                workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);

                worksheet = (Worksheet)workbook.Worksheets[1];
                // The title spans A1:K2 and appends TitleReport from getSetCard(); if that returns
                // null this line throws and the outer catch shows the message.
                rangeManyCells(worksheet, "A1", "K2", 17, "E46D0A", true, "THÔNG KÊ XE VÀO RA " + SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                rangeManyCells(worksheet, "A3", "K3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3, false);

                // The summary heading and its column labels take rows 4 and 5, which is why
                // summary data starts at row 6.
                rangeManyCells(worksheet, "B4", "D4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(worksheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "C5", "LƯỢNG XE VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "D5", "LƯỢNG XE RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "E5", "LƯỢNG TIỀN THU", "043CAC", 3, true);
                // Column letters of the summary grid; the loop index picks a letter and the switch
                // on that letter decides which field goes into the cell.
                string[] array = new string[] { "B", "C", "D", "E" };
                Microsoft.Office.Interop.Excel.Range range;

                // j holds the last written row and each summary row increments it first, so three
                // rows in Tables[1] land on rows 6 to 8 and leave j at 8.
                int j = 5;
                foreach (DataRow allplate in xematthe.Tables[1].Rows)
                {
                    j++;
                    for (int i = 0; i <= 3; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        // Each cell is written inside its own try, so one bad value, such as a
                        // non-numeric count, blanks only that cell and the loop moves on to the
                        // next column.
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "B":
                                    // A summary row whose name contains "Tổng" is written in
                                    // "ed0808" instead of green, setting it apart from the other
                                    // summary rows.
                                    if (allplate["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(worksheet, addpoint, allplate["name"].ToString(), "ed0808", 2, false);
                                    else
                                        rangeoneCell(worksheet, addpoint, allplate["name"].ToString(), green, 2, false);
                                    break;
                                case "C":
                                    // int.Parse accepts only a whole-number string; a decimal,
                                    // empty or DBNull-derived value throws and the catch leaves
                                    // the cell blank.
                                    rangeoneCell(worksheet, addpoint, int.Parse(allplate["vao"].ToString()).ToString("#,##0"), blue, 3, false);
                                    break;
                                case "D":
                                    rangeoneCell(worksheet, addpoint, int.Parse(allplate["ra"].ToString()).ToString("#,##0"), green, 3, false);
                                    break;
								case "E":
									// The setting object is fetched again for every money cell
									// rather than once before the loop.
									var setcard = SetCardProcess.getSetCard();
                                    // With no setting object the whole method returns here. The
                                    // cells written so far stay in the workbook, excel.Visible is
                                    // never set, and the finally block still runs.
                                    if (setcard == null)
                                        return;
									// When IsSeeReport is "false" in any letter case, or "0", only
									// a user whose NameUser is "admin" in any letter case sees the
									// real amount and everyone else gets "0". Any other
									// IsSeeReport value shows the amount to every user. A null
									// IsSeeReport or NameUser throws here, and the cell is left
									// blank by the catch.
									if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                    {
										if (nhanvien.NameUser.ToLower() == "admin")
											rangeoneCell(worksheet, addpoint, int.Parse(allplate["tien"].ToString()).ToString("#,##0"), blue, 3, false);
                                        else
											rangeoneCell(worksheet, addpoint, "0", green, 3, false);
									}
                                    else rangeoneCell(worksheet, addpoint, int.Parse(allplate["tien"].ToString()).ToString("#,##0"), blue, 3, false);
                                    break;
                            }
                        }
                        catch (Exception e)
                        { rangeoneCell(worksheet, addpoint, "", 3, false); }
                    }
                }
                // Moves past the summary. If the last summary row was 8, "CHI TIẾT" goes on row 9,
                // "XE VÃNG LAI" on row 10, the column labels on row 11, and walk-in rows start at
                // row 12.
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "K" + j.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "K" + j.ToString(), 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                j++;
                // Eleven labels from A to K, in the same order as the switch cases of the walk-in
                // loop; changing one means changing the other to keep values under the right
                // heading.
                rangeoneCell(worksheet, "A" + j.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(worksheet, "B" + j.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "C" + j.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "D" + j.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "E" + j.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "F" + j.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(worksheet, "G" + j.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "H" + j.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "I" + j.ToString(), "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "J" + j.ToString(), "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(worksheet, "K" + j.ToString(), "MÁY", "043CAC", 3, true);


                // Running number printed in column A; it counts only the rows of the grid being
                // written.
                int i2 = 0;
                array = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
                // The filter has to be set before any ToTable call below, because the formatting
                // bounds and the loop both read the filtered view. It keeps rows whose
                // IDTICKETMONTH equals the empty string. The filter is applied to the caller's own
                // DataTable.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Each data column is styled from row j+1 to row j+count before any value is
                // written, alternating blue and green by column. With j = 11 and four walk-in
                // rows, the ranges run from A12:A15 to K12:K15. ToTable builds a new copy of the
                // filtered rows on every call.
                rangeFormatManyCells(worksheet, "A" + (1 + j).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "B" + (1 + j).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "C" + (1 + j).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "D" + (1 + j).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "E" + (1 + j).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "F" + (1 + j).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "G" + (1 + j).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);

                rangeFormatManyCells(worksheet, "H" + (1 + j).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "I" + (1 + j).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "J" + (1 + j).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "K" + (1 + j).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                // Loops over a copy of the filtered rows in view order, writing one worksheet row
                // per DataRow.
                foreach (DataRow row in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {

                    // Both counters advance before writing, so the first walk-in row is numbered 1
                    // and sits directly under the labels.
                    i2++;
                    j++;
                    for (int i = 0; i <= 10; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "A":
                                    rangeoneCell(worksheet, addpoint, i2.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(worksheet, addpoint, row["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(worksheet, addpoint, row["ID"].ToString());
                                    break;
                                case "D":
                                    // The cast requires a DateTime value; a DBNull TIMESTART
                                    // throws InvalidCastException and the catch leaves the cell
                                    // blank.
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    // TIMEEND follows the same rule: an exit time that is DBNull
                                    // leaves this cell empty while the rest of the row is still
                                    // written.
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "F":
                                    rangeoneCell(worksheet, addpoint, row["DIGIT"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(worksheet, addpoint, row["LOAIXE"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(worksheet, addpoint, row["IDIN"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(worksheet, addpoint, row["IDOUT"].ToString());
                                    break;
                                case "J":
									// Uses the same rule as the summary money column. With
									// IsSeeReport off, only "admin" sees COST and others see "0",
									// and a missing setting object ends the whole method at this
									// cell.
									var setcard = SetCardProcess.getSetCard();
                                    if (setcard == null)
                                        return;
                                    if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                    {
										if (nhanvien.NameUser.ToLower() == "admin")
											rangeoneCell(worksheet, addpoint, int.Parse(row["COST"].ToString()).ToString("#,##0"));
                                        else
                                            rangeoneCell(worksheet, addpoint, "0");
									}
                                    else rangeoneCell(worksheet, addpoint, int.Parse(row["COST"].ToString()).ToString("#,##0"));
                                    break;
                                case "K":
                                    rangeoneCell(worksheet, addpoint, row["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed cell gets an empty string so the row keeps all eleven
                            // columns.
                            rangeoneCell(worksheet, addpoint, "", 3, false);
                        }
                    }

                }

                // The monthly grid starts on the row after the last walk-in row. Its title spans A
                // to M because this grid has thirteen columns, two more than the walk-in grid.
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "M" + j.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                j++;
                rangeoneCell(worksheet, "A" + j.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(worksheet, "B" + j.ToString(), "STT THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "C" + j.ToString(), "TÊN KH", "043CAC", 3, true);
                rangeoneCell(worksheet, "D" + j.ToString(), "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(worksheet, "E" + j.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "F" + j.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "G" + j.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "H" + j.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(worksheet, "I" + j.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "J" + j.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "K" + j.ToString(), "NHÂN VIÊN RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "L" + j.ToString(), "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(worksheet, "M" + j.ToString(), "MÁY", "043CAC", 3, true);


                // Thirteen column letters; the extra two hold the customer NAME and COMPANY, which
                // shift every later field two columns to the right compared with the walk-in grid.
                array = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M" };
                // The same DefaultView with the opposite condition yields the monthly-card rows.
                // This filter stays on Tables[0] after the method returns.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // Styling starts with green here, whereas the walk-in grid starts with blue, so
                // column colors alternate in the opposite phase.
                rangeFormatManyCells(worksheet, "A" + (1 + j).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "B" + (1 + j).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "C" + (1 + j).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "D" + (1 + j).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "E" + (1 + j).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "F" + (1 + j).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "G" + (1 + j).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "H" + (1 + j).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "I" + (1 + j).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "J" + (1 + j).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "K" + (1 + j).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "L" + (1 + j).ToString(), "L" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "M" + (1 + j).ToString(), "M" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                // Reset so numbering in column A starts from 1 again for the monthly grid.
                i2 = 0;
                foreach (DataRow row in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    i2++;
                    j++;
                    for (int i = 0; i <= 12; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "A":
                                    rangeoneCell(worksheet, addpoint, i2.ToString());
                                    break;
                                case "B":
                                    rangeoneCell(worksheet, addpoint, row["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(worksheet, addpoint, row["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(worksheet, addpoint, row["COMPANY"].ToString());//company
                                    break;
                                case "E":
                                    rangeoneCell(worksheet, addpoint, row["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "H":
                                    rangeoneCell(worksheet, addpoint, row["DIGIT"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(worksheet, addpoint, row["LOAIXE"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(worksheet, addpoint, row["IDIN"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(worksheet, addpoint, row["IDOUT"].ToString());
                                    break;
                                case "L":
									// Applies the same money-visibility rule to the monthly rows;
									// a missing setting object again returns from the whole method
									// partway through this grid.
									var setcard = SetCardProcess.getSetCard();
                                    if (setcard == null)
                                        return;
                                    if (setcard.IsSeeReport.ToLower() == "false" || setcard.IsSeeReport == "0")
                                    {
										if (nhanvien.NameUser.ToLower() == "admin")
											rangeoneCell(worksheet, addpoint, int.Parse(row["COST"].ToString()).ToString("#,##0"));
                                        else
											rangeoneCell(worksheet, addpoint, "0");
									}
                                    else rangeoneCell(worksheet, addpoint, int.Parse(row["COST"].ToString()).ToString("#,##0"));
                                    break;
                                case "M":
                                    rangeoneCell(worksheet, addpoint, row["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // An empty string keeps the grid's shape when a field is missing or
                            // cannot be converted.
                            rangeoneCell(worksheet, addpoint, "");
                        }

                    }

                }


                // Runs after every value is written, so column widths reflect the longest text
                // across all three grids.
                worksheet.Columns.AutoFit();
				// The workbook is shown only once every grid is complete; an early return or an
				// exception skips this line.
				excel.Visible = true;
             
            }
            catch (Exception e)
            { System.Windows.Forms.MessageBox.Show(e.Message); }
            finally
            {
                // Reached on every exit path, including the early returns from the money cells and
                // after the message box; excel can be null here if the Application constructor
                // failed.
                ReleaseHiddenExcelApp(excel);
                // Restoring the culture in finally rather than at the end of the try keeps the
                // caller's culture intact when the export fails.
                Thread.CurrentThread.CurrentCulture = defaultCulture;
            }
        }

        /// <summary>
        /// Writes the lost-card report. Unlike Excel_XeVaoRa, Tables[0] feeds the summary (name,
        /// xeton, tienphat) and Tables[1] feeds the detail grids. Fine amounts are always printed,
        /// since this method has no user parameter and never reads IsSeeReport.
        /// </summary>
        public static void Excel_ThongTinMatThe(DataSet xematthe, string timestart, string timeend)
        {
            // Saved so the finally block can put the caller's culture back.
            CultureInfo defaultCulture = Thread.CurrentThread.CurrentCulture;

            // en-US is set for the same reason as in the in/out report: "#,##0" gives comma
            // thousands separators and the dates print with slashes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Stays null if constructing the Excel application throws; the finally block still
            // receives it.
            Microsoft.Office.Interop.Excel.Application excel = null;
            try
            {
                Microsoft.Office.Interop.Excel.Workbook workbook;
                Microsoft.Office.Interop.Excel.Worksheet worksheet;

                excel = new Microsoft.Office.Interop.Excel.Application();

                workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);

                worksheet = (Worksheet)workbook.Worksheets[1];
                // The title spans A1:I2, matching the nine-column walk-in grid; a null setting
                // object throws here and ends in the message box.
                rangeManyCells(worksheet, "A1", "I2", 17, "E46D0A", true, "THÔNG KÊ XE MẤT THẺ " + SetCardProcess.getSetCard().TitleReport, 3, 3, false);
                rangeManyCells(worksheet, "A3", "I3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, 3, 3, false);

                // The summary has three columns, B to D, with its heading on row 4 and labels on
                // row 5.
                rangeManyCells(worksheet, "B4", "D4", 12, "FF0000", true, "TỔNG QUÁT", 3, 3, true);
                rangeoneCell(worksheet, "B5", "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "C5", "LƯỢNG XE MẤT THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "D5", "TIỀN PHẠT", "043CAC", 3, true);
                #region(Sheet 0)
                string[] array = new string[] { "B", "C", "D" };
                Microsoft.Office.Interop.Excel.Range range;
                // As in the in/out report, the first summary row goes to row 6 because j is
                // incremented before each row is written.
                int j = 5;
                foreach (DataRow allplate in xematthe.Tables[0].Rows)
                {
                    j++;
                    for (int i = 0; i <= 2; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "B":
                                    // The row containing "Tổng" is colored "ed0808" so it stands
                                    // apart from the other summary rows.
                                    if (allplate["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(worksheet, addpoint, allplate["name"].ToString(), "ed0808", 2, false);
                                    else
                                        rangeoneCell(worksheet, addpoint, allplate["name"].ToString(), green, 2, false);
                                    break;
                                case "C":
                                    // The count and fine values must be whole-number strings;
                                    // anything else throws and leaves that cell blank.
                                    rangeoneCell(worksheet, addpoint, int.Parse(allplate["xeton"].ToString()).ToString("#,##0"), blue, 3, false);
                                    break;
                                case "D":
                                    rangeoneCell(worksheet, addpoint, int.Parse(allplate["tienphat"].ToString()).ToString("#,##0"), green, 3, false);
                                    break;
                            }
                        }
                        catch (Exception e)
                        { rangeoneCell(worksheet, addpoint, "", 3, false); }
                    }
                }
                #endregion
                // The detail heading goes on the row after the summary, then the walk-in title,
                // then the labels, so walk-in data begins three rows below the last summary row.
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "I" + j.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "I" + j.ToString(), 12, "E46D0A", true, "XE VÃNG LAI", 2, 2, true);
                j++;
                // Nine labels from A to I, matching the switch cases below; "NHÂN VIÊN" is filled
                // from IDOUT and "TÊN MÁY" from COMPUTER.
                rangeoneCell(worksheet, "A" + j.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(worksheet, "B" + j.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "C" + j.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "D" + j.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "E" + j.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(worksheet, "F" + j.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "G" + j.ToString(), "TÊN MÁY", "043CAC", 3, true);
                rangeoneCell(worksheet, "H" + j.ToString(), "NHÂN VIÊN", "043CAC", 3, true);
                rangeoneCell(worksheet, "I" + j.ToString(), "TIỀN PHẠT", "043CAC", 3, true);
                #region(Sheet 1)
                array = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I" };
                // The filter must precede the ToTable calls that size the formatting and feed the
                // loop; it keeps only rows whose IDTICKETMONTH is the empty string.
                xematthe.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Styles rows j+1 to j+count of each column before values go in; with j = 9 and
                // two lost-card walk-in rows, that is A10:A11 through I10:I11.
                rangeFormatManyCells(worksheet, "A" + (1 + j).ToString(), "A" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "B" + (1 + j).ToString(), "B" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "C" + (1 + j).ToString(), "C" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "D" + (1 + j).ToString(), "D" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "E" + (1 + j).ToString(), "E" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "F" + (1 + j).ToString(), "F" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "G" + (1 + j).ToString(), "G" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);

                rangeFormatManyCells(worksheet, "H" + (1 + j).ToString(), "H" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "I" + (1 + j).ToString(), "I" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                // There is no local counter in this loop; only j advances, once per DataRow.
                foreach (DataRow row in xematthe.Tables[1].DefaultView.ToTable().Rows)
                {

                    // j increments before the cells of each row, so the first walk-in row sits
                    // directly under the labels.
                    j++;
                    for (int i = 0; i <= 8; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "A":
                                    // Column A takes the STT field from the data, so numbering
                                    // follows whatever the source rows carry.
                                    rangeoneCell(worksheet, addpoint, row["STT"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(worksheet, addpoint, row["ID"].ToString());
                                    break;
                                case "C":
                                    // A DBNull TIMESTART or TIMEEND fails the DateTime cast and
                                    // leaves just that cell blank.
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "D":
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    rangeoneCell(worksheet, addpoint, row["DIGIT"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(worksheet, addpoint, row["LOAIXE"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(worksheet, addpoint, row["COMPUTER"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(worksheet, addpoint, row["IDOUT"].ToString());
                                    break;
                                case "I":
                                    // TIENPHAT must be a whole-number string; under en-US, 50000
                                    // is written as "50,000".
                                    rangeoneCell(worksheet, addpoint, int.Parse(row["TIENPHAT"].ToString()).ToString("#,##0"));
                                    break;
                            }

                        }
                        catch (Exception e)
                        { rangeoneCell(worksheet, addpoint, "", 3, false); }
                    }
                }
                #endregion
                // The monthly title spans A to K, the eleven columns of the grid below.
                j++;
                rangeManyCells(worksheet, "A" + j.ToString(), "K" + j.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                j++;
                // Labels add customer NAME and ADDRESS in B and C, so the remaining fields sit two
                // columns further right than in the walk-in grid.
                rangeoneCell(worksheet, "A" + j.ToString(), "STT", "043CAC", 3, true);
                rangeoneCell(worksheet, "B" + j.ToString(), "TÊN KH", "043CAC", 3, true);
                rangeoneCell(worksheet, "C" + j.ToString(), "ĐỊA CHỈ", "043CAC", 3, true);
                rangeoneCell(worksheet, "D" + j.ToString(), "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(worksheet, "E" + j.ToString(), "TG VÀO", "043CAC", 3, true);
                rangeoneCell(worksheet, "F" + j.ToString(), "TG RA", "043CAC", 3, true);
                rangeoneCell(worksheet, "G" + j.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(worksheet, "H" + j.ToString(), "LOẠI XE", "043CAC", 3, true);
                rangeoneCell(worksheet, "I" + j.ToString(), "TÊN MÁY", "043CAC", 3, true);
                rangeoneCell(worksheet, "J" + j.ToString(), "NHÂN VIÊN", "043CAC", 3, true);
                rangeoneCell(worksheet, "K" + j.ToString(), "TIỀN PHẠT", "043CAC", 3, true);


                // Eleven letters, one per label above and one per switch case in the loop.
                array = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K" };
                // The opposite filter selects monthly-card rows on the same view; this condition
                // remains on Tables[1] when the method returns.
                xematthe.Tables[1].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // Monthly columns start with green, the reverse of the walk-in grid's color order.
                rangeFormatManyCells(worksheet, "A" + (1 + j).ToString(), "A" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "B" + (1 + j).ToString(), "B" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "C" + (1 + j).ToString(), "C" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "D" + (1 + j).ToString(), "D" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "E" + (1 + j).ToString(), "E" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "F" + (1 + j).ToString(), "F" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "G" + (1 + j).ToString(), "G" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "H" + (1 + j).ToString(), "H" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "I" + (1 + j).ToString(), "I" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                rangeFormatManyCells(worksheet, "J" + (1 + j).ToString(), "J" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), blue, true);
                rangeFormatManyCells(worksheet, "K" + (1 + j).ToString(), "K" + (xematthe.Tables[1].DefaultView.ToTable().Rows.Count + j).ToString(), green, true);
                // Writes one row per filtered DataRow from a fresh copy of the view.
                foreach (DataRow row in xematthe.Tables[1].DefaultView.ToTable().Rows)
                {

                    j++;
                    for (int i = 0; i <= 10; i++)
                    {
                        var addpoint = array[i].ToString() + j.ToString();
                        range = (Microsoft.Office.Interop.Excel.Range)worksheet.get_Range(addpoint, addpoint);
                        try
                        {
                            switch (array[i].ToString())
                            {
                                case "A":
                                    // STT is again taken from the data rather than counted here.
                                    rangeoneCell(worksheet, addpoint, row["STT"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(worksheet, addpoint, row["NAME"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(worksheet, addpoint, row["ADDRESS"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(worksheet, addpoint, row["ID"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "F":
                                    rangeoneCell(worksheet, addpoint, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(worksheet, addpoint, row["DIGIT"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(worksheet, addpoint, row["LOAIXE"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(worksheet, addpoint, row["COMPUTER"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(worksheet, addpoint, row["IDOUT"].ToString());
                                    break;
                                case "K":
                                    // Fine amounts are printed unconditionally; a non-integer
                                    // value leaves the cell blank.
                                    rangeoneCell(worksheet, addpoint, int.Parse(row["TIENPHAT"].ToString()).ToString("#,##0"));
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            // Writes an empty string so a failed value does not shift or drop the
                            // rest of the row.
                            rangeoneCell(worksheet, addpoint, "");
                        }
                    }

                }


                // Column widths are fitted only after both detail grids are filled.
                worksheet.Columns.AutoFit();
				// The finished workbook is shown only on success; an exception skips this line and
				// goes straight to the message box.
				excel.Visible = true;
			}
            catch (Exception e)
            { System.Windows.Forms.MessageBox.Show(e.Message); }
            finally
            {
                // Runs after success or after the message box, and receives null if Excel never
                // started.
                ReleaseHiddenExcelApp(excel);
                // Puts back the culture saved on entry, on every exit path.
                Thread.CurrentThread.CurrentCulture = defaultCulture;
            }
        }
    }
}
