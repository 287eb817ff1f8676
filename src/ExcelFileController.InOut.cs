/*
 * Writes a vehicle in/out report to a new .xlsx file at the given path using the Open XML SDK.
 * Excel_XeRaVao creates the package, installs the stylesheet built by GenerateStyleSheetExcel and
 * registers one sheet. It then streams the worksheet XML through an OpenXmlWriter in this order:
 * column widths, a title row, the date range, a summary table from the second DataTable, and two
 * detail tables from the first DataTable, split by whether IDTICKETMONTH is empty. Merge ranges
 * are collected in a list while rows are written and emitted after the sheet data, because the
 * worksheet schema puts mergeCells after sheetData. Cells come from the AppendTextCells,
 * AppendNumericCell and AppendNumericCells helpers, whose style indexes point into that
 * stylesheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace LorveLio
{
    public partial class ExcelFileController
    {
        /// <summary>
        /// table must hold at least two tables. Tables[0] is the detail source, read through
        /// columns such as IDTICKETMONTH, sttthe, id, TIMESTART and TIMEEND; Tables[1] supplies
        /// summary rows with name, ra and tien. timestart and timeend are only concatenated into
        /// the subtitle text and are never parsed. url is the path the package is created at.
        /// </summary>
        public static void Excel_XeRaVao(DataSet table, string timestart, string timeend, string url)
        {
            // The outer handler only traces the message and rethrows, so callers still see every
            // failure that escapes the inner handlers.
            try
            {
                // The using block disposes the package, and disposal is what writes the finished
                // parts to the file; the success trace after the block runs only if that
                // completes.
                using (SpreadsheetDocument excelfile = SpreadsheetDocument.Create(url, SpreadsheetDocumentType.Workbook))
                {
                    // A WorkbookPart with a Workbook root must exist before any sheet can be
                    // registered or any other part added beneath it.
                    excelfile.AddWorkbookPart();
                    excelfile.WorkbookPart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();
                    // BookViews is appended before Sheets, which matches the element order the
                    // workbook schema expects: bookViews ahead of sheets.
                    excelfile.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));

                    // Get the default styles for the workbook
                    WorkbookStylesPart workbookStylesPart = excelfile.WorkbookPart.AddNewPart<WorkbookStylesPart>();
                    WorksheetPart newChild = excelfile.WorkbookPart.AddNewPart<WorksheetPart>();
                    newChild.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet();

                    // Define basic styles
                    Stylesheet styleSheet = GenerateStyleSheetExcel();

                    // The numeric style indexes passed to the Append helpers below select cell
                    // formats from this stylesheet, so reordering its formats changes the look of
                    // every cell in the report.
                    workbookStylesPart.Stylesheet = styleSheet;
                    workbookStylesPart.Stylesheet.Save();

                    // SheetId values in a workbook are 1-based, and only one sheet is registered
                    // here.
                    UInt32Value sheetId = 1;

                    // Define a Sheets collection and append a Sheet
                    Sheets sheets = excelfile.WorkbookPart.Workbook.AppendChild<Sheets>(new Sheets());

                    // Add first Sheet to WorkBook and save
                    worksheetName = "Sheet1";
                    // This is the part the streaming writer fills below. The Sheet element links
                    // the name in worksheetName to it through the relationship id returned by
                    // GetIdOfPart.
                    WorksheetPart worksheetPart = excelfile.WorkbookPart.AddNewPart<WorksheetPart>();
                    Sheet sheet = new Sheet() { Id = excelfile.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId, Name = worksheetName };
                    sheets.Append(sheet);

                    // Collects merge ranges such as A1:K2 while rows are written. They can only be
                    // emitted after SheetData is closed, so they are held here until then.
                    List<String> columns = new List<String>();

                    // Declared outside the try so the catch below can close a writer that was
                    // opened before a failure.
                    OpenXmlWriter openXmlWriter = null;
                    try
                    {
                        // The writer streams elements straight into the part instead of building a
                        // DOM, so every WriteStartElement must be matched by a WriteEndElement in
                        // the right order, or the worksheet XML becomes malformed.
                        openXmlWriter = OpenXmlWriter.Create(worksheetPart, Encoding.ASCII);
                        {
                            // Opens the worksheet root. It stays open through cols, sheetData and
                            // mergeCells and is closed just before the writer is closed.
                            openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Worksheet());

                            // The cols element must precede sheetData in a worksheet, so widths
                            // are written first. Each SetColumnWidth(min, max, width) call yields
                            // attributes for one col element covering columns min to max. For
                            // example, (5, 7, 12) gives columns E, F and G width 12 in a single
                            // element.
                            openXmlWriter.WriteStartElement(new Columns());
                            // col index, col index,width
                            List<DocumentFormat.OpenXml.OpenXmlAttribute> attributes = SetColumnWidth(1, 1, 5);

                            {
                                //1 stt
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //2 stt the
                                attributes = SetColumnWidth(2, 2, 16);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //3 ma the
                                attributes = SetColumnWidth(3, 3, 14);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //4 tg vao
                                attributes = SetColumnWidth(4, 4, 14);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                // 5-7 tg ra
                                attributes = SetColumnWidth(5, 7, 12);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //8-10
                                attributes = SetColumnWidth(8, 10, 15);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //11
                                attributes = SetColumnWidth(11, 11, 18);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //12
                                attributes = SetColumnWidth(12, 12, 15);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                                //13
                                attributes = SetColumnWidth(13, 13, 18);
                                openXmlWriter.WriteStartElement(new Column(), attributes);
                                openXmlWriter.WriteEndElement();
                            }


                            // Closes cols before sheetData starts.
                            openXmlWriter.WriteEndElement();

                            // Write the sheetdata, the data of the report

                            openXmlWriter.WriteStartElement(new SheetData());
                            // rowIndex is the 1-based Excel row number of the row being written.
                            // Every Row element carries it explicitly, so a number skipped by an
                            // increment shows up as an empty row in the sheet.
                            UInt32 rowIndex = 1;
                            // colAlpha holds one entry per column of Tables[0]. The switches below
                            // index it up to 12, so with fewer columns the out-of-range index
                            // throws inside the per-cell try, and that cell is only traced.
                            int colCount = table.Tables[0].Columns.Count;
                            bool[] colFilter = new bool[colCount];
                            bool[] colSum = new bool[colCount];
                            String[] colAlpha = new String[colCount];
                            for (int i = 0; i < colCount; i++)
                            {
                                // The switches below compare these names with the letters A to M,
                                // so index 0 is expected to yield A.
                                colAlpha[i] = GetExcelColumnName(i);
                            }

                            {
                                rowIndex = 1;
                                // order fills the STT column of each detail table and is reset to
                                // 0 before each one, so numbering restarts at 1 for every table.
                                int order = 0;
                                #region DATATABLE

                                {

                                    #region BODY Ra Vào

                                    // Row 1 holds the title in A1. The merge A1:K2 spans two rows,
                                    // which is why rowIndex jumps by 2 and the next row written is
                                    // row 3.
                                    openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                    // The reference A1 is literal; it agrees with rowIndex only
                                    // because rowIndex is 1 at this point.
                                    AppendTextCells("A1", "THÔNG KÊ XE RA VÀO", 6, ref openXmlWriter);
                                    string merge = "A" + rowIndex.ToString() + ":K2";
                                    columns.Add(merge);

                                    openXmlWriter.WriteEndElement();

                                    { rowIndex = rowIndex + 2; }

                                    openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                                    // Row 3 shows the reporting range as free text built from
                                    // timestart and timeend. It is merged across A3:L3, one column
                                    // wider than the title.
                                    AppendTextCells("A3", "TỪ " + timestart + " ĐẾN " + timeend, 1, ref openXmlWriter);
                                    merge = "A" + rowIndex.ToString() + ":L" + rowIndex.ToString();
                                    columns.Add(merge);

                                    openXmlWriter.WriteEndElement();
                                    {
                                        rowIndex = rowIndex + 1;
                                    }

                                    openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                    // Row 4 heads the summary block. The merge B4:D4 matches the
                                    // three summary columns B, C and D filled below, and the
                                    // literal B4 stays correct only while the rows above keep
                                    // their current count.
                                    merge = "B" + rowIndex.ToString() + ":D" + rowIndex.ToString();
                                    columns.Add(merge);
                                    AppendTextCells("B4", "TỔNG QUÁT", 6, ref openXmlWriter);

                                    openXmlWriter.WriteEndElement();

                                    rowIndex = rowIndex + 1;

                                    openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                                    // Row 5 holds the summary column headers in style 2, the same
                                    // header style both detail tables use.
                                    AppendTextCells("B" + rowIndex.ToString(), "LOẠI XE", 2, ref openXmlWriter);

                                    AppendTextCells("C" + rowIndex.ToString(), "LƯỢNG XE RA", 2, ref openXmlWriter);

                                    AppendTextCells("D" + rowIndex.ToString(), "TIỀN THU", 2, ref openXmlWriter);
                                    openXmlWriter.WriteEndElement();

                                    // Each row of Tables[1] becomes one summary row starting at
                                    // row 6. For example, two summary rows land on rows 6 and 7,
                                    // and the CHI TIẾT heading then follows on row 8. With zero
                                    // rows, only the headers remain.
                                    foreach (DataRow drx in table.Tables[1].Rows)
                                    {
                                        rowIndex = rowIndex + 1;

                                        openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                        // Indexes 0 to 3 map through colAlpha to A to D. A is left
                                        // empty in this block, and each cell has its own try, so a
                                        // missing field or a bad value drops only that cell.
                                        for (int i = 0; i <= 3; i++)
                                        {
                                            try
                                            {
                                                switch (colAlpha[i].ToString())
                                                {
                                                    case "A":
                                                        break;

                                                    case "B":
                                                        #region RÚT GỌN TÊN

                                                        // Names containing Tổng get style 7 instead of 3,
                                                        // setting those lines apart. string.Contains here is
                                                        // an ordinal, case-sensitive substring match.
                                                        if (drx["name"].ToString().Contains("Tổng"))
                                                        {
                                                            AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["name"].ToString(), 7, ref openXmlWriter);
                                                        }
                                                        else
                                                        {
                                                            AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["name"].ToString(), 3, ref openXmlWriter);
                                                        }
                                                        #endregion RÚT GỌN TÊN

                                                        break;

                                                    case "C":
                                                        // ra and tien reach the helpers as strings from
                                                        // ToString, so a DBNull field arrives as an empty
                                                        // string. AppendNumericCell takes no style index,
                                                        // while AppendNumericCells is given style 8.
                                                        AppendNumericCell(colAlpha[i] + rowIndex.ToString(), drx["ra"].ToString(), ref openXmlWriter);
                                                        break;
                                                    case "D":
                                                        AppendNumericCells(colAlpha[i] + rowIndex.ToString(), drx["tien"].ToString(), 8, ref openXmlWriter);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failing cell is reported through Trace and
                                                // skipped. The row is still closed below, so the XML
                                                // stays balanced.
                                                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                                            }
                                        }

                                        openXmlWriter.WriteEndElement();
                                    }

                                    {
                                        // The CHI TIẾT and XE VÃNG LAI labels each take a full row
                                        // merged across A to K. rowIndex advances after each
                                        // label, so the header row gets the following number.
                                        rowIndex = rowIndex + 1;
                                        openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                                        merge = "A" + rowIndex.ToString() + ":K" + rowIndex.ToString();
                                        columns.Add(merge);

                                        AppendTextCells("A" + rowIndex.ToString(), "CHI TIẾT", 6, ref openXmlWriter);
                                        openXmlWriter.WriteEndElement();
                                        rowIndex = rowIndex + 1;

                                        openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                                        merge = "A" + rowIndex.ToString() + ":K" + rowIndex.ToString();
                                        columns.Add(merge);

                                        AppendTextCells("A" + rowIndex.ToString(), "XE VÃNG LAI", 4, ref openXmlWriter);

                                        openXmlWriter.WriteEndElement();

                                        rowIndex = rowIndex + 1;

                                        #region XE VÃNG LAI (IDTICKET = '')

                                        {
                                            // DataView keeps only the rows of Tables[0] whose
                                            // IDTICKETMONTH equals the empty string. The filter
                                            // must be set before ToTable copies the view below.
                                            // DefaultView keeps whichever filter was set last
                                            // after this method returns.
                                            table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH = ''";

                                            #region STT
                                            // The header row has eleven columns, A to K, all in
                                            // style 2, in the same order the switch below fills
                                            // them. Continuing the earlier example with two
                                            // summary rows, this header lands on row 10.
                                            openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                            AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref openXmlWriter);
                                            AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref openXmlWriter);
                                            AppendTextCells("C" + rowIndex.ToString(), "MÃ THẺ", 2, ref openXmlWriter);
                                            AppendTextCells("D" + rowIndex.ToString(), "TG VÀO", 2, ref openXmlWriter);
                                            AppendTextCells("E" + rowIndex.ToString(), "TG RA", 2, ref openXmlWriter);
                                            AppendTextCells("F" + rowIndex.ToString(), "BIỂN SỐ", 2, ref openXmlWriter);
                                            AppendTextCells("G" + rowIndex.ToString(), "LOẠI XE", 2, ref openXmlWriter);
                                            AppendTextCells("H" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref openXmlWriter);
                                            AppendTextCells("I" + rowIndex.ToString(), "NHÂN VIÊN RA", 2, ref openXmlWriter);
                                            AppendTextCells("J" + rowIndex.ToString(), "TIỀN THU", 2, ref openXmlWriter);
                                            AppendTextCells("K" + rowIndex.ToString(), "MÁY", 2, ref openXmlWriter);

                                            openXmlWriter.WriteEndElement();
                                            #endregion STT
                                            order = 0;
                                            // ToTable copies the filtered rows into a new table,
                                            // and each copied row becomes one sheet row. rowIndex
                                            // advances before each row, so the first vehicle row
                                            // sits just below the header, row 11 in the running
                                            // example.
                                            foreach (DataRow drx in table.Tables[0].DefaultView.ToTable().Rows)
                                            {
                                                order++;
                                                rowIndex = rowIndex + 1;
                                                openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                                // Each index is converted to a column letter and
                                                // dispatched to the field shown in that column. A
                                                // takes the running order number rather than a data
                                                // field.
                                                for (int i = 0; i <= 11; i++)
                                                {
                                                    try
                                                    {
                                                        switch (colAlpha[i].ToString())
                                                        {
                                                            case "A":
                                                                // order is passed as text through ToString, the same
                                                                // way the data fields are, and counts only rows of
                                                                // this table.
                                                                AppendNumericCell(colAlpha[i] + rowIndex.ToString(), order.ToString(), ref openXmlWriter);
                                                                break;
                                                            case "B":

                                                                AppendNumericCell(colAlpha[i] + rowIndex.ToString(), drx["sttthe"].ToString(), ref openXmlWriter);
                                                                break;
                                                            case "C":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["id"].ToString(), 3, ref openXmlWriter);

                                                                break;

                                                            case "D":

                                                                // TIMESTART is unboxed straight to DateTime, so a
                                                                // DBNull or non-DateTime value throws
                                                                // InvalidCastException, is caught below, and leaves
                                                                // this cell out. The custom format writes text, not
                                                                // a date serial, and its / is replaced by the
                                                                // current culture's date separator.
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), ((DateTime)drx["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);

                                                                break;
                                                            case "E":

                                                                #region Giá trị TG RA

                                                                // TIMEEND is converted the same way as TIMESTART, so
                                                                // a DBNull exit time costs only this cell and leaves
                                                                // the rest of the row in place.
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), ((DateTime)drx["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);

                                                                #endregion Giá trị TG RA

                                                                break;
                                                            case "F":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["digit"].ToString(), 3, ref openXmlWriter);

                                                                break;
                                                            case "G":
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["loaixe"].ToString(), 3, ref openXmlWriter);
                                                                break;
                                                            case "H":
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["idin"].ToString(), 3, ref openXmlWriter);
                                                                break;
                                                            case "I":
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["idout"].ToString(), 3, ref openXmlWriter);
                                                                break;
                                                            case "J":

                                                                // cost uses AppendNumericCells with style 8, the
                                                                // same call and style as the summary tien column, so
                                                                // both money columns share one format.
                                                                AppendNumericCells(colAlpha[i] + rowIndex.ToString(), drx["cost"].ToString(), 8, ref openXmlWriter);
                                                                break;
                                                            case "K":
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["computer"].ToString(), 3, ref openXmlWriter);
                                                                break;
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // The message appends the order number so the
                                                        // failing detail row can be located; no separator is
                                                        // placed between the two.
                                                        Trace.WriteLine("Failed, exception thrown: " + ex.Message + order.ToString());
                                                    }
                                                }

                                                openXmlWriter.WriteEndElement(); //end row
                                            }
                                        }

                                        #endregion XE VÃNG LAI

                                        {
                                            // The XE THÁNG label is merged across A to M because
                                            // the monthly table has thirteen columns, two more
                                            // than the table above it.
                                            rowIndex = rowIndex + 1;
                                            openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                            merge = "A" + rowIndex.ToString() + ":M" + rowIndex.ToString();
                                            columns.Add(merge);
                                            AppendTextCells("A" + rowIndex.ToString(), "XE THÁNG", 4, ref openXmlWriter);

                                            openXmlWriter.WriteEndElement();
                                            {
                                                rowIndex = rowIndex + 1;
                                            }
                                        }

                                        #region XE THÁNG

                                        {
                                            // This is the opposite filter: rows whose
                                            // IDTICKETMONTH is not the empty string. Compared with
                                            // the table above, TÊN KH and CÔNG TY are inserted at
                                            // C and D, which shifts id, the two times, plate,
                                            // type, both staff fields, cost and computer two
                                            // columns right, to E through M.
                                            table.Tables[0].DefaultView.RowFilter = "IDTICKETMONTH <> ''";

                                            #region STT

                                            // These headers must stay in step with the switch
                                            // below, which fills A to M in the same order.
                                            openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });
                                            AppendTextCells("A" + rowIndex.ToString(), "STT", 2, ref openXmlWriter);
                                            AppendTextCells("B" + rowIndex.ToString(), "STT THẺ", 2, ref openXmlWriter);
                                            AppendTextCells("C" + rowIndex.ToString(), "TÊN KH", 2, ref openXmlWriter);
                                            AppendTextCells("D" + rowIndex.ToString(), "CÔNG TY", 2, ref openXmlWriter);
                                            AppendTextCells("E" + rowIndex.ToString(), "MÃ THẺ", 2, ref openXmlWriter);
                                            AppendTextCells("F" + rowIndex.ToString(), "TG VÀO", 2, ref openXmlWriter);
                                            AppendTextCells("G" + rowIndex.ToString(), "TG RA", 2, ref openXmlWriter);
                                            AppendTextCells("H" + rowIndex.ToString(), "BIỂN SỐ", 2, ref openXmlWriter);
                                            AppendTextCells("I" + rowIndex.ToString(), "LOẠI XE", 2, ref openXmlWriter);
                                            AppendTextCells("J" + rowIndex.ToString(), "NHÂN VIÊN VÀO", 2, ref openXmlWriter);
                                            AppendTextCells("K" + rowIndex.ToString(), "NHÂN VIÊN RA", 2, ref openXmlWriter);
                                            AppendTextCells("L" + rowIndex.ToString(), "TIỀN THU", 2, ref openXmlWriter);
                                            AppendTextCells("M" + rowIndex.ToString(), "MÁY", 2, ref openXmlWriter);

                                            openXmlWriter.WriteEndElement();

                                            #endregion STT
                                            order = 0;
                                            foreach (DataRow drx in table.Tables[0].DefaultView.ToTable().Rows)
                                            {
                                                order++;
                                                rowIndex = rowIndex + 1;
                                                openXmlWriter.WriteStartElement(new Row { RowIndex = rowIndex });

                                                // Indexes 0 to 12 cover A to M, so this table needs
                                                // Tables[0] to have at least 13 columns for colAlpha
                                                // to reach M.
                                                for (int i = 0; i <= 12; i++)
                                                {
                                                    try
                                                    {
                                                        switch (colAlpha[i].ToString())
                                                        {
                                                            #region A

                                                            case "A":
                                                                AppendNumericCell(colAlpha[i] + rowIndex.ToString(), order.ToString(), ref openXmlWriter);
                                                                break;

                                                            #endregion A

                                                            #region B

                                                            case "B":

                                                                AppendNumericCell(colAlpha[i] + rowIndex.ToString(), drx["sttthe"].ToString(), ref openXmlWriter);
                                                                break;

                                                            #endregion B

                                                            #region C

                                                            case "C":

                                                                // A column name missing from the DataRow makes its
                                                                // indexer throw ArgumentException inside the
                                                                // per-cell try, so only that cell is lost.
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["name"].ToString(), 3, ref openXmlWriter);

                                                                break;

                                                            #endregion C

                                                            #region D

                                                            case "D":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["company"].ToString(), 3, ref openXmlWriter);

                                                                break;

                                                            #endregion D

                                                            #region E

                                                            case "E":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["id"].ToString(), 3, ref openXmlWriter);
                                                                break;

                                                            #endregion E

                                                            #region F

                                                            case "F":

                                                                #region Giá trị TG VÀO

                                                                // The entry time uses the same unboxing and
                                                                // culture-dependent text format as the
                                                                // casual-vehicle table, so both tables render times
                                                                // alike.
                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), ((DateTime)drx["TIMESTART"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);

                                                                #endregion Giá trị TG VÀO

                                                                break;

                                                            #endregion F

                                                            #region G

                                                            case "G":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), ((DateTime)drx["TIMEEND"]).ToString("dd/MM/yyyy HH:mm"), 3, ref openXmlWriter);

                                                                break;

                                                            #endregion G

                                                            #region H

                                                            case "H":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["digit"].ToString(), 3, ref openXmlWriter);
                                                                break;

                                                            #endregion H

                                                            #region I

                                                            case "I":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["loaixe"].ToString(), 3, ref openXmlWriter);

                                                                break;

                                                            #endregion I

                                                            #region J

                                                            case "J":

                                                                #region IDIN

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["idin"].ToString(), 3, ref openXmlWriter);

                                                                #endregion IDIN

                                                                break;

                                                            #endregion J

                                                            #region K

                                                            case "K":

                                                                #region IDOUT

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["idout"].ToString(), 3, ref openXmlWriter);

                                                                #endregion IDOUT

                                                                break;

                                                            #endregion K

                                                            #region L

                                                            case "L":

                                                                // Money again goes through AppendNumericCells with
                                                                // style 8, matching column J of the table above.
                                                                AppendNumericCells(colAlpha[i] + rowIndex.ToString(), drx["cost"].ToString(), 8, ref openXmlWriter);
                                                                break;

                                                            #endregion L

                                                            #region M

                                                            case "M":

                                                                AppendTextCells(colAlpha[i] + rowIndex.ToString(), drx["computer"].ToString(), 3, ref openXmlWriter);

                                                                break;

                                                            #endregion M
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Besides the order number, the message appends
                                                        // sttthe when the table has that column.
                                                        // Columns.Contains keeps the message itself from
                                                        // throwing when the column is absent.
                                                        Trace.WriteLine("Failed, exception thrown: " + ex.Message + order.ToString() + (drx.Table.Columns.Contains("sttthe") ? drx["sttthe"].ToString() : ""));
                                                    }
                                                }

                                                openXmlWriter.WriteEndElement();
                                            }
                                        }

                                        #endregion XE THÁNG
                                    }
                                    // Closes SheetData. No rows can be added after this point,
                                    // because mergeCells must follow.
                                    openXmlWriter.WriteEndElement();

                                    // Merge Cell, need this
                                    openXmlWriter.WriteStartElement(new MergeCells());
                                    for (int i = 0; i < columns.Count; i++)
                                    {
                                        openXmlWriter.WriteElement(new MergeCell() { Reference = new StringValue(columns[i]) });
                                    }
                                    openXmlWriter.WriteEndElement();
                                }

                                #endregion BODY Ra Vào

                                #endregion DATATABLE
                            }
                            #region VERY END

                            // Closes the worksheet root opened first. Close then flushes the
                            // writer into the part, and this must happen before the part is read
                            // back below.
                            openXmlWriter.WriteEndElement();
                            // write sheet END
                            openXmlWriter.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the writer is closed to release the part stream, and the
                        // exception is rethrown to the outer handler, which skips the width
                        // adjustment below.
                        Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                        if (openXmlWriter != null)
                        {
                            openXmlWriter.Close();
                        }
                        throw;
                    }
                    try
                    {
                        sheetId++;

                        // Reading worksheetPart.Worksheet after the writer has closed loads the
                        // streamed XML into a DOM. The SetColumnWidth overload taking a Worksheet
                        // edits column 4 on that tree, and Save writes the tree back into the
                        // part.
                        if (worksheetPart != null)
                        {
                            SetColumnWidth(worksheetPart.Worksheet, 4, 30);
                            worksheetPart.Worksheet.Save();
                        }
                        // The workbook root, including the Sheets list appended earlier, is saved
                        // into its part. Errors in this block are only traced, so the method still
                        // goes on to report success.
                        excelfile.WorkbookPart.Workbook.Save();
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                    }
                    #endregion VERY END
                }
                // Reached only when the using block has disposed the package without an exception.
                Trace.WriteLine("Successfully created: " + url);
                #region EXCEL FILE
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the same exception with its original stack trace, after
                // the message has been traced.
                Trace.WriteLine("Failed, exception thrown: " + ex.Message);
                throw;
            }

            #endregion EXCEL FILE
        }
    }
}
