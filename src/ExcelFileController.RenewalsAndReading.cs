/*
 * Writes a renewal-statistics report from a DataTable into a new .xlsx file with the Open XML
 * SDK's streaming writer, and reads one sheet of a workbook back into a DataTable. The writer
 * builds the workbook, stylesheet and sheet entry first, then streams column widths, a merged
 * title, a fixed header row and one row per record, and finally the merge list. Reading treats the
 * first row as column names and each later row as data, and resolves every cell through
 * GetCellValue. Two helpers strip characters that XML does not allow. The static worksheetName
 * field is shared with the rest of the class and is overwritten here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Cell = DocumentFormat.OpenXml.Spreadsheet.Cell;
using Text = DocumentFormat.OpenXml.Spreadsheet.Text;
using System.Xml;
using System.Text;

namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// Creates the workbook at url and fills its single sheet from table, with title in the
        /// merged top block; columns are taken from the table by position but values by fixed field
        /// names. Any exception is traced and rethrown, so callers see the failure.
        /// </summary>
        public static void Excel_ThongKeGiaHan(string title, System.Data.DataTable table, string url)
        {
            try
            {
                using (var document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {

                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));

                    // The stylesheet must be saved before cells refer to it; the numbers 2, 3, 6
                    // and 8 passed to the Append helpers below are style indexes into this sheet.
                    var styleWorkbookPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    var worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    worksheetPart.Worksheet = new Worksheet();


                    var excelStyleSheet = GenerateStyleSheetExcel();
                    styleWorkbookPart.Stylesheet = excelStyleSheet;
                    styleWorkbookPart.Stylesheet.Save();

                    UInt32Value sheetId = 1;

                    var sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is a shared static field, so this assignment is visible to
                    // every other member that reads it after this call.
                    worksheetName = "Sheet1";


                    // This part is the one the Sheet entry points to and the one the streaming
                    // writer fills.
                    var newPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    var sheet = new DocumentFormat.OpenXml.Spreadsheet.Sheet()
                    {
                        Id = document.WorkbookPart.GetIdOfPart(newPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);

                    var listOfMergeCell = new List<String>();
                    // The writer emits the worksheet XML straight into newPart, so elements must
                    // be opened and closed in schema order: Columns, then SheetData, then
                    // MergeCells, each closed by its WriteEndElement.
                    var writer = OpenXmlWriter.Create(newPart, Encoding.ASCII);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Columns());
                    // Each Column element takes its attribute list from SetColumnWidth; the
                    // argument triples here cover column numbers 1 through 11 in six ranges.
                    var setWidthColumn = SetColumnWidth(1, 2, 5);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    setWidthColumn = SetColumnWidth(3, 5, 12);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    setWidthColumn = SetColumnWidth(6, 6, 20);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    setWidthColumn = SetColumnWidth(7, 9, 12);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    setWidthColumn = SetColumnWidth(10, 10, 5);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    setWidthColumn = SetColumnWidth(11, 11, 15);
                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Column(), setWidthColumn);
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.SheetData());


                    int countColumns = table.Columns.Count;

                    bool[] columnNumerics = new bool[countColumns];
                    bool[] columnNumericDeCms = new bool[countColumns];

                    String[] columnNames = new string[countColumns];

                    // The switch in the record loop matches these names against the letters "A" to
                    // "L"; a column whose name matches no case gets no cell, and table columns
                    // beyond the twelfth are ignored that way.
                    for (int i = 0; i < countColumns; i++)
                        columnNames[i] = GetExcelColumnName(i);

                    UInt32 rowIndex = 1;
                    int row_gia_han = 0;
                    int row_danh_sach = 0;
                    writer.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The title goes in A1 with style 6 and is merged over A1:L2, so it spans two
                    // rows and the header has to start at row 3.
                    AppendTextCells("A1", title, 6, ref writer);
                    var merge = "A1:L2";
                    listOfMergeCell.Add(merge);

                    writer.WriteEndElement();

                    // Skips row 2, which lies inside the title merge; rowIndex becomes 3 for the
                    // header.
                    rowIndex += 2;
                    writer.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref writer);
                    AppendTextCells("B" + rowIndex.ToString(), "Loại", 2, ref writer);
                    AppendTextCells("C" + rowIndex.ToString(), "Số Ngày", 2, ref writer);
                    AppendTextCells("D" + rowIndex.ToString(), "STT Thẻ", 2, ref writer);
                    AppendTextCells("E" + rowIndex.ToString(), "Mã Thẻ", 2, ref writer);
                    AppendTextCells("F" + rowIndex.ToString(), "Biển Số", 2, ref writer);
                    AppendTextCells("G" + rowIndex.ToString(), "Tên KH", 2, ref writer);
                    AppendTextCells("H" + rowIndex.ToString(), "Công Ty", 2, ref writer);
                    AppendTextCells("I" + rowIndex.ToString(), "Địa Chỉ", 2, ref writer);
                    AppendTextCells("J" + rowIndex.ToString(), "Tiền Thu", 2, ref writer);
                    AppendTextCells("K" + rowIndex.ToString(), "Ngày Đăng Ký", 2, ref writer);
                    AppendTextCells("L" + rowIndex.ToString(), "Ngày Hết Hạn", 2, ref writer);


                    writer.WriteEndElement();

                    // Data rows start at 4 because rowIndex is incremented before each row is
                    // written.
                    foreach (DataRow record in table.Rows)
                    {
                        rowIndex++;
                        writer.WriteStartElement(new Row { RowIndex = rowIndex });
                        for (int i = 0; i < countColumns; i++)
                        {
                            // Each cell is written inside its own try, so a missing field or a
                            // failed cast drops only that cell and the rest of the row is still
                            // written.
                            try
                            {
                                switch (columnNames[i].ToString())
                                {
                                    case "A":
                                        // The serial number is rowIndex minus 3, so the first
                                        // record (row 4) gets 1, the second 2, and so on.
                                        AppendNumericCell(columnNames[i] + rowIndex.ToString(), (rowIndex - 3).ToString(), ref writer);
                                        break;
                                    case "B":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["status"].ToString(), 3, ref writer);
                                        break;
                                    case "C":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["songay"].ToString(), 3, ref writer);
                                        break;

                                    case "D":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["stt"].ToString(), 3, ref writer);
                                        break;

                                    case "E":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["id"].ToString(), 3, ref writer);
                                        break;

                                    case "F":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["digit"].ToString(), 3, ref writer);
                                        break;

                                    case "G":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["tenkh"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["company"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), record["address"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        // Amount is written through the numeric helper with style
                                        // 8 rather than as text, so it remains a number in the
                                        // sheet.
                                        AppendNumericCells(columnNames[i] + rowIndex.ToString(), record["amount"].ToString(), 8, ref writer);
                                        break;
                                    case "K":
                                        // The cast throws for DBNull or any non-DateTime value;
                                        // the catch above then leaves the cell empty.
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), ((DateTime)record["datestart"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(columnNames[i] + rowIndex.ToString(), ((DateTime)record["dateend"]).ToString("dd/MM/yyyy HH:mm"), 3, ref writer);
                                        break;
                                }

                            }
                            catch
                            {

                            }
                        }
                        writer.WriteEndElement();


                    }
                    // Closes SheetData; MergeCells has to follow it inside the worksheet.
                    writer.WriteEndElement();

                    writer.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.MergeCells());
                    for (int i = 0; i < listOfMergeCell.Count; i++)
                    {
                        writer.WriteElement(new DocumentFormat.OpenXml.Spreadsheet.MergeCell() { Reference = new StringValue(listOfMergeCell[i]) });
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // Close flushes the streamed XML into newPart; the worksheet DOM is not read
                    // until after this point.
                    writer.Close();

                    sheetId++;
                    // newPart.Worksheet loads the XML just streamed, the worksheet overload of
                    // SetColumnWidth adjusts it using the arguments 4 and 30, and Save writes the
                    // change back into the part.
                    if (newPart != null)
                    {
                        SetColumnWidth(newPart.Worksheet, 4, 30);
                        newPart.Worksheet.Save();
                    }


                    document.WorkbookPart.Workbook.Save();
                }
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {

                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Opens the file read-only and returns a table whose column names come from the first row;
        /// any exception, including a missing sheet or an empty sheet, yields null instead of being
        /// thrown.
        /// </summary>
        public static DataTable ReadExcel(string filePath, string sheetName = "")
        {
            DataTable dt = new DataTable();
            try
            {
                using (SpreadsheetDocument spreadSheetDocument = SpreadsheetDocument.Open(filePath, false))
                {
                    WorkbookPart workbookPart = spreadSheetDocument.WorkbookPart;
                    IEnumerable<Sheet> sheets = spreadSheetDocument.WorkbookPart.Workbook.GetFirstChild<Sheets>().Elements<Sheet>();
                    // An empty sheetName selects the first sheet; otherwise the first sheet with
                    // that exact name is used, and First throws if none matches.
                    string relationshipId = sheetName == "" ? sheets.First().Id.Value : sheets.Where(s => s.Name == sheetName).First().Id.Value;

                    WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(relationshipId);
                    Worksheet workSheet = worksheetPart.Worksheet;
                    SheetData sheetData = workSheet.Elements<SheetData>().FirstOrDefault();
                    // The column count is the number of cells stored in the first row, so header
                    // cells absent from the file reduce it.
                    int cols = sheetData.Descendants<Row>().ElementAt(0).Descendants<Cell>().Count();


                    for (int i = 1; i <= cols; i++)
                    {
                        // Columns.Add throws on a duplicate header, which makes the whole read
                        // return null.
                        dt.Columns.Add(GetCellValue(workbookPart, sheetData.Descendants<Row>().ElementAt(0).Elements<Cell>().ToList(), i));

                    }
                    foreach (Row row in sheetData.Descendants<Row>())
                    {
                        // Rows with index 1 are skipped because that row already supplied the
                        // column names.
                        if (row.RowIndex > 1)
                        {
                            DataRow dataRow = dt.NewRow();
                            for (int i = 1; i <= cols; i++)
                            {
                                // A cell absent from the row yields an empty string from
                                // GetCellValue.
                                dataRow[i - 1] = GetCellValue(workbookPart, row.Elements<Cell>().ToList(), i);
                            }
                            dt.Rows.Add(dataRow);
                        }
                    }
                }
                return dt;
            }
            catch (Exception)
            {
                return null;
            }


        }
        /// <summary>
        /// Converts a column number to its letter name with GetExcelColumnName and looks the cell
        /// up by that name.
        /// </summary>
        private static string GetCellValue(WorkbookPart wbPart, List<Cell> theCells, int index)
        {
            return GetCellValue(wbPart, theCells, GetExcelColumnName(index));
        }

        /// <summary>
        /// Returns the displayed text for the first cell whose reference begins with
        /// cellColumnReference, or an empty string when no cell matches.
        /// </summary>
        private static string GetCellValue(WorkbookPart wbPart, List<Cell> theCells, string cellColumnReference)
        {
            Cell theCell = null;
            string value = "";

            foreach (Cell cell in theCells)
            {
                if (cell.CellReference.Value.StartsWith(cellColumnReference))
                {
                    theCell = cell;
                    break;
                }
            }

            if (theCell != null)
            {
                // InnerText is the raw stored value; for shared strings it is an index, and
                // numbers and dates are returned as stored, with no formatting applied.
                value = theCell.InnerText;

                // If the content is contained in a shared string, get it                    
                if (theCell.DataType != null)
                {
                    switch (theCell.DataType.Value)
                    {
                        case CellValues.SharedString:
                            SharedStringTablePart sstPart =
                                wbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

                            if (sstPart != null)
                            {
                                // The stored value is an index into the shared string table, so
                                // "3" selects the fourth entry.
                                value = sstPart.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
                            }

                            break;

                        // A stored "0" becomes FALSE, and any other value, "1" included, becomes
                        // TRUE.
                        case CellValues.Boolean:
                            switch (value)
                            {
                                case "0":
                                    value = "FALSE";
                                    break;
                                default:
                                    value = "TRUE";
                                    break;
                            }
                            break;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Returns a copy of inString keeping only the characters XmlConvert.IsXmlChar accepts;
        /// null in gives null out. Surrogate halves fail that check one char at a time, so
        /// characters outside the Basic Multilingual Plane are dropped.
        /// </summary>
        public static string RemoveTroublesomeCharacters(string inString)
        {
            if (inString == null) return null;

            StringBuilder newString = new StringBuilder();
            char ch;

            for (int i = 0; i < inString.Length; i++)
            {

                ch = inString[i];
                // remove any characters outside the valid UTF-8 range as well as all control characters
                // except tabs and new lines
                if (System.Xml.XmlConvert.IsXmlChar(ch)) newString.Append(ch);
            }
            return newString.ToString();
        }

        /// <summary>
        /// The character class lists what is kept: tab, line feed, carriage return and the listed
        /// ranges; CleanInvalidXmlChars deletes every other match.
        /// </summary>
        const string invalidCharsRegex =
        @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\u10000-\u10FFFF]";
        /// <summary>
        /// Regex.Replace throws ArgumentNullException for null text, unlike
        /// RemoveTroublesomeCharacters, which returns null.
        /// </summary>
        public static string CleanInvalidXmlChars(string text)
        {
            return Regex.Replace(text, invalidCharsRegex, "");
        }

    }

}
