// Stands in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel), which drives
// the Excel program through COM; neither exists here. Written from LorveLio's calls, with only the
// members it calls: the workbook is kept in memory as the code fills it, and when the code makes
// Excel visible each open workbook is written as a real .xlsx (DocumentFormat.OpenXml) into the
// folder named by the environment variable EXCEL_OUTPUT_DIR, the temp folder by default; the path
// is printed on the console.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private bool visible;

        public Workbooks Workbooks { get; } = new Workbooks();

        public bool DisplayAlerts { get; set; } = true;

        /// <summary>Closing Excel drops its workbooks unsaved.</summary>
        public void Quit()
        {
            Workbooks.Items.Clear();
        }

        /// <summary>Showing Excel shows its workbooks: each one is written to a file.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value) return;
                string folder = Environment.GetEnvironmentVariable("EXCEL_OUTPUT_DIR");
                if (string.IsNullOrEmpty(folder)) folder = Path.GetTempPath();
                Directory.CreateDirectory(folder);
                foreach (Workbook workbook in Workbooks.Items)
                {
                    int number = 1;
                    string path;
                    while (File.Exists(path = Path.Combine(folder, "Book" + number + ".xlsx"))) number++;
                    XlsxFile.Write(workbook, path);
                    Console.WriteLine("Excel: bảng tính đã lưu tại " + path);
                }
            }
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Items = new List<Workbook>();

        /// <summary>A new workbook with one empty sheet, Sheet1.</summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook();
            workbook.Worksheets.Items.Add(new Worksheet { Name = "Sheet1" });
            Items.Add(workbook);
            return workbook;
        }
    }

    public class _Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
    }

    public class Workbook : _Workbook
    {
    }

    public class Sheets
    {
        internal readonly List<Worksheet> Items = new List<Worksheet>();

        /// <summary>Sheets are numbered from 1.</summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            return Items[Convert.ToInt32(Index) - 1];
        }
    }

    public enum XlLineStyle { xlContinuous }

    public enum XlBorderWeight { xlThin }

    public enum XlColorIndex { xlColorIndexAutomatic }
}
