// Stands in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel): the sheet,
// which keeps its cells, merged areas, column widths and row heights in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal string Name;
        internal readonly Dictionary<(int Row, int Column), Cell> Cells = new Dictionary<(int, int), Cell>();
        internal readonly List<int[]> Merges = new List<int[]>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly Dictionary<int, double> RowHeights = new Dictionary<int, double>();

        /// <summary>The block spanned by two cell addresses such as "A1" and "D2".</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int[] a = Parse((string)Cell1), b = Parse((string)Cell2);
            return new Range(this, Math.Min(a[0], b[0]), Math.Min(a[1], b[1]), Math.Max(a[0], b[0]), Math.Max(a[1], b[1]));
        }

        /// <summary>The whole sheet; indexed as Range[cell1, cell2].</summary>
        public Range Range { get { return new Range(this, 1, 1, MaxRows, MaxColumns); } }

        public Range Columns { get { return new Range(this, 1, 1, MaxRows, MaxColumns); } }

        public Range Rows { get { return new Range(this, 1, 1, MaxRows, MaxColumns) { IsRows = true }; } }

        internal Cell At(int row, int column)
        {
            Cell cell;
            if (!Cells.TryGetValue((row, column), out cell)) Cells[(row, column)] = cell = new Cell();
            return cell;
        }

        /// <summary>The merged area that holds the cell, or null.</summary>
        internal int[] MergeOf(int row, int column)
        {
            return Merges.FirstOrDefault(m => row >= m[0] && row <= m[2] && column >= m[1] && column <= m[3]);
        }

        /// <summary>Merging over merged cells makes one area of the whole block.</summary>
        internal void Merge(int top, int left, int bottom, int right)
        {
            int[] area = { top, left, bottom, right };
            for (int[] hit; (hit = Merges.FirstOrDefault(m => m[0] <= area[2] && m[2] >= area[0] && m[1] <= area[3] && m[3] >= area[1])) != null;)
            {
                Merges.Remove(hit);
                area = new[] { Math.Min(area[0], hit[0]), Math.Min(area[1], hit[1]), Math.Max(area[2], hit[2]), Math.Max(area[3], hit[3]) };
            }
            Merges.Add(area);
        }

        /// <summary>"B12" gives row 12, column 2.</summary>
        internal static int[] Parse(string address)
        {
            Match match = Regex.Match(address.Replace("$", ""), "^([A-Za-z]+)([0-9]+)$");
            if (!match.Success) throw new ArgumentException("Địa chỉ ô không hợp lệ: " + address);
            int column = 0;
            foreach (char letter in match.Groups[1].Value.ToUpperInvariant()) column = column * 26 + letter - 'A' + 1;
            return new[] { int.Parse(match.Groups[2].Value), column };
        }
    }

    public class Worksheet : _Worksheet
    {
    }

    internal class Cell
    {
        public object Value;
        public string FontName = "Calibri";
        public double FontSize = 11;
        public int? FontColor;
        public bool Bold, Wrap, Left, Right, Top, Bottom;
        public int Horizontal = 1, Vertical = 3;

        public string Text { get { return Value == null ? "" : Convert.ToString(Value); } }
    }
}
