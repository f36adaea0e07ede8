/*
 * Overrides of the base edition's customer, dealer-account and employee-rights operations, each
 * building a T-SQL string by concatenation and running it against the database named by DBName.
 * Every caller-supplied value goes through EscapeSql before being placed inside single quotes.
 * Reads go through DbHelperSQL.Query and return only its first table, while writes go through
 * DbHelperSQL.ExecuteSql and return its result. The methods share no state and need no call order,
 * but they work on the same tables: t_b2b_customer, t_b2b_system, shoptable and t_b2b_employee.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Data;
using Model;
using System.Web.SessionState;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 跨境购-线上
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            string condition = string.Empty;
            // The array is sized from customerid.Length but is replaced by the Split result
            // whenever customerid has text, so the size only matters for the empty case, where it
            // gives a zero-length array and the loop below does not run.
            string[] conditionArry = new string[customerid.Length];

            if (!string.IsNullOrEmpty(customerid))
            {
                string ivalue = customerid;
                char[] split = { ',' };//分割符设置
                conditionArry = ivalue.Split(split);
            }
            else
            {
                // Only an empty customerid reaches this branch, and the text set here is what the
                // LIKE pattern is then built from.
                condition = " and b.Interid in ";
            }
            for (int i = 0; i < conditionArry.Length; i++)
            {
                string ivalue = conditionArry[i]; //获取每个分隔后的值
                
                // Each comma-separated piece is cut at its first carriage return (character 13),
                // so for the piece "A\rX" only "A" is kept.
                char[] split = { Convert.ToChar(13) };//分割符设置
                string[] iStr = ivalue.Split(split);

                // Both branches append the same quoted, escaped value.
                if (iStr[0].Length > 0)
                {
                    condition = condition + "'" + EscapeSql(iStr[0]) + "'";
                }
                else
                {
                    condition = condition + "'" + EscapeSql(iStr[0]) + "'";
                }
            }

            // Drops the final character of the built condition before it is placed inside the LIKE
            // pattern; for the input "A" the condition goes from 'A' (with both quotes) to 'A with
            // only the opening quote.
            condition = condition.Remove(condition.Length - 1, 1);

            // Columns are renamed to the names the callers read, such as mid, shopname and
            // mobilephone, and the same names are read back by InsertDealerUsers.
            sbSql.Append("  "
                       + "       select interid as mid, "
                       + "              name as shopname, "
                       + "              linkman as truename, "
                       + "              telphone as mobilephone, "
                       + "              vartotel as officephone, "
                       + "              region as province, "
                       + "              street as city, "
                       + "              area as district, "
                       + "              website as customernumber, "
                       + "              qq, village "
                       + "  from t_b2b_customer where  name like '%" + condition + "%' ");


            return DbHelperSQL.Query(DBName, sbSql.ToString()).Tables[0];
        }
        /************************ 网络版 *******************************/

        #region  基本表操作-，帐户体系-员工账户体系
        #region 员工账户-员工管理-员工信息-插入员工记录

        /// <summary> 员工账户-员工管理-员工信息-插入员工记录 </summary> 

        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Batch is the four-digit year followed by the month number with no leading
                    // zero.
                    sbSql.Append("  "
                                 + "   insert into t_b2b_system( "
                                 + "Interid,Name,Batch,TelPhone,MastMan,Flag,fLoading) "
                                 + "values('" + EscapeSql(dt.Rows[i]["mid"].ToString()) + "','" + EscapeSql(dt.Rows[i]["shopname"].ToString()) + "','" + DateTime.Now.ToString("yyyyM") + "','" + EscapeSql(dt.Rows[i]["mobilephone"].ToString()) + "','" + EscapeSql(dt.Rows[i]["shopname"].ToString()) + "','0','0')");
                    // Runs right after the insert for the same mid and sets Flag to '0' only when
                    // that Interid has no row in shoptable.
                    sbSql.Append("  "
                                 + "   update t_b2b_system set Flag='0' where Interid='" + EscapeSql(dt.Rows[i]["mid"].ToString()) + "' "
                                 + "and Interid not in(select Interid from shoptable where Interid='" + EscapeSql(dt.Rows[i]["mid"].ToString()) + "') ");
                }
            }

            // All statements for all rows are sent together as one batch in a single call.
            return DbHelperSQL.ExecuteSql(DBName, sbSql.ToString());
        }


        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Inserts at most one row. The SELECT TOP 1 reads from t_b2b_system itself, so nothing
            // is inserted when that table is empty. The NOT EXISTS subquery is not tied to the
            // outer row, so any existing row with this id blocks the insert.
            sbSql.Append("  "
                        + " INSERT INTO  t_b2b_system  " +
                        "                       (Interid,Name,MastMan,TelPhone,Flag,fLoading,Batch) " +
                        " SELECT   top 1 '" + EscapeSql(id) + "' as Interid, '" + EscapeSql(name) + "' as Name,  '" + EscapeSql(name) + "' as MastMan,  '13800000000' as TelPhone, '0', '0', '1000'  " +
                        " FROM   t_b2b_system as  t" +
                        " WHERE (NOT EXISTS" +
                        "     (SELECT t.interid FROM t_b2b_system t  where Interid = '" + EscapeSql(id) + "'))  ");

            return DbHelperSQL.ExecuteSql(DBName, sbSql.ToString());
        }
        #endregion


        #region 修改客户信息
        public override int SetDealerProducer(string btypeid, string fullname,   string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Unlike SetNextDealerUsers, this insert makes no existence check, and MastMan is left
            // empty.
            sbSql.Append("  "
                        + " INSERT INTO  t_b2b_system  " +
                        "                       (Interid,Name,MastMan,TelPhone,Flag,fLoading,Batch) " +
                        " values('" + EscapeSql(btypeid) + "','" + EscapeSql(fullname) + "','','13800000000','0','0','1000')  ");

            return DbHelperSQL.ExecuteSql(DBName, sbSql.ToString());
        }


        public override int UpdateDealerUserRights(string LoginName,string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {

            StringBuilder sbSql = new StringBuilder();
            string sqlFormat = "  "
                + " update t_b2b_employee set clientname = '{0}', clientid = '{1}', empname = '{2}', empid = '{3}', "
                + " salname = '{4}', salid = '{5}', password = '{6}', comment = '{7}' "
                + " where LoginName = '{8}' ";
            // The order of this array has to follow the placeholders {0} to {8} in sqlFormat, not
            // the order of the method's parameters. For example, clientname fills {0} and
            // LoginName fills {8}.
            object[] args = new object[] { EscapeSql(clientname), EscapeSql(clientid), EscapeSql(empname), EscapeSql(empid), EscapeSql(salname), EscapeSql(salid), EscapeSql(password), EscapeSql(comment), EscapeSql(LoginName) };
            sbSql.Append(string.Format(sqlFormat, args));

            return DbHelperSQL.ExecuteSql(DBName, sbSql.ToString());
        }

        #endregion



        #region 查询权限表
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {

            StringBuilder sbSql = new StringBuilder(); StringBuilder sbWhere = new StringBuilder();
            StringBuilder sbColumn = new StringBuilder();
            // flag and comment are constant columns, and brandname is returned a second time under
            // the name departname.
            sbColumn.Append("  "
                        + " interid, brandname, brandname as departname,loginname,'0' as flag,lid,machinetime,'电子公司' as comment ");

            // An empty parid adds no filter. Because the query uses WHERE 1=1, each filter can
            // simply begin with "and".
            if (!"".Equals(parid.ToString()))
            {
                sbWhere.Append(" and b.parid='" + EscapeSql(parid) + "' ");
            }
            if (!"".Equals(SetUserTypeID.ToString()))
            {
                // Matches login names that contain SetUserTypeID anywhere in them.
                sbWhere.Append(" and b.LoginName like '%" + EscapeSql(SetUserTypeID) + "%' ");

                sbSql.Append(""
                           + "       SELECT * FROM   " +
                             " (    SELECT " + sbColumn + "  " +
                             "      FROM t_b2b_employee   " +
                             " ) b  WHERE 1=1 " + sbWhere + " ");
            }
            else
            {
                // Builds the same query as the branch above, so the two differ only by the
                // LoginName filter that is added to sbWhere.
                sbSql.Append(""
                            + "       SELECT * FROM   " +
                              " (    SELECT " + sbColumn + "  " +
                              "      FROM t_b2b_employee   " +
                              " ) b  WHERE 1=1 " + sbWhere + " ");
            }

            return DbHelperSQL.Query(DBName, sbSql.ToString()).Tables[0];
        }
        #endregion
        #endregion
    }
}
