/*
 * Builds three Excel reports through COM interop. The first groups rows by computer and lists a
 * user, start time, end time and cost, with a grand total. The second lists vehicle sessions by
 * part, with a per-part subtotal, split into a section with a monthly ticket id and a section
 * without one. The third is a flat listing with sixteen columns. Each method switches the thread
 * culture to en-US, opens a new workbook, writes a merged title and header cells, paints column
 * stripes, fills rows cell by cell, autofits, shows Excel, and restores the culture in finally.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;

using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Expects Tables[0] to hold detail rows (COMPUTER, nameuser, TIMESTART, TIMEEND, cost) and
        /// Tables[1] to hold one group row per computer (COMPUTER, COST). The layout is: title in
        /// rows 1 to 4, column headers in row 5, then each group's header row followed by its
        /// detail rows, then one total row. The group header shows the COST value from Tables[1].
        /// The grand total is summed from the detail rows of Tables[0].
        /// </summary>
        public static void Excel_ThongKeGIAOCA(string title, string date, string condition, DataSet table)
        {
            // The caller's culture is saved here so the finally block can put it back after the
            // report is built, whether or not an exception occurred.
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            // en-US makes "#,##0" use comma grouping, so 1500000 prints as "1,500,000". It also
            // prints the "/" in the date patterns as a literal slash, and it is the culture that
            // int.Parse and Double.Parse use below.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Starts as null so the finally block can pass it on even when creating the Excel
            // instance throws.
            Excel.Application excelApp = null;
            try
            {
                Excel.Workbook wb;
                Excel.Worksheet ws;
                object Missing = System.Reflection.Missing.Value;
                // Starts a separate Excel process through COM. It stays hidden until Visible is
                // set at the end.
                excelApp = new Excel.Application();
                wb = excelApp.Workbooks.Add(Missing);
                // Worksheets is a 1-based collection, so index 1 is the first sheet of the new
                // workbook.
                ws = (Excel.Worksheet)wb.Worksheets[1];
                //Title
                rangeManyCells(ws, "A1", "D2", 14, "E46D0A", true, (title + " " + SetCardProcess.getSetCard().TitleReport), 2, 3, false);
                rangeManyCells(ws, "A3", "D3", 12, "E46D0A", true, date, 2, 3, false);
                rangeManyCells(ws, "A4", "D4", 11, "E46D0A", true, condition, 2, 3, false);
                Microsoft.Office.Interop.Excel.Range rg;
                // i tracks the last row written. Every later block increments it before writing,
                // so the first group header lands on row 6.
                int i = 5;
                //Title				
                rangeoneCell(ws, "A" + i.ToString(), "NHÂN VIÊN", "043CAC", 3, true);
                rangeoneCell(ws, "B" + i.ToString(), "TG LOG VÀO", "043CAC", 3, true);
                rangeoneCell(ws, "C" + i.ToString(), "TG LOG RA", "043CAC", 3, true);
                rangeoneCell(ws, "D" + i.ToString(), "TIỀN THU", "043CAC", 3, true);
                string[] title1 = { "A", "B", "C", "D"};
                

                // Stripe range example: with 2 groups and 3 detail rows in total, end = 5 + 3 + 2
                // = 10 and the stripes cover rows 7 to 10. The rows are written as group 1 on row
                // 6, its details on rows 7 and 8, group 2 on row 9, its detail on row 10, and the
                // total on row 11.
                int begin = i + 2;
                int end = i + table.Tables[0].Rows.Count + table.Tables[1].Rows.Count;
                rangeFormatManyCells(ws, "A" + begin.ToString(), "A" + end.ToString(), green, true);
                rangeFormatManyCells(ws, "B" + begin.ToString(), "B" + end.ToString(), blue, true);
                rangeFormatManyCells(ws, "C" + begin.ToString(), "C" + end.ToString(), green, true);
                rangeFormatManyCells(ws, "D" + begin.ToString(), "D" + end.ToString(), blue, true);
                
                //Process
                double cost_tong = 0;
                // Groups are processed in the order of the rows in Tables[1]. Detail rows that
                // match no computer in Tables[1] never appear in the report.
                foreach (DataRow row1 in table.Tables[1].Rows)
                {
                    int temp1 = 0;
                    //Filter Table 0
                    table.Tables[0].DefaultView.RowFilter = "COMPUTER =  '" + row1["COMPUTER"].ToString() + "'";
                    // Moves to the group header row. x keeps that row number while i advances
                    // through the details.
                    i++;
                    int x = i;
                    //Build Part
                    rangeManyCells(ws, "A" + x.ToString(), "B" + x.ToString(), 12, "E46AAA", true, row1["computer"].ToString(), 2, 2, true);
                    // This int.Parse sits outside the per-cell try. A COST that is not a whole
                    // number under en-US therefore aborts the whole export through the outer catch
                    // and its message box.
                    rangeManyCells(ws, "C" + x.ToString(), "D" + x.ToString(), 12, "E46AAA", true, (int.Parse(row1["COST"].ToString())).ToString("#,##0"), 2, 2, true);                    
                    //Fill value to part
                    foreach (DataRow itemrow in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        temp1++;
                        i++;
                        // The grand total accumulates every detail cost, even when the formatted
                        // cell in column D is later blanked by the per-cell catch. This
                        // Double.Parse is also outside the per-cell try, so a cost it cannot parse
                        // ends the report.
                        cost_tong += Double.Parse(itemrow["cost"].ToString());
                        // j runs from 0 to 3 over the four column letters in title1. The switch
                        // then picks the field for each column.
                        for (int j = 0; j <= 3; j++)
                        {
                            // The key is the column letter plus the current row, for example "B7".
                            // The same string is passed as both corners of a single-cell range.
                            string key = title1[j].ToString() + i.ToString();
                            rg = (Excel.Range)ws.get_Range(key, key);
                            // A failure in one cell, such as casting a DBNull TIMESTART to
                            // DateTime (which throws InvalidCastException), writes an empty cell
                            // instead of stopping the report.
                            try
                            {
                                switch (title1[j].ToString())
                                {
                                    case "A":                                      
                                        rangeoneCell(ws, key, itemrow["nameuser"].ToString());
                                        break;
                                    case "B":
                                        // Day-first pattern with 24-hour time. The cast requires
                                        // the column to already hold a DateTime, not a string.
                                        rangeoneCell(ws, key, ((DateTime)itemrow["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "C":
                                        rangeoneCell(ws, key, ((DateTime)itemrow["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "D":
                                        rangeoneCell(ws, key, int.Parse(itemrow["COST"].ToString()).ToString("#,##0"));
                                        break;                                   
                                }
                            }
                            catch (Exception ex) { rangeoneCell(ws, key, ""); }

                        }
                    }
                    
                   
                }
                //SHOW TONG                
                i++;
                // The total row sits directly below the last detail row, after the final i++.
                rangeManyCells(ws, "A" + i.ToString(), "B" + i.ToString(), 12, "E46AAA", true, "TỔNG CỘNG", 2, 2, true);
                rangeManyCells(ws, "C" + i.ToString(), "D" + i.ToString(), 12, "E46AAA", true, cost_tong.ToString("#,##0"), 2, 2, true);
                
                // Autofit runs after all values are written, so column widths reflect the longest
                // text.
                ws.Columns.AutoFit();
                // Hands the finished workbook to the user by making the Excel window visible.
                excelApp.Visible = true;

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Restores the caller's culture first, so the finally block leaves it the same on
                // both success and failure.
                Thread.CurrentThread.CurrentCulture = oldCI;
                // Receives the Excel application in every outcome, including null when its
                // construction failed.
                ReleaseHiddenExcelApp(excelApp);
            }
        }

        /// <summary>
        /// chon selects the sections. A value of 1 writes only the rows with a monthly id, 2 writes
        /// only the rows without one, and any other value writes both, one after the other.
        /// Tables[1] holds part rows (id in column 0, name in column 1). Tables[0] holds the
        /// sessions, matched to a part through idpart. A grand total for both sections is written
        /// only when the second section runs.
        /// </summary>
        public static void Excel_ThongKeCT(string title, string date, string condition, DataSet table, int chon)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application excelApp = null;
            try
            {
                Excel.Workbook wb;
                Excel.Worksheet ws;
                object Missing = System.Reflection.Missing.Value;
                excelApp = new Excel.Application();
                wb = excelApp.Workbooks.Add(Missing);
                ws = (Excel.Worksheet)wb.Worksheets[1];
                //Title
                rangeManyCells(ws, "A1", "L2", 14, "E46D0A", true, (title + " " + SetCardProcess.getSetCard().TitleReport), 2, 3, false);
                rangeManyCells(ws, "A3", "L3", 12, "E46D0A", true, date, 2, 3, false);
                rangeManyCells(ws, "A4", "L4", 11, "E46D0A", true, condition, 2, 3, false);
                Microsoft.Office.Interop.Excel.Range rg;
                int i = 5;
                // These are the running totals of the two sections. The grand total at the end
                // adds them together.
                int xethang_tong = 0;
                int xelaithang_tong = 0;
                // Skipped only when chon is 2. In that case i stays 5 and the second section
                // starts at row 5.
                if (chon != 2)
                {
                    // A two-row banner spans A:L. After i += 2, i points at the header row, which
                    // is row 7 for the first section.
                    rangeManyCells(ws, "A" + i.ToString(), "L" + (i + 1).ToString(), 12, red, true, "XE THÁNG", 2, 2, false);
                    i += 2;
                    rangeoneCell(ws, "A" + i.ToString(), "STT", "043CAC", 3, true);
                    rangeoneCell(ws, "B" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                    rangeoneCell(ws, "C" + i.ToString(), "TÊN KHÁCH HÀNG", "043CAC", 3, true);
                    rangeoneCell(ws, "D" + i.ToString(), "CÔNG TY", "043CAC", 3, true);
                    rangeoneCell(ws, "E" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                    rangeoneCell(ws, "F" + i.ToString(), "THỜI GIAN VÀO", "043CAC", 3, true);
                    rangeoneCell(ws, "G" + i.ToString(), "THỜI GIAN RA", "043CAC", 3, true);
                    rangeoneCell(ws, "H" + i.ToString(), "SỐ GIỜ", "043CAC", 3, true);
                    rangeoneCell(ws, "I" + i.ToString(), "SỐ TIỀN", "043CAC", 3, true);
                    rangeoneCell(ws, "J" + i.ToString(), "MẤT THẺ", "043CAC", 3, true);
                    rangeoneCell(ws, "K" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                    rangeoneCell(ws, "L" + i.ToString(), "NHÂN VIÊN RA", "043AAA", 3, true);
                    string[] title1 = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L" };
                    //Filter table
                    table.Tables[0].DefaultView.RowFilter = "idticketmonth <> '' and idticketmonth is not null"; 
                    // Example: header on row 7, 3 parts and 10 matching sessions give begin 8 and
                    // end 7 + 10 + 3 = 20. This covers every part header and detail row, provided
                    // each session belongs to one of the parts.
                    int begin = i + 1;
                    int end = begin - 1 + table.Tables[0].DefaultView.ToTable().Rows.Count + table.Tables[1].Rows.Count;
                    rangeFormatManyCells(ws, "A" + begin.ToString(),"A" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "B" + begin.ToString(),"B" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "C" + begin.ToString(),"C" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "D" + begin.ToString(),"D" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "E" + begin.ToString(),"E" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "F" + begin.ToString(),"F" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "G" + begin.ToString(),"G" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "H" + begin.ToString(),"H" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "I" + begin.ToString(),"I" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "J" + begin.ToString(),"J" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "K" + begin.ToString(),"K" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "L" + begin.ToString(),"L" + end.ToString(),blue,true);
                    //Process
                    foreach (DataRow row1 in table.Tables[1].Rows)
                    {
                        // temp1 restarts at 0 for each part, so the sequence number in column A
                        // counts within the part.
                        int temp1 = 0;
                        //Filter Table 0
                        table.Tables[0].DefaultView.RowFilter = "(idticketmonth <> '' and idticketmonth is not null) and idpart = '" + row1[0].ToString() + "'";
                        // Money holds the part's subtotal. x remembers the part's header row so
                        // the subtotal can be written there after the details.
                        i++;
                        int Money = 0;
                        int x = i;
                        //Build Part
                        rangeManyCells(ws, "A" + x.ToString(), "H" + x.ToString(), 12, "E46AAA", true, row1[1].ToString(), 2, 2, true);
                        rangeManyCells(ws, "J" + x.ToString(), "L" + x.ToString(), 12, "E46AAA", true, "", 2, 2, true);
                        //Fill value to part
                        foreach (DataRow itemrow in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            temp1++;
                            i++;
                            // This parse is outside the per-cell try. A COST that is not a whole
                            // number under en-US aborts the whole export rather than blanking one
                            // cell.
                            Money += int.Parse(itemrow["COST"].ToString());
                            for (int j = 0; j <= 11; j++)
                            {
                                string key = title1[j].ToString() + i.ToString();
                                rg = (Excel.Range)ws.get_Range(key, key);
                                try
                                {
                                    switch (title1[j].ToString())
                                    {
                                        case "A":
                                            // Formats the sequence number with grouping, so the
                                            // 1234th row of a part shows "1,234".
                                            rangeoneCell(ws, key, int.Parse(temp1.ToString()).ToString("#,##0"));
                                            break;
                                        case "B":
                                            rangeoneCell(ws, key, itemrow["ID"].ToString());
                                            break;
                                        case "C":
                                            rangeoneCell(ws, key, itemrow["NAME"].ToString());
                                            break;
                                        case "D":
                                            rangeoneCell(ws, key, itemrow["COMPANY"].ToString());
                                            break;
                                        case "E":
                                            rangeoneCell(ws, key, itemrow["DIGIT"].ToString());
                                            break;
                                        case "F":
                                            rangeoneCell(ws, key, ((DateTime)itemrow["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                            break;
                                        case "G":
                                            // A null TIMEEND fails the DateTime cast. The catch
                                            // below then leaves the cell empty.
                                            rangeoneCell(ws, key, ((DateTime)itemrow["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                            break;
                                        case "H":
                                            rangeoneCell(ws, key, itemrow["SUBDATE"].ToString());
                                            break;
                                        case "I":
                                            rangeoneCell(ws, key, int.Parse(itemrow["COST"].ToString()).ToString("#,##0"));
                                            break;
                                        case "J":
                                            rangeoneCell(ws, key, itemrow["MATTHE"].ToString());
                                            break;
                                        case "K":
                                            rangeoneCell(ws, key, itemrow["IDIN"].ToString());
                                            break;
                                        case "L":
                                            rangeoneCell(ws, key, itemrow["IDOUT"].ToString());
                                            break;
                                    }
                                }
                                catch (Exception ex) { rangeoneCell(ws, key, ""); }

                            }
                        }
                        // The subtotal can be written only after the detail loop, so it goes back
                        // to row x in column I.
                        xethang_tong += Money;
                        rangeManyCells(ws, "I" + x.ToString(), "I" + x.ToString(), 12, "E46AAA", true, Money.ToString("#,##0"), 2, 2, true);
                    }
                    //SHOW TONG
                    i++;
                    // The section total row uses the same merge layout as a part header, with the
                    // total in column I.
                    rangeManyCells(ws, "A" + i.ToString(), "H" + i.ToString(), 12, blue, true, "TỔNG CỘNG", 2, 2, true);
                    rangeManyCells(ws, "I" + i.ToString(), "I" + i.ToString(), 12, blue, true, xethang_tong.ToString("#,##0"), 2, 2, true);
                    rangeManyCells(ws, "J" + i.ToString(), "L" + i.ToString(), 12, blue, true, "", 2, 2, true);
                    // Moves past the total row, so the second section's banner follows directly
                    // when both sections run.
                    i++;
                }
                // Skipped only when chon is 1. In that case the report has no grand total row.
                if (chon != 1)
                {
                    // This section has 10 columns, A to J. It drops the customer name and company
                    // and shifts the columns left.
                    rangeManyCells(ws, "A" + i.ToString(), "J" + (i + 1).ToString(), 12, red, true, "XE VÃNG LAI", 2, 2, false);
                    i += 2;
                    rangeoneCell(ws, "A" + i.ToString(), "STT", "043CAC", 3, true);
                    rangeoneCell(ws, "B" + i.ToString(), "MÃ THẺ", "043CAC", 3, true);
                    rangeoneCell(ws, "C" + i.ToString(), "BIỂN SỐ", "043CAC", 3, true);
                    rangeoneCell(ws, "D" + i.ToString(), "THỜI GIAN VÀO", "043CAC", 3, true);
                    rangeoneCell(ws, "E" + i.ToString(), "THỜI GIAN RA", "043CAC", 3, true);
                    rangeoneCell(ws, "F" + i.ToString(), "SỐ GIỜ", "043CAC", 3, true);
                    rangeoneCell(ws, "G" + i.ToString(), "SỐ TIỀN", "043CAC", 3, true);
                    rangeoneCell(ws, "H" + i.ToString(), "MẤT THẺ", "043CAC", 3, true);
                    rangeoneCell(ws, "I" + i.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3, true);
                    rangeoneCell(ws, "J" + i.ToString(), "NHÂN VIÊN RA", "043CAC", 3, true);
                    string[] title1 = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J"};
                    //Filter table
                    table.Tables[0].DefaultView.RowFilter = "idticketmonth = '' or idticketmonth is null"; 
                    // begin is two rows below the header, so it starts at the first detail row
                    // rather than at the part header. end = header + matching rows + parts, as in
                    // the first section.
                    int begin = i + 2;
                    int end = i + table.Tables[0].DefaultView.ToTable().Rows.Count + table.Tables[1].Rows.Count;
                    rangeFormatManyCells(ws, "A" + begin.ToString(),"A" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "B" + begin.ToString(),"B" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "C" + begin.ToString(),"C" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "D" + begin.ToString(),"D" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "E" + begin.ToString(),"E" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "F" + begin.ToString(),"F" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "G" + begin.ToString(),"G" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "H" + begin.ToString(),"H" + end.ToString(),blue,true);
                    rangeFormatManyCells(ws, "I" + begin.ToString(),"I" + end.ToString(),green,true);
                    rangeFormatManyCells(ws, "J" + begin.ToString(),"J" + end.ToString(),blue,true);
                    
                    //Process
                    foreach (DataRow row1 in table.Tables[1].Rows)
                    {
                        int temp1 = 0;
                        //Filter Table 0
                        table.Tables[0].DefaultView.RowFilter = "(idticketmonth = '' or idticketmonth is null) and idpart = '" + row1[0].ToString() + "'";
                        // As above, x keeps the part header row for the subtotal that is written
                        // after the loop.
                        i++;
                        int Money = 0;
                        int x = i;
                        //Build Part
                        rangeManyCells(ws, "A" + x.ToString(), "F" + x.ToString(), 12, "E46AAA", true, row1[1].ToString(), 2, 2, true);
                        rangeManyCells(ws, "H" + x.ToString(), "J" + x.ToString(), 12, "E46AAA", true, "", 2, 2, true);
                        //Fill value to part
                        foreach (DataRow itemrow in table.Tables[0].DefaultView.ToTable().Rows)
                        {
                            temp1++;
                            i++;
                            Money += int.Parse(itemrow["COST"].ToString());
                            for (int j = 0; j <= 9; j++)
                            {
                                string key = title1[j].ToString() + i.ToString();
                                rg = (Excel.Range)ws.get_Range(key, key);
                                try
                                {
                                    switch (title1[j].ToString())
                                    {
                                        case "A":
                                            // Unlike the first section, the sequence number is
                                            // written without grouping.
                                            rangeoneCell(ws, key, temp1.ToString());
                                            break;
                                        case "B":
                                            rangeoneCell(ws, key, itemrow["ID"].ToString());
                                            break;
                                        case "C":
                                            // The plate value is wrapped in underscores, so
                                            // "29A12345" is written as "_29A12345_".
                                            rangeoneCell(ws, key, "_"+itemrow["DIGIT"].ToString() +"_");
                                            break;
                                        case "D":
                                            rangeoneCell(ws, key, ((DateTime)itemrow["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                            break;
                                        case "E":
                                            // DBNull.ToString() returns "". A session with no end
                                            // time therefore gets an empty cell here, without
                                            // going through the cast.
                                            if (itemrow["TimeEnd"].ToString() == "")
                                                rangeoneCell(ws, key, "");
                                            else
                                                rangeoneCell(ws, key, ((DateTime)itemrow["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                            break;
                                        case "F":
                                            rangeoneCell(ws, key, itemrow["SUBDATE"].ToString());
                                            break;
                                        case "G":
                                            rangeoneCell(ws, key, int.Parse(itemrow["COST"].ToString()).ToString("#,##0"));
                                            break;
                                        case "H":
                                            rangeoneCell(ws, key, itemrow["MATTHE"].ToString());
                                            break;
                                        case "I":
                                            rangeoneCell(ws, key, itemrow["IDIN"].ToString());
                                            break;
                                        case "J":
                                            rangeoneCell(ws, key, itemrow["IDOUT"].ToString());
                                            break;
                                    }
                                }
                                catch (Exception ex) { rangeoneCell(ws, key, ""); }

                            }
                        }
                        // Adds the part subtotal to the section total, then writes the subtotal
                        // back into column G of the part header row.
                        xelaithang_tong += Money;
                        rangeManyCells(ws, "G" + x.ToString(),"G" + x.ToString(), 12, "E46AAA", true, Money.ToString("#,##0"), 2, 2, true);
                    }
                    //SHOW TONG
                    i++;
                    // The section total uses the A:F, G, H:J layout of the part headers, in the
                    // blue colour.
                    rangeManyCells(ws, "A" + i.ToString(), "F" + i.ToString(), 12, blue, true, "TỔNG CỘNG", 2, 2, true);
                    rangeManyCells(ws, "G" + i.ToString(), "G" + i.ToString(), 12, blue, true, xelaithang_tong.ToString("#,##0"), 2, 2, true);
                    rangeManyCells(ws, "H" + i.ToString(), "J" + i.ToString(), 12, blue, true, "", 2, 2, true);
                    i++;
                    // The grand total spans two rows and adds both section totals. When chon is 2,
                    // the first total is still 0, so this equals the second section's total.
                    rangeManyCells(ws, "A" + i.ToString(), "F" + (i+1).ToString(), 12, red, true, "TIỀN THU TỔNG CỘNG", 2, 2, true);
                    rangeManyCells(ws, "G"  +i.ToString(), "G" +(i+1).ToString(), 12, red, true, (xethang_tong + xelaithang_tong).ToString("#,##0"), 2, 2, true);
                    rangeManyCells(ws, "H" + i.ToString(), "J" + (i + 1).ToString(), 12, red, true, "", 2, 2, true);
                }
                // As in the first report, autofit runs once after every section is written.
                ws.Columns.AutoFit();
                excelApp.Visible = true;

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Same cleanup order as the other reports: the culture is restored, then the Excel
                // application is handed to ReleaseHiddenExcelApp.
                Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(excelApp);
            }
        }

        /// <summary>
        /// Writes one flat sheet from DataSource, with no grouping or totals. The headers are on
        /// row 3 and the data rows start at row 4, one sheet row per DataSource row, in sixteen
        /// columns A to P.
        /// </summary>
        public static void Excel_ThongKeGiaHan(string title, DataTable DataSource)
        {
            CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Excel.Application excelApp = null;
            try
            {
                Excel.Workbook wb;
                Excel.Worksheet ws;
                object Missing = System.Reflection.Missing.Value;
                excelApp = new Excel.Application();
                wb = excelApp.Workbooks.Add(Missing);
                ws = (Excel.Worksheet)wb.Worksheets[1];
                //Title
                rangeManyCells(ws, "A1", "P2", 14, "E46D0A", true, (title + " " + SetCardProcess.getSetCard().TitleReport), 2, 3, false);
                rangeoneCell(ws, "A3", "STT", "043CAC", 3, true);
                rangeoneCell(ws, "B3", "LOẠI", "043CAC", 3, true);
                rangeoneCell(ws, "C3", "SỐ NGÀY", "043CAC", 3, true);
                rangeoneCell(ws, "D3", "STT THẺ", "043CAC", 3, true);
                rangeoneCell(ws, "E3", "MÃ THẺ", "043CAC", 3, true);
                rangeoneCell(ws, "F3", "BIỂN SỐ", "043CAC", 3, true);
                rangeoneCell(ws, "G3", "TÊN KH", "043CAC", 3, true);
                rangeoneCell(ws, "H3", "CÔNG TY", "043CAC", 3, true);
                rangeoneCell(ws, "I3", "ĐỊA CHỈ", "043CAC", 3, true);
                rangeoneCell(ws, "J3", "TIỀN THU", "043CAC", 3, true);
                rangeoneCell(ws, "K3", "GIỜ KHÔNG PHÍ", "043CAC", 3, true);
                rangeoneCell(ws, "L3", "CMND", "043CAC", 3, true);
                rangeoneCell(ws, "M3", "EMAIL", "043CAC", 3, true);
                rangeoneCell(ws, "N3", "NGÀY ĐĂNG KÝ", "043CAC", 3, true);
                rangeoneCell(ws, "O3", "NGÀY HẾT HẠN", "043CAC", 3, true);
                rangeoneCell(ws, "P3", "LINK HÌNH", "043CAC", 3, true);
                Excel.Range rg;
                string[] title1 = { "A", "B", "C", "D", "E", "F", "G", "H","I", "J", "K", "L", "M","N", "O", "P" };
                // i starts at the header row. It is incremented before each data row, so the first
                // row lands on row 4.
                int i = 3;
                // The stripes cover rows 4 to Count + 3, so 5 data rows give rows 4 to 8. Columns
                // alternate starting with blue in A.
                rangeFormatManyCells(ws, "A4", "A" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "B4", "B" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "C4", "C" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "D4", "D" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "E4", "E" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "F4", "F" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "G4", "G" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "H4", "H" + (DataSource.Rows.Count + 3).ToString(), green, true);                
                rangeFormatManyCells(ws, "I4", "I" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "J4", "J" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "K4", "K" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "L4", "L" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "M4", "M" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "N4", "N" + (DataSource.Rows.Count + 3).ToString(), green, true);
                rangeFormatManyCells(ws, "O4", "O" + (DataSource.Rows.Count + 3).ToString(), blue, true);
                rangeFormatManyCells(ws, "P4", "P" + (DataSource.Rows.Count + 3).ToString(), green, true);
                //Process
                foreach (System.Data.DataRow dr in DataSource.Rows)
                {
                    i++;
                    // j runs from 0 to 15 over the letters A to P in title1. Each letter maps to
                    // one DataSource column in the switch.
                    for (int j = 0; j <= 15; j++)
                    {
                        string key = title1[j].ToString() + i.ToString();
                        // Example key: with 16 columns, j = 15 on data row 4 produces "P4".
                        rg = (Excel.Range)ws.get_Range(key, key);
                        try
                        {
                            switch (title1[j].ToString())
                            {
                                case "A":
                                    // The sequence number is derived from the row, so row 4 shows
                                    // 1 and row 8 shows 5.
                                    rangeoneCell(ws, key, (i-3).ToString());
                                    break;
                                case "B":
                                    rangeoneCell(ws, key, dr["status"].ToString());
                                    break;
                                case "C":
                                    rangeoneCell(ws, key, dr["songay"].ToString());
                                    break;
                                case "D":
                                     rangeoneCell(ws, key, dr["stt"].ToString());
                                    break;
                                case "E":
                                    rangeoneCell(ws, key, dr["ID"].ToString());
                                    break;
                                case "F":
                                    rangeoneCell(ws, key, dr["digit"].ToString());
                                    break;
                                case "G":
                                    rangeoneCell(ws, key, dr["TenKH"].ToString());
                                    break;
                                case "H":
                                    rangeoneCell(ws, key, dr["company"].ToString());
                                    break;
                                case "I":
                                    rangeoneCell(ws, key, dr["address"].ToString());
                                    break;
                                case "J":
                                    // amount is written as its plain ToString text, without the
                                    // "#,##0" grouping used for money in the other reports.
                                    rangeoneCell(ws, key, dr["amount"].ToString());
                                    break;
                                case "K":
                                    rangeoneCell(ws, key, dr["note"].ToString());
                                    break;
                                case "L":
                                    rangeoneCell(ws, key, dr["cmnd"].ToString());
                                    break;
                                case "M":
                                    rangeoneCell(ws, key, dr["email"].ToString());
                                    break;
                                case "N":
                                    // Date-only pattern. A DBNull or non-DateTime value fails the
                                    // cast, and the catch below writes an empty cell.
                                    rangeoneCell(ws, key, ((DateTime)dr["DateStart"]).ToString("dd/MM/yyyy"));
                                    break;
                                case "O":
                                    rangeoneCell(ws, key, ((DateTime)dr["DateEnd"]).ToString("dd/MM/yyyy"));
                                    break;
                                case "P":
                                    rangeoneCell(ws, key, dr["images"].ToString());
                                    break;
                            }
                        }
                        catch (Exception ex) { rangeoneCell(ws, key, ""); }

                    }
                   
                }
                // The counter is not read after this point.
                i++;
                ws.Columns.AutoFit();
                // The window is shown only after autofit, so the user sees the sheet with its
                // final column widths.
                excelApp.Visible = true;

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCI;
                // ReleaseHiddenExcelApp runs on success and failure, with null if Excel could not
                // be created.
                ReleaseHiddenExcelApp(excelApp);
            }
        }
        
    }
}
