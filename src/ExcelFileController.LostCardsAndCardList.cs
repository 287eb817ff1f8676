/*
 * Builds .xlsx workbooks with the Open XML SDK by streaming one worksheet through an
 * OpenXmlWriter: column widths first, then rows in increasing row order, then the merged ranges
 * gathered while the rows were written. The first method reads a DataSet. It writes a title, a
 * date-range line and a summary block from the second table. It then writes two detail blocks from
 * the first table, split by a RowFilter on IDTICKETMONTH being empty or not. The second method
 * writes a title and a four-column list from a single DataTable. Both repeat the same workbook
 * setup, call the class's cell helpers and rethrow after tracing any failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// Creates the file at url. Tables[1] must hold name, xeton and tienphat columns for the
        /// summary block. Tables[0] must hold the detail columns read below, including
        /// IDTICKETMONTH, TIMESTART and TIMEEND. timestart and timeend are printed exactly as
        /// passed.
        /// </summary>
        public static void Excel_XeMatThe(DataSet table, string timestart, string timeend, string url)
        {
            try
            {
                // SpreadsheetDocument.Create makes a new package at url, and disposing it at the
                // end of the using block writes the parts out to the file.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();

                    // The stylesheet is attached and saved before any row is streamed. The style
                    // numbers given to the cell helpers below are used against this stylesheet.
                    Stylesheet stylesheet = GenerateStyleSheetExcel();

                    workbookStylesPart.Stylesheet = stylesheet;
                    workbookStylesPart.Stylesheet.Save();

                    uint sheetId = 1;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is not a local variable but a field of this static class, so
                    // this assignment sets shared state, which is then used as the sheet name.
                    worksheetName = "Sheet1";
                    WorksheetPart workSheet = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry ties the workbook's sheet list to the streamed part through
                    // the relationship id from GetIdOfPart; a part without such an entry does not
                    // appear as a sheet.
                    Sheet sheet = new Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(workSheet),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);
                    // Despite its name, listOfColumn collects merge ranges such as "A1:L2". They
                    // can only be written after SheetData is closed, so they are held here until
                    // then.
                    List<String> listOfColumn = new List<String>();
                    // The writer streams XML straight into the part. Every WriteStartElement must
                    // be matched by a WriteEndElement in nesting order, and Close finishes the
                    // part.
                    OpenXmlWriter writer = OpenXmlWriter.Create(workSheet, Encoding.ASCII);
                    writer.WriteStartElement(new Worksheet());
                    // The worksheet schema puts Columns before SheetData, so the widths must be
                    // written before the first row.
                    writer.WriteStartElement(new Columns());
                    List<OpenXmlAttribute> attri = SetColumnWidth(1, 1, 5);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(2, 2, 16);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(3, 3, 16);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(4, 7, 12);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(8, 11, 15);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement(new SheetData());

                    // The letter table is sized by the column count of Tables[0], while the loops
                    // below index it up to fixed bounds. Any index past that count throws and is
                    // swallowed by the per-cell catch.
                    int columnsCount = table.Tables[0].Columns.Count;
                    bool[] hasDecimal = new bool[columnsCount];
                    bool[] hasGroupSeparator = new bool[columnsCount];
                    string[] listOfAlphabet = new string[columnsCount];
                    for (int i = 0; i < columnsCount; i++)
                        listOfAlphabet[i] = GetExcelColumnName(i);
                    // row is the 1-based RowIndex. Every Row written after this must carry a
                    // larger index than the one before it.
                    uint row = 1;
                    int fColor = 0, bgColor = 0;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    // The title goes into A1 and is merged with A1:L2, so it spans two rows across
                    // twelve columns.
                    AppendTextCells("A1", "THÔNG KÊ XE MẤT THẺ", 6, ref writer);
                    string r1 = String.Concat("A", row.ToString(), ":L2");
                    listOfColumn.Add(r1);
                    writer.WriteEndElement();

                    // Jumping by two skips row 2, which the title merge already covers, so the
                    // date line lands in row 3.
                    row += 2;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    // The cell reference "A3" is a literal that only matches because row is 3
                    // here. Changing the row steps above means changing this literal, and "B4"
                    // below, as well.
                    AppendTextCells("A3", string.Concat("TỪ ", timestart, " ĐẾN ", timeend), 1, ref writer);
                    r1 = String.Concat("A", row.ToString(), ":L", row.ToString());
                    listOfColumn.Add(r1);
                    writer.WriteEndElement();

                    row++;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    // The summary header is merged over B to D only, matching the three summary
                    // columns.
                    r1 = String.Concat("B", row.ToString(), ":D", row.ToString());
                    listOfColumn.Add(r1);
                    AppendTextCells("B4", "TỔNG QUÁT", 6, ref writer);
                    writer.WriteEndElement();

                    row++;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    AppendTextCells(String.Concat("B", row.ToString()), "LOẠI XE", 2, ref writer);
                    AppendTextCells(String.Concat("C", row.ToString()), "LƯỢNG XE MẤT THẺ", 2, ref writer);
                    AppendTextCells(String.Concat("D", row.ToString()), "TIỀN PHẠT", 2, ref writer);
                    writer.WriteEndElement();
                    // One sheet row is written per summary row, starting at row 6. The first
                    // summary row is 6 because the column headers take row 5.
                    foreach (DataRow item in table.Tables[1].Rows) {
                        row++;
                        writer.WriteStartElement(new Row { RowIndex = row });
                        // Indices 0 to 3 cover A to D. A has no case, so column A stays empty in
                        // summary rows.
                        for (int i = 0; i <= 3; i++) {
                            // Each cell has its own try block. A missing column or a bad value
                            // drops only that cell, and the rest of the row is still written.
                            try {
                                switch (listOfAlphabet[i].ToString()) {
                                    case "B":
                                        // Rows whose name contains "Tổng" get style 7 instead of
                                        // 3, which sets them apart from the other rows. The test
                                        // is an ordinal, case-sensitive Contains.
                                        if (item["name"].ToString().Contains("Tổng")) {
                                            AppendTextCells(listOfAlphabet[i] + row.ToString(), item["name"].ToString(), 7, ref writer);
                                        }
                                        else {
                                            AppendTextCells(listOfAlphabet[i] + row.ToString(), item["name"].ToString(), 3, ref writer);
                                        }
                                        break;
                                    case "C":
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), item["xeton"].ToString(), ref writer);
                                        break;
                                    case "D":
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), item["tienphat"].ToString(), ref writer);
                                        break;
                                }
                            }
                            catch {
                            }
                        }
                        writer.WriteEndElement();
                    }
                    // Worked example: with three summary rows, those rows take rows 6, 7 and 8, so
                    // this heading goes in row 9 and adds the merge "A9:L9".
                    row++;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    r1 = String.Concat("A", row.ToString(), ":L", row.ToString());
                    listOfColumn.Add(r1);
                    AppendTextCells(String.Concat("A", row.ToString()), "CHI TIẾT", 6, ref writer);
                    writer.WriteEndElement();

                    row++;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    r1 = String.Concat("A", row.ToString(), ":L", row.ToString());
                    listOfColumn.Add(r1);
                    AppendTextCells(String.Concat("A", row.ToString()), "XE VÃNG LAI", 4, ref writer);
                    writer.WriteEndElement();

                    row++;
                    // The filter keeps only rows whose IDTICKETMONTH is empty, for the first
                    // detail block. ToTable below copies the filtered rows in view order.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    writer.WriteStartElement(new Row { RowIndex = row });
                    AppendTextCells(String.Concat("A", row.ToString()), "STT", 2, ref writer);
                    AppendTextCells(String.Concat("B", row.ToString()), "STT THẺ", 2, ref writer);
                    AppendTextCells(String.Concat("C", row.ToString()), "MÃ THẺ", 2, ref writer);
                    AppendTextCells(String.Concat("D", row.ToString()), "TG VÀO", 2, ref writer);
                    AppendTextCells(String.Concat("E", row.ToString()), "TG RA", 2, ref writer);
                    AppendTextCells(String.Concat("F", row.ToString()), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells(String.Concat("G", row.ToString()), "LOẠI XE", 2, ref writer);
                    AppendTextCells(String.Concat("H", row.ToString()), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells(String.Concat("I", row.ToString()), "NHÂN VIÊN RA", 2, ref writer);
                    AppendTextCells(String.Concat("J", row.ToString()), "NGƯỜI XỬ LÝ", 2, ref writer);
                    AppendTextCells(String.Concat("K", row.ToString()), "TIỀN PHẠT", 2, ref writer);
                    AppendTextCells(String.Concat("L", row.ToString()), "MÁY", 2, ref writer);
                    writer.WriteEndElement();
                    // td is the running serial number printed in column A. It is reset before the
                    // second block so each block counts from 1.
                    int td = 0;
                    foreach (DataRow item in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        td++;
                        row++;
                        writer.WriteStartElement(new Row { RowIndex = row });
                        // Indices 0 to 12 cover A to M, and A to L have cases. If Tables[0] has
                        // fewer than 13 columns, the letter lookup throws for the higher indices
                        // and those cells are skipped. For example, with 10 columns only A to J
                        // are written.
                        for (int i = 0; i <= 12; i++)
                        {
                            try
                            {
                                switch (listOfAlphabet[i].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), td.ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), item["sttthe"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["id"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        // The DateTime cast throws when the value is DBNull, and
                                        // the catch then leaves the cell blank. The "/" in the
                                        // format is the current culture's date separator, and the
                                        // result is stored as text, not as an Excel date.
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), ((DateTime)item["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "E":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), ((DateTime)item["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["digit"].ToString(), 3, ref writer);
                                        break;
                                    case "G":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["loaixe"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["idin"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["idout"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["account"].ToString(), 3, ref writer);
                                        break;
                                    case "K":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["matthe"].ToString(), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["computer"].ToString(), 3, ref writer);
                                        break;
                                }
                            }
                            catch
                            { }
                        }
                        writer.WriteEndElement();
                    }

                    // The heading of the second block is merged over A to N, because this block
                    // has fourteen columns against twelve in the first.
                    row++;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    r1 = String.Concat("A", row.ToString(), ":N", row.ToString());
                    listOfColumn.Add(r1);
                    AppendTextCells(String.Concat("A", row.ToString()), "XE THÁNG", 4, ref writer);
                    writer.WriteEndElement();

                    row++;
                    // The view filter now keeps the rows whose IDTICKETMONTH is not empty. This
                    // filter is still set on the caller's table after the method returns.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    writer.WriteStartElement(new Row { RowIndex = row });
                    AppendTextCells(String.Concat("A", row.ToString()), "STT", 2, ref writer);
                    AppendTextCells(String.Concat("B", row.ToString()), "STT THẺ", 2, ref writer);
                    AppendTextCells(String.Concat("C", row.ToString()), "TÊN KH", 2, ref writer);
                    AppendTextCells(String.Concat("D", row.ToString()), "CÔNG TY", 2, ref writer);
                    AppendTextCells(String.Concat("E", row.ToString()), "MÃ THẺ", 2, ref writer);
                    AppendTextCells(String.Concat("F", row.ToString()), "TG VÀO", 2, ref writer);
                    AppendTextCells(String.Concat("G", row.ToString()), "TG RA", 2, ref writer);
                    AppendTextCells(String.Concat("H", row.ToString()), "BIỂN SỐ", 2, ref writer);
                    AppendTextCells(String.Concat("I", row.ToString()), "LOẠI XE", 2, ref writer);
                    AppendTextCells(String.Concat("J", row.ToString()), "NHÂN VIÊN VÀO", 2, ref writer);
                    AppendTextCells(String.Concat("K", row.ToString()), "NHÂN VIÊN RA", 2, ref writer);
                    AppendTextCells(String.Concat("L", row.ToString()), "NGƯỜI XỬ LÝ", 2, ref writer);
                    AppendTextCells(String.Concat("M", row.ToString()), "TIỀN PHẠT", 2, ref writer);
                    AppendTextCells(String.Concat("N", row.ToString()), "MÁY", 2, ref writer);
                    writer.WriteEndElement();
                    td = 0;
                    foreach (DataRow item in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        td++;
                        row++;
                        writer.WriteStartElement(new Row { RowIndex = row });
                        // Indices 0 to 14 cover A to O. O has no case, and Tables[0] needs at
                        // least 14 columns for column N to be reached.
                        for (int i = 0; i <= 14; i++)
                        {
                            try
                            {
                                switch (listOfAlphabet[i].ToString())
                                {
                                    case "A":
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), td.ToString(), ref writer);
                                        break;
                                    case "B":
                                        // sttthe is written as a number, while the date, id and
                                        // text fields below are written as text cells.
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), item["sttthe"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["name"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["company"].ToString(), 3, ref writer);
                                        break;
                                    case "E":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["id"].ToString(), 3, ref writer);
                                        break;
                                    case "F":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), ((DateTime)item["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "G":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), ((DateTime)item["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["digit"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["loaixe"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["idin"].ToString(), 3, ref writer);
                                        break;
                                    case "K":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["idout"].ToString(), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["account"].ToString(), 3, ref writer);
                                        break;
                                    case "M":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["matthe"].ToString(), 3, ref writer);
                                        break;
                                    case "N":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["computer"].ToString(), 3, ref writer);
                                        break;
                                }
                            }
                            catch
                            { }
                        }
                        writer.WriteEndElement();
                    }
                    // This closes SheetData. MergeCells must come after it in the worksheet
                    // schema, which is why the ranges were held until now.
                    writer.WriteEndElement();
                    writer.WriteStartElement(new MergeCells());
                    for (int i = 0; i < listOfColumn.Count; i++)
                    {
                        // Each collected range becomes one MergeCell, in the order it was added,
                        // for example "A1:L2", "A3:L3", then "B4:D4". The ranges must not overlap.
                        writer.WriteElement(new MergeCell() { Reference = new StringValue((string)listOfColumn[i]) });
                    }
                    writer.WriteEndElement();
                    // This ends the Worksheet element, and Close then completes the streamed XML
                    // of the part.
                    writer.WriteEndElement();
                    writer.Close();
                    sheetId++;
                    // After streaming, reading workSheet.Worksheet loads the part's XML back as a
                    // DOM. The overload of SetColumnWidth that takes a Worksheet is applied to it,
                    // and the result is saved back into the part.
                    if (workSheet != null)
                    {
                        SetColumnWidth(workSheet.Worksheet, 4, 30);
                        workSheet.Worksheet.Save();
                    }
                    // The workbook is saved so that its Sheets entry pointing to the streamed part
                    // is kept.
                    document.WorkbookPart.Workbook.Save();
                }
                // The success trace runs only after the using block has disposed the document.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Failed, exception thrown: " + exc.Message);
                // A bare throw rethrows the original exception with its stack trace once the
                // message has been traced.
                throw;
            }
        }

        /// <summary>
        /// Writes a title and one row per table row. The table must hold the identify, id, typename
        /// and isUsing columns. The setup steps repeat those of Excel_XeMatThe and rely on the same
        /// schema order.
        /// </summary>
        public static void Excel_ExportDSThe(string title, DataTable table, string url)
        {
            try
            {
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));
                    WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();

                    Stylesheet stylesheet = GenerateStyleSheetExcel();

                    workbookStylesPart.Stylesheet = stylesheet;
                    workbookStylesPart.Stylesheet.Save();

                    uint sheetId = 1;
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    worksheetName = "Sheet1";
                    WorksheetPart workSheet = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(workSheet),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);
                    List<String> listOfColumn = new List<String>();
                    OpenXmlWriter writer = OpenXmlWriter.Create(workSheet, Encoding.ASCII);
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());
                    List<OpenXmlAttribute> attri = SetColumnWidth(1, 1, 5);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(2, 2, 12);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    attri = SetColumnWidth(3, 4, 15);
                    writer.WriteStartElement(new Column(), attri);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteStartElement(new SheetData());

                    // The letter table is again sized by the input's column count. Indices 0 to 4
                    // are visited below, and only A to D have cases.
                    int columnsCount = table.Columns.Count;
                    bool[] hasDecimal = new bool[columnsCount];
                    bool[] hasGroupSeparator = new bool[columnsCount];
                    string[] listOfAlphabet = new string[columnsCount];
                    for (int i = 0; i < columnsCount; i++)
                        listOfAlphabet[i] = GetExcelColumnName(i);
                    uint row = 1;
                    int fColor = 0, bgColor = 0;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    AppendTextCells("A1", title, 6, ref writer);
                    // The title merge is fixed at A1:D2 and matches the four list columns.
                    string r1 = "A1:D2";
                    listOfColumn.Add(r1);
                    writer.WriteEndElement();

                    // Adding 3 moves the header to row 4, leaving row 3 empty below the two-row
                    // title.
                    row += 3;
                    writer.WriteStartElement(new Row { RowIndex = row });
                    AppendTextCells(String.Concat("A", row.ToString()), "STT", 2, ref writer);
                    AppendTextCells(String.Concat("B", row.ToString()), "Mã Thẻ", 2, ref writer);
                    AppendTextCells(String.Concat("C", row.ToString()), "Loại Xe", 2, ref writer);
                    AppendTextCells(String.Concat("D", row.ToString()), "Còn Sử Dụng", 2, ref writer);
                    writer.WriteEndElement();
                    foreach (DataRow item in table.Rows)
                    {
                        row++;
                        writer.WriteStartElement(new Row { RowIndex = row });
                        // Index 4 maps to E, which has no case. With only four columns the lookup
                        // for index 4 throws and is caught, so no cell is lost.
                        for (int i = 0; i <= 4; i++)
                        {
                            try
                            {
                                switch (listOfAlphabet[i].ToString())
                                {
                                    case "A":
                                        // Column A takes the identify value as a number, not a
                                        // running counter as in the other method.
                                        AppendNumericCell(listOfAlphabet[i] + row.ToString(), item["identify"].ToString(), ref writer);
                                        break;
                                    case "B":
                                        // The id text is passed through
                                        // RemoveTroublesomeCharacters before it is written.
                                        string id = RemoveTroublesomeCharacters(item["id"].ToString());
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), id, 3, ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["typename"].ToString(), 3, ref writer);
                                        break;
                                    case "D":
                                        // The isUsing value is written as its ToString text,
                                        // whatever its column type.
                                        AppendTextCells(listOfAlphabet[i] + row.ToString(), item["isUsing"].ToString(), 3, ref writer);
                                        break;
                                }
                            }
                            catch
                            { }
                        }
                        writer.WriteEndElement();
                    }

                    // SheetData is closed before MergeCells, as the worksheet schema requires.
                    writer.WriteEndElement();
                    writer.WriteStartElement(new MergeCells());
                    for (int i = 0; i < listOfColumn.Count; i++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue((string)listOfColumn[i]) });
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.Close();
                    sheetId++;
                    if (workSheet != null)
                    {
                        // As in the other method, the streamed part is loaded back to apply the
                        // width overload and is then saved.
                        SetColumnWidth(workSheet.Worksheet, 4, 30);
                        workSheet.Worksheet.Save();
                    }
                    document.WorkbookPart.Workbook.Save();
                }
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Failed, exception thrown: " + exc.Message);
                // The original exception reaches the caller after its message has been traced.
                throw;
            }
        }
    }
}
