/*
 * Writes a one-sheet revenue overview workbook to a file path. The sheet has a merged title block,
 * a seven-column header row, and then one row per record of the first table in the given DataSet.
 * The worksheet body is streamed with OpenXmlWriter, so elements go out in schema order: column
 * widths first, then row data, then the merge ranges collected in a list while the rows are
 * written. Any failure is traced and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
	public partial class ExcelFileController
	{
		/// <summary>
		/// Reads only the first table of table, which must supply the columns name, xevao, xera,
		/// xeton, tien, xemt and tienmt. The titlte and date values fill the heading rows, and url
		/// is the path the workbook package is created at.
		/// </summary>
		public static void Excel_ThongKeTQ(string titlte, string date, DataSet table, DataSet tableGetTicket, string url)
		{
			try
			{
				// Disposing the document at the end of this block writes the package to the file,
				// so the success trace runs only after the file is complete.
				using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
				{
					spreadsheetDocument.AddWorkbookPart();
					spreadsheetDocument.WorkbookPart.Workbook = new Workbook();
					spreadsheetDocument.WorkbookPart.Workbook.Append(new OpenXmlElement[]
					{
						new BookViews(new OpenXmlElement[]
						{
							new WorkbookView()
						})
					});
					WorkbookStylesPart workbookStylesPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorkbookStylesPart>();
					WorksheetPart worksheetPart = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
					worksheetPart.Worksheet = new Worksheet();
					Stylesheet stylesheet = ExcelFileController.GenerateStyleSheetExcel();
					workbookStylesPart.Stylesheet = stylesheet;
					workbookStylesPart.Stylesheet.Save();
					uint num = 1u;
					Sheets sheets = spreadsheetDocument.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());
					// worksheetName is a shared static field of the class, so other members that
					// read it see this value.
					ExcelFileController.worksheetName = "Sheet1";
					WorksheetPart worksheetPart2 = spreadsheetDocument.WorkbookPart.AddNewPart<WorksheetPart>();
					Sheet sheet = new Sheet
					{
						Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart2),
						SheetId = num,
						Name = ExcelFileController.worksheetName
					};
					sheets.Append(new OpenXmlElement[]
					{
						sheet
					});
					List<string> list = new List<string>();
					// Streamed output can't be revisited: column definitions must come before
					// SheetData, and merge ranges can only follow it, which is why they are
					// buffered in list.
					OpenXmlWriter openXmlWriter = OpenXmlWriter.Create(worksheetPart2, Encoding.ASCII);
					openXmlWriter.WriteStartElement(new Worksheet());
					openXmlWriter.WriteStartElement(new Columns());
					// Column A is 15 wide, B through F are 10, and a single Column element covers
					// G through L at 12.
					List<OpenXmlAttribute> attributes = ExcelFileController.SetColumnWidth(1, 1, 15.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(2, 2, 10.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(3, 3, 10.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(4, 4, 10.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(5, 5, 10.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(6, 6, 10.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					attributes = ExcelFileController.SetColumnWidth(7, 12, 12.0);
					openXmlWriter.WriteStartElement(new Column(), attributes);
					openXmlWriter.WriteEndElement();
					openXmlWriter.WriteEndElement();
					openXmlWriter.WriteStartElement(new SheetData());
					// array3 holds one sheet column letter per source column and is used as the
					// switch key in the data loop.
					int count = table.Tables[0].Columns.Count;
					bool[] array = new bool[count];
					bool[] array2 = new bool[count];
					string[] array3 = new string[count];
					for (int i = 0; i < count; i++)
					{
						array3[i] = ExcelFileController.GetExcelColumnName(i);
					}
					uint num2 = 1u;
					openXmlWriter.WriteStartElement(new Row
					{
						RowIndex = num2
					});
					// The title is merged over A1:G2, so row 2 is never written and the next row
					// index jumps to 3.
					ExcelFileController.AppendTextCells("A1", titlte, 6u, ref openXmlWriter);
					string item = "A" + num2.ToString() + ":G2";
					list.Add(item);
					openXmlWriter.WriteEndElement();
					num2 += 2u;
					openXmlWriter.WriteStartElement(new Row
					{
						RowIndex = num2
					});
					// Rows 3, 4 and 5 each hold one text cell merged across A to G: the report
					// title from SetCardProcess, then the date, then a blank.
					ExcelFileController.AppendTextCells("A" + num2.ToString(), SetCardProcess.getSetCard().TitleReport, 1u, ref openXmlWriter);
					item = string.Concat(new string[]
					{
						"A",
						num2.ToString(),
						":G",
						num2.ToString()
					});
					list.Add(item);
					openXmlWriter.WriteEndElement();
					num2 += 1u;
					openXmlWriter.WriteStartElement(new Row
					{
						RowIndex = num2
					});
					ExcelFileController.AppendTextCells("A" + num2.ToString(), date, 1u, ref openXmlWriter);
					item = string.Concat(new string[]
					{
						"A",
						num2.ToString(),
						":G",
						num2.ToString()
					});
					list.Add(item);
					openXmlWriter.WriteEndElement();
					num2 += 1u;
					openXmlWriter.WriteStartElement(new Row
					{
						RowIndex = num2
					});
					item = string.Concat(new string[]
					{
						"A",
						num2.ToString(),
						":G",
						num2.ToString()
					});
					list.Add(item);
					ExcelFileController.AppendTextCells("A" + num2.ToString(), "", 1u, ref openXmlWriter);
					openXmlWriter.WriteEndElement();
					num2 += 1u;
					openXmlWriter.WriteStartElement(new Row
					{
						RowIndex = num2
					});
					// Row 6 is the header row, with its seven labels in the same order as the data
					// fields mapped to A through G below.
					ExcelFileController.AppendTextCells("A" + num2.ToString(), "LOẠI XE", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("B" + num2.ToString(), "XE VÀO", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("C" + num2.ToString(), "XE RA", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("D" + num2.ToString(), "XE TỒN", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("E" + num2.ToString(), "TIỀN THU", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("F" + num2.ToString(), "MẤT THẺ", 2u, ref openXmlWriter);
					ExcelFileController.AppendTextCells("G" + num2.ToString(), "TIỀN MẤT THẺ", 2u, ref openXmlWriter);
					openXmlWriter.WriteEndElement();
					int num3 = 0;
					// ToTable copies the rows in the DefaultView's current sort and filter order.
					// Data starts at row 7, and num2 rises by one for each record.
					foreach (DataRow dataRow in table.Tables[0].DefaultView.ToTable().Rows)
					{
						num3++;
						num2 += 1u;
						openXmlWriter.WriteStartElement(new Row
						{
							RowIndex = num2
						});
						for (int j = 0; j < 7; j++)
						{
							// A failing cell, such as one with a missing data column, or with
							// array3[j] out of range when the table has fewer than seven columns,
							// is swallowed and left out of its row.
							try
							{
								switch (array3[j])
								{
								case "A":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["name"].ToString(), 3u, ref openXmlWriter);
									break;
								case "B":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["xevao"].ToString(), 3u, ref openXmlWriter);
									break;
								case "C":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["xera"].ToString(), 3u, ref openXmlWriter);
									break;
								case "D":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["xeton"].ToString(), 3u, ref openXmlWriter);
									break;
								case "E":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["tien"].ToString(), 3u, ref openXmlWriter);
									break;
								case "F":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["xemt"].ToString(), 3u, ref openXmlWriter);
									break;
								case "G":
									ExcelFileController.AppendTextCells(array3[j] + num2.ToString(), dataRow["tienmt"].ToString(), 3u, ref openXmlWriter);
									break;
								}
							}
							catch
							{
							}
						}
						openXmlWriter.WriteEndElement();
					}
					// The worksheet schema puts mergeCells after sheetData, so the buffered ranges
					// are written only now.
					openXmlWriter.WriteEndElement();
					openXmlWriter.WriteStartElement(new MergeCells());
					for (int i = 0; i < list.Count; i++)
					{
						openXmlWriter.WriteElement(new MergeCell
						{
							Reference = new StringValue(list[i])
						});
					}
					openXmlWriter.WriteEndElement();
					openXmlWriter.WriteEndElement();
					openXmlWriter.Close();
					num += 1u;
					if (worksheetPart2 != null)
					{
						// After the writer is closed, the other SetColumnWidth overload sets
						// column 4 to 30 on the loaded Worksheet, and the result is saved back
						// into the part.
						ExcelFileController.SetColumnWidth(worksheetPart2.Worksheet, 4u, 30.0);
						worksheetPart2.Worksheet.Save();
					}
					spreadsheetDocument.WorkbookPart.Workbook.Save();
				}
				Trace.WriteLine("Successfully created: " + url);
			}
			catch (Exception ex)
			{
				// The exception is traced and then rethrown with its original stack, so callers
				// still see the failure.
				Trace.WriteLine("Failed, exception thrown: " + ex.Message);
				throw;
			}
		}
	}
}
