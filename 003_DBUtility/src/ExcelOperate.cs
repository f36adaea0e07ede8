/*
 * Moves tabular data between ADO.NET DataSet/DataTable objects and Excel workbooks by two routes.
 * Aspose.Cells builds or reads whole workbooks in memory: export writes each DataTable to its own
 * worksheet with a header row, and import reads each non-empty worksheet back as a table of
 * strings. OLE DB through the Jet 4.0 provider with Excel 8.0 properties lists sheet names, runs a
 * caller-supplied query into a DataTable, or appends DataTable rows to a named sheet. All methods
 * are static and share no state, and each OLE DB method opens its own connection from the file
 * path. Import treats the first row as headers, which matches the layout export writes.
 */
using System;
using System.Linq;
using System.IO;
using System.Data;
using Aspose.Cells;
using System.Data.OleDb;

namespace DBUtility
{
    public class ExcelOperate
    {
        #region 导出Excel

        /// <summary>
        /// 把DataSet中的每张表的数据导出到Excel，每张表要一个Sheet页存储
        /// </summary>
        /// <param name="dset">数据集，转换后的每张表为sheet1,sheet2,sheet3...</param>
        /// <param name="xlsFileName">Excel文件路径名称</param>
        /// <param name="message"></param>
        /// <returns>0表示成功！负数表示失败！</returns>
        public static int ExportDataSetToExcel(DataSet dset, string xlsFileName, ref string message)
        {
            // result stays -1 on every early return, including validation failures, and becomes 0
            // only after a save completes; message is set whenever -1 is returned.
            int result = -1;
            if (dset == null || dset.Tables.Count <= 0)
            {
                message = "DataSet数据无内容！";
                return result;
            }
            if (string.IsNullOrWhiteSpace(xlsFileName))
            {
                message = "文件无效！";
                return result;
            }

            Workbook workbook = new Workbook();
            // Clearing the sheet a new Workbook starts with makes worksheet index k match the k-th
            // table, which the lookup by sheetIndex below relies on.
            workbook.Worksheets.Clear();

            int sheetIndex = 0;//Sheet的索引

            foreach (DataTable dt in dset.Tables) //把DataSet中Table数据写到一个EXCEL的多个Sheet页中
            {
                string sheetName = dt.TableName;
                // An unnamed table gets "Sheet" plus its 1-based position, so an unnamed third
                // table becomes "Sheet3".
                if (string.IsNullOrWhiteSpace(sheetName))
                {//如果Sheet名称为空，则自动拼接名称
                    string sheetNamePrefix = "Sheet";
                    int sheetNameNumber = sheetIndex + 1;
                    sheetName = sheetNamePrefix + (sheetNameNumber);
                }

                workbook.Worksheets.Add(sheetName);
                // sheetIndex is incremented only after this lookup, so here it still equals the
                // position of the sheet just added.
                Worksheet worksheet = workbook.Worksheets[sheetIndex];//依次将每个Sheet转换为EXCEL
                sheetIndex = sheetIndex + 1;

                Cells cells = worksheet.Cells;
                //如果是有列结构，但没有行数据，也要添加到EXCEL中
                for (int i = 0; i < dt.Columns.Count; i++)//表结构不为空时将其存储到sheet的第一行
                {
                    string headerText = string.Empty;
                    string caption = dt.Columns[i].Caption;
                    string columnName = dt.Columns[i].ColumnName;
                    // The header uses the column Caption and falls back to ColumnName when the
                    // caption is blank; this row is written even when the table has no data rows.
                    if (string.IsNullOrWhiteSpace(caption))
                    {
                        headerText = columnName;
                    }
                    else
                    {
                        headerText = caption;
                    }
                    cells[0, i].PutValue(headerText);
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        object obj = dt.Rows[i][j];
                        // DBNull.Value.ToString() is empty, so DBNull, null and whitespace-only
                        // values are all written as an empty string.
                        if (obj == null || string.IsNullOrWhiteSpace(obj.ToString()))
                        {
                            obj = "";
                        }
                        // Data rows are shifted down by one because sheet row 0 holds the headers,
                        // so table row i lands on sheet row i+1.
                        cells[i + 1, j].PutValue(obj);

                        //这里可以设置每行，每列的单元格的格式
                        if (dt.Columns[j].DataType == typeof(DateTime))//为时间类型
                        {
                            // Each cell in a DateTime column gets its own Style carrying the
                            // custom date-time format, including cells whose value was replaced by
                            // an empty string.
                            Style style = new Style();
                            style.Custom = "yyyy-mm-dd HH:mm:ss";
                            cells[i + 1, j].SetStyle(style);
                        }
                    }
                }

            }

            try
            {
                if (File.Exists(xlsFileName))
                {
                    File.Delete(xlsFileName);
                }
                string fileExtension = Path.GetExtension(xlsFileName);
                string fileNameTemp = fileExtension.Trim(new char[] { '.' });

                string ss = fileNameTemp.ToLower();
                // The extension is compared without its dot and in lower case, so ".XLSX" counts
                // as "xlsx". Any other extension writes nothing and the method returns -1.
                if (ss == "xls")//存为excel2000兼容版
                {
                    workbook.Save(xlsFileName);
                }
                else if (ss == "xlsx")//存为excel2007版
                {
                    workbook.Save(xlsFileName, SaveFormat.Xlsx);
                }
                else
                {
                    message = "文件无效！";
                    return result;
                }
            }
            catch (Exception e)
            {
                // The whole exception text, stack trace included, is passed back through message
                // while result stays -1.
                message = e.ToString();
                return result;
            }
            result = 0;
            return result;
        }
        #endregion 导出Excel

        #region 从Excel导入到DataSet

        /// <summary>
        /// 把EXCEL的多个Sheet页数据导进到DataSet中，有多少个Sheet就对应DataSet中有多少张表
        /// </summary>
        /// <param name="xlsFileName">Excel文件路径名称</param>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DataSet ImportDataSetFromExcel(string xlsFileName, ref string message)
        {
            // null is returned only when the file does not exist; otherwise the result is a
            // DataSet, which has no tables if no sheet holds any cells. Exceptions from opening
            // the workbook are not caught here.
            DataSet result = null;
            if (!File.Exists(xlsFileName))
            {
                message = "导入文件不存在！";
                return result;
            }

            Workbook workbook = new Workbook(xlsFileName);
            WorksheetCollection sheets = workbook.Worksheets;
            result = new DataSet();
            foreach (Worksheet sheet in sheets)
            {
                DataTable table = new DataTable();
                // MaxRow and MaxColumn are zero-based indexes of the last used cell, so adding one
                // gives counts: data in A1:C4 gives numRows 4 and numCols 3. The guard below skips
                // sheets where either count is not positive.
                int numRows = sheet.Cells.MaxRow + 1;
                //最大列范围
                int numCols = sheet.Cells.MaxColumn + 1;
                if (numRows > 0 && numCols > 0)
                {
                    for (int i = 0; i < numCols; i++)
                    {//第一行为列说明
                        // Row 0 supplies column names. A blank header becomes "NullColumn" plus
                        // its zero-based index, so a blank third header is "NullColumn2". A
                        // repeated non-blank header makes Columns.Add throw a
                        // DuplicateNameException.
                        string strColName = sheet.Cells.Rows[0][i].StringValue;
                        if (string.IsNullOrWhiteSpace(strColName))
                        {
                            string ColumnNamePrefix = "NullColumn";
                            int nullColIndex = i;
                            strColName = ColumnNamePrefix + (nullColIndex);
                        }
                        // Every column is typed as string, and cells are read through StringValue,
                        // so numbers and dates come back as text.
                        DataColumn col = table.Columns.Add(strColName, Type.GetType("System.String"));
                    }

                    // n starts at 1 to skip the header row, so a sheet with only a header row
                    // yields a table with columns and no rows.
                    for (int n = 1; n < numRows; n++)
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < numCols; i++)
                        {
                            string value = sheet.Cells.Rows[n][i].StringValue;
                            row[i] = value;
                        }
                        table.Rows.Add(row);
                    }
                    result.Tables.Add(table);
                }


            }

            return result;
        }
        #endregion

        #region 从Excel导数据表到DataTable

        /// <summary>
        /// 获取EXCEL表名
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string[] GetExcelSheetNames(string filePath)
        {
            // The schema table for OleDbSchemaGuid.Tables has one row per sheet or named range
            // that Jet exposes. Their TABLE_NAME values are returned in schema order.
            OleDbConnection OleConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath +
                ";Extended Properties=Excel 8.0;");
            OleConn.Open();
            DataTable sheetNames;
            sheetNames = OleConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            // Closing the connection before reading the rows is possible because the schema
            // DataTable is already filled in memory.
            OleConn.Close();
            if (sheetNames == null)
            {
                return null;
            }
            string[] tableNames = new string[sheetNames.Rows.Count];
            int i = 0;
            foreach (DataRow row in sheetNames.Rows)
            {
                tableNames[i] = row["TABLE_NAME"].ToString();
                i += 1;
            }
            return tableNames;
        }

        /// <summary>
        /// 读取EXCEL的方法,返回一个datatable
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        /// <param name="sqlText">查询Excel的SQL语句</param>
        /// <returns></returns>
        public static DataTable ReadExcel(string filePath, string sqlText)
        {
            OleDbConnection OleConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath +
                ";Extended Properties=Excel 8.0;");
            try
            {
                OleDbDataAdapter OleDaExcel = new OleDbDataAdapter(sqlText, OleConn);
                DataTable returnTable = new DataTable();

                OleConn.Open();
                // The row count that Fill returns is kept in max but not used. If the query
                // throws, the finally block still disposes the connection.
                int max = OleDaExcel.Fill(returnTable);
                OleConn.Close();
                return returnTable;
            }
            finally
            {
                OleConn.Dispose();
            }
        }
        #endregion 从Excel导数据表到DataTable

        #region 导出Excel

        /// <summary>
        /// 把DataTable存到Excel的指定Sheet页
        /// </summary>
        /// <param name="filePath">Excel文件路径名称</param>
        /// <param name="tablename">Excel表的名称</param>
        /// <param name="dt">要存到Excel表中的数据</param>
        public static void WriteExcel(string filePath, string tablename, DataTable dt)
        {
            // HDR=NO makes Jet treat the first sheet row as data, so inserted values map to sheet
            // columns by position, not by header name.
            OleDbConnection OleConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath +
                ";Extended Properties='Excel 8.0;HDR=NO'");
            try
            {
                string sql = "";
                OleConn.Open();
                // Stripping "]" stops the name from closing the bracketed identifier early, and a
                // null name becomes empty.
                string safeTableName = (tablename ?? "").Replace("]", "");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each row builds "insert into [name] values (?,?,...)" with one placeholder
                    // per column.
                    sql = "insert into [" + safeTableName + "] values (";
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = OleConn;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        sql = sql + "?,";
                        // Jet binds "?" placeholders by position, so the @p names do not matter
                        // but the order of adding parameters must follow the column order. Each
                        // value is sent as its string form.
                        cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, dt.Rows[i][dc.ColumnName].ToString());
                    }
                    // Removes the trailing comma left by the placeholder loop before closing the
                    // value list.
                    sql = sql.Substring(0, sql.Length - 1);
                    sql = sql + ")";
                    cmd.CommandText = sql;
                    // Rows are inserted one command at a time. If one row fails, the rows before
                    // it stay written, and the exception leaves through the finally block, which
                    // disposes the connection.
                    var result = cmd.ExecuteNonQuery();
                }
                OleConn.Close();
            }
            finally
            {
                OleConn.Dispose();
            }
        }
        #endregion 导出Excel
    }

}
