/*
 * Builds statistics reports in a new Excel workbook through COM interop and then shows Excel to
 * the user; the headers count vehicles in and out and money collected. Each public method runs the
 * same way: switch the thread culture to en-US, start Excel, fill the first worksheet with the
 * helpers rangeManyCells (two-corner ranges), rangeoneCell (single cells) and rangeFormatManyCells
 * (column bands), and restore the culture in finally. A running row counter holds the next free
 * sheet row, so each section's position depends on how many rows the sections above it used. A
 * failure in one cell blanks that cell, and any other failure is shown in a message box.
 */
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using DocumentFormat.OpenXml.Office2010.Excel;
using System.Data;

namespace LorveLio
{
    partial class ExcelController
    {
        /// <summary>
        /// Writes a seven-column summary (columns A to G) from table, then up to two side-by-side
        /// sections from tableGetTicket below it: Tables[0] in columns A to C and Tables[1] in
        /// columns E to G. Either argument may be null, and the matching part is then skipped.
        /// </summary>
        public static void Excel_ThongKeTQ(string title, string date, DataTable table, DataSet tableGetTicket)
        {
            // Keeps the caller's culture so the finally block can restore it on every exit path,
            // including the early return and the catch.
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under en-US, the "#,##0" formats below group digits with commas (1234567 becomes
            // "1,234,567"), and int.Parse reads numbers with en-US rules.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // Starts as null so the finally block can pass it on safely even when the Application
            // constructor throws.
            Excel.Application oExcel = null;
            try
            {
                //Khởi động excel
                oExcel = new Excel.Application();
                // Missing.Value takes the default for the optional template argument, so a blank
                // workbook is created.
                Excel._Workbook oBook = (Excel._Workbook)(oExcel.Workbooks.Add(System.Reflection.Missing.Value));
                // Worksheet indexes in the Excel object model start at 1, so this is the first
                // sheet of the new workbook.
                Excel._Worksheet oSheet = (Excel._Worksheet)oBook.Worksheets[1];
                // The title and the configured report title are joined with a line break and
                // written over the range A1:G2, above the date in row 3 and the column headers in
                // row 4.
                rangeManyCells(oSheet, "A1", "G2", 14, "E46D0A", true, title + "\r\n" + SetCardProcess.getSetCard().TitleReport, 2, 3, 20, 20, false);
                rangeManyCells(oSheet, "A3", "G3", 12, "E46D0A", true, date);
                // Column headers sit in row 4, so data rows start at row 5; the header texts
                // contain a line break to fit two lines in each cell.
                rangeoneCell(oSheet, "A4", "LOẠI\r\nXE", "043CAC", 3, 22, 35);
                rangeoneCell(oSheet, "B4", "   XE\r\nVÀO   ", "043CAC", 3, 8, 35);
                rangeoneCell(oSheet, "C4", "   XE\r\nRA   ", "043CAC", 3, 11, 35);
                rangeoneCell(oSheet, "D4", "   XE\r\nTỒN   ", "043CAC", 3, 7, 35);
                rangeoneCell(oSheet, "E4", "   TIỀN\r\nTHU  ", "043CAC", 3, 11, 35);
                rangeoneCell(oSheet, "F4", "   MẤT\r\nTHẺ   ", "043CAC", 3, 8, 35);
                rangeoneCell(oSheet, "G4", "   TIỀN\r\nMẤT THẺ  ", "043CAC", 3, 14, 35);


                // The bands are applied only when table exists; without it the main section keeps
                // only its headers.
                if (table != null)
                {
                    // Each column gets a colour band over exactly the data rows: with 3 rows the
                    // range is A5:A7, because the last row is 4 + Rows.Count. The green and blue
                    // bands alternate by column.
                    rangeFormatManyCells(oSheet, "A5", "A" + (4 + table.Rows.Count).ToString(), green, true);
                    rangeFormatManyCells(oSheet, "B5", "B" + (4 + table.Rows.Count).ToString(), blue, true);
                    rangeFormatManyCells(oSheet, "C5", "C" + (4 + table.Rows.Count).ToString(), green, true);
                    rangeFormatManyCells(oSheet, "D5", "D" + (4 + table.Rows.Count).ToString(), blue, true);
                    rangeFormatManyCells(oSheet, "E5", "E" + (4 + table.Rows.Count).ToString(), green, true);
                    rangeFormatManyCells(oSheet, "F5", "F" + (4 + table.Rows.Count).ToString(), blue, true);
                    rangeFormatManyCells(oSheet, "G5", "G" + (4 + table.Rows.Count).ToString(), green, true);
                }
                Excel.Range oRng;
                // Column letters, indexed by j; j and the letter share the same order, and the
                // switch below picks a DataRow field from the letter.
                string []yeu = new string[] { "A", "B", "C", "D", "E","F","G" };
                // Row counter: 4 is the header row, and it goes up by one before each data row is
                // written, so the first row lands on 5.
                int stt = 4;
                if (table != null)
                {
                    foreach (DataRow dr in table.Rows)
                    {
                        stt++;
                        // Walks the seven columns A to G for the current row; the upper bound 6
                        // must match the length of yeu.
                        for (int j = 0; j <= 6; j++)
                        {
                            string cell = yeu[j].ToString() + stt.ToString();
                            // oRng is reassigned for each cell, and the helpers write through
                            // oSheet and the cell address.
                            oRng = oSheet.get_Range(cell, cell);
                            // Wrapped per cell so a missing column or an unreadable value blanks
                            // just that cell instead of ending the whole report.
                            try
                            {
                                switch (yeu[j].ToString())
                                {
                                    case "A":
                                        // A row whose name contains "Tổng" is written with the
                                        // extra colour and style arguments so it stands out from
                                        // ordinary rows; the check is case-sensitive.
                                        if(dr["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(oSheet, cell, dr["name"].ToString(),"ed0808",2,false);
                                        else
                                            rangeoneCell(oSheet, cell, dr["name"].ToString());
                                        break;
                                    case "B":
                                        // Counts and amounts are written as their DataRow text,
                                        // with no number formatting, unlike the side sections
                                        // below.
                                        rangeoneCell(oSheet, cell, dr["xevao"].ToString());
                                       
                                        break;
                                    case "C":
                                        rangeoneCell(oSheet, cell, dr["xera"].ToString());
                                        break;
                                    case "D":
                                        rangeoneCell(oSheet, cell, dr["xeton"].ToString());
                                        break;
                                    case "E":
                                        rangeoneCell(oSheet, cell, dr["tien"].ToString());
                                        break;
                                    case "F":
                                        rangeoneCell(oSheet, cell, dr["xemt"].ToString());
                                        break;
                                    case "G":
                                        rangeoneCell(oSheet, cell, dr["tienmt"].ToString());
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                // If this fallback write also throws, the exception leaves the
                                // loops and reaches the outer catch, which ends the report with a
                                // message box.
                                rangeoneCell(oSheet, cell, "");
                            }
                        }
                    }
                }
                // Side sections start from the row after the main table, so their positions depend
                // on table's row count.
                if (tableGetTicket != null)
                {
                    // dem copies the current last row so the section in E:G starts level with the
                    // one in A:C, and both count rows on their own from the same point.
                    int dem = stt;
                  
                    //Tiền thu theo nhân viên
                    if (tableGetTicket.Tables[0] != null && tableGetTicket.Tables[0].Rows.Count > 0)
                    {
                        // Leaves one empty row after the main table. Example: with 3 main rows stt
                        // is 7, this header goes on row 9, the column headers on row 10 and the
                        // data from row 11.
                        stt += 2;
                        rangeManyCells(oSheet, "A" + stt.ToString(), "C" + stt.ToString(), 12, "E46D0A", true, "BÁO CÁO TIỀN THU\r\nTHEO NHÂN VIÊN",  2, 3,13,40);
                        stt++;
                        rangeoneCell(oSheet, "A" + stt.ToString(), "TÊN\r\nĐĂNG NHẬP", "043CAC", 3);
                        rangeoneCell(oSheet, "B" + stt.ToString(), "SỐ LƯỢNG\r\nRA", "043CAC", 3);
                        rangeoneCell(oSheet, "C" + stt.ToString(), "TIỀN\r\nTHU", "043CAC", 3);
                        // Bands span rows stt+1 to stt+Rows.Count, the exact rows the loop below
                        // fills, because stt still points at the header row here.
                        rangeFormatManyCells(oSheet, "A" + (stt + 1).ToString(), "A" + (stt + tableGetTicket.Tables[0].Rows.Count).ToString(), green, true);
                        rangeFormatManyCells(oSheet, "B" + (stt + 1).ToString(), "B" + (stt + tableGetTicket.Tables[0].Rows.Count).ToString(), blue, true);
                        rangeFormatManyCells(oSheet, "C" + (stt + 1).ToString(), "C" + (stt + tableGetTicket.Tables[0].Rows.Count).ToString(), green, true);
                        // The letter array is replaced so j from 0 to 2 maps to A, B and C for
                        // this section.
                        yeu = new string[] { "A", "B", "C" };
                        foreach (DataRow drGetTicket in tableGetTicket.Tables[0].Rows)
                        {
                            stt++;
                            for (int j = 0; j <= 2; j++)
                            {
                                string cell = yeu[j].ToString() + stt.ToString();
                                oRng = oSheet.get_Range(cell, cell);
                                try
                                {
                                    switch (yeu[j].ToString())
                                    {
                                        case "A":
                                            // "Tổng".ToUpper() runs under the en-US culture set
                                            // above, so only labels that contain the word in upper
                                            // case get the highlight style.
                                            if (drGetTicket["IDOUT"].ToString().Contains("Tổng".ToUpper()))
                                            {
                                                rangeoneCell(oSheet, cell, drGetTicket["IDOUT"].ToString(), "ed0808", 2, false);
                                            }
                                            else
                                                rangeoneCell(oSheet, cell, drGetTicket["IDOUT"].ToString());
                                            break;
                                        case "B":
                                            // int.Parse accepts only whole numbers; a decimal text
                                            // or DBNull throws here and the catch leaves the cell
                                            // blank.
                                            rangeoneCell(oSheet, cell, int.Parse(drGetTicket["TOTAL"].ToString()).ToString("#,##0"));

                                            break;
                                        case "C":
                                            rangeoneCell(oSheet, cell, int.Parse(drGetTicket["COST"].ToString()).ToString("#,##0"));
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                     rangeoneCell(oSheet, cell, "");
                                }
                            }
                        }
                    }
                    //thanhtoán vé tháng
                    if (tableGetTicket.Tables[1] != null && tableGetTicket.Tables[1].Rows.Count > 0)
                    {
                        // Uses dem, not stt, so this section sits on the same rows as the staff
                        // section in columns E to G rather than below it; column D stays empty
                        // between the two.
                        dem += 2;
                        rangeManyCells(oSheet, "E" + dem.ToString(), "G" + dem.ToString(), 12, "E46D0A", true, "TIỀN THU THANH\r\nTOÁN VÉ THÁNG", 2, 3, 12, 40);
                        dem++;
                        rangeoneCell(oSheet, "E" + dem.ToString(), "CÔNG\r\nTY", "043CAC", 3);
                        rangeoneCell(oSheet, "F" + dem.ToString(), "SỐ\r\nLƯỢNG ", "043CAC", 3);
                        rangeoneCell(oSheet, "G" + dem.ToString(), "TIỀN\r\nTHU", "043CAC", 3);

                        // Same band sizing as the section in A:C, counted from dem.
                        rangeFormatManyCells(oSheet, "E" + (dem + 1).ToString(), "E" + (dem + tableGetTicket.Tables[1].Rows.Count).ToString(), green, true);
                        rangeFormatManyCells(oSheet, "F" + (dem + 1).ToString(), "F" + (dem + tableGetTicket.Tables[1].Rows.Count).ToString(), blue, true);
                        rangeFormatManyCells(oSheet, "G" + (dem + 1).ToString(), "G" + (dem + tableGetTicket.Tables[1].Rows.Count).ToString(), green, true);
                        // yeu now maps j from 0 to 2 to E, F and G, so the switch below matches on
                        // those letters.
                        yeu = new string[] { "E", "F", "G" };
                        foreach (DataRow drGetTicket in tableGetTicket.Tables[1].Rows)
                        {
                            dem++;
                            for (int j = 0; j <= 2; j++)
                            {
                                string cell = yeu[j].ToString() + dem.ToString();
                                oRng = oSheet.get_Range(cell, cell);
                                try
                                {
                                    switch (yeu[j].ToString())
                                    {
                                        case "E":
                                            // The label test matches the upper-case word only, as
                                            // in the staff section.
                                            if (drGetTicket["IDPART"].ToString().Contains("Tổng".ToUpper()))
                                            {
                                                rangeoneCell(oSheet, cell, drGetTicket["IDPART"].ToString(), "ed0808", 2, false);
                                            }
                                            else
                                                rangeoneCell(oSheet, cell, drGetTicket["IDPART"].ToString());
                                            break;
                                        case "F":
                                            rangeoneCell(oSheet, cell, int.Parse(drGetTicket["TOTAL"].ToString()).ToString("#,##0"));

                                            break;
                                        case "G":
                                            rangeoneCell(oSheet, cell, int.Parse(drGetTicket["COST"].ToString()).ToString("#,##0"));
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                    rangeoneCell(oSheet, cell, "");
                                }
                            }
                        }
                    }
                    


                }

                // Excel is shown only after every section is written, so the user sees the
                // finished sheet.
                oExcel.Visible = true;
                // The return still runs the finally block, which restores the culture and hands
                // oExcel to ReleaseHiddenExcelApp.
                return;
            }
            catch (Exception e)
            {
               
                // Any failure outside the per-cell try blocks ends up here, for example a failure
                // while starting Excel or a throw from a fallback write.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                // Runs on both success and failure; after a failed start oExcel is still null
                // here.
                ReleaseHiddenExcelApp(oExcel);
            }
        }
        /// <summary>
        /// Four-column version of the summary without the side sections: vehicle type, vehicles in,
        /// vehicles out and money, in columns A to D. table is not checked for null here, so a null
        /// table throws at the first Rows access and ends in the message box.
        /// </summary>
        public static void Excel_ThongKeTQ(string title, string date, DataTable table)
        {
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Excel.Application oExcel = null;
            try
            {
                //Khởi động excel
                oExcel = new Excel.Application();
                Excel._Workbook oBook = (Excel._Workbook)(oExcel.Workbooks.Add(System.Reflection.Missing.Value));
                Excel._Worksheet oSheet = (Excel._Worksheet)oBook.Worksheets[1];
                // Unlike the seven-column overload, the title and the report title are joined with
                // a space and written over A1:D2.
                rangeManyCells(oSheet, "A1", "D2", 14, "E46D0A", true, title+" "+ SetCardProcess.getSetCard().TitleReport);
                rangeManyCells(oSheet, "A3", "D3", 12, "E46D0A", true, date);
                rangeoneCell(oSheet, "A4", "LOẠI XE", "043CAC", 3);
                rangeoneCell(oSheet, "B4", "   XE VÀO   ", "043CAC", 3);
                rangeoneCell(oSheet, "C4", "   XE RA   ", "043CAC", 3);
                rangeoneCell(oSheet, "D4", "   TIỀN   ", "043CAC", 3);


                Excel.Range oRng;
                string[] yeu = new string[] { "A", "B", "C", "D" };
                int stt = 4;
                // Band colours start with blue in column A, the reverse of the order in the
                // seven-column version. With 2 rows the bands cover rows 5 to 6.
                rangeFormatManyCells(oSheet, "A5", "A" + (4 + table.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "B5", "B" + (4 + table.Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "C5", "C" + (4 + table.Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "D5", "D" + (4 + table.Rows.Count).ToString(), green, true);

                foreach (DataRow dr in table.Rows)
                {
                    stt++;
                    
                    // Walks columns A to D; the bound 3 matches the four-entry yeu array.
                    for (int j = 0; j <= 3; j++)
                    {
                        string cell = yeu[j].ToString() + stt.ToString();
                        oRng = oSheet.get_Range(cell, cell);
                        try
                        {
                            switch (yeu[j].ToString())
                            {
                                case "A":
                                    // Rows whose name contains "Tổng" get the highlighted style,
                                    // as in the other overload.
                                    if (dr["name"].ToString().Contains("Tổng"))
                                        rangeoneCell(oSheet, cell, dr["name"].ToString(), "ed0808", 2, false);
                                    else
                                        rangeoneCell(oSheet, cell, dr["name"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(oSheet, cell, dr["xevao"].ToString());

                                    break;
                                case "C":
                                    rangeoneCell(oSheet, cell, dr["xera"].ToString());
                                    break;
                                case "D":
                                    rangeoneCell(oSheet, cell, dr["tien"].ToString());
                                    break;

                            }
                        }
                        catch (Exception)
                        {
                            rangeoneCell(oSheet, cell, "");
                        }
                    }
                }
                stt++;
                // AutoFit sizes each column to its contents after all values are written, so it
                // must come after the loop.
                oSheet.Columns.AutoFit();
                oExcel.Visible = true;
                return;
            }
            catch (Exception e)
            {
               
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(oExcel);
            }
        }
        /// <summary>
        /// Writes a two-part report from a DataSet. Tables[0] has one row per company with a count
        /// and an amount, shown as a summary with a grand total. Tables[1] holds detail rows, which
        /// are grouped under each company by a DataView filter. Both tables must exist, or the
        /// first Tables access throws into the outer catch.
        /// </summary>
        public static void Excel_ThongKeCTVT(string title, string date, string condition, DataSet table)
        {
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Excel.Application oExcel = null;
            try
            {
                //Khởi động excel
                oExcel = new Excel.Application();
                Excel._Workbook oBook = (Excel._Workbook)(oExcel.Workbooks.Add(System.Reflection.Missing.Value));
                Excel._Worksheet oSheet = (Excel._Worksheet)oBook.Worksheets[1];
                // The title row and the date row span columns A to I, the width of the detail
                // section below.
                rangeManyCells(oSheet, "A1", "I2", 14, "E46D0A", true, title + " " + SetCardProcess.getSetCard().TitleReport);
                rangeManyCells(oSheet, "A3", "I3", 12, "E46D0A", true, date);
                // The summary header covers A4:C5, and its column headers sit on row 6, so summary
                // data starts at row 7.
                rangeManyCells(oSheet, "A4", "C5", 12,"FF0000", true,"TỔNG QUÁT",2,3,true);
                rangeoneCell(oSheet, "A6", "CÔNG TY" , "043CAC", 3);
                rangeoneCell(oSheet, "B6", "SỐ LƯỢNG", "043CAC", 3);
                rangeoneCell(oSheet, "C6", "TIỀN THU", "043CAC", 3);
                // Bands cover rows 7 to 6 + Rows.Count, the exact rows the summary loop fills.
                rangeFormatManyCells(oSheet, "A7", "A" + (6 + table.Tables[0].Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "B7", "B" + (6 + table.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "C7", "C" + (6 + table.Tables[0].Rows.Count).ToString(), green, true);
                Excel.Range oRng;
                string[] yeu = new string[] { "A", "B", "C" };
                int index = 6;
                // Totals are kept as double although each value is parsed as int, so the sum of
                // many large amounts does not overflow int.
                double soluong = 0;
                double tien = 0;
                foreach (DataRow dr in table.Tables[0].Rows)
                {
                    index++;
                    // The totals are summed outside the per-cell try, so a non-integer value here
                    // throws into the outer catch and ends the report, while the same value in a
                    // cell would only blank it. DataRow lookups by column name ignore case, so
                    // "soluong" and "SOLUONG" read the same column.
                    soluong += int.Parse(dr["soluong"].ToString());
                    tien += int.Parse(dr["tien"].ToString());
                    for (int j = 0; j <= 2; j++)
                    {
                        string cell = yeu[j].ToString() + index.ToString();
                        oRng = oSheet.get_Range(cell, cell);
                        try
                        {
                            switch (yeu[j].ToString())
                            {
                                case "A":
                                    rangeoneCell(oSheet, cell, dr["company"].ToString());
                                    break;
                                case "B":
                                    rangeoneCell(oSheet, cell, int.Parse(dr["SOLUONG"].ToString()).ToString("#,##0"));

                                    break;
                                case "C":
                                    rangeoneCell(oSheet, cell, int.Parse(dr["tien"].ToString()).ToString("#,##0"));
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                            rangeoneCell(oSheet, cell, "");
                        }
                    }
                }
                // The grand total row goes right after the last company row.
                index++;
                rangeoneCell(oSheet, "A" + index.ToString(), "TỔNG CỘNG", "E46D0A", 3);
                // "#,##0" drops any fraction and groups thousands; a total of 1234567 is written
                // as "1,234,567".
                rangeoneCell(oSheet, "B" + index.ToString(), soluong.ToString("#,##0"),  "043CAC", 3);
                rangeoneCell(oSheet, "C" + index.ToString(), tien.ToString("#,##0"), "043CAC", 3);
                index++;
                // The detail header takes two rows, index and index+1, so index moves on by 2
                // before the column headers are written.
                rangeManyCells(oSheet, "A" + index.ToString(), "I" + (index + 1).ToString(), 12, "FF0000", true, "CHI TIẾT", 2, 3, true);
                index += 2;
                rangeoneCell(oSheet, "A" + index.ToString(), "STT", "043CAC", 3);
                rangeoneCell(oSheet, "B" + index.ToString(), "STT THẺ", "043CAC", 3);
                rangeoneCell(oSheet, "C" + index.ToString(), "MÃ THẺ", "043CAC", 3);
                rangeoneCell(oSheet, "D" + index.ToString(), "BIỂN SỐ", "043CAC", 3);
                rangeoneCell(oSheet, "E" + index.ToString(), "TÊN KHÁCH HÀNG", "043CAC", 3);
                rangeoneCell(oSheet, "F" + index.ToString(), "LOẠI XE", "043CAC", 3);
                rangeoneCell(oSheet, "G" + index.ToString(), "PHẢI THU", "043CAC", 3);
                rangeoneCell(oSheet, "H" + index.ToString(), "NGÀY GIA HẠN", "043CAC", 3);
                rangeoneCell(oSheet, "I" + index.ToString(), "NGÀY HẾT HẠN", "043CAC", 3);
                index++;
                // The bands run from the first detail row through index + detail count + company
                // count, so they also cover the one header row each company gets in the loop
                // below.
                rangeFormatManyCells(oSheet, "A" + index.ToString(), "A" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "B" + index.ToString(), "B" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "C" + index.ToString(), "C" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "D" + index.ToString(), "D" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "E" + index.ToString(), "E" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "F" + index.ToString(), "F" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "G" + index.ToString(), "G" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), green, true);
                rangeFormatManyCells(oSheet, "H" + index.ToString(), "H" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), blue, true);
                rangeFormatManyCells(oSheet, "I" + index.ToString(), "I" + (index + table.Tables[1].Rows.Count + table.Tables[0].Rows.Count).ToString(), green, true);
           
                yeu = new string[] { "A", "B", "C", "D", "E", "F", "G", "H","I" };
                // Each company takes one header row and then its matching detail rows, in the
                // order of the summary table.
                foreach (DataRow dr in table.Tables[0].Rows)
                {
                    // The row is advanced before the filter check, so a company with no detail
                    // rows still takes a row, which stays blank.
                    index++;
                    // Filters the details to this company. Single quotes are doubled for the
                    // filter syntax, so the name A'B becomes 'A''B' and does not end the string
                    // literal early.
                    table.Tables[1].DefaultView.RowFilter = "company = '" + dr["COMPANY"].ToString().Replace("'", "''") + "'";
                    if (table.Tables[1].DefaultView.Count <= 0) continue;
                    // The company header row shows the name across A to E, the count in F and the
                    // amount across G to I, taken from the summary row.
                    rangeManyCells(oSheet, "A" + index.ToString(), "E" + index.ToString(), 12, "FF0000", true, dr["COMPANY"].ToString(), 3,3,true);

                    rangeManyCells(oSheet, "F" + index.ToString(), "F" + index.ToString(), 12, "FF0000", true, int.Parse(dr["SOLUONG"].ToString()).ToString("#,##0"),2,3,true);
                    rangeManyCells(oSheet, "G" + index.ToString(), "I" + index.ToString(), 12, "FF0000", true, int.Parse(dr["TIEN"].ToString()).ToString("#,##0"),2,3,true);
                    // ToTable copies only the rows that pass the current filter, so this inner
                    // loop sees just this company's details; the next company's filter replaces
                    // this one.
                    foreach (DataRow drtable in table.Tables[1].DefaultView.ToTable().Rows)
                    {
                        index++;
                        // Walks the nine detail columns A to I; the bound 8 matches the length of
                        // yeu.
                        for (int j = 0; j <= 8; j++)
                        {
                            string cell = yeu[j].ToString() + index.ToString();
                            oRng = oSheet.get_Range(cell, cell);
                            try
                            {
                                switch (yeu[j].ToString())
                                {
                                    case "A":
                                        rangeoneCell(oSheet, cell, drtable["Row"].ToString());
                                        break;
                                    case "B":
                                        rangeoneCell(oSheet, cell, drtable["stt"].ToString());
                                        break;
                                    case "C":
                                        rangeoneCell(oSheet, cell, drtable["id"].ToString());
                                        break;
                                    case "D":
                                        rangeoneCell(oSheet, cell, drtable["digit"].ToString());
                                        break;
                                    case "E":
                                        rangeoneCell(oSheet, cell, drtable["tenkh"].ToString());
                                        break;
                                    case "F":
                                        rangeoneCell(oSheet, cell, drtable["part"].ToString());
                                        break;
                                    case "G":
                                        rangeoneCell(oSheet, cell, int.Parse(drtable["amount"].ToString()).ToString("#,##0"));
                                        break;
                                    case "H":
                                        // Casting to DateTime throws when the value is DBNull or
                                        // is not a DateTime, and the cell is then left blank. The
                                        // text shows day/month/year with 24-hour time.
                                        rangeoneCell(oSheet, cell, ((DateTime)drtable["DateStart"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "I":
                                        rangeoneCell(oSheet, cell, ((DateTime)drtable["DateEnd"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                }
                            }
                            catch (Exception)
                            {
                                rangeoneCell(oSheet, cell, "");
                            }
                        }
                    }
                }
                index++;
                // Column widths are fitted once, after both the summary and the details are
                // written.
                oSheet.Columns.AutoFit();
                oExcel.Visible = true;
                return;
            }
            catch (Exception e)
            {
               
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(oExcel);
            }
        }
        /// <summary>
        /// Writes a grouped detail report. Tables[1] lists the groups, using the value in its
        /// second column (index 1) as the company name, and Tables[0] holds the detail rows that a
        /// DataView filter matches to each group. Each group gets a header row with its subtotal,
        /// and a grand total row closes the sheet. Row 4 shows the condition text.
        /// </summary>
        public static void Excel_ThongKeCTVR(string title, string date, string condition, DataSet table)
        {
            System.Globalization.CultureInfo oldCI = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Excel.Application oExcel = null;
            try
            {
                //Khởi động excel
                oExcel = new Excel.Application();
                Excel._Workbook oBook = (Excel._Workbook)(oExcel.Workbooks.Add(System.Reflection.Missing.Value));
                Excel._Worksheet oSheet = (Excel._Worksheet)oBook.Worksheets[1];
                rangeManyCells(oSheet, "A1", "J2", 14, "E46D0A", true, title + " " + SetCardProcess.getSetCard().TitleReport);
                rangeManyCells(oSheet, "A3", "J3", 12, "E46D0A", true, date);
                rangeManyCells(oSheet, "A4", "J4", 11, "E46D0A", true, condition);
                Excel.Range oRng;
                // The running row: the section header fills rows 5 and 6, and dem moves to 7 for
                // the column headers.
                int dem = 5;
                // The grand total is an int; each row adds COST plus MATTHE to it.
                int tongtien = 0;
                rangeManyCells(oSheet, "A" + dem.ToString(), "J" + (dem + 1).ToString(), 12, red, true, "XE THÁNG", 2, 2);
                dem += 2;

                rangeoneCell(oSheet, "A" + dem.ToString(), "STT", "043CAC", 3);
                rangeoneCell(oSheet, "B" + dem.ToString(), "MÃ THẺ", "043CAC", 3);
                rangeoneCell(oSheet, "C" + dem.ToString(), "TÊN KHÁCH HÀNG", "043CAC", 3);
                rangeoneCell(oSheet, "D" + dem.ToString(), "BIỂN SỐ", "043CAC", 3);
                rangeoneCell(oSheet, "E" + dem.ToString(), "THỜI GIAN VÀO", "043CAC", 3);
                rangeoneCell(oSheet, "F" + dem.ToString(), "THỜI GIAN RA", "043CAC", 3);
                rangeoneCell(oSheet, "G" + dem.ToString(), "SỐ TIỀN", "043CAC", 3);
                rangeoneCell(oSheet, "H" + dem.ToString(), "MẤT THẺ", "043CAC", 3);

                rangeoneCell(oSheet, "I" + dem.ToString(), "NHÂN VIÊN VÀO", "043CAC", 3);
                // Each header cell takes the same style arguments except the last, J, which gets a
                // different colour string.
                rangeoneCell(oSheet, "J" + dem.ToString(), "NHÂN VIÊN RA", "043AAA", 3);

                string[] yeu = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I","J" };
                // set is the first data row (8). end assumes one header row per group plus one row
                // per detail; for example, 2 groups and 5 details give end = 8 - 1 + 5 + 2 = 14.
                int set = dem + 1;
                int end = set - 1 + table.Tables[0].Rows.Count + table.Tables[1].Rows.Count;

                rangeFormatManyCells(oSheet, "A" + set.ToString(), "A" + end.ToString(), green, true);
                rangeFormatManyCells(oSheet, "B" + set.ToString(), "B" + end.ToString(), blue, true);
                rangeFormatManyCells(oSheet, "C" + set.ToString(), "C" + end.ToString(), green, true);
                rangeFormatManyCells(oSheet, "D" + set.ToString(), "D" + end.ToString(), blue, true);
                rangeFormatManyCells(oSheet, "E" + set.ToString(), "E" + end.ToString(), green, true);
                rangeFormatManyCells(oSheet, "F" + set.ToString(), "F" + end.ToString(), blue, true);
                rangeFormatManyCells(oSheet, "G" + set.ToString(), "G" + end.ToString(), green, true);
                rangeFormatManyCells(oSheet, "H" + set.ToString(), "H" + end.ToString(), blue, true);
                rangeFormatManyCells(oSheet, "I" + set.ToString(), "I" + end.ToString(), green, true);
                rangeFormatManyCells(oSheet, "J" + set.ToString(), "J" + end.ToString(), green, true);
                //Duyệt dòng
                foreach (DataRow drtypemonth in table.Tables[1].Rows)
                {
                    // The sequence number starts again at 1 in each group.
                    int stt = 0;
                    // Filters the details to this group by the value in column index 1, doubling
                    // single quotes for the filter syntax, as in the company report.
                    table.Tables[0].DefaultView.RowFilter = "company = '" + drtypemonth[1].ToString().Replace("'", "''") + "'";
                    string name = drtypemonth[1].ToString();
                    dem++;

                    int tien = 0;
                    // hang keeps this group's header row so the subtotal can be written there
                    // after the loop, once all its details have been added up.
                    int hang = dem;
                    rangeManyCells(oSheet, "A" + hang.ToString(), "F" + hang.ToString(), 12, "E46AAA", true, drtypemonth[1].ToString(), 2, 2,true);
                    // This part of the header is first written empty, and the same range is
                    // rewritten with the subtotal after the detail loop.
                    rangeManyCells(oSheet, "G" + hang.ToString(), "J" + hang.ToString(), 12, "E46AAA", true, "", 2, 2,true);
                    foreach (DataRow dr in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        stt++;
                        dem++;
                        // The subtotal adds COST and MATTHE for each row; this parse is outside
                        // the per-cell try, so a non-integer value throws into the outer catch and
                        // ends the report.
                        tien += int.Parse(dr["COST"].ToString()) + int.Parse(dr["MATTHE"].ToString());
                        for (int j = 0; j <= 9; j++)
                        {
                            string cell = yeu[j].ToString() + dem.ToString();
                            oRng = oSheet.get_Range(cell, cell);
                            try
                            {
                                switch (yeu[j].ToString())
                                {
                                    case "A":
                                        // The sequence number goes through "#,##0", so 1234 is
                                        // shown as "1,234".
                                        rangeoneCell(oSheet, cell, int.Parse(stt.ToString()).ToString("#,##0"));
                                        break;
                                    case "B":
                                        rangeoneCell(oSheet, cell, dr["ID"].ToString());
                                        break;
                                    case "C":
                                        rangeoneCell(oSheet, cell, dr["NAME"].ToString());
                                        break;
                                    case "D":
                                        rangeoneCell(oSheet, cell, dr["DIGIT"].ToString());
                                        break;
                                    case "E":
                                        // The time columns need real DateTime values; DBNull or
                                        // any other type makes the cast throw and leaves the cell
                                        // blank.
                                        rangeoneCell(oSheet, cell, ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "F":
                                        rangeoneCell(oSheet, cell, ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"));
                                        break;
                                    case "G":
                                        rangeoneCell(oSheet, cell, int.Parse(dr["COST"].ToString()).ToString("#,##0"));
                                        break;
                                    case "H":
                                        rangeoneCell(oSheet, cell, int.Parse(dr["MATTHE"].ToString()).ToString("#,##0"));
                                        break;
                                    case "I":
                                        rangeoneCell(oSheet, cell, dr["IDIN"].ToString());
                                        break;
                                    case "J":
                                        rangeoneCell(oSheet, cell, dr["IDOUT"].ToString());
                                        break;

                                }
                            }
                            catch (Exception)
                            {
                                rangeoneCell(oSheet, cell, "");
                            }
                        }
                      }
                    // The grand total is the sum of each group's subtotal, so it includes both
                    // COST and MATTHE.
                    tongtien += tien;
                    // Overwrites the empty G:J part of the header row written before the loop with
                    // this group's subtotal.
                    rangeManyCells(oSheet, "G" + hang.ToString(), "J" + hang.ToString(), 12, "E46AAA", true, tien.ToString("#,##0"), 2, 2,true);
                }
                dem++;
                rangeManyCells(oSheet, "A" + dem.ToString(), "G" + dem.ToString(), 12, blue, true, "TỔNG CỘNG", 2, 2,true);
                rangeManyCells(oSheet, "H" + dem.ToString(), "H" + dem.ToString(), 12, blue, true, tongtien.ToString("#,##0"), 2, 2,true);
                rangeManyCells(oSheet, "I" + dem.ToString(), "J" + dem.ToString(), 12, blue, true, "", 2, 2,true);
                dem++;


                // Column widths are fitted after the last write, so the detail and total rows
                // count toward the width.
                oSheet.Columns.AutoFit();

                oExcel.Visible = true;

                return;
            }
            catch (Exception e)
            {
               
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oldCI;
                ReleaseHiddenExcelApp(oExcel);
            }
        }
    }
}
