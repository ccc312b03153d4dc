// Stand-in for the Microsoft.Office.Interop.Excel members the Power BI export (FormMain.ExportPowerBI) calls:
// no Excel process, the workbook is built and saved as .xlsx by the ClosedXML package.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>xlWBATWorksheet: a new workbook holding one worksheet.</summary>
        public Workbook Add(object Template)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book = new XLWorkbook();

        public Workbook()
        {
            Worksheets = new Sheets(book);
            Worksheets.Add();
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            book.SaveAs((string)Filename);
        }

        public void Close()
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;
        private int made;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        /// <summary>A new sheet "SheetN" goes before the active sheet, and becomes active: so always at position 1.</summary>
        public Worksheet Add()
        {
            made++;
            return new Worksheet(book.Worksheets.Add("Sheet" + made, 1));
        }

        /// <summary>Position 1 .. Count.</summary>
        public Worksheet this[int Index] { get { return new Worksheet(book.Worksheet(Index)); } }
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
            Cells = new Range(sheet, null);
        }

        public string Name
        {
            get { return sheet.Name; }
            set { sheet.Name = value; }
        }

        public Range Cells { get; }
    }

    public class Range
    {
        private readonly IXLWorksheet sheet;
        private readonly IXLCell cell;

        internal Range(IXLWorksheet sheet, IXLCell cell)
        {
            this.sheet = sheet;
            this.cell = cell;
        }

        /// <summary>The cell at row, column (1-based). Setting it to another cell's Range copies that cell's value.</summary>
        public object this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(sheet, sheet.Cell(RowIndex, ColumnIndex)); }
            set
            {
                Range other = value as Range;
                sheet.Cell(RowIndex, ColumnIndex).Value = other != null ? other.cell.Value : value;
            }
        }
    }
}
