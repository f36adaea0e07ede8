/*
 * Builds SQL text for a dealer-user database and runs it through BaseDB.ConnectDB(DBName), either
 * querying a DataTable or executing a statement batch for an int result. A customer lookup turns a
 * comma-separated list of IDs or names into an OR-chained WHERE clause. The user-management
 * methods insert dealer rows, link upper or lower dealers, update a user's rights by LoginName and
 * list users filtered by branch or client. Every text value has each single quote doubled before
 * it is placed inside quoted SQL literals. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Net.Security;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;
using Model;


namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region CustomerServices
        /// <summary>
        /// 查询基础资料客户
        /// </summary>
        /// <param name="customerid">客户“1,2,3,”</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string strWhere = string.Empty;
            // With a non-empty customerid this array is replaced by the Split result, so its size
            // only matters on the empty path, where it has zero length and the loop adds nothing.
            string[] ClientIDs = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                string strMessage = customerid;
                char[] strSeparator = { ',' };
                ClientIDs = strMessage.Split(strSeparator);
            }
            else
            {
                // The never-true "1=2" makes an empty input return no rows; its trailing " or" is
                // cut like every other term, leaving exactly "1=2".
                strWhere = "1=2 or";
            }
            for (int i = 0; i < ClientIDs.Length; i++)
            {
                string sss = ClientIDs[i];
                // Each entry is read as "id|name": the ID is matched unless the ID part is the
                // literal text "undefined", in which case the part after the bar is matched
                // against ClientName instead.
                string[] ssss = sss.Split('|');
                if (!string.Equals(ssss[0], "undefined"))
                {
                    // A trailing comma, as in "1,2,3,", gives a last empty entry, which adds a
                    // term comparing ClientID with an empty string.
                    strWhere += " '" + ssss[0].Replace("'", "''") + "' = ClientID or";
                }
                else
                {
                    strWhere += " '" + ssss[1].Replace("'", "''") + "' = ClientName or";
                }
            }
            // Every term ends in " or", so dropping the last three characters turns "'1' =
            // ClientID or '2' = ClientID or" into a complete condition.
            int start = strWhere.Length - 3;
            strWhere = strWhere.Remove(start, 3);
            strSql.Append(string.Format(" SELECT [ClientName] ,[ClientID] FROM rchcustomer WHERE {0}{1}", strWhere, "  "));
            return BaseDB.ConnectDB(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region//接口-设置->用户
        /// <summary>
        /// 推单经销商用户管理（添加）
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // All rows are gathered into one SQL batch and sent in a single ExecuteSql call; with
            // no rows the batch is an empty string.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string[] vs = new string[11];
                    // Qty becomes the user key, CreatId and CreatName take the row's ClientId and
                    // ClientName, BranchId is fixed to '0' and Status to '1'.
                    vs[0] = "Insert into rchempuser (Qty,ClientName,CreatTime,CreatId,CreatName,BranchId,Status) values ('";
                    vs[1] = dt.Rows[i]["Qty"].ToString().Replace("'", "''");
                    vs[2] = "','";
                    vs[3] = dt.Rows[i]["ClientName"].ToString().Replace("'", "''");
                    vs[4] = "','";
                    // The creation time comes from the local clock, not from the table.
                    vs[5] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    vs[6] = "','";
                    vs[7] = dt.Rows[i]["ClientId"].ToString().Replace("'", "''");
                    vs[8] = "','";
                    vs[9] = dt.Rows[i]["ClientName"].ToString().Replace("'", "''");
                    vs[10] = "','0','1');";
                    strsql.Append(string.Concat(vs));
                    string[] us = new string[5];
                    // Right after the insert, LoginName is set to the Qty value for every row
                    // whose Qty matches, so the login name equals the Qty text.
                    us[0] = "update rchempuser set LoginName = '";
                    us[1] = dt.Rows[i]["Qty"].ToString().Replace("'", "''");
                    us[2] = "' where Qty = '";
                    us[3] = dt.Rows[i]["Qty"].ToString().Replace("'", "''");
                    us[4] = "';";
                    strsql.Append(string.Concat(us));
                }
            }
            return BaseDB.ConnectDB(DBName).ExecuteSql(strsql.ToString());
        }

        /// <summary>
        /// 推单经销商用户管理（设置下级经销商）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The same id fills both NextProducer and CreatId, and the same name fills both
            // NextProducerName and CreatName; a null argument becomes an empty string.
            strsql.Append("Insert into rchempuser (NextProducer,NextProducerName,CreatId,CreatName) values ('");
            strsql.Append((id ?? "").Replace("'", "''") + "','");
            strsql.Append((name ?? "").Replace("'", "''") + "','" + (id ?? "").Replace("'", "''") + "','" + (name ?? "").Replace("'", "''") + "')");
            return BaseDB.ConnectDB(DBName).ExecuteSql(strsql.ToString());
        }

        /// <summary>
        /// 推单经销商用户管理（设置上级经销商）
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Only the producer columns carry values; CreatId and CreatName are written as empty
            // strings.
            strsql.Append("Insert into rchButtype (Producer,ProducerName,CreatId,CreatName) values ('");
            strsql.Append((btypeid ?? "").Replace("'", "''") + "','");
            strsql.Append((fullname ?? "").Replace("'", "''") + "','','')");
            return BaseDB.ConnectDB(DBName).ExecuteSql(strsql.ToString());
        }

        /// <summary>
        /// 推单经销商用户管理（设置用户权限）
        /// </summary>
        /// <param name="LoginName"></param>
        /// <param name="empid"></param>
        /// <param name="empname"></param>
        /// <param name="salid"></param>
        /// <param name="salname"></param>
        /// <param name="clientid"></param>
        /// <param name="clientname"></param>
        /// <param name="password"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The WHERE clause matches on LoginName alone, so every row sharing that login gets
            // all eight columns overwritten, including with empty strings for null arguments.
            string sql = @"update rchempuser set  ClientName='{0}',ClientId='{1}',EmpName='{2}',EmpId='{3}',SalName='{4}',SalId='{5}',Password='{6}',Comment='{7}' where LoginName='{8}'";
            object[] obj = new object[9];
            obj[0] = (clientname ?? "").Replace("'", "''");
            obj[1] = (clientid ?? "").Replace("'", "''");
            obj[2] = (empname ?? "").Replace("'", "''");
            obj[3] = (empid ?? "").Replace("'", "''");
            obj[4] = (salname ?? "").Replace("'", "''");
            obj[5] = (salid ?? "").Replace("'", "''");
            // The password is stored exactly as passed, after only the quote doubling.
            obj[6] = (password ?? "").Replace("'", "''");
            obj[7] = (comment ?? "").Replace("'", "''");
            obj[8] = (LoginName ?? "").Replace("'", "''");
            strsql.Append(string.Format(sql, obj));
            return BaseDB.ConnectDB(DBName).ExecuteSql(strsql.ToString());
        }

        /// <summary>
        /// 推单经销商用户管理（查询列表页面）
        /// </summary>
        /// <param name="SetUserTypeID"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            StringBuilder WherePar = new StringBuilder();
            StringBuilder WhereProducer = new StringBuilder();
            // Status is cast to tinyint and placed before "*", so the result carries this
            // converted Status alongside the row's own columns.
            WhereProducer.Append(" cast(a.Status as tinyint) AS Status ");
            if (!string.Equals(parid.ToString(), ""))
            {
                // A non-empty parid limits rows to the listed BranchId values, using the list that
                // QuoteInList returns.
                WherePar.Append(string.Format(" and a.BranchId in ({0}{1}", QuoteInList(parid), ") "));
            }
            if (!string.Equals(SetUserTypeID.ToString(), ""))
            {
                // When a client filter is given, ClientId must be in that list and rows whose
                // LoginName is 1 are left out.
                WherePar.Append(string.Format(" and a.ClientId in ({0}{1}", QuoteInList(SetUserTypeID), ") "));
                object[] obj = new object[4];
                obj[0] = "select " + WhereProducer + ", * from rchempuser  a where 1=1 ";
                obj[1] = WherePar;
                obj[2] = "";
                obj[3] = " and a.LoginName not in (1)";
                strsql.Append(string.Concat(obj));
            }
            else
            {
                object[] obj = new object[4];
                obj[0] = "select " + WhereProducer + ", * from rchempuser a where  1=1 ";
                obj[1] = WherePar;
                obj[2] = "";
                // Without a client filter, every row except those with ClientId '2' is returned,
                // still restricted by any branch filter built above.
                obj[3] = " and ClientId NOT IN ('2')";
                strsql.Append(string.Concat(obj));
            }
            return BaseDB.ConnectDB(DBName).Query(strsql.ToString()).Tables[0];
        }



        #endregion
    }
}
