using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    /// <summary>
    /// The cell and column helpers that every report piece writes its sheet with.
    /// </summary>
    public partial class ExcelFileController
    {
        private static string worksheetName;

        /// <summary>
        /// The attributes of a &lt;col&gt; element giving columns min to max (counted from 1) one width.
        /// </summary>
        private static List<OpenXmlAttribute> SetColumnWidth(int min, int max, double width)
        {
            return new List<OpenXmlAttribute>
            {
                new OpenXmlAttribute("min", null, min.ToString()),
                new OpenXmlAttribute("max", null, max.ToString()),
                new OpenXmlAttribute("width", null, width.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new OpenXmlAttribute("customWidth", null, "1")
            };
        }

        /// <summary>
        /// Gives one column of a written sheet its own width; a &lt;col&gt; that spans it keeps its
        /// width for the columns on either side.
        /// </summary>
        private static void SetColumnWidth(Worksheet worksheet, uint index, double width)
        {
            Columns columns = worksheet.GetFirstChild<Columns>() ?? worksheet.InsertAt(new Columns(), 0);
            foreach (Column column in columns.Elements<Column>().Where(c => c.Min <= index && c.Max >= index).ToList())
            {
                if (column.Min < index)
                    column.InsertBeforeSelf(new Column { Min = column.Min, Max = index - 1, Width = column.Width, CustomWidth = true });
                if (column.Max > index)
                    column.InsertAfterSelf(new Column { Min = index + 1, Max = column.Max, Width = column.Width, CustomWidth = true });
                column.Remove();
            }
            Column added = new Column { Min = index, Max = index, Width = width, CustomWidth = true };
            Column next = columns.Elements<Column>().FirstOrDefault(c => c.Min > index);
            if (next != null) next.InsertBeforeSelf(added); else columns.Append(added);
        }

        /// <summary>
        /// The letters of a column counted from 0: 0 gives A, 25 gives Z, 26 gives AA.
        /// </summary>
        private static string GetExcelColumnName(int columnIndex)
        {
            string name = "";
            for (int n = columnIndex + 1; n > 0; n = (n - 1) / 26)
                name = (char)('A' + (n - 1) % 26) + name;
            return name;
        }

        private static void AppendTextCells(string cellReference, string cellStringValue, uint styleIndex, ref OpenXmlWriter writer)
        {
            writer.WriteElement(new Cell(new InlineString(new Text(cellStringValue)))
            {
                CellReference = cellReference,
                DataType = CellValues.InlineString,
                StyleIndex = styleIndex
            });
        }

        private static void AppendNumericCell(string cellReference, string cellStringValue, ref OpenXmlWriter writer)
        {
            writer.WriteElement(new Cell(new CellValue(cellStringValue)) { CellReference = cellReference, DataType = CellValues.Number });
        }

        private static void AppendNumericCells(string cellReference, string cellStringValue, uint styleIndex, ref OpenXmlWriter writer)
        {
            writer.WriteElement(new Cell(new CellValue(cellStringValue))
            {
                CellReference = cellReference,
                DataType = CellValues.Number,
                StyleIndex = styleIndex
            });
        }
    }
}
