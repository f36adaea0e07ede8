/*
 * Reads and writes permission-group, user-rights, menu-tree and price-right rows in a SQL Server
 * database chosen by DBName, with each method getting its connection string from
 * CustomerHelper.ConnectionString. Most methods send values as SqlParameter objects through three
 * private helpers. Each helper opens a fresh connection, attaches the parameters with
 * AddSqlParameters and runs a non-query, a scalar or a table fill. The tree and user-list reads
 * use SqlHelper.ExecuteTable instead. No state is kept between calls, and AddFastSetRightsGroup
 * only builds an INSERT string, while UpdateFastSetRightsGroup runs whatever SQL text it is given.
 */
using System;
using System.Data;
using System.Text;
using Model;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string sql = "update [dbo].[WLTLimitGroup] set LimitCode=@limitCode,LimitName=@limitName,Comment=@comment where LimitId=@LimitId";

            SqlParameter[] parameters = { 
                new SqlParameter("@limitCode", limitCode),
                new SqlParameter("@limitName", limitName),
                new SqlParameter("@comment", comment),
                new SqlParameter("@LimitId", LimitId)
                                    };

            // Returns true when at least one row was updated, so an unknown LimitId gives false
            // rather than an error.
            return ExecuteParameterizedNonQuery(CustomerHelper.ConnectionString(DBName), sql, parameters) > 0;
        }

        public override bool DelLimitGroup(string id, string DBName)
        {
            string SQL = "select * from WLTUserRights where LimitId=@LimitId";
            // The group is only marked when WLTUserRights holds at least one row with this
            // LimitId; otherwise nothing is changed and false is returned.
            if (ExecuteParameterizedTable(CustomerHelper.ConnectionString(DBName), SQL, new SqlParameter("@LimitId", id)).Rows.Count > 0)
            {
                // Rows are not deleted: the group stays in the table with StatusId set to 4.
                SQL = "update WLTLimitGroup set StatusId=4 where LimitId=@LimitId";

                int s = ExecuteParameterizedNonQuery(CustomerHelper.ConnectionString(DBName), SQL, new SqlParameter("@LimitId", id));
                return s != 0;
            }
            return false;
        }
        /// <summary>
        /// 获取精简类型的功能结构树形表
        /// </summary>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // Only nodes with StatusId 17005 are returned. Ordering by ParentNodeId and then
            // Displaynum keeps the children of each parent together in display order.
            mySql.Append("select NodeId,ParentNodeId,NodeName,ExtUrl from WLTMenu where StatusId=17005  order by ParentNodeId,Displaynum");
            return SqlHelper.ExecuteTable(CommandType.Text, CustomerHelper.ConnectionString(DBName), mySql.ToString());
        }
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            string SqlText = "INSERT INTO [dbo].[WLTLimitGroup] ([LimitCode],[LimitName],[Comment],[CreateDate])VALUES(@limitCode,@limitName,@comment,@CreateDate)";

            SqlParameter[] parameters = { 
                new SqlParameter("@limitCode", limitCode),
                new SqlParameter("@limitName", limitName),
                new SqlParameter("@comment", comment),
                new SqlParameter("@CreateDate", DateTime.Now)
                                    };

            int s = ExecuteParameterizedNonQuery(CustomerHelper.ConnectionString(DBName), SqlText, parameters);
            if (s > 0)
            {
                // A second statement copies LimitId into StatusId for every row whose LimitCode
                // matches. If several groups share the code, all of them are rewritten, and the
                // result is true only if this update touches a row.
                SqlText = "update [dbo].[WLTLimitGroup] set StatusId=[LimitId] where LimitCode=@limitCode";
                s = ExecuteParameterizedNonQuery(CustomerHelper.ConnectionString(DBName), SqlText, new SqlParameter("@limitCode", limitCode));
                return s > 0;
            }
            else
            {
                return false;
            }

        }
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            string sql = "select LimitId from [WLTLimitGroup] where limitCode=@limitCode and limitName=@limitName and limitId<>@LimitId";

            // If no other group matches, ExecuteScalar yields null, Convert.ToInt32 turns that
            // into 0, and the method reports false. The LimitId passed in is excluded, so a group
            // never conflicts with itself.
            return Convert.ToInt32(ExecuteParameterizedScalar(CustomerHelper.ConnectionString(DBName), sql,
                new SqlParameter("@limitCode", limitCode),
                new SqlParameter("@limitName", limitName),
                new SqlParameter("@LimitId", LimitId))) > 0;
        }
        /// <summary>
        /// 获取精简类型的服务结构树形表
        /// </summary>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // Same shape as GetWLTMobileTreeList, but it filters on StatusId 17025.
            mySql.Append("select NodeId,ParentNodeId,NodeName,ExtUrl from WLTMenu where StatusId=17025 order by ParentNodeId,Displaynum");
            return SqlHelper.ExecuteTable(CommandType.Text, CustomerHelper.ConnectionString(DBName), mySql.ToString());

        }
        /// <summary>
        /// 获取权限组快捷操作
        /// </summary>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // Lists users with StatusId 9 and UserType 1023. A ParentUserid of -1 gets one fixed
            // label, and a parent id with no matching user gets another label through isnull.
            // LimitName is null when the user has no group.
            mySql.Append("select U.Userid,U.UserName,(case U.ParentUserid when -1 then '顶级用户' else isnull(U1.UserName,'游离用户') end) as ParentUserName,LG.LimitName from WLTUser U left join WLTLimitGroup LG on U.LimitId=LG.LimitId left join WLTUser U1 on U.ParentUserid=U1.UserId where U.StatusId=9 and U.UserType=1023");
            return SqlHelper.ExecuteTable(CommandType.Text, CustomerHelper.ConnectionString(DBName), mySql.ToString());
        }
        /// <summary>
        /// 获取当前权限组信息
        /// </summary>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // The id is matched against WLTUser.UserId, not LimitId. Because the WHERE clause
            // filters on U, the result is empty when the user is unknown, and it holds at most one
            // group row.
            mySql.Append("select top 1 LG.* from WLTLimitGroup LG left join WLTUser U on LG.LimitId=U.LimitId where U.UserId=@UserId");
            return ExecuteParameterizedTable(CustomerHelper.ConnectionString(DBName), mySql.ToString(), new SqlParameter("@UserId", id));
        }
        /// <summary>
        /// 快捷操作权限
        /// </summary>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder mySql = new StringBuilder();
            // The "menu" type is written with StatusId 50 and the literal type 'menu'. Any other
            // type gets StatusId 60 and stores limitType itself. Values go through
            // EscapeSqlLiteral before being placed inside quotes.
            if (limitType == "menu")
            {
                mySql.Append("Insert into WLTUserRights(RightsValue,RightsFlag,UserId,StatusId,RightsType)Values('" + EscapeSqlLiteral(limitValue) + "',1,'" + EscapeSqlLiteral(userid) + "',50,'menu')");
            }
            else
            {
                mySql.Append("Insert into WLTUserRights(RightsValue,RightsFlag,UserId,StatusId,RightsType)Values('" + EscapeSqlLiteral(limitValue) + "',1,'" + EscapeSqlLiteral(userid) + "',60,'" + EscapeSqlLiteral(limitType) + "')");
            }
            // The statement is returned, not executed. UpdateFastSetRightsGroup is the method in
            // this class that runs a raw SQL string.
            return mySql.ToString();

        }
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return SqlHelper.ExecuteNonquerySql(CustomerHelper.ConnectionString(DBName), sql);
        }
        #region 商品信息
        /// <summary>
        /// 获取所有价格类型
        /// </summary>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // The operation column is the string 'true' or 'false', depending on whether this user
            // has a WLTPriceRights row for the price type. handletypeid is a constant '0'. The
            // subquery yields 1025101 only when such a DictId exists; otherwise it yields null, so
            // no dictionary row joins and handletypename is null.
            mySql.Append("select t.*,'0' As handletypeid,case when exists(Select userid From WLTPriceRights where userid=@Userid and Pricetypeid=t.Pricetypeid) then 'true' Else 'false'End as operation," +
                    "D.DictName as handletypename from WLTPriceTypeDefine t left join WLTDictDetail D on D.DictId=(Select Top 1 1025101 From WLTDictDetail where DictId=1025101) and D.DictType=t.handletypeid");
            return ExecuteParameterizedTable(CustomerHelper.ConnectionString(DBName), mySql.ToString(), new SqlParameter("@Userid", userid));
        }
        /// <summary>
        /// 设置商品价格权限
        /// </summary>
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            SqlParameter[] parameters;
            // Only the exact string "true" inserts, with StatusId 0. Any other value, including
            // null, deletes the user's row for that price type. Calling with "true" twice can add
            // a second row.
            if (operation == "true")
            {
                mySql.Append("INSERT INTO WLTPriceRights(Userid, Pricetypeid, Pricetypename, StatusId) values(@Userid,@Pricetypeid,@Pricetypename,0);");
                parameters = new SqlParameter[] {
                    new SqlParameter("@Userid", userid),
                    new SqlParameter("@Pricetypeid", pricetypeid),
                    new SqlParameter("@Pricetypename", pricetypename)
                };
            }
            else
            {
                mySql.Append("DELETE WLTPriceRights WHERE Userid=@Userid and Pricetypeid=@Pricetypeid;");
                parameters = new SqlParameter[] {
                    new SqlParameter("@Userid", userid),
                    new SqlParameter("@Pricetypeid", pricetypeid)
                };
            }
            // Returns the number of affected rows, so deleting a right that does not exist returns
            // 0.
            return ExecuteParameterizedNonQuery(CustomerHelper.ConnectionString(DBName), mySql.ToString(), parameters);
        }
        #endregion
        public override DataTable GetFastSetCommoditiesRights(string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            // Matches GetFastSetRightsGroup except that ParentUserid is compared with the string
            // '-1' instead of the number -1.
            mySql.Append("select U.Userid,U.UserName,case when U.ParentUserid='-1' then '顶级用户' else isnull(U1.UserName,'游离用户') end as ParentUserName,LG.LimitName from WLTUser U left join WLTLimitGroup LG on U.LimitId=LG.LimitId left join WLTUser U1 on U.ParentUserid=U1.UserId where U.StatusId=9 and U.UserType=1023 ");
            return SqlHelper.ExecuteTable(CommandType.Text, CustomerHelper.ConnectionString(DBName), mySql.ToString());
        }

        private static void AddSqlParameters(SqlCommand cmd, SqlParameter[] parameters)
        {
            foreach (SqlParameter parameter in parameters)
            {
                // A null value is replaced by an empty string, so a null argument is stored as ''
                // rather than DB NULL. The caller's SqlParameter object is changed in place.
                if (parameter.Value == null)
                {
                    parameter.Value = string.Empty;
                }
                cmd.Parameters.Add(parameter);
            }
        }

        private static int ExecuteParameterizedNonQuery(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                AddSqlParameters(cmd, parameters);
                conn.Open();
                // Returns the count of affected rows reported by SQL Server, and the using blocks
                // close the connection even when the command throws.
                return cmd.ExecuteNonQuery();
            }
        }

        private static object ExecuteParameterizedScalar(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                AddSqlParameters(cmd, parameters);
                conn.Open();
                // Returns the first column of the first row, or null when the query yields no
                // rows.
                return cmd.ExecuteScalar();
            }
        }

        private static DataTable ExecuteParameterizedTable(string connectionString, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                AddSqlParameters(cmd, parameters);
                DataTable table = new DataTable();
                // The connection is never opened here because SqlDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                adapter.Fill(table);
                return table;
            }
        }
    }
}
