/*
 * Builds a new spreadsheet file at url from a DataSet, with a summary section taken from the
 * second table and two detail sections taken from the first. The first table is split by whether
 * IDTICKETMONTH is empty. The workbook, styles and one sheet named Sheet1 are set up through the
 * object model. The sheet body is then streamed with an OpenXmlWriter in the order the
 * SpreadsheetML schema needs: column settings, then row data, then the merged ranges gathered
 * while the rows were written. Cells go through the class's AppendTextCells and AppendNumericCell
 * helpers, and a last SetColumnWidth call reopens the finished worksheet before the workbook is
 * saved.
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
        /// table needs at least two tables: Tables[0] holds the detail rows read through sttthe,
        /// id, TIMESTART, digit, loaixe, idin, computer, name, company and IDTICKETMONTH, and
        /// Tables[1] holds the summary rows read through name and ra; timestart and timeend are
        /// only joined into the subtitle text.
        /// </summary>
        public static void Excel_XeChuaRa(DataSet table, string timestart, string timeend, string url)
        {
            try
            {
                // The using block disposes the package when the block ends, whether it finishes
                // normally or an exception escapes.
                using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // Add a WorkbookPart to the document.
                    spreadsheetDocument.AddWorkbookPart();
                    // The Workbook root has to exist before BookViews, Sheets or Save can be used
                    // on it.
                    spreadsheetDocument.WorkbookPart.Workbook = new Workbook();

                    // Add book views to the Workbook.
                    spreadsheetDocument.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));


                    //create style sheet for workbook
                    WorkbookStylesPart workbookStylesPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorkbookStylesPart>();

                    /* BƯỚC CHUẨN BỊ */
                    WorksheetPart newWorksheetPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    newWorksheetPart.Worksheet = new Worksheet();
                    Stylesheet stylesheet = GenerateStyleSheetExcel();
                    workbookStylesPart.Stylesheet = stylesheet;
                    // The stylesheet is stored in its own part here, before any sheet data is
                    // streamed, so the style numbers the cell calls pass later are written against
                    // an already saved stylesheet.
                    workbookStylesPart.Stylesheet.Save();
                    /*BƯỚC CHUẨN BỊ*/
                    uint sheetIdWorksheet1 = 1;
                    // Sheets is appended after BookViews, which is the child order the workbook
                    // element expects.
                    Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild(new Sheets());
                    // worksheetName is a class member, not a local, so this assignment also
                    // changes what any other code in the class reads from it.
                    worksheetName = "Sheet1";



                    /*BƯỚC VIẾT DATA XUỐNG*/

                    WorksheetPart newWorksheetPart1 = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
                    // The Sheet entry links the name and SheetId to newWorksheetPart1 through its
                    // relationship id; SheetId 1 is the only sheet id this method assigns.
                    Sheet sheet1 = new Sheet() { Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(newWorksheetPart1), SheetId = sheetIdWorksheet1, Name = worksheetName };
                    sheets.Append(sheet1);



                    //tạo list merge cells

                    List<String> mergeList = new List<string>();
                    // Each WriteStartElement on this streaming writer must be matched by a
                    // WriteEndElement, and elements are emitted strictly in call order: Worksheet
                    // holds Columns, then SheetData, then MergeCells, the same order the schema
                    // requires for cols, sheetData and mergeCells.
                    OpenXmlWriter newImageWriter = OpenXmlWriter.Create(newWorksheetPart1, Encoding.ASCII);
                    newImageWriter.WriteStartElement(new Worksheet());

                    // Columns has to come before SheetData; each Column is opened with its
                    // attribute list and closed at once because it has no children.
                    newImageWriter.WriteStartElement(new Columns());
                    //set column width here
                    List<OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 5);
                    newImageWriter.WriteStartElement(new Column(), attributes);
                    newImageWriter.WriteEndElement();
                    attributes = SetColumnWidth(2, 2, 16);
                    newImageWriter.WriteStartElement(new Column(), attributes);
                    newImageWriter.WriteEndElement();
                    attributes = SetColumnWidth(3, 3, 16);
                    newImageWriter.WriteStartElement(new Column(), attributes);
                    newImageWriter.WriteEndElement();
                    attributes = SetColumnWidth(4, 7, 12);
                    newImageWriter.WriteStartElement(new Column(), attributes);
                    newImageWriter.WriteEndElement();
                    attributes = SetColumnWidth(8, 11, 15);
                    newImageWriter.WriteStartElement(new Column(), attributes);
                    newImageWriter.WriteEndElement();

                    // Closes Columns, so that SheetData follows as its sibling.
                    newImageWriter.WriteEndElement();

                    newImageWriter.WriteStartElement(new SheetData());

                    // columns holds one name per column of Tables[0], and the row loops switch on
                    // these names. When a loop's j reaches nu, columns[j] throws
                    // IndexOutOfRangeException inside the try, and that cell is skipped silently.
                    int nu = table.Tables[0].Columns.Count;
                    string[] columns = new string[nu];
                    for (int i = 0; i < nu; i++)
                        columns[i] = GetExcelColumnName(i);
                    //ghi header ctrh:

                    uint rowIndex = 1;


                    // Row 1 holds the title; RowIndex values have to rise from row to row because
                    // the writer emits rows in the order they are started.
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });



                    AppendTextCells("A1", "THÔNG KÊ XE TỒN", Convert.ToUInt32(6), ref newImageWriter);


                    // The title merge covers A1:H2, two rows, which is why rowIndex then jumps by
                    // 2 to row 3 and no row 2 is written.
                    string value1 = "A" + rowIndex + ":H2";
                    mergeList.Add(value1);

                    newImageWriter.WriteEndElement();



                    rowIndex += 2;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                    // The references "A1", "A3" and "B4" are hard-coded and agree with rowIndex
                    // only because these rows always land at 1, 3 and 4; moving these rows means
                    // changing both the reference and the index.
                    AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, Convert.ToUInt32(1), ref newImageWriter);
                    string value = "A" + rowIndex + ":" + "H" + rowIndex;
                    mergeList.Add(value);
                    newImageWriter.WriteEndElement();

                    rowIndex += 1;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    value = "B" + rowIndex + ":" + "C" + rowIndex;
                    mergeList.Add(value);
                    // The summary heading is merged over B4:C4 and uses the same style 6 as the
                    // title; column A stays empty in this section.
                    AppendTextCells("B4", "TỔNG QUÁT", Convert.ToUInt32(6), ref newImageWriter);
                    newImageWriter.WriteEndElement();

                    rowIndex += 1;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    // Cells in a row are written left to right, B before C, because cells in a row
                    // must follow column order.
                    AppendTextCells("B" + rowIndex.ToString(), "LOẠI XE", 2, ref newImageWriter); AppendTextCells("C" + rowIndex.ToString(), "LƯỢNG XE TỒN", 2, ref newImageWriter);
                    newImageWriter.WriteEndElement();

                    // One sheet row per Tables[1] row, starting at row 6: with three summary rows
                    // they fill rows 6, 7 and 8, and the detail heading below lands on row 9.
                    foreach (DataRow item in table.Tables[1].Rows)
                    {
                        rowIndex += 1;
                        newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                        // j runs from 0 to 2, but only the names "B" and "C" produce cells, so the
                        // first column of each summary row is left empty.
                        for (int j = 0; j <= 2; j++)
                        {
                            // An exception for any single cell, such as an index past columns or a
                            // missing DataRow column, is swallowed here so the rest of the row is
                            // still written.
                            try
                            {
                                switch (columns[j].ToString())
                                {
                                    case "B":
                                        {
                                            // A name that contains "Tổng" marks a totals row and
                                            // gets style 7 instead of 3; string.Contains here is
                                            // an ordinal, case-sensitive match.
                                            if (item["name"].ToString().Contains("Tổng"))
                                            {
                                                AppendTextCells(columns[j] + rowIndex.ToString(), item["name"].ToString(), 7, ref newImageWriter);
                                            }
                                            else
                                            {
                                                AppendTextCells(columns[j] + rowIndex.ToString(), item["name"].ToString(), 3, ref newImageWriter);
                                            }
                                            break;
                                        }
                                    case "C":
                                        {
                                            // The count comes from the "ra" column turned into
                                            // text with ToString, so a DBNull value arrives as an
                                            // empty string.
                                            AppendNumericCell(columns[j] + rowIndex.ToString(), item["ra"].ToString(), ref newImageWriter);
                                            break;
                                        }
                                }
                            }
                            catch { }
                        }

                        newImageWriter.WriteEndElement();
                    }

                    rowIndex += 1;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    // Both detail headings are merged from A to K on their own rows.
                    value = "A" + rowIndex + ":" + "K" + rowIndex;
                    mergeList.Add(value);
                    AppendTextCells("A" + rowIndex.ToString(), "CHI TIẾT", Convert.ToUInt32(6), ref newImageWriter);
                    newImageWriter.WriteEndElement();

                    rowIndex += 1;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    value = "A" + rowIndex + ":" + "K" + rowIndex;
                    mergeList.Add(value);
                    AppendTextCells("A" + rowIndex.ToString(), "XE VÃNG LAI", Convert.ToUInt32(4), ref newImageWriter);
                    newImageWriter.WriteEndElement();

                    rowIndex += 1;
                    // The view now keeps only rows whose IDTICKETMONTH equals the empty string.
                    // The filter is set on table.Tables[0].DefaultView itself, so it remains on
                    // the caller's DataSet.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref newImageWriter);
                    AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref newImageWriter);
                    AppendTextCells("C" + rowIndex.ToString(), "MÃ THẺ", 2, ref newImageWriter);
                    AppendTextCells("D" + rowIndex.ToString(), "TG VÀO", 2, ref newImageWriter);
                    AppendTextCells("E" + rowIndex.ToString(), "BIỂN SỐ", 2, ref newImageWriter);
                    AppendTextCells("F" + rowIndex.ToString(), "LOẠI XE", 2, ref newImageWriter);
                    AppendTextCells("G" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref newImageWriter);
                    AppendTextCells("H" + rowIndex.ToString(), "MÁY", 2, ref newImageWriter);

                    newImageWriter.WriteEndElement();

                    int index = 0;
                    // ToTable() copies the rows that pass the current filter into a new DataTable,
                    // and the loop reads those rows in view order.
                    foreach (DataRow item in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        // index numbers rows from 1 within this section only, while rowIndex keeps
                        // counting sheet rows across all sections.
                        index++;
                        rowIndex += 1;
                        newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                        // j runs from 0 to 8 while the cases stop at "H", so a ninth name matches
                        // no case and writes nothing.
                        for (int j = 0; j <= 8; j++)
                        {
                            try
                            {
                                switch (columns[j].ToString())
                                {
                                    case "A":
                                        {
                                            AppendNumericCell(columns[j] + rowIndex.ToString(), index.ToString(), ref newImageWriter);
                                            break;
                                        }

                                    case "B":
                                        {
                                            AppendNumericCell(columns[j] + rowIndex.ToString(), item["sttthe"].ToString(), ref newImageWriter);
                                            break;
                                        }
                                    case "C":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["id"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "D":
                                        {
                                            // TIMESTART is cast straight to DateTime; a DBNull or
                                            // non-DateTime value throws InvalidCastException,
                                            // which the catch absorbs, leaving the cell blank.
                                            // Otherwise the text is day/month/year with a 24-hour
                                            // time.
                                            AppendTextCells(columns[j] + rowIndex.ToString(), ((DateTime)item["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "E":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["digit"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "F":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["loaixe"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "G":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["idin"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "H":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["computer"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                }
                            }
                            catch { }
                        }
                        newImageWriter.WriteEndElement();
                    }





                    rowIndex += 1;
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    // The monthly heading is merged from A to M, which is wider than the A to K
                    // merges above.
                    value = "A" + rowIndex + ":" + "M" + rowIndex;
                    mergeList.Add(value);
                    AppendTextCells("A" + rowIndex.ToString(), "XE THÁNG", Convert.ToUInt32(4), ref newImageWriter);
                    newImageWriter.WriteEndElement();

                    rowIndex += 1;
                    // Switching the filter to a non-empty IDTICKETMONTH selects the monthly rows;
                    // this is the filter left on the view when the method returns.
                    table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";
                    newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                    AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref newImageWriter);
                    AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref newImageWriter);
                    // The monthly header adds name and company in C and D, which moves the shared
                    // fields two columns right compared with the walk-in section: id moves from C
                    // to E, TIMESTART from D to F, and so on.
                    AppendTextCells("C" + rowIndex.ToString(), "TÊN KH", 2, ref newImageWriter);
                    AppendTextCells("D" + rowIndex.ToString(), "CÔNG TY", 2, ref newImageWriter);
                    AppendTextCells("E" + rowIndex.ToString(), "MÃ THẺ", 2, ref newImageWriter);
                    AppendTextCells("F" + rowIndex.ToString(), "TG VÀO", 2, ref newImageWriter);
                    AppendTextCells("G" + rowIndex.ToString(), "BIỂN SỐ", 2, ref newImageWriter);
                    AppendTextCells("H" + rowIndex.ToString(), "LOẠI XE", 2, ref newImageWriter);
                    AppendTextCells("I" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref newImageWriter);
                    AppendTextCells("J" + rowIndex.ToString(), "MÁY", 2, ref newImageWriter);


                    newImageWriter.WriteEndElement();

                    index = 0;
                    foreach (DataRow item in table.Tables[0].DefaultView.ToTable().Rows)
                    {
                        index++;
                        rowIndex += 1;
                        newImageWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                        // j runs from 0 to 11, but the cases end at "J", so any later names write
                        // nothing.
                        for (int j = 0; j <= 11; j++)
                        {
                            try
                            {
                                switch (columns[j].ToString())
                                {
                                    case "A":
                                        {
                                            AppendNumericCell(columns[j] + rowIndex.ToString(), index.ToString(), ref newImageWriter);
                                            break;
                                        }

                                    case "B":
                                        {
                                            AppendNumericCell(columns[j] + rowIndex.ToString(), item["sttthe"].ToString(), ref newImageWriter);
                                            break;
                                        }
                                    case "C":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["name"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "D":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["company"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "E":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["id"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "F":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), ((DateTime)item["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "G":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["digit"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "H":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["loaixe"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "I":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["idin"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                    case "J":
                                        {
                                            AppendTextCells(columns[j] + rowIndex.ToString(), item["computer"].ToString(), 3, ref newImageWriter);
                                            break;
                                        }
                                }
                            }
                            catch { }
                        }

                        newImageWriter.WriteEndElement();
                    }




                    // Closes SheetData; MergeCells must come after it inside the worksheet.
                    newImageWriter.WriteEndElement();
                    // Merges can be written only now, after every row, because mergeCells follows
                    // sheetData. mergeList holds them in the order the rows were written: 1 title,
                    // 1 subtitle, 1 summary heading and 3 section headings.
                    newImageWriter.WriteStartElement(new MergeCells());
                    for (int i = 0; i < mergeList.Count; i++)
                    {
                        newImageWriter.WriteElement(new MergeCell() { Reference = new StringValue(mergeList[i]) });

                    }
                    newImageWriter.WriteEndElement();
                    // Closes Worksheet. Close then finishes the part's stream, and it must run
                    // before newWorksheetPart1.Worksheet is read below.
                    newImageWriter.WriteEndElement();
                    newImageWriter.Close();

                    if (newWorksheetPart1 != null)
                    {
                        // This SetColumnWidth overload works on the Worksheet object loaded from
                        // the streamed part; Save writes that changed object back into the part.
                        SetColumnWidth(newWorksheetPart1.Worksheet, 4, 30);
                        newWorksheetPart1.Worksheet.Save();
                    }

                    // The workbook is saved last, so it contains both BookViews and the Sheets
                    // entry for Sheet1.
                    spreadsheetDocument.WorkbookPart.Workbook.Save();
                }
                // Reached only after the using block has disposed the document without an
                // exception.
                Trace.WriteLine("Successfully created: " + url);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                // throw; rethrows the same exception with its original stack trace, so callers
                // still see the failure after it has been traced.
                throw;
            }
        }
    }
}
