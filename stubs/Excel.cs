// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that can't be had here.
// It holds only the members the form calls and reads the workbook's first sheet for real through
// ExcelDataReader (CSV through its CSV reader). Cells are 1-based, the used range runs from row 1,
// column 1 to the last row and column that hold data, and an empty cell is null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var rows = new List<object[]>();
            using (FileStream stream = File.OpenRead(Filename))
            using (IExcelDataReader reader = Path.GetExtension(Filename).Equals(".csv", StringComparison.OrdinalIgnoreCase)
                ? ExcelReaderFactory.CreateCsvReader(stream) : ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).Select(v => v is "" ? null : v).ToArray());
            }
            return new Workbook(new _Worksheet(rows));
        }
    }

    public class Workbook
    {
        public Workbook(_Worksheet sheet)
        {
            Sheets = new Sheets(sheet);
        }

        public Sheets Sheets { get; }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        private readonly _Worksheet first;

        public Sheets(_Worksheet first)
        {
            this.first = first;
        }

        // Only the first sheet is read.
        public _Worksheet this[object index] => Convert.ToInt32(index) == 1 ? first : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class _Worksheet
    {
        private readonly List<object[]> rows;

        public _Worksheet(List<object[]> rows)
        {
            this.rows = rows;
            RowCount = rows.FindLastIndex(r => r.Any(v => v != null)) + 1;
            ColumnCount = rows.Select(r => Array.FindLastIndex(r, v => v != null) + 1).DefaultIfEmpty(0).Max();
        }

        internal int RowCount { get; }
        internal int ColumnCount { get; }

        public Range UsedRange => new Range(this, 1, 1, RowCount * ColumnCount);
        public Range Cells => UsedRange;
        public Range Columns => UsedRange.Columns;

        internal object GetCell(int row, int column) =>
            row <= rows.Count && column <= rows[row - 1].Length ? rows[row - 1][column - 1] : null;
    }

    public class Range
    {
        private readonly _Worksheet sheet;
        private readonly int row;
        private readonly int column;

        public Range(_Worksheet sheet, int row, int column, int count)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            Count = count;
        }

        public int Count { get; }
        public Range Rows => new Range(sheet, row, column, sheet.RowCount);
        public Range Columns => new Range(sheet, row, column, sheet.ColumnCount);
        public Range Cells => this;

        public Range this[object RowIndex, object ColumnIndex] =>
            new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1, 1);

        // Excel gives a date as its serial number here and as a DateTime through get_Value.
        public object Value2 => get_Value(null) is DateTime date ? date.ToOADate() : get_Value(null);

        public object get_Value(object RangeValueDataType) => sheet.GetCell(row, column);
    }
}
