// A small stand-in for Aspose.Cells, which cannot be had here (it needs a paid licence). It holds only
// the types and members that DBUtility's ExcelOperate calls. A workbook is kept in memory as sheets of
// cells; reading and writing .xls/.xlsx files is handed on to NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Xlsx
    }

    public class Workbook
    {
        private readonly WorksheetCollection worksheets = new WorksheetCollection();

        /// <summary>A new workbook, holding one empty sheet named Sheet1.</summary>
        public Workbook()
        {
            worksheets.Add("Sheet1");
        }

        /// <summary>Opens an .xls or .xlsx file (NPOI tells which by its content).</summary>
        public Workbook(string file)
        {
            IWorkbook book;
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            for (int i = 0; i < book.NumberOfSheets; i++)
            {
                ISheet sheet = book.GetSheetAt(i);
                Cells cells = worksheets.Add(sheet.SheetName).Cells;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    foreach (ICell cell in row)
                    {
                        cells[cell.RowIndex, cell.ColumnIndex].Load(cell);
                    }
                }
            }
            book.Close();
        }

        public WorksheetCollection Worksheets
        {
            get { return worksheets; }
        }

        /// <summary>Saves as .xlsx when the file name ends so, else in the Excel 97-2003 (.xls) format.</summary>
        public void Save(string fileName)
        {
            bool xlsx = string.Equals(Path.GetExtension(fileName), ".xlsx", StringComparison.OrdinalIgnoreCase);
            Write(fileName, xlsx);
        }

        public void Save(string fileName, SaveFormat saveFormat)
        {
            Write(fileName, saveFormat == SaveFormat.Xlsx);
        }

        private void Write(string fileName, bool xlsx)
        {
            IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet worksheet in worksheets)
            {
                ISheet sheet = book.CreateSheet(worksheet.Name);
                foreach (Cell cell in worksheet.Cells.Stored())
                {
                    IRow row = sheet.GetRow(cell.Row) ?? sheet.CreateRow(cell.Row);
                    cell.Store(row.CreateCell(cell.Column), styles);
                }
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
            book.Close();
        }
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        public Worksheet this[int index]
        {
            get { return sheets[index]; }
        }

        /// <summary>Adds an empty sheet at the end.</summary>
        public Worksheet Add(string sheetName)
        {
            var sheet = new Worksheet(sheetName);
            sheets.Add(sheet);
            return sheet;
        }

        public void Clear()
        {
            sheets.Clear();
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return sheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Cells cells = new Cells();

        internal Worksheet(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        public Cells Cells
        {
            get { return cells; }
        }
    }
}
