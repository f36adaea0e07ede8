/*
 * Exports a DataTable to an Excel file after renaming its columns from an XML mapping, and streams
 * an exported file to the web client. Export reads the table, file name, mapping path and output
 * folder from fields that only the seven-argument constructor sets. Export deletes any old file,
 * swaps captions for mapped ones, drops unmapped columns, hands the table's DataSet to
 * GetExcel.getExcelByDataSet and reports the outcome as a string code. filedonw works on its own:
 * it finds a file in the configured download folder, writes it to the response and then deletes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text;
using System.IO;
using System.Web;
using System.Xml;

namespace DBUtility
{
    /// <summary>
    /// Excel控制
    /// </summary>
    public class ExcelControl
    {
        private string strTableName;
        private string strFileName;
        private string strSqlCondition;
        private string strSqlOrder;
        private string strServerPath;
        private string strExcelPath;
        private DataTable dstP;
		
		public ExcelControl()
        {
        }
		public ExcelControl(string strexcelpath)
        {
            strExcelPath = strexcelpath;
        }

		public ExcelControl(DataTable dst, string strtablename, string strfilename, string strsqlcondition, string strsqlorder, string strserverpath, string strexcelpath)
        {
            strTableName = strtablename;
            strFileName = strfilename;
            strSqlCondition = strsqlcondition;
            strSqlOrder = strsqlorder;
            strServerPath = strserverpath;
            strExcelPath = strexcelpath;
            dstP = dst;
        }
        /// <summary>
        /// 把数据表导出到Excel表格
        /// </summary>
        public string Export()
        {
            string strExcelFile;
			strExcelFile = string.Empty;
            // The folder path is joined to the file name with no separator added, so strExcelPath
            // must end with one.
            strExcelFile = strExcelPath + strFileName;
            if (File.Exists(strExcelFile))
            {
                File.Delete(strExcelFile);
            }
            //********转化中文字段开始**************************
            Dictionary<string, string> dicTable = new Dictionary<string, string>();
			XmlDocument xmlSet = new XmlDocument();
            xmlSet.Load(strServerPath);
            XmlNode mynodes;
            // The mapping is the root element whose name is "TableName", the table name and "F";
            // for table "Emp" that is TableNameEmpF, and if it is absent the dictionary stays
            // empty.
            mynodes = xmlSet.SelectSingleNode("TableName" + strTableName + "F");
            if (mynodes != null)
            {
                string strIndex = mynodes.Attributes["id_index"].Value;
                foreach (XmlNode mynode in mynodes.ChildNodes)
                {
                    // Each child maps a field name (barh) to a display caption; a repeated barh
                    // value makes Add throw.
                    dicTable.Add(mynode.Attributes["barh"].Value, mynode.Attributes["caption"].Value.Trim());
                }
            }
            //********转化中文字段结束**************************
            List<string> noCNList = new List<string>();
            // Unmapped captions are gathered first and removed after the loop, because removing
            // inside this index loop would shift later columns and skip some.
            for (int i = 0; i < dstP.Columns.Count; i++)
            {
                DataColumn col = dstP.Columns[i];
                if (dicTable.ContainsKey(col.Caption.Trim()))
                {
                    col.Caption = dicTable[col.Caption.Trim()];
                }
                else
                {
                    noCNList.Add(col.Caption);
                }
            }
            if (noCNList.Count > 0)
            {
                foreach (string str in noCNList)
                {
                    // Columns are removed by the caption text, which finds them only where caption
                    // and column name match.
                    dstP.Columns.Remove(dstP.Columns[str]);
                }
            }
            if (dstP.Columns.Count >= 1)
            {
                string strReFilePath = string.Empty;
                DataSet ds = new DataSet();
                // A DataTable can belong to only one DataSet, so one it already has is reused,
                // with any other tables in it.
                if (dstP.DataSet == null)
                {
                    ds.Tables.Add(dstP);
                }
                else
                {
                    ds = dstP.DataSet;
                }
                int intresult = GetExcel.getExcelByDataSet(ds, strExcelFile, ref strReFilePath);
                // An empty returned path counts as failure.
                if (strReFilePath.Length == 0)
                {
                    return "Export_LoadData_Failure";
                }
                else
                {
                    // On success the path follows the literal prefix "strExcelFile".
                    return "strExcelFile" + strReFilePath;
                }
            }
            // Reached when no column had a mapped caption.
            return "Export_Error"; //数据导出错误
        }
        /// <summary>
        /// 下载Excel文件到客户端
        /// </summary>
        /// <param name="filename">文件名</param>
        /// <returns></returns>
        public bool filedonw(string filename)
        {
            FileInfo fi;
            string filepath;
            try
            {
                // Path.GetFileName drops any folders in the argument, so "a/b/x.xls" is looked up
                // only as ExportData/x.xls.
                filepath = HttpContext.Current.Server.MapPath(ConfigurationManager.AppSettings["DOWNLOAD_PATH"]) + "ExportData/" + Path.GetFileName(filename);
                if (!File.Exists(filepath))
                {
                    return false;
                }
                fi = new FileInfo(filepath);
                HttpContext.Current.Response.Clear();
                HttpContext.Current.Response.Charset = "UTF-8";
                HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpContext.Current.Server.UrlEncode(fi.Name));
                HttpContext.Current.Response.ContentEncoding = Encoding.GetEncoding("UTF-8");
                long myi = fi.Length;
                HttpContext.Current.Response.AddHeader("Content-Length", myi.ToString());
                HttpContext.Current.Response.ContentType = "application/octet-stream";
                HttpContext.Current.Response.WriteFile(fi.FullName);
                HttpContext.Current.Response.Flush();
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                // The file is deleted once sent, so each export can be downloaded one time; any
                // exception above returns false.
                fi.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
