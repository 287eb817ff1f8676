/*
 * Builds a lost-card vehicle report in a new Excel workbook from a DataSet and leaves the workbook
 * open on screen. Tables[1] supplies one summary row per entry (name, count, fine), written into
 * columns B to D. Tables[0] supplies the detail rows. It is filtered twice on IDTICKETMONTH: rows
 * where it is empty go into a 12-column section, and rows where it is not empty go into a
 * 14-column section. A single row counter walks down the sheet, so each block starts on the row
 * after the previous one, and the blocks must be written in this order. Cell text and styling all
 * go through rangeManyCells, rangeoneCell and rangeFormatManyCells.
 */
using System;
using System.Linq;
using System.Data;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;


namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Sheet layout, with 3 summary rows and 4 walk-in rows as an example. Rows 1 to 3 hold the
        /// title and date range, row 4 is the summary banner and row 5 its headers. The summary
        /// data fills rows 6 to 8, and row 9 holds the detail banner. Row 10 holds the walk-in
        /// banner, row 11 its headers and rows 12 to 15 its data. The monthly section then starts
        /// at row 16. Errors are only shown in a message box, so the caller gets no signal of
        /// failure.
        /// </summary>
        public static void Excel_XeMatThe(DataSet xematthe, string timestart, string timeend, UserCar nhanvien)
        {
            // The caller's culture is saved here so the finally block can put it back even when
            // Excel or the data throws partway through.
            CultureInfo CultureInformation = Thread.CurrentThread.CurrentCulture;
            // Under en-US the "#,##0" formats use a comma as the group separator, so 1234567
            // becomes "1,234,567". The "/" in the date format also comes out as a slash. The Excel
            // calls in this method run under this culture too.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // The variable is declared outside the try so that finally can hand it on. If the
            // Application constructor throws, the value passed on is still null.
            Microsoft.Office.Interop.Excel.Application xlexcel = null;
            try
            {
                object missValue = System.Reflection.Missing.Value;
                xlexcel = new Microsoft.Office.Interop.Excel.Application();
                Workbook xlWorkBook = xlexcel.Workbooks.Add(missValue);
                // Only the first worksheet of the new workbook is used. Every later write goes to
                // it.
                Worksheet xlWorkSheet = (Worksheet)xlWorkBook.Worksheets[1];
                
                // The title spans A1:L2 and appends TitleReport from the current SetCardProcess
                // settings to the fixed heading.
                rangeManyCells(xlWorkSheet, "A1", "L2", 17, "E46D0A", true, "THÔNG KÊ XE MẤT THẺ " + SetCardProcess.getSetCard().TitleReport, tt: 3);
                // The period line shows timestart and timeend exactly as the caller formatted
                // them; they are not parsed here.
                rangeManyCells(xlWorkSheet, "A3", "L3", 11, "E46D90", true, "TỪ " + timestart + " ĐẾN " + timeend, tt: 3);

                rangeManyCells(xlWorkSheet, "B4", "D4", 12, "FF0000", true, "TỔNG QUÁT",tt:3,isBorder:true);
                rangeoneCell(xlWorkSheet, "B5", "LOẠI XE", blue, 3, true );
                rangeoneCell(xlWorkSheet, "C5", "LƯỢNG XE MẤT THẺ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "D5", "TIỀN PHẠT", blue, 3, true);
                Microsoft.Office.Interop.Excel.Range oRange;
                string[] columnLetters;

                // Row 5 is the summary header row, so i starts there and is incremented before
                // each write. The first summary row therefore lands on row 6.
                int i = 5;
                // Each row of Tables[1] becomes one line in columns B, C and D. No check is made
                // on the number of rows, so an empty table simply leaves the summary block with
                // headers only.
                foreach (DataRow row in xematthe.Tables[1].Rows)
                {
                    i++;
                    columnLetters = new string[] { "B", "C", "D" };
                    for (int j = 0; j <= 2; j++)
                    {
                        string rg = columnLetters[j].ToString() + i.ToString();
                        oRange = xlWorkSheet.get_Range(rg, rg);
                        try
                        {
                            switch (columnLetters[j].ToString())
                            {
                                case "B":
                                    // A name that contains "Tổng" is written with colour "ed0808"
                                    // instead of green, which sets that row apart from the others
                                    // in column B.
                                    if (row["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(xlWorkSheet, rg, row["name"].ToString(), "ed0808", 2);
                                    else
                                        rangeoneCell(xlWorkSheet, rg, row["name"].ToString(), green, 2);
                                    break;
                                case "C":
                                    // The count goes through int.Parse and back out with grouping,
                                    // so a stored "1500" is shown as "1,500". A value that is not
                                    // an integer throws into the catch below.
                                    rangeoneCell(xlWorkSheet, rg, int.Parse(row["xeton"].ToString()).ToString("#,##0"), blue, 3);
                                    break;
                                case "D":
                                    // The fine is handled the same way as the count. For example,
                                    // 250000 is shown as "250,000".
                                    rangeoneCell(xlWorkSheet, rg, int.Parse(row["tienphat"].ToString()).ToString("#,##0"),green, 3);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure for a single cell leaves that cell blank and moves on.
                            // Examples are a missing column or a non-integer value. The rest of
                            // the row and the report are still written.
                            rangeoneCell(xlWorkSheet, rg, "", 3);
                        }
                    }
                }

                // After the loop, i is the last summary row. This increment puts the detail banner
                // on the very next row.
                i++;

                // The "CHI TIẾT" banner spans A to L on the current row. The next increments place
                // the walk-in sub-banner and then its header row beneath it.
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "L" + i.ToString(), 12, "FF0000", true, "CHI TIẾT", 3, 3, true);
                i++;
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "L" + i.ToString(), 12, "E46D0A",true,"XE VÃNG LAI",2, 2, true);
                i++;
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", blue, 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "MÃ THẺ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "TG VÀO", blue, 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "TG RA", blue, 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "BIỂN SỐ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "LOẠI XE", blue, 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "NHÂN VIÊN VÀO", blue, 3, true);
                rangeoneCell(xlWorkSheet, "I" + i.ToString(), "NHÂN VIÊN RA", blue, 3, true);
                rangeoneCell(xlWorkSheet, "J" + i.ToString(), "NGƯỜI XỬ LÝ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "K" + i.ToString(), "TIỀN PHẠT", blue, 3, true);
                rangeoneCell(xlWorkSheet, "L" + i.ToString(), "TÊN MÁY", blue, 3, true);
                // The order of the letters must match the switch cases below, because j indexes
                // this array. The loop bound of 11 also relies on its 12 entries.
                columnLetters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L"};

                // The filter keeps only the rows whose IDTICKETMONTH equals the empty string. The
                // same view is refiltered for the monthly section later, so that section must come
                // after this one.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                // Each column is pre-styled from row i+1 to row i+count, which is exactly the rows
                // the loop below fills. With i = 11 and 4 rows, the range is A12:A15. Colours
                // alternate blue and green across the columns. Each ToTable call builds a fresh
                // table from the view, but the filter is unchanged, so every call gives the same
                // count.
                rangeFormatManyCells(xlWorkSheet, "A" + (i + 1).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (i + 1).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (i + 1).ToString(), "C" +( xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (i + 1).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (i + 1).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (i + 1).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (i + 1).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (i + 1).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (i + 1).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (i + 1).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "K" + (i + 1).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "L" + (i + 1).ToString(), "L" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                // t numbers the walk-in rows from 1 in sheet order, independent of any value in
                // the data.
                int t = 0;
                // The rows come from a snapshot of the filtered view, so they appear in the view's
                // order.
                foreach (DataRow row in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    
                    i++;
                    t++;
                    for (int j = 0; j <= 11; j++)
                    {
                        string rg = columnLetters[j].ToString() + i.ToString();
                        oRange = xlWorkSheet.get_Range(rg, rg);
                        try
                        {
                            switch (columnLetters[j].ToString())
                            {
                                case "A":
                                    // Column A is given the running counter rather than a field
                                    // from the row.
                                    rangeoneCell(xlWorkSheet, rg, t.ToString());
                                    break;
                                case "B":
                                   rangeoneCell(xlWorkSheet, rg, row["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, rg, row["ID"].ToString());
                                    break;
                                case "D":
                                    // A DBNull or non-date TIMESTART fails the cast and falls into
                                    // the catch, which leaves the cell empty. The same applies to
                                    // TIMEEND below.
                                    rangeoneCell(xlWorkSheet, rg, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, rg, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "F":
                                    rangeoneCell(xlWorkSheet, rg, row["DIGIT"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, rg, row["LOAIXE"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, rg, row["IDIN"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, rg, row["IDOUT"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(xlWorkSheet, rg, row["ACCOUNT"].ToString());
                                    break;
                                case "K":
                                    // In this section the fine is read from the "matthe" column
                                    // and is shown with grouping, like the summary fines.
                                    rangeoneCell(xlWorkSheet, rg, int.Parse(row["matthe"].ToString()).ToString("#,##0"));
                                    break;
                                case "L":
                                    rangeoneCell(xlWorkSheet, rg, row["COMPUTER"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing cell is blanked in the same way as in the summary section.
                            // The rest of the row is still written.
                            rangeoneCell(xlWorkSheet, rg, "", 3);
                        }
                    }
                }

                // After the walk-in loop, i is that section's last data row. The monthly banner
                // follows directly on the next row.
                i++;
                // This banner spans A to N, to match the 14 columns of the monthly section.
                rangeManyCells(xlWorkSheet, "A" + i.ToString(), "N" + i.ToString(), 12, "E46D0A", true, "XE THÁNG", 2, 2, true);
                i++;
                rangeoneCell(xlWorkSheet, "A" + i.ToString(), "STT", blue, 3, true);
                rangeoneCell(xlWorkSheet, "B" + i.ToString(), "STT THẺ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "C" + i.ToString(), "TÊN KH", blue, 3, true);
                rangeoneCell(xlWorkSheet, "D" + i.ToString(), "CÔNG TY", blue, 3, true);
                rangeoneCell(xlWorkSheet, "E" + i.ToString(), "MÃ THẺ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "F" + i.ToString(), "TG VÀO", blue, 3, true);
                rangeoneCell(xlWorkSheet, "G" + i.ToString(), "TG RA", blue, 3, true);
                rangeoneCell(xlWorkSheet, "H" + i.ToString(), "BIỂN SỐ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "I" + i.ToString(), "LOẠI XE", blue, 3, true);
                rangeoneCell(xlWorkSheet, "J" + i.ToString(), "NHÂN VIÊN VÀO", blue, 3, true);
                rangeoneCell(xlWorkSheet, "K" + i.ToString(), "NHÂN VIÊN RA", blue, 3, true);
                rangeoneCell(xlWorkSheet, "L" + i.ToString(), "NGƯỜI XỬ LÝ", blue, 3, true);
                rangeoneCell(xlWorkSheet, "M" + i.ToString(), "TIỀN PHẠT", blue, 3, true);
                rangeoneCell(xlWorkSheet, "N" + i.ToString(), "TÊN MÁY", blue, 3, true);
                // These 14 letters must stay in step with the switch below and the loop bound of
                // 13.
                columnLetters = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N" };

                // The inverse of the earlier filter. It selects the rows with a non-empty
                // IDTICKETMONTH, so each row from Tables[0] that matches either filter goes into
                // exactly one section.
                xematthe.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                // The pre-styling again covers rows i+1 to i+count. It starts with green in column
                // A, so the colour pattern here is shifted by one column compared with the walk-in
                // section.
                rangeFormatManyCells(xlWorkSheet, "A" + (i + 1).ToString(), "A" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "B" + (i + 1).ToString(), "B" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "C" + (i + 1).ToString(), "C" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "D" + (i + 1).ToString(), "D" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "E" + (i + 1).ToString(), "E" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "F" + (i + 1).ToString(), "F" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "G" + (i + 1).ToString(), "G" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "H" + (i + 1).ToString(), "H" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "I" + (i + 1).ToString(), "I" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "J" + (i + 1).ToString(), "J" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "K" + (i + 1).ToString(), "K" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "L" + (i + 1).ToString(), "L" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);
                rangeFormatManyCells(xlWorkSheet, "M" + (i + 1).ToString(), "M" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), green, true);
                rangeFormatManyCells(xlWorkSheet, "N" + (i + 1).ToString(), "N" + (xematthe.Tables[0].DefaultView.ToTable().Rows.Count + i).ToString(), blue, true);

                // No counter is kept here; column A takes its value from each row's STT field
                // instead.
                foreach (DataRow row in xematthe.Tables[0].DefaultView.ToTable().Rows)
                {
                    i++;
                    for (int j = 0; j <= 13; j++)
                    {
                        string rg = columnLetters[j].ToString() + i.ToString();
                        oRange = xlWorkSheet.get_Range(rg, rg);
                        try
                        {
                            switch (columnLetters[j].ToString())
                            {
                                case "A":
                                    // The value is written as its string form, so whatever
                                    // numbering the data carries appears unchanged.
                                    rangeoneCell(xlWorkSheet, rg, row["STT"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(xlWorkSheet, rg, row["STTTHE"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(xlWorkSheet, rg, row["NAME"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(xlWorkSheet, rg, row["COMPANY"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(xlWorkSheet, rg, row["ID"].ToString());
                                    break;
                                case "F":
                                    // Dates are written as text in "dd/MM/yyyy HH:mm", so 5 March
                                    // 2024 at 14:07 becomes "05/03/2024 14:07".
                                    rangeoneCell(xlWorkSheet, rg, ((DateTime)row["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "G":
                                    rangeoneCell(xlWorkSheet, rg, ((DateTime)row["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                    break;
                                case "H":
                                    rangeoneCell(xlWorkSheet, rg, row["DIGIT"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(xlWorkSheet, rg, row["LOAIXE"].ToString());
                                    break;
                                case "J":
                                    rangeoneCell(xlWorkSheet, rg, row["IDIN"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(xlWorkSheet, rg, row["IDOUT"].ToString());
                                    break;
                                case "L":
                                    rangeoneCell(xlWorkSheet, rg, row["ACCOUNT"].ToString());
                                    break;
                                case "M":
                                    // This section reads the fine from "MATTHE" and formats it
                                    // with grouping. A non-integer value blanks the cell through
                                    // the catch.
                                    rangeoneCell(xlWorkSheet, rg, int.Parse(row["MATTHE"].ToString()).ToString("#,##0"));
                                    break;
                                case "N":
                                    rangeoneCell(xlWorkSheet, rg, row["COMPUTER"].ToString());
                                    break;

                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing cell is blanked here as well.
                            rangeoneCell(xlWorkSheet, rg, "");
                        }
                    }
                }


                // Column widths are fitted only after every section is written, so the widths
                // account for all the data.
                xlWorkSheet.Columns.AutoFit();
                // The finished workbook is shown to the user instead of being saved. Saving or
                // closing is left to the person viewing it.
                xlexcel.Visible = true;
               
            }
            catch (Exception ex)
            {
                // Any failure outside the per-cell catches ends the report early. Those include
                // Excel start-up, a missing table in the DataSet and the styling calls. The
                // message is shown, and whatever was already written stays in the workbook.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                // The caller's culture is restored whether or not the report finished. Later code
                // on this thread is then not left on en-US.
                Thread.CurrentThread.CurrentCulture = CultureInformation;
                // The Excel application is passed on here in every case. This includes null when
                // the constructor failed, or an instance that has already been made visible.
                ReleaseHiddenExcelApp(xlexcel);
            }
        }
    }
}
