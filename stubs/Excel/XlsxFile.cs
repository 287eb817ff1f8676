// Stands in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel): writes a
// workbook kept in memory as an .xlsx file with DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using S = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Writes the in-memory workbook to an .xlsx package, one worksheet part per sheet in the order
    /// of workbook.Worksheets.Items, with sheet ids counted from 1. Rows come from the union of
    /// rows that hold cells and rows with a set height, and each row's cells are written in column
    /// order. Every cell gets a style index from one shared Styles, which keeps each distinct font,
    /// border and format key at the position where it first appears. Because of that, the
    /// stylesheet part can only be built after every sheet is written. Column widths and merged
    /// areas are written as they are stored.
    /// </summary>
    internal static class XlsxFile
    {
        public static void Write(Workbook workbook, string path)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new S.Workbook();
                S.Sheets sheets = workbookPart.Workbook.AppendChild(new S.Sheets());
                Styles styles = new Styles();
                uint sheetId = 1;
                foreach (Worksheet sheet in workbook.Worksheets.Items)
                {
                    WorksheetPart part = workbookPart.AddNewPart<WorksheetPart>();
                    part.Worksheet = Sheet(sheet, styles);
                    sheets.Append(new S.Sheet { Id = workbookPart.GetIdOfPart(part), SheetId = sheetId++, Name = sheet.Name });
                }
                workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = styles.Stylesheet();
                workbookPart.Workbook.Save();
            }
        }

        private static S.Worksheet Sheet(Worksheet sheet, Styles styles)
        {
            S.Worksheet worksheet = new S.Worksheet();
            if (sheet.ColumnWidths.Count > 0)
                worksheet.Append(new S.Columns(sheet.ColumnWidths.OrderBy(w => w.Key).Select(w =>
                    new S.Column { Min = (uint)w.Key, Max = (uint)w.Key, Width = w.Value, CustomWidth = true })));
            S.SheetData data = worksheet.AppendChild(new S.SheetData());
            foreach (int rowIndex in sheet.Cells.Keys.Select(k => k.Row).Concat(sheet.RowHeights.Keys).Distinct().OrderBy(r => r))
            {
                S.Row row = new S.Row { RowIndex = (uint)rowIndex };
                double height;
                if (sheet.RowHeights.TryGetValue(rowIndex, out height)) { row.Height = height; row.CustomHeight = true; }
                foreach (var pair in sheet.Cells.Where(c => c.Key.Row == rowIndex).OrderBy(c => c.Key.Column))
                {
                    S.Cell cell = new S.Cell { CellReference = ColumnName(pair.Key.Column) + rowIndex, StyleIndex = styles.Index(pair.Value) };
                    int[] merge = sheet.MergeOf(pair.Key.Row, pair.Key.Column);
                    // A merged area shows the value of its top left cell only.
                    bool shown = merge == null || (merge[0] == pair.Key.Row && merge[1] == pair.Key.Column);
                    // Only double values are written as numbers, and any other non-null value is
                    // written as inline text from Convert.ToString. That includes an int, a
                    // DateTime or a bool, whereas Excel stores numbers, dates and booleans as
                    // numeric or boolean cells.
                    if (shown && pair.Value.Value is double)
                        cell.CellValue = new S.CellValue(((double)pair.Value.Value).ToString("R", CultureInfo.InvariantCulture));
                    else if (shown && pair.Value.Value != null)
                    {
                        cell.DataType = S.CellValues.InlineString;
                        cell.InlineString = new S.InlineString(new S.Text(pair.Value.Text) { Space = SpaceProcessingModeValues.Preserve });
                    }
                    row.Append(cell);
                }
                data.Append(row);
            }
            if (sheet.Merges.Count > 0)
                worksheet.Append(new S.MergeCells(sheet.Merges.Select(m =>
                    new S.MergeCell { Reference = ColumnName(m[1]) + m[0] + ":" + ColumnName(m[3]) + m[2] })));
            return worksheet;
        }

        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26) name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        /// <summary>The fonts, borders and cell formats the cells use, each once.</summary>
        private class Styles
        {
            private readonly List<string> fonts = new List<string> { "Calibri|11||False" };
            private readonly List<string> borders = new List<string> { "False|False|False|False" };
            private readonly List<string> formats = new List<string> { "0|0|1|3|False" };
            private readonly List<Cell> fontCells = new List<Cell> { new Cell() }, borderCells = new List<Cell> { new Cell() }, formatCells = new List<Cell> { new Cell() };

            private static int Find(List<string> keys, List<Cell> cells, string key, Cell cell)
            {
                int index = keys.IndexOf(key);
                if (index >= 0) return index;
                keys.Add(key);
                cells.Add(cell);
                return keys.Count - 1;
            }

            public uint Index(Cell cell)
            {
                int font = Find(fonts, fontCells, cell.FontName + "|" + cell.FontSize + "|" + cell.FontColor + "|" + cell.Bold, cell);
                int border = Find(borders, borderCells, cell.Left + "|" + cell.Right + "|" + cell.Top + "|" + cell.Bottom, cell);
                return (uint)Find(formats, formatCells, font + "|" + border + "|" + cell.Horizontal + "|" + cell.Vertical + "|" + cell.Wrap, cell);
            }

            public S.Stylesheet Stylesheet()
            {
                return new S.Stylesheet(
                    new S.Fonts(fontCells.Select(Font)),
                    new S.Fills(new S.Fill(new S.PatternFill { PatternType = S.PatternValues.None }), new S.Fill(new S.PatternFill { PatternType = S.PatternValues.Gray125 })),
                    new S.Borders(borderCells.Select(Border)),
                    new S.CellFormats(formats.Select(key => key.Split('|')).Select((key, i) => new S.CellFormat(new S.Alignment
                    {
                        Horizontal = Horizontal(formatCells[i].Horizontal),
                        Vertical = formatCells[i].Vertical == 1 ? S.VerticalAlignmentValues.Top : formatCells[i].Vertical == 2 ? S.VerticalAlignmentValues.Center : S.VerticalAlignmentValues.Bottom,
                        WrapText = formatCells[i].Wrap
                    })
                    { FontId = uint.Parse(key[0]), FillId = 0, BorderId = uint.Parse(key[1]), ApplyFont = true, ApplyBorder = true, ApplyAlignment = true })));
            }

            private static S.Font Font(Cell cell)
            {
                S.Font font = new S.Font();
                if (cell.Bold) font.Append(new S.Bold());
                font.Append(new S.FontSize { Val = cell.FontSize });
                if (cell.FontColor.HasValue)
                {
                    Color color = ColorTranslator.FromOle(cell.FontColor.Value);
                    font.Append(new S.Color { Rgb = "FF" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2") });
                }
                font.Append(new S.FontName { Val = cell.FontName });
                return font;
            }

            private static S.Border Border(Cell cell)
            {
                return new S.Border(
                    new S.LeftBorder { Style = Line(cell.Left) },
                    new S.RightBorder { Style = Line(cell.Right) },
                    new S.TopBorder { Style = Line(cell.Top) },
                    new S.BottomBorder { Style = Line(cell.Bottom) },
                    new S.DiagonalBorder());
            }

            private static EnumValue<S.BorderStyleValues> Line(bool drawn)
            {
                return drawn ? new EnumValue<S.BorderStyleValues>(S.BorderStyleValues.Thin) : null;
            }

            /// <summary>The numbers the code sets: 2 left, 3 centre, 4 right; anything else is general.</summary>
            private static EnumValue<S.HorizontalAlignmentValues> Horizontal(int value)
            {
                switch (value)
                {
                    case 2: return S.HorizontalAlignmentValues.Left;
                    case 3: return S.HorizontalAlignmentValues.Center;
                    case 4: return S.HorizontalAlignmentValues.Right;
                    default: return null;
                }
            }
        }
    }
}
