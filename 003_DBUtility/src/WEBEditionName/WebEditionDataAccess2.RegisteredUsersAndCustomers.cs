/*
 * Reads and writes the T_Belrator_Register table in a SQLite database chosen by DbName, scoped by
 * a virtual-name argument. A non-empty name limits statements to rows whose uniqueid equals it. An
 * empty name matches rows with a null or empty uniqueid, or WLType=0 in UpdateWltdata and Updatep.
 * Each method builds SQL text with string.Format, passing user values through EscapeSql. It opens
 * a connection with OperationSqliteHelper.GetConnection and runs the text through ExecuteNonQuery
 * or ExecuteTable. Write methods report success as an affected-row count above zero. The customer
 * and industry methods return an empty table or 0 without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Null stays null, and string.Format then inserts it as empty text; anything else is
            // turned into a string with each ' doubled, so O'Brien becomes O''Brien and stays
            // inside a single-quoted SQL literal.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        #region 用户注册信息
        /// <summary>
        /// 更新网络版说明说明信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public override bool UpdateWltdata(Belrator_Register model,string virualname, string DbName)
        {
            // With a name the filter becomes uniqueid='name', otherwise WLType=0; it is appended
            // as the last part of the VALUES text built below.
            string WLType = "";
            if (!string.IsNullOrEmpty(virualname))
                WLType = string.Format("{0}{1}{2}", "uniqueid='", EscapeSql(virualname), "'");
            else
                WLType = "WLType=0";
            StringBuilder strSql = new StringBuilder();
            StringBuilder strReturn = strSql.Append("INSERT OR REPLACE INTO T_Belrator_Register (");
            // Each of the six nullable model fields adds one comma-terminated segment: a non-null
            // value appends the column name directly followed by its escaped value, so DiNumber
            // "5" gives "DiNumber5,", while null appends just the column name.
            if (model.DiNumber != null)
                strReturn.Append(string.Format("{0}{1}{2}", "DiNumber", EscapeSql(model.DiNumber), ","));
            else
                strReturn.Append("DiNumber,");
            if (model.UseCount != null)
                strReturn.Append(string.Format("{0}{1}{2}", "UseCount", EscapeSql(model.UseCount), ","));
            else
                strReturn.Append("UseCount,");
            if (model.NetWorkCount != null)
                strReturn.Append(string.Format("{0}{1}{2}", "NetWorkCount", EscapeSql(model.NetWorkCount), ","));
            else
                strReturn.Append("NetWorkCount,");
            if (model.EndData != null)
                strReturn.Append(string.Format("{0}{1}{2}", "EndData", EscapeSql(model.EndData), ","));
            else
                strReturn.Append("EndData,");
            if (model.EndZhiFuData != null)
                strReturn.Append(string.Format("{0}{1}{2}", "EndZhiFuData", EscapeSql(model.EndZhiFuData), ","));
            else
                strReturn.Append("EndZhiFuData,");
            if (model.EndTime != null)
                strReturn.Append(string.Format("{0}{1}{2}", "EndTime", EscapeSql(model.EndTime), ","));
            else
                strReturn.Append("EndTime,");
            // The last comma in the builder is always the one appended after the EndTime segment,
            // since that segment was added last; removing it leaves no trailing comma before the
            // next text.
            strReturn.Remove(strReturn.ToString().LastIndexOf(","), 1);
            // Appends the rest of the column list, the VALUES opener, the escaped WlStatus, a
            // single quote and the WLType filter text from above.
            strReturn.Append(string.Format("{0}{1}{2}{3}", "WlStatus,WlVerson,UpdateDown,UseCount,Deleted,NetWorkCount,WLType)VALUES (", EscapeSql(model.WlStatus), "'", WLType));

            // True only when SQLite reports at least one row inserted or replaced.
            return OperationSqliteHelper.ExecuteNonQuery(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strReturn.ToString()) > 0;
        }

        #endregion

        #region 增加对注册序列号的方法  22.4.30
        /// <summary>
        /// 获取数据库中的记录数
        /// </summary>
        /// <returns>返回结果</returns>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            // CASE maps an empty uniqueid to NULL, so with no name both NULL and '' uniqueid rows
            // pass the IS NULL test.
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format("{0}{1}{2}", " AND uniqueid='", EscapeSql(VirualName), "'");
            else
                VirualName = " AND (CASE uniqueid WHEN '' THEN NULL ELSE uniqueid END) is null";
            // The trailing CASE produces a test only when WLType is null or empty, accepting a
            // Deleted value of 0 or 4 with a missing Deleted read as 0. For any other WLType it
            // has no ELSE and yields NULL, which WHERE treats as not matching.
            string strSql = string.Format("{0}{1}{2}",
                "SELECT COUNT(*) AS 'value' FROM T_Belrator_Register where WLType IN (1,2)", VirualName, " AND CASE WHEN ifnull(WLType,'')='' THEN (ifnull(Deleted,0)=0 or ifnull(Deleted,0)=4)  END;");

            // COUNT(*) always returns one row, so the first cell is read, turned into text and
            // converted to int.
            return Convert.ToInt32(OperationSqliteHelper.ExecuteTable(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strSql).Rows[0][0].ToString());
        }

        /// <summary>
        /// 删除banben的设备
        /// </summary>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            // Same scope filter as the count; the update only touches rows now marked Deleted=1
            // whose UniqueId equals the uniqueid argument, setting them back to 0.
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format("{0}{1}{2}", " AND uniqueid='", EscapeSql(VirualName), "'");
            else
                VirualName = " AND (CASE uniqueid WHEN '' THEN NULL ELSE uniqueid END) is null";
            string strSql = string.Format("{0}{1}{2}{3}{4}",
                    "UPDATE T_Belrator_Register SET Deleted=0 WHERE Deleted=1 AND UniqueId='", EscapeSql(uniqueid), "'", VirualName, " AND CASE WHEN ifnull(WLType,'')='' THEN (ifnull(Deleted,0)=0 or ifnull(Deleted,0)=4)  END;");

            // True when at least one row was reset.
            return Convert.ToInt32(OperationSqliteHelper.ExecuteNonQuery(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strSql)) > 0;
        }

        /// <summary>
        /// 【用户登录删除注册用户】
        /// </summary>
        /// <returns></returns>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format("{0}{1}{2}", " AND uniqueid='", EscapeSql(VirualName), "'");
            else
                VirualName = " AND (CASE uniqueid WHEN '' THEN NULL ELSE uniqueid END) is null";
            // Removes unscoped-by-Deleted rows only when Deleted=0 and their Guid does not appear
            // in T_Belrator_Visitor, so registrations referenced by a visitor row are kept.
            string strSql = string.Format("{0}{1}{2}",
                "DELETE FROM T_Belrator_Register where Deleted=0 AND Guid not in(select Guid from T_Belrator_Visitor order by GUID ASC)", VirualName, " AND CASE WHEN ifnull(WLType,'')='' THEN (ifnull(Deleted,0)=0 or ifnull(Deleted,0)=4)  END;");

            return Convert.ToInt32(OperationSqliteHelper.ExecuteNonQuery(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strSql)) > 0;
        }

        /// <summary>
        /// 离开或者重新
        /// 更新用户信息中的离开字段
        /// </summary>
        /// <returns></returns>
        public override bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName)
        {
            int deletedValue;
            // deleted must parse as an int, otherwise the method returns false without running
            // SQL; the parsed number goes into the statement unquoted, so "4" gives deleted=4.
            if (!int.TryParse(deleted, out deletedValue))
                return false;
            if (!string.IsNullOrEmpty(VirualName))
                VirualName = string.Format("{0}{1}{2}", " AND uniqueid='", EscapeSql(VirualName), "'");
            else
                VirualName = " AND (CASE uniqueid WHEN '' THEN NULL ELSE uniqueid END) is null";
            // Updates only the row with the given Guid inside the virtual-name scope, and the
            // trailing CASE condition applies as in the count query.
            string strSql = string.Format("{0}{1}{2}{3}{4}{5}{6}",
               "UPDATE T_Belrator_Register SET  deleted=", deletedValue, " where Guid='", EscapeSql(Guid), "'", VirualName, " AND CASE WHEN ifnull(WLType,'')='' THEN (ifnull(Deleted,0)=0 or ifnull(Deleted,0)=4)  END;");

            return Convert.ToInt32(OperationSqliteHelper.ExecuteNonQuery(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strSql)) > 0;
        }

        /// <summary>
        /// 更新用户注册信息中的信息
        /// </summary>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <returns></returns>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string WLType = "";

            // This filter scopes the lookup below: with a name, a row must match both the uniqueid
            // argument and the name.
            if (!string.IsNullOrEmpty(virualname))
                WLType = string.Format("{0}{1}{2}", " AND uniqueid='", EscapeSql(virualname), "'");
            else
                WLType = " AND WLType=0";
            StringBuilder strReturn = new StringBuilder();
            bool returnvar = true;

            // Reads the current row first so its deleted flag can decide whether the update runs.
            string strsql3 = string.Format("{0}{1}{2}{3}{4}",
               "select * from T_Belrator_Register where", " uniqueid='", EscapeSql(uniqueid), "'", WLType);

            DataTable dtList = OperationSqliteHelper.ExecuteTable(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strsql3);

            // With no matching row nothing is written and the method returns true, the initial
            // value of returnvar.
            if (dtList.Rows.Count > 0)
            {
                int typeValue;
                // A row whose deleted column converts to 1 blocks the update and yields false.
                if (Convert.ToInt32(dtList.Rows[0]["deleted"]) == 1)
                {
                    returnvar = false;
                }
                else if (!int.TryParse(type, out typeValue))
                {
                    returnvar = false;
                }
                else
                {
                    // The WHERE clause uses the escaped virualname, not the uniqueid argument, so
                    // the updated row is the one whose uniqueid equals virualname. A null
                    // virualname gives uniqueid=''. uniqueid is also written into the row.
                    strReturn = strReturn.Append(string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}{19}{20}{21}{22}{23}{24}{25}{26}",
                          "UPDATE T_Belrator_Register SET WLType=", typeValue, ",uniqueid='", EscapeSql(uniqueid), "',pcid='", EscapeSql(pcid),
                          "',ClientName='", EscapeSql(Cusercode), "',ClientCompany='", EscapeSql(Company), "',ClientProvince='", EscapeSql(Sheng),
                          "',ClientCity='", EscapeSql(Shi), "',ClientPerson='", EscapeSql(Person), "',ClientPhone='", EscapeSql(Tel),
                          "',UseCount='", EscapeSql(Usercount), "',EndZhiFuData='", EscapeSql(PayFor), "',Banben='", EscapeSql(banben),
                          "' where uniqueid='", EscapeSql(virualname), "'"));
                    // True when the update changed at least one row.
                    returnvar = Convert.ToInt32(OperationSqliteHelper.ExecuteNonQuery(OperationSqliteHelper.GetConnection(DbName), CommandType.Text, strReturn.ToString())) > 0;
                }
            }
            return returnvar;
        }
        #endregion

        #region 已注册用户
        /// <summary>
        /// 获取未注册用户的客户信息（分页）
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            // Returns a new empty table without querying; every argument is ignored.
            return new DataTable();
        }

        /// <summary>
        /// 获取未注册用户的客户信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            // Returns a new empty table without querying; parid and DBName are ignored.
            return new DataTable();
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <returns></returns>
        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // Always reports zero records without querying.
            return 0;
        }

        /// <summary>
        /// 获取未注册用户的客户信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Returns a new empty table regardless of paging arguments.
            return new DataTable();
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <returns></returns>
        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Always reports zero records without querying.
            return 0;
        }

        #endregion

        #region 获取行业
        /// <summary>
        /// 获取行业
        /// </summary>
        /// <returns></returns>
        public override DataTable GetIndustryType(string DBName)
        {
            // Returns a new empty table without reading the database.
            return new DataTable();
        }
        #endregion

    }
}
