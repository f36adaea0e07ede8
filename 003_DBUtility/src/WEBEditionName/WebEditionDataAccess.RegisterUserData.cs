/*
 * Reads and updates rows of the Belrator_Register table for one database, chosen per call through
 * SQLHelper.GetCon(DbName). Each method builds its SQL as plain text, with caller values put
 * inside quoted literals by SqlText. When a virtual name is given, it is added as a VirtualName
 * filter; when it is null or empty, the filter is left out and the statement covers the whole
 * table. Many queries keep only rows with Isdele=0 or with RegisterDate not later than getdate().
 * The methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Turns any value into text that can sit inside a single-quoted SQL literal by doubling
        /// each quote, so O'Brien becomes O''Brien; a null value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// 修改注册用户信息。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // The WHERE clause below opens a parenthesis after "where", so both branches must end
            // with ")" to close it.
            string ConStr = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                ConStr = " and VirtualName='" + SqlText(virualname) + "')";
            }
            else
            {
                ConStr = ")";
            }
            StringBuilder StrSql = new StringBuilder();
            bool Success = (0 != 0);
            // Only the first returned row is examined below, and its first column is ReUserCount.
            string strings = " select ReUserCount,RegisterDate from Belrator_Register with(hold_lock) where (UniqueID='" + SqlText(uniqueid) + "'" + ConStr;
            DataTable RDataTable = SQLHelper.GetDataTable(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, strings);

            // When no row matches, nothing is updated and the method returns false.
            if (Convert.ToDecimal(RDataTable.Rows.Count) > 0)
            {
                // A positive ReUserCount counts as already registered and returns true without
                // writing anything. Only a count of zero or less leads to the update.
                if (Convert.ToInt32(RDataTable.Rows[0][0].ToString()) > 0)
                {
                    Success = !(0 != 0);
                }
                else
                {
                    // The update matches rows by VirtualName alone, not by the UniqueID used in
                    // the lookup above. Every column value passes through SqlText before it goes
                    // into a quoted literal.
                    string[] strS = { " Update Belrator_Register set type = '", SqlText(type), "',uniqueid='", SqlText(uniqueid), "',pcid='",
                                      SqlText(pcid), "' ,Cusercode = '", SqlText(Cusercode), "',GivenName='", SqlText(Company), "',Sheng ='",
                                      SqlText(Sheng), "',Shi='", SqlText(Shi), "',Person='", SqlText(Person), "',tel='", SqlText(Tel), "',ReUserCount='", SqlText(Usercount), "',payfor='",
                                      SqlText(PayFor), "',banben='", SqlText(banben), "' where VirtualName='", SqlText(virualname), "' "};
                    StrSql.Append(string.Concat(strS));
                    // Success means ExecuteSql reported at least one affected row.
                    Success = (SQLHelper.ExecuteSql(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql.ToString()) >= 1);
                }
            }

            return Success;
        }

        /// <summary>
        /// 获取用户限制时间。
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            // The parameter is reused to hold the optional filter text, so after this point it no
            // longer holds the raw name.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and VirtualName='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "";
            }

            // Only rows not marked deleted (Isdele=0) are returned, across all virtual names when
            // no name was given.
            string StrSql = "Select RegisterDate from Belrator_Register where Isdele=0 " + VirualName;
            return SQLHelper.GetDataTable(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql);

        }

        /// <summary>
        /// 获取当前状态。
        /// </summary>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = " where VirtualName='" + SqlText(virualname) + "'";
            }
            else
            {
                virualname = "";
            }

            // Returns at most the single row with the latest RegisterDate. Unlike the other
            // queries, deleted rows are not excluded here.
            string StrSql = string.Concat(new string[] { "Select  top(1) * from Belrator_Register ", virualname, " order by RegisterDate desc" });
            return SQLHelper.GetDataTable(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql);

        }

        /// <summary>
        /// 更新注册信息。
        /// </summary>
        /// <param name="model"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            string ConStr = "";
            // With a virtual name, the update is also limited to rows not marked deleted. Without
            // one, it matches on UniqueID alone, whether the row is deleted or not.
            if (!string.IsNullOrEmpty(virualname))
            {
                ConStr = " and Isdele=0 and VirtualName='" + SqlText(virualname) + "'";
            }
            else
            {
                ConStr = "";
            }
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("Update Belrator_Register set ");
            // A null property writes the four-letter text 'Null' into the column, not a database
            // NULL. Every branch ends with a comma.
            if (model.BelratorNo != null)
            {

                StrSql.Append(" BelratorNo='" + SqlText(model.BelratorNo) + "',");
            }
            else
            {

                StrSql.Append(" BelratorNo='Null',");
            }
            if (model.Tel != null)
            {

                StrSql.Append(" Tel='" + SqlText(model.Tel) + "',");
            }
            else
            {

                StrSql.Append(" Tel='Null',");
            }
            if (model.Pay_Type != null)
            {

                StrSql.Append(" Pay_Type='" + SqlText(model.Pay_Type) + "',");
            }
            else
            {

                StrSql.Append(" Pay_Type='Null',");
            }
            if (model.Cmb_No != null)
            {

                StrSql.Append(" Cmb_No='" + SqlText(model.Cmb_No) + "',");
            }
            else
            {

                StrSql.Append(" Cmb_No='Null',");
            }
            if (model.Cmb_Pwd != null)
            {

                StrSql.Append(" Cmb_Pwd='" + SqlText(model.Cmb_Pwd) + "',");
            }
            else
            {

                StrSql.Append(" Cmb_Pwd='Null',");
            }
            if (model.Renewal_Date != null)
            {

                StrSql.Append(" Renewal_Date='" + SqlText(model.Renewal_Date) + "',");
            }
            else
            {

                StrSql.Append(" Renewal_Date='Null',");
            }
            // All six columns always append a trailing comma, so the last comma in the builder is
            // the one after the final column. For "...Cmb_Pwd='a',Renewal_Date='b'," the comma
            // after 'b' is removed.
            int n = StrSql.ToString().LastIndexOf(",");
            StrSql.Remove(n, 1);
            // The WHERE clause is appended after the comma is removed, so a comma inside the
            // UniqueID or virtual name cannot be the one taken out.
            StrSql.Append(" where UniqueID='" + SqlText(model.UniqueID) + "'" + ConStr);
            int returnVal = SQLHelper.ExecuteSql(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql.ToString());
            // Returns true when at least one row was updated, otherwise false.
            if (Convert.ToDecimal(returnVal) > Convert.ToInt32(0))
            {
                return !false;
            }
            else
            {
                return false != false;
            }
        }

        /// <summary>
        /// 获取注册用户
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override int GetUserRegisterCount(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and VirtualName='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "";
            }
            // Keeps only rows that are not deleted and whose RegisterDate is now or earlier.
            string StrSql = "Select  * from Belrator_Register where Isdele=0 " + VirualName + " and RegisterDate < = getdate() ";
            DataTable dtTemp = SQLHelper.GetDataTable(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql);
            // Reads ReUserCount from the first matching row, so the method relies on at least one
            // row matching.
            int returnVal = Convert.ToInt32(dtTemp.Rows[0]["ReUserCount"].ToString());
            return returnVal;
        }

        /// <summary>
        /// 检查其他设备是否占用注册记录。
        /// </summary>
        /// <param name="pcid">终端唯一标识符</param>
        /// <param name="uniqueid">USB设备唯一标识符</param>
        /// <returns></returns>
        public override bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and VirtualName='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "";
            }
            // Counts rows whose uniqueid differs from the given one, limited to rows registered up
            // to now and to the virtual name when one is given. Deleted rows are not filtered out
            // here.
            string[] _param = {"Select  count(pcid) ra  from Belrator_Register  where uniqueid<>'", SqlText(uniqueid), "'",
                                VirualName," and RegisterDate<= getdate()"
                              };
            string strSql = string.Concat(_param);
            // The count query is run through ExecuteSql, and the method returns true only when the
            // value it returns is zero or less.
            if (SQLHelper.ExecuteSql(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, strSql) <= Convert.ToInt32(0))
            {
                return !false;
            }
            else
            {
                return false != false;
            }
        }

        /// <summary>
        /// 判断是否没有已注册的用户记录。
        /// </summary>
        public override bool DelAllRegisterUser(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " and VirtualName='" + SqlText(VirualName) + "'";
            }
            else
            {
                VirualName = "";
            }
            // Counts non-null BelratorNo values in rows that are not deleted and already
            // registered by now. True is returned when ExecuteSql gives zero or less for this
            // query.
            string StrSql = "Select  count(BelratorNo)  from Belrator_Register where Isdele=0 " + VirualName + " and RegisterDate<=getdate()";
            if (SQLHelper.ExecuteSql(SQLHelper.GetCon(DbName), SQLHelper.myCommandType.SqlStr, StrSql) <= Convert.ToInt32(0))
            {
                return !false;
            }
            else
            {
                return false != false;
            }
        }

    }
}
