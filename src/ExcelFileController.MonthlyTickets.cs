/*
 * Builds a new one-sheet Excel workbook at the given path from a DataTable of card and vehicle
 * registration records. The sheet is streamed out with an OpenXmlWriter in the order the worksheet
 * schema needs: column widths, then rows, then merged ranges. The rows are a title, a block of
 * Vietnamese notes on how to fill the columns, an 18-column header and one row per DataRow. Merge
 * ranges are collected in a list while the rows are written and emitted only after the sheet data
 * is closed. The stylesheet comes from GenerateStyleSheetExcel, and cells are written through the
 * AppendTextCells and AppendNumericCell helpers.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// Overwrites or creates the file at url; title goes into A1 and each DataRow must carry
        /// the fields named in the switch below; failures are traced and rethrown to the caller.
        /// </summary>
        public static void Excel_ExportVeThang(String title, DataTable table, String url)
        {
            try
            {
                // The using block disposes the package, which flushes every part to disk even if
                // an exception leaves the method early.
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    document.AddWorkbookPart();
                    document.WorkbookPart.Workbook = new Workbook();
                    // BookViews is appended before Sheets because the workbook schema orders
                    // bookViews ahead of sheets.
                    document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));


                    WorkbookStylesPart stylePart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart prepare = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    prepare.Worksheet = new Worksheet();
                    // The style numbers later passed to AppendTextCells (2 to 6) are meant to line
                    // up with formats in this stylesheet, so it is set and saved before any cell
                    // is written.
                    Stylesheet stylesheet = GenerateStyleSheetExcel();


                    stylePart.Stylesheet = stylesheet;
                    stylePart.Stylesheet.Save();
                    uint sheetId = 1;

                    // The Sheet entry links the visible tab to worksheetPart through the
                    // relationship id, so the sheet data must be written into that same part.
                    Sheets sheets = document.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is not declared in this method, so the assignment changes
                    // state held by the class and outlives this call.
                    worksheetName = "Sheet1";
                    // Add a WorksheetPart to the WorkbookPart.
                    WorksheetPart worksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet()
                    {

                        Id = document.WorkbookPart.GetIdOfPart(worksheetPart),
                        SheetId = sheetId,
                        Name = worksheetName
                    };
                    sheets.Append(sheet);




                    // Despite its name, this list holds merge ranges such as "A1:L1"; they can
                    // only be written after SheetData, so they are gathered here as the rows go
                    // out.
                    List<string> listOfColumns = new List<string>();




                    // The writer streams elements straight into the part, so each
                    // WriteStartElement needs a matching WriteEndElement in the right nesting and
                    // nothing can be revisited once written.
                    OpenXmlWriter writer = OpenXmlWriter.Create(worksheetPart, Encoding.ASCII);
                    writer.WriteStartElement(new Worksheet());
                    writer.WriteStartElement(new Columns());
                    // The numeric pairs handed to SetColumnWidth run 1–2, 3–5, 6, 7–9, 10, 11–12,
                    // 13–17 and 18 with no gap or overlap, matching the 18 header columns A to R.
                    List<OpenXmlAttribute> oxa = SetColumnWidth(1, 2, 5);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(3, 5, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(6, 6, 20);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(7, 9, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(10, 10, 5);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();

                    oxa = SetColumnWidth(11, 12, 15);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(13, 17, 12);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();
                    oxa = SetColumnWidth(18, 18, 15);
                    writer.WriteStartElement(new Column(), oxa);
                    writer.WriteEndElement();



                    // Closes Columns; the cols element must precede sheetData in a worksheet.
                    writer.WriteEndElement();
                    writer.WriteStartElement(new SheetData());
                    // The letter lookup is sized by the table's column count, so the data loop can
                    // only reach as many letters as the table has columns.
                    int intprojection = table.Columns.Count;
                    bool[] isUnicodeFlags = new bool[intprojection];
                    bool[] isDateFlags = new bool[intprojection];
                    String[] excelColumnName = new String[intprojection];
                    for (int i = 0; i < intprojection; i++)
                        excelColumnName[i] = GetExcelColumnName(i);

                    // section is the current 1-based Excel row number and is bumped before each
                    // new Row element.
                    uint section = 1;
                    int y = 0;
                    int x = 0;
                    // Row 1 holds the title in A1 with style 6 and is merged across A1:L1.
                    writer.WriteStartElement(new Row { RowIndex = section });
                    AppendTextCells("A1", title, 6, ref writer);
                    var cellMerge = "A1:L1";
                    listOfColumns.Add(cellMerge);
                    writer.WriteEndElement();
                    section += 1;
                    // Row 2 holds the legend heading with style 5; its merge A2:E3 also covers row
                    // 3, which therefore gets no Row element.
                    writer.WriteStartElement(new Row { RowIndex = section });
                    AppendTextCells("A2", "CHÚ THÍCH", 5, ref writer);

                    cellMerge = "A2:E3";
                    listOfColumns.Add(cellMerge);

                    writer.WriteEndElement();

                    // Adding 2 steps from row 2 to row 4, skipping the row swallowed by the A2:E3
                    // merge.
                    section += 2;
                    writer.WriteStartElement(new Row { RowIndex = section });
                    cellMerge = "A" + section.ToString() + ":" + "L" + section.ToString();
                    listOfColumns.Add(cellMerge);
                    AppendTextCells("A4", "RowID: số tự tăng, nếu import Excel thì số này không được trùng, lấy số cao nhất của dãy số và đi tiếp", 4, ref writer);
                    writer.WriteEndElement();
                    section ++;
                    writer.WriteStartElement(new Row { RowIndex = section });
                    // The end reference "L5" is fixed text and only matches because section has
                    // just become 5; rows 6 to 9 below rely on the same lockstep, so inserting a
                    // note row means changing these strings too.
                    cellMerge = "A" + section.ToString() + ":" + "L5";
                    listOfColumns.Add(cellMerge);
                    AppendTextCells("A5", "STT : số thứ tự trên thẻ                         Mã thẻ : mã thẻ chip", 4, ref writer);
                    writer.WriteEndElement();

                    section++;
                    writer.WriteStartElement(new Row { RowIndex = section });

                    cellMerge = "A" + section.ToString() + ":" + "L6";
                    listOfColumns.Add(cellMerge);
                    AppendTextCells("A6", "Biển số : nhập theo cấu trúc : mã vùng1-biển số1 mã vùng 2-biển số 2… Ví dụ : 77N9-8618 83A-89376", 4, ref writer);

                    writer.WriteEndElement();
                    section++;
                    writer.WriteStartElement(new Row { RowIndex = section });

                    cellMerge = "A" + section.ToString() + ":" + "L7";
                    listOfColumns.Add(cellMerge);

                    AppendTextCells("A7", "Loại xe : ví dụ : yamaha, taurus, sh….\t", 4, ref writer);
                    writer.WriteEndElement();


                    section++;
                    writer.WriteStartElement(new Row { RowIndex = section });

                    cellMerge = "A" + section.ToString() + ":" + "L8";
                    listOfColumns.Add(cellMerge);

                    AppendTextCells("A8", "Mã xe : nhập mã xe trong phần quản lý loại xe - thẻ xe\t", 4, ref writer);
                    writer.WriteEndElement();

                    section++;
                    writer.WriteStartElement(new Row { RowIndex = section });

                    cellMerge = "A" + section.ToString() + ":" + "L9";
                    listOfColumns.Add(cellMerge);

                    AppendTextCells("A9", "Trạng thái :         0 - Tạo mới                          1- chỉnh sửa                    2-xóa", 4, ref writer);
                    writer.WriteEndElement();
                    // section is now 10, so the header labels go into A10 to R10 with style 2.
                    section++;
                    writer.WriteStartElement(new Row { RowIndex = section });

                    AppendTextCells("A" + section.ToString(), "RowID", 2, ref writer);
                    AppendTextCells("B" + section.ToString(), "STT", 2, ref writer);
                    AppendTextCells("C" + section.ToString(), "Mã Thẻ", 2, ref writer);
                    AppendTextCells("D" + section.ToString(), "Ngày xử lý", 2, ref writer);
                    AppendTextCells("E" + section.ToString(), "Biển Số", 2, ref writer);
                    AppendTextCells("F" + section.ToString(), "Tên Khách Hàng", 2, ref writer);
                    AppendTextCells("G" + section.ToString(), "Công Ty", 2, ref writer);
                    AppendTextCells("H" + section.ToString(), "Địa Chỉ", 2, ref writer);
                    AppendTextCells("I" + section.ToString(), "Loại Xe", 2, ref writer);
                    AppendTextCells("J" + section.ToString(), "Mã Xe", 2, ref writer);
                    AppendTextCells("K" + section.ToString(), "Ngày Đăng Ký", 2, ref writer);
                    AppendTextCells("L" + section.ToString(), "Ngày Hết Hạn", 2, ref writer);
                    AppendTextCells("M" + section.ToString(), "Ghi Chú", 2, ref writer);
                    AppendTextCells("N" + section.ToString(), "Đã Thu", 2, ref writer);
                    AppendTextCells("O" + section.ToString(), "Trạng Thái", 2, ref writer);
                    AppendTextCells("P" + section.ToString(), "Tài Khoản", 2, ref writer);
                    AppendTextCells("Q" + section.ToString(), "Hình Ảnh", 2, ref writer);
                    AppendTextCells("R" + section.ToString(), "Ngày Giới Hạn", 2, ref writer);
                    writer.WriteEndElement();

                    // Data starts at row 11, one Excel row per DataRow; an empty table leaves the
                    // header as the last row.
                    foreach (DataRow dr in table.Rows)
                    {
                        section++;
                        writer.WriteStartElement(new Row { RowIndex = section });
                        // i runs from 0 to 18, nineteen passes; a pass whose letter has no case
                        // writes nothing, and an index beyond the table's column count throws and
                        // is absorbed by the catch below.
                        for (int i = 0; i <= 18; i++)
                        {
                            // Any failure for one cell, such as a field missing from the DataRow,
                            // a DBNull in a date field or an out-of-range index, is swallowed so
                            // the rest of the row is still written and that cell is simply absent.
                            try
                            {
                                // Cells are chosen by column letter, not by the table's column
                                // order: each letter reads a fixed field by name.
                                switch (excelColumnName[i].ToString())
                                {
                                    case "A":

                                        AppendNumericCell(excelColumnName[i] + section.ToString(), dr["rowid"].ToString(), ref writer);
                                        break;
                                    case "B":

                                        AppendNumericCell(excelColumnName[i] + section.ToString(), dr["stt"].ToString(), ref writer);
                                        break;
                                    case "C":
                                        // The card id passes through RemoveTroublesomeCharacters
                                        // before being written as text with the data style 3.
                                        string nostrip_textc = RemoveTroublesomeCharacters(dr["id"].ToString());
                                        AppendTextCells(excelColumnName[i] + section.ToString(), nostrip_textc, 3, ref writer);
                                        break;
                                    case "D":

                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["processdate"].ToString(), 3, ref writer);
                                        break;
                                    case "E":

                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["DIGIT"].ToString(), 3, ref writer);
                                        break;
                                    case "F":

                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["tenkh"].ToString(), 3, ref writer);
                                        break;
                                    case "G":

                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["company"].ToString(), 3, ref writer);
                                        break;
                                    case "H":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["address"].ToString(), 3, ref writer);
                                        break;
                                    case "I":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["carkind"].ToString(), 3, ref writer);
                                        break;
                                    case "J":
                                        AppendNumericCell(excelColumnName[i] + section.ToString(), dr["idpart"].ToString(), ref writer);
                                        break;
                                    case "K":
                                        // The start and end dates are cast straight to DateTime
                                        // and written as text in year-month-day hour:minute:second
                                        // form, so Excel sees them as strings, not dates.
                                        AppendTextCells(excelColumnName[i] + section.ToString(), ((DateTime)dr["datestart"]).ToString("yyyy-MM-dd HH:mm:ss"), 3, ref writer);
                                        break;
                                    case "L":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), ((DateTime)dr["dateend"]).ToString("yyyy-MM-dd HH:mm:ss"), 3, ref writer);
                                        break;
                                    case "M":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["note"].ToString(), 3, ref writer);
                                        break;
                                    case "N":

                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["amount"].ToString(), 3, ref writer);
                                        break;
                                    case "O":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["status"].ToString(), 3, ref writer);
                                        break;
                                    case "P":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["account"].ToString(), 3, ref writer);
                                        break;
                                    case "Q":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["images"].ToString(), 3, ref writer);
                                        break;
                                    case "R":
                                        AppendTextCells(excelColumnName[i] + section.ToString(), dr["dayunlimit"].ToString(), 3, ref writer);
                                        break;

                                }


                            }




                            catch
                            {

                            }
                        }
                        // Closes the Row; every data row must close before the next one starts
                        // because rows cannot nest.
                        writer.WriteEndElement();
                    }





                    // Closes SheetData so that MergeCells follows it, as the schema requires.
                    writer.WriteEndElement();
                    // Eight ranges are written here: A1:L1, A2:E3 and A4:L4 to A9:L9.
                    writer.WriteStartElement(new MergeCells());

                    for (int i = 0; i < listOfColumns.Count; i++)
                    {
                        writer.WriteElement(new MergeCell() { Reference = new StringValue(listOfColumns[i]) });
                    }

                    writer.WriteEndElement();
                    // Closes the Worksheet root; Close then finishes the stream into
                    // worksheetPart.
                    writer.WriteEndElement();
                    writer.Close();
                    sheetId += 1;


                    // Reading worksheetPart.Worksheet after the writer closes loads the streamed
                    // XML back as an element tree, so the SetColumnWidth overload works on the
                    // finished sheet and Save writes it back into the part.
                    if (worksheetPart != null)
                    {
                        SetColumnWidth(worksheetPart.Worksheet, 4, 30);
                        worksheetPart.Worksheet.Save();
                    }
                    // Saves the workbook part, which holds the BookViews and the Sheets entry
                    // linking to the sheet.
                    document.WorkbookPart.Workbook.Save();




                }

                // Reached only when the whole document was built and disposed without an
                // exception.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception e)
            {
                // The bare throw keeps the original stack trace, so callers still see the failure
                // after it is traced.
                Trace.WriteLine("Failed, exception thrown: " + e.Message);
                throw;
            }
        }

    }
}
