using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio.Tests
{
    /// <summary>Reads the cells of one sheet of an .xlsx file as text, by address ("B4").</summary>
    internal static class XlsxCells
    {
        public static Dictionary<string, string> Read(string path, int sheet = 0)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbook = document.WorkbookPart;
                Sheet entry = workbook.Workbook.Sheets.Elements<Sheet>().ElementAt(sheet);
                SharedStringTablePart strings = workbook.SharedStringTablePart;
                return ((WorksheetPart)workbook.GetPartById(entry.Id)).Worksheet.Descendants<Cell>().ToDictionary(
                    c => c.CellReference.Value,
                    c => c.DataType != null && c.DataType.Value == CellValues.SharedString
                        ? strings.SharedStringTable.ElementAt(int.Parse(c.InnerText)).InnerText
                        : c.InnerText);
            }
        }

        /// <summary>A copy of one sheet of an .xlsx file, for what it holds beside its cells (rows, columns).</summary>
        public static Worksheet ReadSheet(string path, int sheet = 0)
        {
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbook = document.WorkbookPart;
                Sheet entry = workbook.Workbook.Sheets.Elements<Sheet>().ElementAt(sheet);
                return (Worksheet)((WorksheetPart)workbook.GetPartById(entry.Id)).Worksheet.CloneNode(true);
            }
        }
    }
}
