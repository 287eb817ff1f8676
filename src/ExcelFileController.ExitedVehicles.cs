/*
 * Builds an .xlsx report of vehicles that have exited and writes it to the path in url. It streams
 * the worksheet XML through an OpenXmlWriter instead of building the sheet in memory. Tables[1] of
 * the DataSet feeds a summary block with one row per vehicle type. Tables[0] feeds two detail
 * sections, split by a row filter on IDTICKETMONTH: first rows where it is empty, then rows where
 * it is not. Because the writer emits elements in schema order, column widths come first, then
 * rows whose numbers, tracked in Ex_Row, strictly rise. Merge ranges are gathered in a list and
 * written after SheetData closes. After the writer closes, the worksheet is reloaded as a DOM to
 * set one column width, and then the workbook is saved.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;


namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// timestart and timeend are only joined into the text of row 3 and are never parsed. An
        /// exception in a single cell is caught inside its row loop, so the report still gets
        /// written. Any other exception is traced and rethrown to the caller.
        /// </summary>
        public static void Excel_XeDaRa(DataSet table, string timestart, string timeend, string url)
        {
            try
            {

                // Disposing the package at the end of this using block writes every part to url,
                // so all parts must be complete before the block ends.
                using (SpreadsheetDocument xl = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    xl.AddWorkbookPart();

                    xl.WorkbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                    // BookViews is appended before Sheets at the AppendChild below because the
                    // workbook schema requires bookViews to come before sheets.
                    xl.WorkbookPart.Workbook.Append(new DocumentFormat.OpenXml.Spreadsheet.BookViews(new DocumentFormat.OpenXml.Spreadsheet.WorkbookView()));

                    WorkbookStylesPart wbsp = xl.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart wsp = xl.WorkbookPart.AddNewPart<WorksheetPart>();
                    wsp.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet();


                    // The style indices 1 to 8 passed to the Append helpers below point into this
                    // stylesheet, so reordering its entries changes how every cell looks.
                    Stylesheet styleSheet = GenerateStyleSheetExcel();
                    wbsp.Stylesheet = styleSheet;
                    wbsp.Stylesheet.Save();


                    UInt32Value sheetId = 1;
                    var sheets = xl.WorkbookPart.Workbook.AppendChild(new Sheets());

                    // worksheetName is a field of the partial class, not a local, so this call
                    // overwrites whatever value other code left in it.
                    worksheetName = "Sheet1";
                    var sheetPart = xl.WorkbookPart.AddNewPart<WorksheetPart>();

                    // Id ties this Sheet entry to sheetPart through its relationship id, so the
                    // tab Excel shows is the part the writer fills below.
                    var sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet()
                    {
                        Id = xl.WorkbookPart.GetIdOfPart(sheetPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);

                    // OpenXmlWriter can only move forward, so merge ranges are collected here
                    // while the rows are written and emitted once SheetData is closed.
                    List<String> mergeCellsList = new List<String>();

                    // The writer writes straight into sheetPart's stream, so no Worksheet DOM
                    // exists for this part until after Close.
                    OpenXmlWriter oxmlWriter = OpenXmlWriter.Create(sheetPart, Encoding.ASCII);

                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());

                    // Columns must come before SheetData in a worksheet. The first two numbers of
                    // each SetColumnWidth call below ascend without overlap, from 1–1 to 13–13.
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Columns());
                    List<OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 5);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(2, 2, 16);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(3, 3, 14);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(4, 4, 14);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(5, 7, 12);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(8, 10, 15);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(11, 11, 18);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(12, 12, 15);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    attributes = SetColumnWidth(13, 13, 18);
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), attributes);
                    oxmlWriter.WriteEndElement();

                    oxmlWriter.WriteEndElement();

                    oxmlWriter.WriteStartElement(new SheetData());

                    // columns has one letter per column of Tables[0], but the loops below index up
                    // to 12. With fewer than 13 data columns, the out-of-range lookup throws
                    // inside the per-cell try and that cell is left empty.
                    int col = table.Tables[0].Columns.Count;
                    string[] columns = new string[col];

                    for (int i = 0; i < col; i++)
                    {
                        columns[i] = GetExcelColumnName(i);
                    }

                    // Header information for the Excel file
                    UInt32 Ex_Row = 1;
                    // Begin a Row
                    String ss;


                    // Row 1 holds the title, and its merge A1:K2 covers two rows. That is why
                    // Ex_Row then jumps by 2: row 2 is never written but lies inside the merge.
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    // Header cell references such as "A1", "A3" and "B4" are hard-coded and must
                    // match the RowIndex in Ex_Row at that point. Inserting a row above them would
                    // misalign both.
                    AppendTextCells("A1", "THÔNG KÊ XE ĐÃ RA", (uint)6, ref oxmlWriter);
                    ss = "A" + Ex_Row.ToString() + ":K2";
                    mergeCellsList.Add(ss);

                    oxmlWriter.WriteEndElement();
                    Ex_Row += 2;

                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    // The range text is built by plain concatenation: timestart "x" and timeend
                    // "y" give "TỪ x ĐẾN y", merged across A3:L3.
                    AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, (uint)1, ref oxmlWriter);
                    ss = "A" + Ex_Row.ToString() + ":L" + Ex_Row.ToString();
                    mergeCellsList.Add(ss);
                    oxmlWriter.WriteEndElement();
                    Ex_Row++;

                    // TỔNG QUÁT
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    ss = "B" + Ex_Row.ToString() + ":D" + Ex_Row.ToString();
                    mergeCellsList.Add(ss);
                    AppendTextCells("B4", "TỔNG QUÁT", 6, ref oxmlWriter);

                    oxmlWriter.WriteEndElement();
                    Ex_Row++;


                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    AppendTextCells("B" + Ex_Row.ToString(), "LOẠI XE", 2, ref oxmlWriter);
                    AppendTextCells("C" + Ex_Row.ToString(), "LƯỢNG XE RA", 2, ref oxmlWriter);
                    AppendTextCells("D" + Ex_Row.ToString(), "TIỀN THU", 2, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();

                    // Summary data starts at row 6, one row for each row of Tables[1], reading the
                    // name, ra and tien columns.
                    foreach (DataRow dr in table.Tables[1].Rows)
                    {
                        Ex_Row += 1;
                        oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });

                        // Indices 0 to 3 are mapped to letters. Only B, C and D have a case, so
                        // any other letter writes nothing.
                        for (int i = 0; i <= 3; i++)
                        {
                            try
                            {
                                switch (columns[i].ToString())
                                {
                                    case "B":
                                        // String.Contains is case-sensitive and ordinal. Rows
                                        // whose name contains "Tổng" get style 7 and the rest get
                                        // style 3, which sets total rows apart.
                                        if (dr["name"].ToString().Contains("Tổng"))
                                        {
                                            AppendTextCells(columns[i] + Ex_Row.ToString(), dr["name"].ToString(), 7, ref oxmlWriter);
                                        }
                                        else
                                        {
                                            AppendTextCells(columns[i] + Ex_Row.ToString(), dr["name"].ToString(), 3, ref oxmlWriter);
                                        }

                                        break;
                                    case "C":
                                        // The count goes through AppendNumericCell, which takes no
                                        // style index. The money value below uses
                                        // AppendNumericCells with style 8.
                                        AppendNumericCell(columns[i] + Ex_Row.ToString(), dr["ra"].ToString(), ref oxmlWriter);
                                        break;
                                    case "D":
                                        AppendNumericCells(columns[i] + Ex_Row.ToString(), dr["tien"].ToString(), 8, ref oxmlWriter);
                                        break;
                                }
                            }
                            catch (Exception ex) { Trace.WriteLine("Failed, exception thrown: " + ex.Message); }
                        }

                        oxmlWriter.WriteEndElement();
                    }

                    // Ex_Row still points at the last summary row, or at 5 if Tables[1] had no
                    // rows, so this step moves to the next free row with no blank gap.
                    Ex_Row++;
                    // Cap Header
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    ss = "A" + Ex_Row.ToString() + ":K" + Ex_Row.ToString();
                    mergeCellsList.Add(ss);
                    AppendTextCells("A" + Ex_Row.ToString(), "CHI TIẾT", 6, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();

                    Ex_Row++;
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    ss = "A" + Ex_Row.ToString() + ":K" + Ex_Row.ToString();
                    mergeCellsList.Add(ss);
                    AppendTextCells("A" + Ex_Row.ToString(), "XE VÃNG LAI", 4, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();

                    Ex_Row++;
                    // The filter is set on the DataSet's shared DefaultView. The last filter,
                    // "IDTICKETMONTH <> ''", stays on the caller's table after this method
                    // returns.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    // Thong tin chi tiết table gốc
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    AppendTextCells("A" + Ex_Row.ToString(), "STT", 2, ref oxmlWriter);
                    AppendTextCells("B" + Ex_Row.ToString(), "STT THẺ", 2, ref oxmlWriter);
                    AppendTextCells("C" + Ex_Row.ToString(), "MÃ THẺ", 2, ref oxmlWriter);
                    AppendTextCells("D" + Ex_Row.ToString(), "TG VÀO", 2, ref oxmlWriter);
                    AppendTextCells("E" + Ex_Row.ToString(), "TG RA", 2, ref oxmlWriter);
                    AppendTextCells("F" + Ex_Row.ToString(), "BIỂN SỐ", 2, ref oxmlWriter);
                    AppendTextCells("G" + Ex_Row.ToString(), "LOẠI XE", 2, ref oxmlWriter);
                    AppendTextCells("H" + Ex_Row.ToString(), "NHÂN VIÊN VÀO", 2, ref oxmlWriter);
                    AppendTextCells("I" + Ex_Row.ToString(), "NHÂN VIÊN RA", 2, ref oxmlWriter);
                    AppendTextCells("J" + Ex_Row.ToString(), "TIỀN THU", 2, ref oxmlWriter);
                    AppendTextCells("K" + Ex_Row.ToString(), "MÁY", 2, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();


                    // count_row1 gives a 1-based serial number for column A, separate from the
                    // card number in sttthe.
                    int count_row1 = 0;
                    // ToTable copies the rows that pass the current RowFilter, so the loop reads a
                    // snapshot of the empty-IDTICKETMONTH rows.
                    foreach (DataRow dr in table.Tables[0].DefaultView.ToTable().Rows)
                    { count_row1++; Ex_Row++;
                        oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                        // i runs 0 to 11 but the switch handles only A to K, so a twelfth index
                        // writes nothing.
                        for (int i = 0; i <= 11; i++)
                        {
                            try
                            {
                                switch (columns[i].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(columns[i] + Ex_Row.ToString(), count_row1.ToString(), ref oxmlWriter);
                                        break;
                                    case "B":
                                        AppendNumericCell(columns[i] + Ex_Row.ToString(), dr["sttthe"].ToString(), ref oxmlWriter);
                                        break;
                                    case "C":
                                        // The card id is passed through
                                        // RemoveTroublesomeCharacters before it is written as
                                        // text.
                                        string id = RemoveTroublesomeCharacters(dr["id"].ToString());
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), id, 3, ref oxmlWriter);
                                        break;
                                    case "D":
                                        // The value is cast directly to DateTime. A DBNull throws,
                                        // the empty catch below handles it, and the D cell is left
                                        // blank while the rest of the row is still written.
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref oxmlWriter);
                                        break;
                                    case "E":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref oxmlWriter);
                                        break;
                                    case "F":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["digit"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "G":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["loaixe"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "H":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["idin"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "I":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["idout"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "J":
                                        AppendNumericCells(columns[i] + Ex_Row.ToString(), dr["cost"].ToString(), 8, ref oxmlWriter);
                                        break;
                                    case "K":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["computer"].ToString(), 3, ref oxmlWriter);
                                        break;
                                }
                            }
                            catch { }
                        }

                        oxmlWriter.WriteEndElement();
                    }


                    Ex_Row++;
                    // Cap Header
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    // This section has 13 columns (A to M), so its caption merges one column wider
                    // than the A:K captions above.
                    ss = "A" + Ex_Row.ToString() + ":M" + Ex_Row.ToString();
                    mergeCellsList.Add(ss);
                    AppendTextCells("A" + Ex_Row.ToString(), "XE THÁNG", 4, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();

                    Ex_Row++;
                    // The same DefaultView is filtered again, this time for rows with a non-empty
                    // IDTICKETMONTH. The earlier snapshot is not affected because ToTable already
                    // copied it.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    // Thong tin chi tiết table gốc
                    oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                    AppendTextCells("A" + Ex_Row.ToString(), "STT", 2, ref oxmlWriter);
                    AppendTextCells("B" + Ex_Row.ToString(), "STT THẺ", 2, ref oxmlWriter);
                    AppendTextCells("C" + Ex_Row.ToString(), "TÊN KH", 2, ref oxmlWriter);
                    AppendTextCells("D" + Ex_Row.ToString(), "CÔNG TY", 2, ref oxmlWriter);
                    AppendTextCells("E" + Ex_Row.ToString(), "MÃ THẺ", 2, ref oxmlWriter);
                    AppendTextCells("F" + Ex_Row.ToString(), "TG VÀO", 2, ref oxmlWriter);
                    AppendTextCells("G" + Ex_Row.ToString(), "TG RA", 2, ref oxmlWriter);
                    AppendTextCells("H" + Ex_Row.ToString(), "BIỂN SỐ", 2, ref oxmlWriter);
                    AppendTextCells("I" + Ex_Row.ToString(), "LOẠI XE", 2, ref oxmlWriter);
                    AppendTextCells("J" + Ex_Row.ToString(), "NHÂN VIÊN VÀO", 2, ref oxmlWriter);
                    AppendTextCells("K" + Ex_Row.ToString(), "NHÂN VIÊN RA", 2, ref oxmlWriter);
                    AppendTextCells("L" + Ex_Row.ToString(), "TIỀN THU", 2, ref oxmlWriter);
                    AppendTextCells("M" + Ex_Row.ToString(), "MÁY", 2, ref oxmlWriter);
                    oxmlWriter.WriteEndElement();


                    int count_row2 = 0;
                    // Each row is laid out with name and company in C and D. This shifts id,
                    // times, plate, type, staff, cost and computer two columns to the right of the
                    // casual-vehicle layout.
                    foreach (DataRow dr in table.Tables[0].DefaultView.ToTable().Rows)
                    { count_row2++; Ex_Row++;
                        oxmlWriter.WriteStartElement(new Row() { RowIndex = Ex_Row });
                        // i runs 0 to 12 to reach column M.
                        for (int i = 0; i <= 12; i++)
                        {
                            try
                            {
                                switch (columns[i].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(columns[i] + Ex_Row.ToString(), count_row2.ToString(), ref oxmlWriter);
                                        break;
                                    case "B":
                                        AppendNumericCell(columns[i] + Ex_Row.ToString(), dr["sttthe"].ToString(), ref oxmlWriter);
                                        break;
                                    case "C":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["name"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "D":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["company"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "E":
                                        string id = RemoveTroublesomeCharacters(dr["id"].ToString());
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), id, 3, ref oxmlWriter);
                                        break;
                                    case "F":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), ((DateTime)dr["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref oxmlWriter);
                                        break;
                                    case "G":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), ((DateTime)dr["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref oxmlWriter);
                                        break;
                                    case "H":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["digit"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "I":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["loaixe"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "J":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["idin"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "K":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["idout"].ToString(), 3, ref oxmlWriter);
                                        break;
                                    case "L":
                                        AppendNumericCells(columns[i] + Ex_Row.ToString(), dr["cost"].ToString(), 8, ref oxmlWriter);
                                        break;
                                    case "M":
                                        AppendTextCells(columns[i] + Ex_Row.ToString(), dr["computer"].ToString(), 3, ref oxmlWriter);
                                        break;
                                }
                            }
                            catch { }
                        }

                        oxmlWriter.WriteEndElement();
                    }
                    // This closes SheetData. MergeCells must follow sheetData in the worksheet
                    // schema, which is why the ranges were held back until now.
                    oxmlWriter.WriteEndElement();
                    #region MergeCells
                    // Six ranges are always added, one for each caption row: the title, the date
                    // range, TỔNG QUÁT, CHI TIẾT, XE VÃNG LAI and XE THÁNG.
                    oxmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.MergeCells());

                    for (int i = 0; i < mergeCellsList.Count; i++)
                    {
                        // Merge ô tiêu đề
                        oxmlWriter.WriteElement(new DocumentFormat.OpenXml.Spreadsheet.MergeCell() { Reference = new StringValue(mergeCellsList[i]) });
                    }
                    oxmlWriter.WriteEndElement();
                    #endregion

                    // This closes the root Worksheet element. Close then finishes the part's
                    // stream, and that must happen before sheetPart.Worksheet is read below.
                    oxmlWriter.WriteEndElement();
                    oxmlWriter.Close();


                    #region CompanyColumnWidth
                    if (sheetPart != null)
                    {
                        // Reading sheetPart.Worksheet loads the XML the writer just produced as a
                        // DOM. The overload taking a Worksheet is called for column 4 with a width
                        // of 30, and Save writes the changed DOM back to the part.
                        SetColumnWidth(sheetPart.Worksheet, 4, (DoubleValue)30);
                        sheetPart.Worksheet.Save();
                    }
                    #endregion

                    // The workbook DOM, holding BookViews and Sheets, is saved to its part here,
                    // before disposal of the package writes everything to url.
                    xl.WorkbookPart.Workbook.Save();
                }

                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                // A bare throw rethrows the same exception with its stack trace intact after the
                // message has been traced.
                throw;
            }
        }
    }
}
