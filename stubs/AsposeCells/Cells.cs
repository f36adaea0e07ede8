// Part of the small stand-in for Aspose.Cells (see Workbook.cs): a sheet's cells, their values and
// number formats. Formatting a value as text and the cells of a file are NPOI's work.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NPOI.SS.UserModel;

namespace Aspose.Cells
{
    public class Cells
    {
        private readonly Dictionary<long, Cell> stored = new Dictionary<long, Cell>();
        private readonly RowCollection rows;
        private int maxRow = -1;
        private int maxColumn = -1;

        internal Cells()
        {
            rows = new RowCollection(this);
        }

        /// <summary>The cell at a zero-based row and column; it counts as used once given a value or style.</summary>
        public Cell this[int row, int column]
        {
            get
            {
                if (row < 0 || column < 0)
                {
                    throw new ArgumentOutOfRangeException(row < 0 ? "row" : "column");
                }
                Cell cell;
                return stored.TryGetValue(Key(row, column), out cell) ? cell : new Cell(this, row, column);
            }
        }

        /// <summary>The zero-based index of the last used row, -1 when no cell is used.</summary>
        public int MaxRow
        {
            get { return maxRow; }
        }

        /// <summary>The zero-based index of the last used column, -1 when no cell is used.</summary>
        public int MaxColumn
        {
            get { return maxColumn; }
        }

        public RowCollection Rows
        {
            get { return rows; }
        }

        internal void Keep(Cell cell)
        {
            long key = Key(cell.Row, cell.Column);
            if (!stored.ContainsKey(key))
            {
                stored.Add(key, cell);
                maxRow = Math.Max(maxRow, cell.Row);
                maxColumn = Math.Max(maxColumn, cell.Column);
            }
        }

        internal IEnumerable<Cell> Stored()
        {
            return stored.Values.OrderBy(c => c.Row).ThenBy(c => c.Column);
        }

        private static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }
    }

    public class RowCollection
    {
        private readonly Cells cells;

        internal RowCollection(Cells cells)
        {
            this.cells = cells;
        }

        public Row this[int row]
        {
            get { return new Row(cells, row); }
        }
    }

    public class Row
    {
        private readonly Cells cells;
        private readonly int row;

        internal Row(Cells cells, int row)
        {
            this.cells = cells;
            this.row = row;
        }

        public Cell this[int column]
        {
            get { return cells[row, column]; }
        }
    }

    public class Style
    {
        /// <summary>An Excel number format, such as "yyyy-mm-dd HH:mm:ss".</summary>
        public string Custom { get; set; }
    }

    public class Cell
    {
        private const string DateFormat = "yyyy-mm-dd hh:mm:ss";

        [ThreadStatic]
        private static DataFormatter formatter;

        private readonly Cells owner;
        private object value; // null, string, double, bool or DateTime
        private string format; // the Excel number format, null for General

        internal Cell(Cells owner, int row, int column)
        {
            this.owner = owner;
            Row = row;
            Column = column;
        }

        /// <summary>
        /// In Aspose.Cells, Cell.Row and Cell.Column are public; in this stub they are internal.
        /// </summary>
        internal int Row { get; private set; }

        internal int Column { get; private set; }

        /// <summary>Numbers become numbers, DateTime a date, bool a boolean, null or DBNull an empty cell;
        /// anything else is kept as its text.</summary>
        public void PutValue(object value)
        {
            if (value == null || value is DBNull)
            {
                this.value = null;
            }
            else if (value is string || value is bool || value is DateTime)
            {
                this.value = value;
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int
                || value is uint || value is long || value is ulong || value is float || value is double
                || value is decimal)
            {
                this.value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            else
            {
                this.value = value.ToString();
            }
            owner.Keep(this);
        }

        public void SetStyle(Style style)
        {
            format = style == null || string.IsNullOrEmpty(style.Custom) || style.Custom == "General" ? null : style.Custom;
            owner.Keep(this);
        }

        /// <summary>The value as Excel would show it, by the cell's number format.</summary>
        public string StringValue
        {
            get
            {
                if (value == null)
                {
                    return "";
                }
                if (value is string)
                {
                    return (string)value;
                }
                if (value is bool)
                {
                    return (bool)value ? "TRUE" : "FALSE";
                }
                if (formatter == null)
                {
                    formatter = new DataFormatter(CultureInfo.CurrentCulture);
                }
                if (value is DateTime)
                {
                    return formatter.FormatRawCellContents(DateUtil.GetExcelDate((DateTime)value), -1, format ?? DateFormat);
                }
                if (format == null)
                {
                    // General: the number as it is (NPOI's formatter would drop the 0 of "0.1").
                    return ((double)value).ToString(CultureInfo.CurrentCulture);
                }
                return formatter.FormatRawCellContents((double)value, -1, format);
            }
        }

        internal void Load(ICell cell)
        {
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    value = cell.NumericCellValue;
                    string dataFormat = cell.CellStyle.GetDataFormatString();
                    format = dataFormat == "General" ? null : dataFormat;
                    break;
                case CellType.String:
                    value = cell.StringCellValue;
                    break;
                case CellType.Boolean:
                    value = cell.BooleanCellValue;
                    break;
                case CellType.Error:
                    value = NPOI.SS.UserModel.FormulaError.ForInt(cell.ErrorCellValue).String;
                    break;
                default:
                    value = null;
                    break;
            }
            owner.Keep(this);
        }

        internal void Store(ICell cell, Dictionary<string, ICellStyle> styles)
        {
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is double)
            {
                cell.SetCellValue((double)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
            }
            string numberFormat = format ?? (value is DateTime ? DateFormat : null);
            if (numberFormat != null)
            {
                ICellStyle style;
                if (!styles.TryGetValue(numberFormat, out style))
                {
                    IWorkbook book = cell.Sheet.Workbook;
                    style = book.CreateCellStyle();
                    style.DataFormat = book.CreateDataFormat().GetFormat(numberFormat);
                    styles.Add(numberFormat, style);
                }
                cell.CellStyle = style;
            }
        }
    }
}
