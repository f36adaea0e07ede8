using System.Data;
using System.IO;

namespace DBUtility
{
    /// <summary>
    /// Writes a DataSet to an Excel file through ExcelOperate, one sheet a table.
    /// </summary>
    public static class GetExcel
    {
        /// <summary>
        /// Returns ExcelOperate's result (0 when written); reFilePath gets the written file, or "" when nothing was written.
        /// </summary>
        public static int getExcelByDataSet(DataSet ds, string fileName, ref string reFilePath)
        {
            string message = string.Empty;
            int result = ExcelOperate.ExportDataSetToExcel(ds, fileName, ref message);
            reFilePath = result == 0 && File.Exists(fileName) ? fileName : string.Empty;
            return result;
        }
    }
}
