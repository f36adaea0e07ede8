using System;
using System.Data;
using System.IO;
using System.Linq;
using DBUtility;
using NPOI.SS.UserModel;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Tests of the Excel export and import and of the compressed byte format.
    /// </summary>
    public class FileFormatTests
    {
        [Fact]
        public void ExcelExportWritesHeaderAndRowsThatNpoiReadsBack()
        {
            var table = new DataTable("Goods");
            // The column Caption, not its name, becomes the header cell. The import below returns
            // it as the column name.
            table.Columns.Add("Code").Caption = "编号";
            table.Columns.Add("Qty", typeof(int));
            table.Rows.Add("A1", 3);
            // A cell holding only spaces must be written as an empty string (see the check on row
            // 2).
            table.Rows.Add("  ", 7);
            var set = new DataSet();
            set.Tables.Add(table);
            // The ".xlsx" extension selects the workbook format. Other extensions are covered by
            // the refusal test below.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            string message = null;
            try
            {
                // The export returns 0 on success and -1 on failure, with message set.
                Assert.Equal(0, ExcelOperate.ExportDataSetToExcel(set, file, ref message));
                using (var stream = File.OpenRead(file))
                {
                    ISheet sheet = WorkbookFactory.Create(stream).GetSheet("Goods");
                    Assert.Equal("编号", sheet.GetRow(0).GetCell(0).StringCellValue);
                    Assert.Equal("A1", sheet.GetRow(1).GetCell(0).StringCellValue);
                    Assert.Equal(3, sheet.GetRow(1).GetCell(1).NumericCellValue);
                    Assert.Equal("", sheet.GetRow(2).GetCell(0).StringCellValue);
                }
                // The import reads sheet row 0 as column names, so data row 0 is "A1".
                DataTable back = ExcelOperate.ImportDataSetFromExcel(file, ref message).Tables[0];
                Assert.Equal("编号", back.Columns[0].ColumnName);
                Assert.Equal("A1", back.Rows[0][0]);
                // The value is compared through ToString, so whichever numeric type the import
                // gives, 7 must read "7".
                Assert.Equal("7", back.Rows[1][1].ToString());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ExcelExportAndImportRefuseWhatIsNotThere()
        {
            string message = null;
            // A DataSet with no tables is refused with -1 and a message.
            Assert.Equal(-1, ExcelOperate.ExportDataSetToExcel(new DataSet(), "x.xls", ref message));
            Assert.False(string.IsNullOrEmpty(message));
            message = null;
            // A file that does not exist gives null and a message, not an exception.
            Assert.Null(ExcelOperate.ImportDataSetFromExcel(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls"), ref message));
            Assert.False(string.IsNullOrEmpty(message));
        }

        [Fact]
        public void ExcelExportRefusesAFileNameThatIsNeitherXlsNorXlsx()
        {
            var table = new DataTable("Goods");
            table.Columns.Add("Code");
            table.Rows.Add("A1");
            var set = new DataSet();
            set.Tables.Add(table);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            string message = null;
            Assert.Equal(-1, ExcelOperate.ExportDataSetToExcel(set, file, ref message));
            // A refused name must leave no file behind.
            Assert.False(File.Exists(file));
            Assert.False(string.IsNullOrEmpty(message));
        }

        [Fact]
        public void CompressedBytesCarryTheLengthInBase1024AndInflateBack()
        {
            // There are 2 * 1024 + 51 = 2099 bytes. They cycle through 0 to 6, so they compress to
            // fewer bytes.
            byte[] data = Enumerable.Range(0, 2 * 1024 + 51).Select(i => (byte)(i % 7)).ToArray();
            byte[] packed = CompressHelper.CompressBytes(data);
            // The first four bytes hold the length as base-1024 digits, most significant first: 0,
            // 0, 2, 51 stands for 2 * 1024 + 51 = 2099.
            Assert.Equal(new byte[] { 0, 0, 2, 51 }, packed.Take(4).ToArray());
            Assert.True(packed.Length < data.Length);
            Assert.Equal(data, CompressHelper.DecompressBytes(packed));
            // Input shorter than the four-byte length header gives null.
            Assert.Null(CompressHelper.DecompressBytes(new byte[] { 0, 0, 1 }));
        }
    }
}
