/*
 * Implements document checks and sales queries for the phone interface against a SQLite database
 * chosen by DbName, plus a static reflection helper that turns a list into a DataTable. The three
 * existence checks each build a filter fragment on a document code, run it through
 * DBHelperSQLite.Query and read the "rowscount" column of the first returned row. The two sales
 * queries fill the same parameter dictionary for the stored procedure SP_PDASearch_Inout and
 * differ only in the date value they pass. Three overrides throw instead of touching the database,
 * and ToDataTable keeps no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Reflection;


namespace DBUtility.PhoneInterface
{
    public partial class LanriRix: BasePhoneInterface
    {
        /// <summary>
        /// 更新产品附属表的属性值
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue">属性字段里面的属性 ProductPShuXing，ProductPQuYu，ProductPJiBie，ProductPShiMing</param>
        /// <returns></returns>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            throw new Exception("Method or operation not implemented");
        }
        /// <summary>  
        /// 转换为DataTable  
        /// </summary>  
        /// <param name="list"></param>  
        /// <returns></returns>  
        public static DataTable ToDataTable(IList list)
        {
            // A null or empty list returns this table with no columns and no rows, so callers must
            // not assume any column exists.
            DataTable dt = new DataTable();
            if (list == null || list.Count <= 0)
            {
                return dt;
            }
            if (list.Count > 60000)
            {
                // The columns come only from the public properties of the first element. For
                // example, two objects with an int Id and a string Name give columns Id and Name,
                // typed int and string, and then two rows.
                PropertyInfo[] propertys = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi in propertys)
                {
                    DataColumn newcol = new DataColumn(pi.Name, pi.PropertyType);
                    dt.Columns.Add(newcol);
                }
                for (int i = 0; i < list.Count; i++)
                {
                    ArrayList tempList = new ArrayList();
                    // Values are read through the first element's property list, so every element
                    // must expose those properties. GetValue throws for an element whose type does
                    // not declare them.
                    PropertyInfo[] propertys2 = list[0].GetType().GetProperties();
                    foreach (PropertyInfo pi2 in propertys2)
                    {
                        object obj2 = pi2.GetValue(list[i], null);
                        tempList.Add(obj2);
                    }
                    object[] array2 = tempList.ToArray();
                    // Passing true to LoadDataRow accepts the changes, so the rows are Unchanged.
                    // The table has no primary key, so each call appends a new row in list order.
                    DataRow dataRow = dt.LoadDataRow(array2, true);
                }
            }
            else
            {
                PropertyInfo[] propertys3 = list[0].GetType().GetProperties();
                foreach (PropertyInfo pi3 in propertys3)
                {
                    DataColumn newcol2 = new DataColumn(pi3.Name, pi3.PropertyType);
                    dt.Columns.Add(newcol2);
                }
                for (int j = 0; j < list.Count; j++)
                {
                    ArrayList tempList2 = new ArrayList();
                    PropertyInfo[] propertys4 = list[0].GetType().GetProperties();
                    foreach (PropertyInfo pi4 in propertys4)
                    {
                        object obj4 = pi4.GetValue(list[j], null);
                        tempList2.Add(obj4);
                    }
                    object[] array4 = tempList2.ToArray();
                    DataRow dataRow2 = dt.LoadDataRow(array4, true);
                }
            }
            return dt;
        }
        /// <summary>
        /// 根据单据编码,单据时间判断单据是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <param name="BillTypeID"></param>
        /// <returns></returns>
        public override Boolean ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            throw new Exception("Method or operation not implemented");
        }
        /// <summary>
        /// 根据单据编码判断单据号是否重复
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billnumberid"></param>
        /// <param name="billtypeid"></param>
        /// <returns></returns>
        public override Boolean IfEXistsBillcode(string DbName, string billnumberid, string billtypeid)
        {
            throw new Exception("Method or operation not implemented");
        }
        /// <summary>
        /// 判断单据号是否重复
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override Boolean ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "552" || billtypeid == "554")
            {
                // Single quotes in the code are doubled so the value stays inside the SQL literal:
                // A'1 becomes 'A''1'. A null vchcode is treated as an empty string. The clause is
                // added only for types 552 and 554.
                strSql.Append(" and OutVchCode ='" + (vchcode ?? "").Replace("'", "''") + "' ");
            }
            // The result is true unless the first row reports a positive count. An empty result
            // therefore also counts as true.
            bool issuccess = true;
            DataTable bidws = DBHelperSQLite.Query(SQLiteHelper.GetConnection(DbName), strSql.ToString()).Tables[0];
            if (bidws.Rows.Count > 0)
            {
                // Convert.ToInt32 throws if rowscount is not a numeric string, so the query must
                // return that column as a number.
                if (Convert.ToInt32(bidws.Rows[0]["rowscount"].ToString()) > 0)
                {
                    issuccess = false;
                }
            }
            return issuccess;
        }
        /// <summary>
        /// 已使用
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override Boolean ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "552" || billtypeid == "554")
            {
                // The same quote doubling and null handling as in ifoverExists apply. The clause
                // is added only for types 552 and 554.
                strSql.Append(" and OutVchCode='" + (vchcode ?? "").Replace("'", "''") + "' ");
            }
            // Starts as false and is set to true only when the count is positive.
            bool issuccess = false;
            // This is the inverse of ifoverExists: a positive rowscount in the first row gives
            // true, and no rows or a zero count gives false.
            DataTable bidws = DBHelperSQLite.Query(SQLiteHelper.GetConnection(DbName), strSql.ToString()).Tables[0];
            if (bidws.Rows.Count > 0)
            {
                if (Convert.ToInt32(bidws.Rows[0]["rowscount"].ToString()) > 0)
                {
                    issuccess = true;
                }
            }
            return issuccess;
        }
        /// <summary>
        /// 在途
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="billtypeid"></param>
        /// <param name="vchcode"></param>
        /// <returns></returns>
        public override Boolean ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder strSql = new StringBuilder();
            if (billtypeid == "552" || billtypeid == "554")
            {
                // Types 552 and 554 match the code against FZTVchCode. Every other type matches it
                // against FVchCode, so this check always adds a filter.
                strSql.Append(" and FZTVchCode='" + (vchcode ?? "").Replace("'", "''") + "' ");
            }
            else
            {
                strSql.Append(" and FVchCode='" + (vchcode ?? "").Replace("'", "''") + "' ");
            }
            // Starts as false and is set to true only when the count is positive.
            bool issuccess = false;
            // The result is true only when the first row's rowscount is above zero.
            DataTable bidws = DBHelperSQLite.Query(SQLiteHelper.GetConnection(DbName), strSql.ToString()).Tables[0];
            if (bidws.Rows.Count > 0)
            {
                if (Convert.ToInt32(bidws.Rows[0]["rowscount"].ToString()) > 0)
                {
                    issuccess = true;
                }
            }
            return issuccess;
        }
        /// <summary>
        /// 获取月销售信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dtinfo = new DataTable();
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            string month = "";
            DateTime todaytime = DateTime.Now;
            // todaytime goes in by ref, and the string returned for mode "today" is used as both
            // the start and end bound. The procedure therefore receives the same value in pBakCi
            // and pBakZhe.
            month = SQLiteHelper.getFistDayOfMonth(ref todaytime, "today");
            parameter.Add("pCmode", Cmode);
            // The document types are sent as one comma-separated string, not as separate values.
            parameter.Add("pTypeID", "552,553,554");
            // The words "null" and "default" are passed as literal strings. How they are read as
            // "no filter" or "default" is up to the stored procedure.
            parameter.Add("pStoreID", "null");
            parameter.Add("pPinPaiID", "null");
            parameter.Add("pCategoryID", "null");
            parameter.Add("pAppBegin", "default");
            parameter.Add("pAppEnd", "default");
            parameter.Add("pBakCi", month);
            parameter.Add("pBakZhe", month);
            parameter.Add("pSupplyID", "null");
            parameter.Add("pbillnumberid", "null");
            parameter.Add("pAreaPS", "null");
            parameter.Add("pTypeof", "null");
            // StypeId is sent as the shop type filter; a null value is sent as an empty string.
            parameter.Add("pStypeId", StypeId ?? "");
            parameter.Add("pOperatorid", Operatorid);
            // dtinfo is handed to the helper and its return value replaces it, so the caller gets
            // whatever table ExecuteProcToDataTable returns.
            dtinfo = SQLiteHelper.ExecuteProcToDataTable(SQLiteHelper.GetConnection(DbName), "SP_PDASearch_Inout", dtinfo, parameter);
            return dtinfo;
        }
        /// <summary>
        /// 获取今日销售信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="StypeId"></param>
        /// <param name="Cmode"></param>
        /// <param name="Operatorid"></param>
        /// <returns></returns>
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dtinfo = new DataTable();
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            string todaydate = "";
            DateTime todaytime = DateTime.Now;
            // The only difference from GetMonthSaleInfo is the mode "date". Its returned string
            // becomes both bounds, which narrows the same procedure call to the value that mode
            // yields.
            todaydate = SQLiteHelper.getFistDayOfMonth(ref todaytime, "date");
            parameter.Add("pCmode", Cmode);
            parameter.Add("pTypeID", "552,553,554");
            parameter.Add("pStoreID", "null");
            parameter.Add("pPinPaiID", "null");
            parameter.Add("pCategoryID", "null");
            parameter.Add("pAppBegin", "default");
            parameter.Add("pAppEnd", "default");
            parameter.Add("pBakCi", todaydate);
            parameter.Add("pBakZhe", todaydate);
            parameter.Add("pSupplyID", "null");
            parameter.Add("pbillnumberid", "null");
            parameter.Add("pAreaPS", "null");
            parameter.Add("pTypeof", "null");
            parameter.Add("pStypeId", StypeId ?? "");
            parameter.Add("pOperatorid", Operatorid);
            // The connection, procedure name and parameter set are the same as in
            // GetMonthSaleInfo, so any change to the procedure's parameters must be made in both
            // methods.
            dtinfo = SQLiteHelper.ExecuteProcToDataTable(SQLiteHelper.GetConnection(DbName), "SP_PDASearch_Inout", dtinfo, parameter);
            return dtinfo;
        }
    }
}
