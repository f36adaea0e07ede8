/*
 * Reads and writes the restaurant edition's settings tables: business time slots, auto check-in
 * staff flags, front-desk settings, seal images and price data. Each method resolves a connection
 * string from the database name through DbHelperSQLP, then either queries it and returns the first
 * table of the result, or runs a statement and reports affected rows. Parameterised writes go
 * through the private ExecuteWithParameters helper, which opens its own connection per call. The
 * methods share no instance state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 饭店专业版 
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取营业时段
        /// </summary>
        public override System.Data.DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from JZB_XWTimeSet");
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 更新营业时段
        /// </summary>
        public override int UpdateTimeset(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller supplies the whole SET clause text, which is placed verbatim; only the
            // row with ID 0 is touched.
            strSql.Append(" update JZB_XWTimeSet set " + tine + " where ID=0");
            return DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString());
        }

        /// <summary>
        /// 删除指定自动登记人
        /// </summary>
        public override int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Only rows whose PriceID is 0 are deleted. A null argument becomes an empty string,
            // because a parameter whose value is null counts as not supplied and the command would
            // fail.
            strSql.Append(string.Format("delete from {0} where {1}=@LoginID and {2}=@Num and {3}={4}", "CY_AutoCheckInPerson", "LoginID", "Num", "PriceID", 0));
            return ExecuteWithParameters(DBName, strSql.ToString(),
                new SqlParameter("@LoginID", (object)LoginID ?? string.Empty),
                new SqlParameter("@Num", (object)Num ?? string.Empty));
        }

        /// <summary>
        /// 更新自动登记人
        /// </summary>
        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Only the "add" operation builds statements; any other value leaves strSql empty
            // before it reaches ExecuteWithParameters.
            if (Operation == "add")
            {
                for (int i = 0; i < LoginID.Length; i = i + 1)
                {
                    // Each pair gets numbered parameter names, so all updates run as one batch;
                    // with two users the text holds @LoginID0/@LoginName0 and
                    // @LoginID1/@LoginName1. The row is updated only when both ID and LoginName
                    // match.
                    strSql.Append(string.Format("Update {0} set {1}='{2}' where {3}=@LoginID{4} and {5}=@LoginName{4}; ", "JZB_LogInfo", "CY_AutoCheckInPerson", 1, "ID", i, "LoginName"));
                    parameters.Add(new SqlParameter("@LoginID" + i, (object)LoginID[i] ?? string.Empty));
                    parameters.Add(new SqlParameter("@LoginName" + i, (object)LoginName[i] ?? string.Empty));
                }
            }
            // The return is the total affected rows across the batch.
            return ExecuteWithParameters(DBName, strSql.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 更新营业时段的起止日期和星期
        /// </summary>
        public override int updatedata(string begindate, string enddate, string weeks, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Like UpdateTimeset, this writes to the single time-slot row with ID 0.
            strSql.Append(string.Format("Update {0} set {1}=@BeginDate,{2}=@EndDate,{3}=@Weeks where {4}={5}", "JZB_XWTimeSet", "BeginDate", "EndDate", "Weeks", "ID", 0));

            return ExecuteWithParameters(DBName, strSql.ToString(),
                new SqlParameter("@BeginDate", (object)begindate ?? string.Empty),
                new SqlParameter("@EndDate", (object)enddate ?? string.Empty),
                new SqlParameter("@Weeks", (object)weeks ?? string.Empty));
        }

        /// <summary>
        /// Opens a new connection for each call and disposes both connection and command on exit,
        /// including when ExecuteNonQuery throws; the result is the number of rows affected.
        /// </summary>
        private static int ExecuteWithParameters(string DBName, string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection connection = new SqlConnection(DbHelperSQLP.ConnectionStringList(DBName)))
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                cmd.Parameters.AddRange(parameters);
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public override int isrecord(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("select {0} from {1} where {2}=@LoginID", "CY_AutoCheckInPerson", "JZB_LogInfo", "ID"));
            // Returns the number of matching rows rather than the flag value itself, so 0 means no
            // login with that ID exists.
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString(), new SqlParameter("@LoginID", (object)LoginID ?? string.Empty)).Tables[0].Rows.Count;
        }

        public override DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName)
        {
            // The caller's where text is appended after the fixed filter, so it has to begin with
            // a connector such as "AND".
            string countSql = "select count(1) from JZB_LogInfo where CY_AutoCheckInPerson=1 AND PriceID=0 " + where;
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(DbHelperSQLP.ConnectionStringList(DBName), countSql));
            StringBuilder strSql = new StringBuilder();
            // Paging skips the first pagesize*(page-1) IDs in Num order and takes the next
            // pagesize rows. With page 3 and pagesize 10, the 20 lowest-Num IDs are excluded and
            // the top 10 remaining are returned. The left join keeps logins without a POS record,
            // which then take the ELSE labels for both type columns.
            strSql.Append(string.Format("Select top {1} L.ID,L.Num,L.Cname,case when C.DeptID=4 then '收银员'when C.DeptID=5 then '餐厅人员'ELSE '还没选择账户类型' END AS LoginTypeName, case when C.UserGroupID =4 then '商户'when C.UserGroupID=104 then '网站用户'when C.UserGroupID=105 then '商户用户'ELSE '还没选择账户类型' END AS UserGroupName From (select ID,Num,Cname from JZB_LogInfo Where CY_AutoCheckInPerson=1 AND PriceID=0 {0}) L  Left Join (select ID, DeptID ,UserID,UserGroupID from CY_MenuOperPOS) C On L.ID=C.UserID where L.ID not in (select top ({1}*({2}-1)) ID FROM JZB_LogInfo where CY_AutoCheckInPerson=1 AND PriceID=0 {0} Order By Num asc) Order By L.Num asc", where, pagesize, page));
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0];
        }

        public override DataTable GetUserList(string DBName)
        {
            // Only active logins (State 1) whose AuthorizedStoreId is the string '0' are listed,
            // ordered by Num.
            string sql = @" select ID,UserType,Num from JZB_LogInfo where State=1 AND AuthorizedStoreId = '0' order by Num asc";
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取提示信息 类型  3:调岗  2:超授权 1:黑名单
        /// </summary>
        public override DataTable GetAlertUserConfiguration(string DBName)
        {
            StringBuilder strSql = new StringBuilder("select * from JZB_LogInfo where AlertType>0 order by Num desc");
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取前端通用配置项
        /// </summary>
        public override System.Data.DataTable GetFrontDeskGlobalConfiguration(string DBName)
        {
            // Rows are ordered by ExtraInt and then by ext1.
            StringBuilder strSql = new StringBuilder("select * from CYSetting where   KeyID='FrontDeskConfigurationGlobal' order by ExtraInt ,ext1 ");
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 保存设置
        /// </summary>
        public override bool SaveSetting(string DBName, string[] setData)
        {
            if (setData != null)
            {
                // Each item is expected as "name|value" and is split at the first '|'. An item
                // without '|' gives IndexOf -1, and Substring(0, -1) throws
                // ArgumentOutOfRangeException.
                foreach (string item in setData)
                {
                    string setName = item.Substring(0, item.IndexOf("|"));
                    string setValue = item.Substring(item.IndexOf("|") + 1);
                    if (setName.EqualIgnoreCase("EnableOrder"))
                    {
                        setValue = setValue.Replace("true", "false");
                    }
                    /////卡券并单 类型下拉处理
                    else if (setName.EqualIgnoreCase("POSCardTicketMerging") || setName.EqualIgnoreCase("POSMangerCard"))
                    {
                        // Occurrences of "RoleAll" in the value are rewritten to "RoleOne" for
                        // these two settings.
                        setValue = setValue.Replace("RoleAll", "RoleOne");
                    }
                    //////打印机并单 类型下拉处理
                    else if (setName.EqualIgnoreCase("POSTogether"))
                    {
                        // Any value other than "1", compared without case, is stored as "0".
                        setValue = setValue.EqualIgnoreCase("1") ? "1" : "0";
                    }

                    string sql = "update CYSetting set ext2=@ext2 where ext1=@ext1";
                    // The loop stops at the first item whose update matches no row and returns
                    // false. Items saved before it stay saved because no transaction wraps the
                    // loop.
                    if (ExecuteWithParameters(DBName, sql,
                        new SqlParameter("@ext2", (object)setValue ?? string.Empty),
                        new SqlParameter("@ext1", (object)setName ?? string.Empty)) <= 0)
                    {
                        return false;
                    }
                }
                // An empty array reaches this line and returns true. Only a null array returns
                // false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public override bool SaveSetting(string DBName, string TypeName, string TypeValues)
        {
            string sql = "update CYSetting set ext2=@ext2 where ext1=@ext1";
            if (ExecuteWithParameters(DBName, sql,
                new SqlParameter("@ext2", (object)TypeValues ?? string.Empty),
                new SqlParameter("@ext1", (object)TypeName ?? string.Empty)) > 0)
            {
                // Returns true only when at least one CYSetting row has ext1 equal to TypeName.
                return true;
            }
            return false;
        }

        public override DataTable GetDefPriceID(string DbName)
        {
            // Returns DefPriceID for active rows whose PriceID is 0; there can be zero, one or
            // several rows.
            string sql = "select DefPriceID from JZB_DWSortC where PriceID = 0 and Active = 1";
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DbName), sql).Tables[0];
        }

        public override bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            string sql = string.Format("INSERT INTO {0} {1} values(@imgsrc)", "DZYZ", " (imgimageBytes) ");
            // The image bytes are inserted first. Only when that insert affects a row is the image
            // path written.
            if (DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringList(DBName), sql, imgimageBytes) > 0)
            {
                // This UPDATE has no WHERE, so the path is written to every DZYZ row.
                sql = string.Format("update {0} set {1}=@imgsrcValue ", "DZYZ", "imgsrc");
                return ExecuteWithParameters(DBName, sql, new SqlParameter("@imgsrcValue", (object)imgsrc ?? string.Empty)) > 0;
            }
            return false;
        }

        public override bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName)
        {
            // Unlike UploadImageSeals, the byte array is not used here; only the path is written
            // to every DZYZ row.
            string sql = string.Format("update {0} set {1}=@imgsrcValue ", "DZYZ", "imgsrc");
            return ExecuteWithParameters(DBName, sql, new SqlParameter("@imgsrcValue", (object)imgsrc ?? string.Empty)) > 0;
        }

        public override bool DelImageSeals(string DBName)
        {
            string sql = string.Format("delete from {0} ", "DZYZ");
            // The CYSetting update runs only when the delete removed at least one row, so an
            // already empty DZYZ table gives false.
            if (DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringList(DBName), sql) > 0)
            {
                // The statement has no WHERE, so every CYSetting row's ext2 is set to the fixed
                // file name.
                sql = string.Format("update {0} set {1}='printhzsat_gy.xml' ", "CYSetting", "ext2");
                return DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringList(DBName), sql) > 0;
            }
            return false;
        }

        public override bool DelImageSealsGy(string DBName)
        {
            string sql = string.Format("delete from {0} ", "DZYZ");
            // Returns false when DZYZ held no rows to delete.
            return DbHelperSQLP.ExecuteSql(DbHelperSQLP.ConnectionStringList(DBName), sql) > 0;
        }

        public override DataTable GetPricePriority(string DBName)
        {
            string sql = "select * from CY_PricePriority";
            return DbHelperSQLP.Query(DbHelperSQLP.ConnectionStringList(DBName), sql).Tables[0];
        }
    }
}
