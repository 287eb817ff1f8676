// Stands in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel): a block of
// cells; what is set on it is set on each of its cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly int top, left, bottom, right;
        internal bool IsRows;

        internal Range(_Worksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        private IEnumerable<Cell> Each()
        {
            for (int row = top; row <= bottom; row++)
                for (int column = left; column <= right; column++)
                    yield return sheet.At(row, column);
        }

        /// <summary>Addresses inside this block, counted from its top left cell.</summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                Range range = sheet.get_Range(Cell1, Cell2);
                return new Range(sheet, range.top + top - 1, range.left + left - 1, range.bottom + top - 1, range.right + left - 1);
            }
        }

        public Font Font { get { return new Font(Each); } }

        public object HorizontalAlignment { set { foreach (Cell cell in Each()) cell.Horizontal = Convert.ToInt32(value); } }

        public object VerticalAlignment { set { foreach (Cell cell in Each()) cell.Vertical = Convert.ToInt32(value); } }

        /// <summary>Text that reads as a number is kept as a number, as Excel does with what is typed;
        /// a leading apostrophe keeps the rest as text.</summary>
        public object Formula
        {
            set
            {
                string text = Convert.ToString(value, CultureInfo.CurrentCulture);
                double number;
                object entry = text.StartsWith("'") ? text.Substring(1)
                    : double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number) ? (object)number : text;
                foreach (Cell cell in Each())
                {
                    cell.Value = entry;
                    if (text.Contains("\n")) cell.Wrap = true;
                }
            }
        }

        public object ColumnWidth { set { for (int column = left; column <= right; column++) sheet.ColumnWidths[column] = Convert.ToDouble(value); } }

        public object RowHeight { set { for (int row = top; row <= bottom; row++) sheet.RowHeights[row] = Convert.ToDouble(value); } }

        /// <summary>Across merges each row of the block on its own; otherwise the block becomes one cell.</summary>
        public void Merge(object Across)
        {
            if (Across is bool && (bool)Across)
            {
                if (right > left)
                    for (int row = top; row <= bottom; row++) sheet.Merge(row, left, row, right);
            }
            else if (bottom > top || right > left)
                sheet.Merge(top, left, bottom, right);
        }

        /// <summary>A thin line round the outside of the block.</summary>
        public void BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
        {
            for (int row = top; row <= bottom; row++)
            {
                sheet.At(row, left).Left = true;
                sheet.At(row, right).Right = true;
            }
            for (int column = left; column <= right; column++)
            {
                sheet.At(top, column).Top = true;
                sheet.At(bottom, column).Bottom = true;
            }
        }

        /// <summary>
        /// Fits the columns (or, for Rows, the rows) of the block to the text already in them;
        /// cells merged across columns (or rows) don't count, and empty columns keep their width.
        /// </summary>
        public void AutoFit()
        {
            foreach (var line in sheet.Cells.Where(c => c.Value.Value != null && c.Key.Row >= top && c.Key.Row <= bottom && c.Key.Column >= left && c.Key.Column <= right)
                .GroupBy(c => IsRows ? c.Key.Row : c.Key.Column))
            {
                double size = 0;
                foreach (var pair in line)
                {
                    int[] merge = sheet.MergeOf(pair.Key.Row, pair.Key.Column);
                    if (merge != null && (IsRows ? merge[2] > merge[0] : merge[3] > merge[1])) continue;
                    string[] lines = pair.Value.Text.Split('\n');
                    double scale = pair.Value.FontSize / 11;
                    size = Math.Max(size, IsRows ? lines.Length * 15 * scale : lines.Max(l => l.TrimEnd('\r').Length) * 1.1 * scale + 2);
                }
                if (size == 0) continue;
                if (IsRows) sheet.RowHeights[line.Key] = Math.Min(size, 409);
                else sheet.ColumnWidths[line.Key] = Math.Min(size, 255);
            }
        }
    }

    public class Font
    {
        private readonly Func<IEnumerable<Cell>> cells;

        internal Font(Func<IEnumerable<Cell>> cells) { this.cells = cells; }

        public object Name { set { foreach (Cell cell in cells()) cell.FontName = (string)value; } }

        public object Size { set { foreach (Cell cell in cells()) cell.FontSize = Convert.ToDouble(value); } }

        /// <summary>An OLE colour, as ColorTranslator.ToOle gives it.</summary>
        public object Color { set { foreach (Cell cell in cells()) cell.FontColor = Convert.ToInt32(value); } }

        public object Bold { set { foreach (Cell cell in cells()) cell.Bold = Convert.ToBoolean(value); } }
    }
}
