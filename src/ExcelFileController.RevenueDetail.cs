/*
 * Builds a one-sheet .xlsx report at url from a DataSet. The second table lists groups, with an id
 * in column 0 and a caption in column 1. The first table holds detail records, each tied to a
 * group by idpart. The worksheet XML is streamed with an OpenXmlWriter in schema order: column
 * widths, then rows, then merge ranges collected in a list while the rows were written. chon picks
 * the sections: records with idticketmonth set, records without it, or both. Each section writes a
 * caption, then per group a heading row and numbered detail rows, then a total row, tracked by one
 * running row index.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// SpreadsheetDocument.Create overwrites any existing file at url. Any failure that the
        /// per-cell catches do not swallow is traced and rethrown to the caller.
        /// </summary>
        public static void Excel_ThongKeCT(string title, string date, string url, DataSet table, int chon)
        {
            try
            {
                //Create a spreadsheet document by supplying the filepath.
                using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    //The goal is to de several things :
                    //Create the file for us 
                    //Create the workbook for us
                    spreadSheet.AddWorkbookPart();
                    // The Workbook root must exist before BookViews and Sheets are appended to it.
                    // Sheets is appended after BookViews, which is the order the workbook schema
                    // expects.
                    spreadSheet.WorkbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                    //Add book views
                    spreadSheet.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    //Create style sheet part and worksheet part 
                    //Style sheet part
                    WorkbookStylesPart workbookStylesPart = spreadSheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart sharedStringPart = spreadSheet.WorkbookPart.AddNewPart<WorksheetPart>();
                    sharedStringPart.Worksheet = new Worksheet();
                    Stylesheet styleSheet = GenerateStyleSheetExcel(); // Tạo các STYLE CELLS
                    // The same numbers are passed to the Append helpers below for each kind of
                    // cell: 1 and 6 in the title block, 2 for column headers, 3 for text detail
                    // cells, 4 for group headings, 8 for amount cells, and 9 and 10 for total
                    // rows.
                    workbookStylesPart.Stylesheet = styleSheet;
                    workbookStylesPart.Stylesheet.Save();
                    //Defining some general variables to be used 
                    uint sheetId = 1;
                    // use sheet id 1 since there's only 1 sheet
                    //Create the sheets that will hold the data 
                    Sheets sheets = spreadSheet.WorkbookPart.Workbook.AppendChild(new DocumentFormat.OpenXml.Spreadsheet.Sheets());
                    // Sheet1 is the default sheets and always uses default name                   
                    worksheetName = "Sheet1";
                    //Create the worksheet holding the data
                    // First the worksheet part
                    WorksheetPart data_worksheetPart = spreadSheet.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry links the tab name to data_worksheetPart through its
                    // relationship id. Without it, the part would sit in the package but never
                    // appear as a sheet.
                    Sheet sheet = new Sheet()
                    {
                        Id = spreadSheet.WorkbookPart.GetIdOfPart(data_worksheetPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);
                    // List style MERGE CELL
                    List<string> listMergeCells = new List<string>();
                    // Rows are streamed rather than built in memory, so nothing already written
                    // can be revisited. That is why merge ranges are collected in listMergeCells
                    // and written only after SheetData closes. The finally block closes the writer
                    // even when a write throws.
                    OpenXmlWriter spreadSheetWriter = OpenXmlWriter.Create(data_worksheetPart, Encoding.ASCII);
                    try
                    {
                    // The SpreadsheetML schema fixes the element order: Columns before SheetData,
                    // and MergeCells after it. Reordering these blocks gives a file Excel reports
                    // as damaged.
                    spreadSheetWriter.WriteStartElement(new Worksheet());
                    spreadSheetWriter.WriteStartElement(new Columns());

                    // cell width
                    List<OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 5);
                    // Each SetColumnWidth result becomes the attributes of one empty Column
                    // element. The ranges passed are 1–1, 2–2, 3–3, 4–5, 6–7, 8–10 and 11–12, with
                    // no gap or overlap, twelve positions in all, matching the twelve columns A to
                    // L of the wider section.
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(2, 2, 10);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(3, 3, 16);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(4, 5, 12);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(6, 7, 15);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(8, 10, 12);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    attributes = SetColumnWidth(11, 12, 14);
                    spreadSheetWriter.WriteStartElement(new Column(), attributes);
                    spreadSheetWriter.WriteEndElement();
                    // Closes the Columns element once every width has been written.
                    spreadSheetWriter.WriteEndElement();

                    // SheetData stays open until both sections are written. Rows must appear in
                    // ascending RowIndex order, which the single running index keeps.
                    spreadSheetWriter.WriteStartElement(new SheetData());
                    //Start element with name SheetData
                    int colCount = table.Tables[0].Columns.Count;
                    bool[] cellHasValue = new bool[colCount];
                    bool[] columnHasValue = new bool[colCount];
                    // headerRow holds the names GetExcelColumnName gives for positions 0 to
                    // colCount-1. The detail loops read positions 0–11 and pick each cell's field
                    // by matching that name against letters. If the first table has fewer columns,
                    // the higher positions throw IndexOutOfRangeException inside the per-cell try,
                    // and those cells are left out.
                    string[] headerRow = new string[colCount];
                    for (int i = 0; i < colCount; i++)
                        headerRow[i] = GetExcelColumnName(i);

                    //Build the excel file content 
                    uint index = 1;

                    // itt sums the amounts of the records without idticketmonth, and gia sums
                    // those with it. A section skipped by chon leaves its sum at 0.
                    int itt = 0;
                    int gia = 0;

                    var cellReference = "";

                    // Row 1 holds the title merged over A1:L2. index rises twice to 3, because row
                    // 2 is covered by that merge and gets no Row element. Row 3 carries the date
                    // merged across A–L, and row 4 is an empty merged spacer. The literal
                    // references "A1", "A3", "A4" and "A5" match index only because this block
                    // always runs in this order.
                    spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                    AppendTextCells("A1", (title), 6, ref spreadSheetWriter);
                    cellReference = "A" + index.ToString() + ":L2";
                    listMergeCells.Add(cellReference);
                    index += 1;
                    spreadSheetWriter.WriteEndElement();
                    index += 1;

                    spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                    AppendTextCells("A3", (date), 1, ref spreadSheetWriter);
                    cellReference = "A" + index.ToString() + ":L" + index.ToString();
                    listMergeCells.Add(cellReference);
                    index += 1;
                    spreadSheetWriter.WriteEndElement();

                    spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                    cellReference = "A" + index.ToString() + ":L" + index.ToString();
                    listMergeCells.Add(cellReference);
                    AppendTextCells("A4", "", 1, ref spreadSheetWriter);
                    spreadSheetWriter.WriteEndElement();
                    index++;

                    // chon 1 writes only this section and chon 2 only the second one. Any other
                    // value writes both, this one first.
                    if (chon != 2)
                    {
                        // The caption is merged over A5:L6, so index skips row 6 and the column
                        // headers land on row 7. The hard-coded "L6" holds only because index is
                        // always 5 here.
                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        cellReference = "A" + index.ToString() + ":L6";
                        listMergeCells.Add(cellReference);
                        AppendTextCells("A5", "XE THÁNG", 9, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();
                        index = index + 2;

                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        // These twelve header cells run A–L. The detail switch below must keep the
                        // same letter-to-field order as these captions.
                        AppendTextCells(("A" + index.ToString()), ("STT"), 2, ref spreadSheetWriter);
                        AppendTextCells(("B" + index.ToString()), ("MÃ THẺ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("C" + index.ToString()), ("TÊN KHÁCH HÀNG"), 2, ref spreadSheetWriter);
                        AppendTextCells(("D" + index.ToString()), ("CÔNG TY"), 2, ref spreadSheetWriter);
                        AppendTextCells(("E" + index.ToString()), ("BIỂN SỐ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("F" + index.ToString()), ("THỜI GIAN VÀO"), 2, ref spreadSheetWriter);
                        AppendTextCells(("G" + index.ToString()), ("THỜI GIAN RA"), 2, ref spreadSheetWriter);
                        AppendTextCells(("H" + index.ToString()), ("SỐ GIỜ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("I" + index.ToString()), ("SỐ TIỀN"), 2, ref spreadSheetWriter);
                        AppendTextCells(("J" + index.ToString()), ("MẤT THẺ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("K" + index.ToString()), ("NHÂN VIÊN VÀO"), 2, ref spreadSheetWriter);
                        AppendTextCells(("L" + index.ToString()), ("NHÂN VIÊN RA"), 2, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();

                        // One pass is made per row of the second table: dr[0] is matched against
                        // idpart, and dr[1] is printed above the group's records.
                        foreach (DataRow dr in table.Tables[1].Rows)
                        {
                            int itb = 0;
                            // Setting RowFilter on the shared DefaultView replaces the previous
                            // group's filter. dr[0] is placed between single quotes, so a value
                            // containing a quote makes the expression invalid, and the resulting
                            // exception ends the whole export.
                            table.Tables[0].DefaultView.RowFilter = "(idticketmonth <> '' and idticketmonth is not null) and idpart = '" + dr[0].ToString() + "'";
                            // index advances before the check for records, so an empty group still
                            // uses one row number and leaves a blank row. For example, with
                            // headers on 7: group P1 with two records takes 8 for its heading,
                            // then 9 and 10; an empty P2 uses 11; P3 with one record takes 12 and
                            // 13; and the total lands on 14.
                            index = index + 1;
                            int giab = 0;
                            uint pushDown = index;
                            if (table.Tables[0].DefaultView.Count > 0)
                            {
                                spreadSheetWriter.WriteStartElement(new Row() { RowIndex = pushDown });
                                // The heading merges A:H for the group caption and J:L as a blank
                                // styled block. Column I, where amounts go, stays unmerged and
                                // empty.
                                cellReference = "A" + pushDown.ToString() + ":" + "H" + pushDown.ToString();
                                listMergeCells.Add(cellReference);
                                AppendTextCells(("A" + pushDown.ToString()), (dr[1].ToString()), 4, ref spreadSheetWriter);
                                cellReference = "J" + pushDown.ToString() + ":" + "L" + pushDown.ToString();
                                listMergeCells.Add(cellReference);
                                AppendTextCells(("J" + pushDown.ToString()), (""), 4, ref spreadSheetWriter);
                                spreadSheetWriter.WriteEndElement();
                            }
                            // ToTable copies the filtered rows into a new table, so the loop reads
                            // a snapshot that later filter changes cannot affect.
                            foreach (DataRow dr2 in table.Tables[0].DefaultView.ToTable().Rows)
                            {
                                // itb numbers records from 1 within each group and restarts for
                                // every group.
                                itb++;
                                index = index + 1;
                                // COST is parsed outside the per-cell try, so a value that is
                                // empty, DBNull or not an integer throws FormatException and ends
                                // the export. In the default unchecked context, sums above
                                // int.MaxValue wrap around.
                                giab += int.Parse(dr2["COST"].ToString());
                                //Dòng NỘI DUNG BẢNG
                                spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                                // Twelve passes cover positions 0–11. The empty catch means a
                                // missing column, a DBNull date cast or a short headerRow drops
                                // only that one cell, and the row is still written.
                                for (int rowIdx = 0; rowIdx < 12; rowIdx++)
                                {
                                    try
                                    {
                                        string cellValue = headerRow[rowIdx].ToString();
                                        switch (cellValue)
                                        {
                                            case "A":
                                                // Column A receives the in-group counter through the
                                                // numeric helper, not as a text cell.
                                                AppendNumericCell(headerRow[rowIdx] + index.ToString(), int.Parse(itb.ToString()).ToString(), ref spreadSheetWriter);
                                                break;
                                            case "B":
                                                var id = dr2["id"].ToString();
                                                // The id goes through RemoveTroublesomeCharacters
                                                // before it is written; no other field is passed
                                                // through it.
                                                id = RemoveTroublesomeCharacters(id);
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), id, 3, ref spreadSheetWriter);
                                                break;
                                            case "C":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["Name"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "D":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["COMPANY"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "E":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["DIGIT"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "F":
                                                // Times are formatted as dd/MM/yyyy HH:mm strings
                                                // and written as text cells, so Excel holds them as
                                                // strings, not date values. A DBNull here throws
                                                // InvalidCastException, and the cell is skipped.
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), ((DateTime)dr2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref spreadSheetWriter);
                                                break;
                                            case "G":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), ((DateTime)dr2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref spreadSheetWriter);
                                                break;
                                            case "H":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["SUBDATE"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "I":
                                                // COST and MATTHE go through the numeric helper with
                                                // style 8. Only COST feeds the group sum giab.
                                                AppendNumericCells(headerRow[rowIdx] + index.ToString(), dr2["COST"].ToString(), 8, ref spreadSheetWriter);
                                                break;
                                            case "J":
                                                AppendNumericCells(headerRow[rowIdx] + index.ToString(), dr2["MATTHE"].ToString(), 8, ref spreadSheetWriter);
                                                break;
                                            case "K":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["IDIN"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "L":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["IDOUT"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                        }
                                    }
                                    catch { }
                                }
                                spreadSheetWriter.WriteEndElement();
                            }
                            // The group's sum is added only to the section total; no per-group
                            // subtotal row is written.
                            gia += giab;
                        }
                        // The total row follows the last detail row, or the number reserved by a
                        // trailing empty group.
                        index = index + 1;

                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        cellReference = "A" + index.ToString() + ":" + "H" + index.ToString();
                        listMergeCells.Add(cellReference);
                        // The total row mirrors the heading layout: the label in merged A:H, the
                        // sum of every group's COST in I, and merged J:L left blank.
                        AppendTextCells(("A" + index.ToString()), "TỔNG CỘNG", 9, ref spreadSheetWriter);
                        AppendNumericCells(("I" + index.ToString()), gia.ToString(), 10, ref spreadSheetWriter);
                        cellReference = "J" + index.ToString() + ":" + "L" + index.ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("J" + index.ToString()), (""), 9, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();
                        // index now points at the row after the total, where the second section
                        // starts if chon allows it.
                        index++;
                    }

                    // When chon is 1 the report ends after the first section, and no grand-total
                    // row is written.
                    if (chon != 1)
                    {
                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        // This caption merges two rows, index and index+1, but only across A:J
                        // because this section has ten columns. index then skips the covered row.
                        cellReference = "A" + index.ToString() + ":J" + (index + 1).ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("A" + index.ToString()), "XE VÃNG LAI", 9, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();
                        index = index + 2;

                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        // The ten headers run A–J. The name and company columns of the first
                        // section are absent, so every later field sits two columns further left
                        // than in the first section.
                        AppendTextCells(("A" + index.ToString()), ("STT"), 2, ref spreadSheetWriter);
                        AppendTextCells(("B" + index.ToString()), ("MÃ THẺ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("C" + index.ToString()), ("BIỂN SỐ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("D" + index.ToString()), ("THỜI GIAN VÀO"), 2, ref spreadSheetWriter);
                        AppendTextCells(("E" + index.ToString()), ("THỜI GIAN RA"), 2, ref spreadSheetWriter);
                        AppendTextCells(("F" + index.ToString()), ("SỐ GIỜ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("G" + index.ToString()), ("SỐ TIỀN"), 2, ref spreadSheetWriter);
                        AppendTextCells(("H" + index.ToString()), ("MẤT THẺ"), 2, ref spreadSheetWriter);
                        AppendTextCells(("I" + index.ToString()), ("NHÂN VIÊN VÀO"), 2, ref spreadSheetWriter);
                        AppendTextCells(("J" + index.ToString()), ("NHÂN VIÊN RA"), 2, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();

                        foreach (DataRow dr in table.Tables[1].Rows)
                        {
                            int itb = 0;
                            // This filter is the complement of the first one: records with empty
                            // or null idticketmonth for this group. The same rule applies to a
                            // quote inside dr[0].
                            table.Tables[0].DefaultView.RowFilter = "(idticketmonth = '' or idticketmonth is null) and idpart = '" + dr[0].ToString() + "'";
                            //Tiêu đề PHÂN_KHU
                            index = index + 1;
                            int giab = 0;
                            uint pushDown = index;
                            if (table.Tables[0].DefaultView.Count > 0)
                            {
                                spreadSheetWriter.WriteStartElement(new Row() { RowIndex = pushDown });
                                // The heading merges A:F and H:J, leaving G, this section's amount
                                // column, unmerged and empty.
                                cellReference = "A" + pushDown.ToString() + ":" + "F" + pushDown.ToString();
                                listMergeCells.Add(cellReference);
                                AppendTextCells(("A" + pushDown.ToString()), (dr[1].ToString()), 4, ref spreadSheetWriter);
                                cellReference = "H" + pushDown.ToString() + ":" + "J" + pushDown.ToString();
                                listMergeCells.Add(cellReference);
                                AppendTextCells(("H" + pushDown.ToString()), (""), 4, ref spreadSheetWriter);
                                spreadSheetWriter.WriteEndElement();
                            }
                            foreach (DataRow dr2 in table.Tables[0].DefaultView.ToTable().Rows)
                            {
                                itb++;
                                index = index + 1;
                                // As in the first section, a COST that is not an integer ends the
                                // export.
                                giab += int.Parse(dr2["COST"].ToString());
                                //Dòng NỘI DUNG BẢNG
                                spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                                // This loop makes eleven passes, over positions 0–10. The switch
                                // has cases only for A to J, so any other name writes nothing, and
                                // the empty catch still limits each failure to one cell.
                                for (int rowIdx = 0; rowIdx <= 10; rowIdx++)
                                {
                                    string cellValue;
                                    try
                                    {
                                        cellValue = headerRow[rowIdx].ToString();
                                        switch (cellValue)
                                        {
                                            case "A":
                                                AppendNumericCell(headerRow[rowIdx] + index.ToString(), int.Parse(itb.ToString()).ToString(), ref spreadSheetWriter);
                                                break;
                                            case "B":
                                                var id = dr2["id"].ToString();
                                                id = RemoveTroublesomeCharacters(id);
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), id, 3, ref spreadSheetWriter);
                                                break;
                                            case "C":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["DIGIT"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "D":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), ((DateTime)dr2["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref spreadSheetWriter);
                                                break;
                                            case "E":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), ((DateTime)dr2["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref spreadSheetWriter);
                                                break;
                                            case "F":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["SUBDATE"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "G":
                                                AppendNumericCells(headerRow[rowIdx] + index.ToString(), dr2["COST"].ToString(), 8, ref spreadSheetWriter);
                                                break;
                                            case "H":
                                                AppendNumericCells(headerRow[rowIdx] + index.ToString(), dr2["MATTHE"].ToString(), 8, ref spreadSheetWriter);
                                                break;
                                            case "I":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["IDIN"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                            case "J":
                                                AppendTextCells(headerRow[rowIdx] + index.ToString(), dr2["IDOUT"].ToString(), 3, ref spreadSheetWriter);
                                                break;
                                        }
                                    }
                                    catch { }
                                }
                                spreadSheetWriter.WriteEndElement();
                            }
                            // itt collects this section's group sums; gia from the first section
                            // stays untouched for the grand total.
                            itt += giab;
                        }
                        index = index + 1;

                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        cellReference = "A" + index.ToString() + ":" + "F" + index.ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("A" + index.ToString()), "TỔNG CỘNG", 9, ref spreadSheetWriter);
                        // The section total goes in G, this section's amount column.
                        AppendNumericCells(("G" + index.ToString()), itt.ToString(), 10, ref spreadSheetWriter);
                        cellReference = "H" + index.ToString() + ":" + "J" + index.ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("H" + index.ToString()), (""), 9, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();

                        // The grand total adds both sections, itt + gia. For example, 150000 from
                        // the first section and 50000 from the second give 200000. When chon is 2,
                        // gia is 0, so this row equals the section total.
                        index = index + 1;
                        spreadSheetWriter.WriteStartElement(new Row() { RowIndex = index });
                        cellReference = "A" + index.ToString() + ":" + "F" + index.ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("A" + index.ToString()), "TIỀN THU TỔNG CỘNG", 9, ref spreadSheetWriter);
                        AppendNumericCells(("G" + index.ToString()), (itt + gia).ToString(), 10, ref spreadSheetWriter);
                        cellReference = "H" + index.ToString() + ":" + "J" + index.ToString();
                        listMergeCells.Add(cellReference);
                        AppendTextCells(("H" + index.ToString()), (""), 9, ref spreadSheetWriter);
                        spreadSheetWriter.WriteEndElement();
                    }
                    // Closes SheetData; no row may be written after this point.
                    spreadSheetWriter.WriteEndElement();
                    // Merges are written in the order they were added. The list always holds at
                    // least the three title-block ranges, so MergeCells is never empty. The ranges
                    // do not overlap, because covered rows never get a row or merge of their own.
                    spreadSheetWriter.WriteStartElement(new MergeCells());
                    for (int i = 0; i < listMergeCells.Count; i++)
                    {
                        spreadSheetWriter.WriteElement(new MergeCell() { Reference = new StringValue(listMergeCells[i]) });
                    }
                    spreadSheetWriter.WriteEndElement();

                    // Closes the Worksheet root opened first.
                    spreadSheetWriter.WriteEndElement();
                    }
                    finally
                    {
                        // Closing finishes the part's XML. Reading data_worksheetPart.Worksheet
                        // below depends on the writer being closed first.
                        spreadSheetWriter.Close();
                    }
                    sheetId++;

                    if (data_worksheetPart != null)
                    {

                        // Worksheet loads the streamed XML into memory so this SetColumnWidth
                        // overload can work on it. Save then writes the changed XML back into the
                        // part.
                        SetColumnWidth(data_worksheetPart.Worksheet, 4, 30);
                        data_worksheetPart.Worksheet.Save();
                    }


                    // The workbook XML is saved last. Disposing the document at the end of the
                    // using block writes the package to url.
                    spreadSheet.WorkbookPart.Workbook.Save();
                }
                // This line runs only after disposal succeeds, so the trace marks a fully written
                // file.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                // The message is traced, and throw passes the original exception, with its stack
                // trace, to the caller.
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                throw;
            }
        }
    }
}
