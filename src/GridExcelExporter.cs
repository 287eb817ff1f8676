/*
 * Turns one or two DataGridViews into a new .xlsx workbook with the Open XML SDK. Each public
 * entry point hands Write a delegate, and Write builds the workbook, its empty sheet list and the
 * stylesheet, lets the delegate call AddSheet once per grid, then saves. AddSheet numbers rows
 * with a running counter: an optional merged title and subtitle, optional summary rows, a blank
 * row after each block, then the header and the visible data rows. The style constants must match
 * the order of the formats in CreateStylesheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    /// <summary>
    /// Writes what a grid shows to an .xlsx file: its visible columns in display order as the
    /// header row and its visible rows below, numbers as numbers and other cells as their shown
    /// text.
    /// </summary>
    public static class GridExcelExporter
    {
        /// <summary>
        /// Indexes into the CellFormats of CreateStylesheet, in the same order; 0 is the default
        /// plain format used for the subtitle and the summary values.
        /// </summary>
        private const uint HeaderStyle = 1, TextStyle = 2, WholeNumberStyle = 3, NumberStyle = 4, TitleStyle = 5, LabelStyle = 6;

        public static void Export(DataGridView grid, string path, string sheetName)
        {
            Write(path, document => AddSheet(document, sheetName, grid, null, null, null));
        }

        /// <summary>
        /// The grid goes on the first sheet and the summary grid on a second sheet.
        /// </summary>
        public static void Export(DataGridView grid, DataGridView summaryGrid, string path, string sheetName, string summarySheetName)
        {
            Write(path, document =>
            {
                // Sheets appear in the order AddSheet is called, so the main grid gets sheet id 1
                // and the summary grid 2.
                AddSheet(document, sheetName, grid, null, null, null);
                AddSheet(document, summarySheetName, summaryGrid, null, null, null);
            });
        }

        /// <summary>
        /// A title and a subtitle across the table's width, then one row per summary entry (name,
        /// value), a blank row, and the grid.
        /// </summary>
        public static void ExportReport(DataGridView grid, string path, string sheetName, string title, string subtitle, List<KeyValuePair<string, string>> summary)
        {
            Write(path, document => AddSheet(document, sheetName, grid, title, subtitle, summary));
        }

        /// <summary>
        /// The workbook and its empty Sheets list must exist before addSheets runs because AddSheet
        /// appends to them, and the styles part is added first so every StyleIndex names a real
        /// format.
        /// </summary>
        private static void Write(string path, Action<SpreadsheetDocument> addSheets)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook(new Sheets());
                workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = CreateStylesheet();
                addSheets(document);
                workbookPart.Workbook.Save();
            }
        }

        private static void AddSheet(SpreadsheetDocument document, string sheetName, DataGridView grid, string title, string subtitle, List<KeyValuePair<string, string>> summary)
        {
            // Hidden columns are dropped and the rest sorted by DisplayIndex, so sheet column i is
            // the i-th column on screen.
            List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            SheetData data = new SheetData();
            MergeCells merges = new MergeCells();
            uint rowIndex = 0;
            // The merge spans at least A:B even with no or one visible column; with five columns
            // ColumnName(4) gives E and the title merges A1:E1.
            string lastColumn = ColumnName(Math.Max(columns.Count, 2) - 1);

            // A title always brings the subtitle row, and the extra increment leaves row 3 blank.
            if (title != null)
            {
                data.Append(NewRow(++rowIndex, TextCell(0, rowIndex, title, TitleStyle)));
                merges.Append(new MergeCell { Reference = "A" + rowIndex + ":" + lastColumn + rowIndex });
                data.Append(NewRow(++rowIndex, TextCell(0, rowIndex, subtitle, 0)));
                merges.Append(new MergeCell { Reference = "A" + rowIndex + ":" + lastColumn + rowIndex });
                rowIndex++;
            }
            if (summary != null)
            {
                // Each entry takes one row, name in A and value in B; the increment after the loop
                // leaves a blank row, so after a title two entries fill rows 4 and 5 and the
                // header lands in row 7.
                foreach (KeyValuePair<string, string> entry in summary)
                {
                    ++rowIndex;
                    data.Append(NewRow(rowIndex, TextCell(0, rowIndex, entry.Key, LabelStyle), TextCell(1, rowIndex, entry.Value, 0)));
                }
                rowIndex++;
            }

            ++rowIndex;
            // ToArray builds the cells at once; the lambdas read rowIndex, so deferring them would
            // number the cells with a later row.
            data.Append(NewRow(rowIndex, columns.Select((c, i) => TextCell(i, rowIndex, c.HeaderText, HeaderStyle)).ToArray()));
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Skipping the new-row placeholder and hidden rows before incrementing keeps the
                // written rows consecutive.
                if (row.IsNewRow || !row.Visible) continue;
                ++rowIndex;
                // i is the sheet position and c.Index the grid's own column index, so reordered
                // columns still read the right cell.
                data.Append(NewRow(rowIndex, columns.Select((c, i) => GridCell(i, rowIndex, row.Cells[c.Index])).ToArray()));
            }

            // Columns goes before SheetData and MergeCells after it, the order the worksheet
            // schema requires. A 150-pixel column becomes about 21.4 characters; a 40-pixel one is
            // raised to 8.
            Worksheet worksheet = new Worksheet();
            // Grid widths are in pixels; a character of the default font is about 7 pixels wide.
            if (columns.Count > 0)
                worksheet.Append(new Columns(columns.Select((c, i) => new Column { Min = (uint)i + 1, Max = (uint)i + 1, Width = Math.Max(c.Width / 7.0, 8), CustomWidth = true })));
            worksheet.Append(data);
            if (merges.HasChildren) worksheet.Append(merges);

            WorksheetPart part = document.WorkbookPart.AddNewPart<WorksheetPart>();
            part.Worksheet = worksheet;
            Sheets sheets = document.WorkbookPart.Workbook.Sheets;
            // The id comes from the count before appending: 1 for the first sheet, 2 for the
            // second.
            sheets.Append(new Sheet { Id = document.WorkbookPart.GetIdOfPart(part), SheetId = (uint)sheets.ChildElements.Count + 1, Name = sheetName });
        }

        private static Row NewRow(uint rowIndex, params Cell[] cells)
        {
            Row row = new Row { RowIndex = rowIndex };
            row.Append(cells);
            return row;
        }

        private static Cell TextCell(int column, uint rowIndex, string text, uint style)
        {
            // Preserve keeps leading and trailing spaces; null text is written as an empty string.
            return new Cell(new InlineString(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }))
            {
                CellReference = ColumnName(column) + rowIndex,
                DataType = CellValues.InlineString,
                StyleIndex = style
            };
        }

        /// <summary>
        /// Numeric values keep their value; whole numbers show with group separators and others
        /// with two decimals. Anything else is written as the text the grid shows.
        /// </summary>
        private static Cell GridCell(int column, uint rowIndex, DataGridViewCell cell)
        {
            object value = cell.Value;
            // Only these seven types count as numbers; any other value, unsigned integers and
            // numbers held as strings included, takes the text branch.
            if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
            {
                // A float or double outside decimal's range, NaN or infinity, throws here and the
                // exception leaves the export.
                decimal number = Convert.ToDecimal(value);
                // The full value is stored and only the format rounds: 1234 gets style 3 and shows
                // 1,234, while 12.5 gets style 4 and shows 12.50.
                return new Cell(new CellValue(number))
                {
                    CellReference = ColumnName(column) + rowIndex,
                    DataType = CellValues.Number,
                    StyleIndex = number == decimal.Truncate(number) ? WholeNumberStyle : NumberStyle
                };
            }
            // FormattedValue is the text the grid shows after its cell format; a null value
            // becomes an empty string.
            return TextCell(column, rowIndex, Convert.ToString(cell.FormattedValue), TextStyle);
        }

        /// <summary>
        /// 0 gives A, 25 gives Z, 26 gives AA.
        /// </summary>
        private static string ColumnName(int index)
        {
            string name = string.Empty;
            // Bijective base 26: index 27 starts n at 28, giving B, then n = 1 gives A, so the
            // result is AB.
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
                name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }

        /// <summary>
        /// Styles by index: 0 plain, 1 header, 2 text cell, 3 whole number, 4 number with two
        /// decimals, 5 title, 6 summary name. Number formats 3 and 4 are Excel's built-in
        /// "#,##0" and "#,##0.00".
        /// </summary>
        private static Stylesheet CreateStylesheet()
        {
            Border thin = new Border(
                new LeftBorder { Style = BorderStyleValues.Thin },
                new RightBorder { Style = BorderStyleValues.Thin },
                new TopBorder { Style = BorderStyleValues.Thin },
                new BottomBorder { Style = BorderStyleValues.Thin },
                new DiagonalBorder());
            // Fonts 0 to 2 are regular 11, bold 11 and bold 14; the two fills are the none and
            // gray125 pair Excel expects, and no format uses a fill.
            return new Stylesheet(
                new Fonts(
                    new Font(new FontSize { Val = 11 }, new FontName { Val = "Times New Roman" }),
                    new Font(new Bold(), new FontSize { Val = 11 }, new FontName { Val = "Times New Roman" }),
                    new Font(new Bold(), new FontSize { Val = 14 }, new FontName { Val = "Times New Roman" })),
                new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 })),
                new Borders(new Border(new LeftBorder(), new RightBorder(), new TopBorder(), new BottomBorder(), new DiagonalBorder()), thin),
                new CellFormats(
                    new CellFormat(),
                    new CellFormat(new Alignment { Horizontal = HorizontalAlignmentValues.Center, Vertical = VerticalAlignmentValues.Center, WrapText = true }) { FontId = 1, BorderId = 1, ApplyFont = true, ApplyBorder = true, ApplyAlignment = true },
                    new CellFormat { BorderId = 1, ApplyBorder = true },
                    new CellFormat { BorderId = 1, NumberFormatId = 3, ApplyBorder = true, ApplyNumberFormat = true },
                    new CellFormat { BorderId = 1, NumberFormatId = 4, ApplyBorder = true, ApplyNumberFormat = true },
                    new CellFormat(new Alignment { Horizontal = HorizontalAlignmentValues.Center }) { FontId = 2, ApplyFont = true, ApplyAlignment = true },
                    new CellFormat { FontId = 1, ApplyFont = true }));
        }
    }
}
