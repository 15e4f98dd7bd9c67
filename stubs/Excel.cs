/*
 * Stand-in for Microsoft.Office.Interop.Excel, which is not on these machines: an in-memory Excel
 * with only the members that the add-in, the example host and the tests call. A sheet keeps the
 * values and formats written to it, so they can be read back per cell afterwards; column widths
 * are not kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// An in-memory model of Excel's objects: Application holds the active workbook, a Workbook
    /// holds its Sheets, and each Range is a rectangle of one Worksheet that reads and writes that
    /// sheet's value dictionary and its list of format writes, reading from its top-left cell.
    /// </summary>
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }

    public class Application
    {
        public Window ActiveWindow { get; set; }
        public Workbook ActiveWorkbook { get; private set; }
        public object ActiveSheet => ActiveWorkbook?.ActiveSheet;
        public Workbooks Workbooks => new Workbooks(this);
        internal void Activate(Workbook workbook) => ActiveWorkbook = workbook;
    }

    public class Window
    {
        public int Hwnd { get; set; }
    }

    public class Workbooks
    {
        private readonly Application application;
        internal Workbooks(Application application) { this.application = application; }

        /// <summary>Opens the file as the active workbook, with one blank sheet; the add-in reads the file itself.</summary>
        public Workbook Open(string filename)
        {
            Workbook workbook = new Workbook { FullName = Path.GetFullPath(filename) };
            workbook.Worksheets.Add();
            application.Activate(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        public string FullName { get; internal set; }
        public Worksheet ActiveSheet { get; internal set; }
        public Sheets Worksheets { get; }
        public Workbook() { Worksheets = new Sheets(this); }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        internal Sheets(Workbook workbook) { this.workbook = workbook; }

        /// <summary>Adds a sheet before the active one and makes it active, as Excel does.</summary>
        public Worksheet Add()
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (sheets.Count + 1) };
            sheets.Insert(workbook.ActiveSheet == null ? 0 : sheets.IndexOf(workbook.ActiveSheet), sheet);
            workbook.ActiveSheet = sheet;
            return sheet;
        }

        public int Count => sheets.Count;
        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    public class Worksheet
    {
        private const int LastRow = 1048576, LastColumn = 16384;
        internal readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        // Every format write in order; a cell's format is the last write that covers it.
        internal readonly List<(int r1, int c1, int r2, int c2, string name, object value)> formats = new List<(int, int, int, int, string, object)>();

        public string Name { get; set; }
        public Range Cells => new Range(this, 1, 1, LastRow, LastColumn);
        public Range Range => Cells;
        public Range Rows => Cells;
        public Range Columns => Cells;

        internal object Format(int row, int column, string name)
        {
            for (int i = formats.Count - 1; i >= 0; i--)
            {
                var f = formats[i];
                if (row >= f.r1 && row <= f.r2 && column >= f.c1 && column <= f.c2 && (f.name == name || f.name == null))
                    return f.value;
            }
            return null;
        }
    }

    public class Range : IEnumerable
    {
        private readonly Worksheet sheet;
        public int Row { get; }
        public int Column { get; }
        private readonly int lastRow, lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            if (row < 1 || column < 1) throw new ArgumentOutOfRangeException(nameof(row), "Cells start at row 1, column 1.");
            this.sheet = sheet; Row = row; Column = column; this.lastRow = lastRow; this.lastColumn = lastColumn;
        }

        /// <summary>Two ranges give the block that spans both; two numbers give the cell at that offset.</summary>
        public Range this[object first, object second]
        {
            get
            {
                if (first is Range a && second is Range b)
                    return new Range(sheet, Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.lastRow, b.lastRow), Math.Max(a.lastColumn, b.lastColumn));
                int row = Row + Convert.ToInt32(first) - 1, column = Column + Convert.ToInt32(second) - 1;
                return new Range(sheet, row, column, row, column);
            }
        }

        /// <summary>The whole row at that offset, as Rows[i] gives it.</summary>
        public Range this[object row] => new Range(sheet, Row + Convert.ToInt32(row) - 1, Column, Row + Convert.ToInt32(row) - 1, lastColumn);

        public Range Cells => this;
        /// <summary>
        /// Columns[i] gives the i-th row here, just as Rows[i] does, unlike Excel, where Columns[i]
        /// gives the i-th column.
        /// </summary>
        public Range Columns => this;

        public object Value2
        {
            // A range of more than one cell gives only its top-left cell's value in this stub,
            // unlike Excel, which gives a two-dimensional array of all its cells.
            get { sheet.values.TryGetValue((Row, Column), out object value); return value; }
            set
            {
                // The whole array is written from the top-left cell whatever the range's size,
                // unlike Excel, which fills only the cells of the range itself.
                if (value is object[,] array)
                {
                    for (int i = 0; i < array.GetLength(0); i++)
                        for (int j = 0; j < array.GetLength(1); j++)
                            Write(Row + i, Column + j, array[i, j]);
                }
                else
                {
                    foreach (Range cell in this) Write(cell.Row, cell.Column, value);
                }
            }
        }

        /// <summary>
        /// Value here is the same as Value2, unlike Excel, where Value gives a date cell as a
        /// DateTime and Value2 gives it as a serial number.
        /// </summary>
        public object Value => Value2;
        public void set_Value(object rangeValueDataType, object value) => Value2 = value;

        private void Write(int row, int column, object value)
        {
            if (value == null || value is DBNull) sheet.values.Remove((row, column));
            else sheet.values[(row, column)] = value;
        }

        internal object GetFormat(string name) => sheet.Format(Row, Column, name);
        internal void SetFormat(string name, object value) => sheet.formats.Add((Row, Column, lastRow, lastColumn, name, value));

        public object NumberFormat { get => GetFormat("NumberFormat"); set => SetFormat("NumberFormat", value); }
        public object HorizontalAlignment { get => GetFormat("HorizontalAlignment"); set => SetFormat("HorizontalAlignment", value); }
        public object VerticalAlignment { get => GetFormat("VerticalAlignment"); set => SetFormat("VerticalAlignment", value); }
        public object IndentLevel { get => GetFormat("IndentLevel"); set => SetFormat("IndentLevel", value); }
        public object RowHeight { get => GetFormat("RowHeight"); set => SetFormat("RowHeight", value); }
        public Font Font => new Font(this);
        public Interior Interior => new Interior(this);

        public void ClearFormats() => SetFormat(null, null);

        /// <summary>Column widths are not kept, so fitting them changes nothing that can be read.</summary>
        public void AutoFit() { }

        public IEnumerator GetEnumerator()
        {
            for (int row = Row; row <= lastRow; row++)
                for (int column = Column; column <= lastColumn; column++)
                    yield return new Range(sheet, row, column, row, column);
        }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }
        public object Name { get => range.GetFormat("Font.Name"); set => range.SetFormat("Font.Name", value); }
        public object Size { get => range.GetFormat("Font.Size"); set => range.SetFormat("Font.Size", value); }
        public object Bold { get => range.GetFormat("Font.Bold"); set => range.SetFormat("Font.Bold", value); }
    }

    public class Interior
    {
        private readonly Range range;
        internal Interior(Range range) { this.range = range; }
        public object Color { get => range.GetFormat("Interior.Color"); set => range.SetFormat("Interior.Color", value); }
    }
}
