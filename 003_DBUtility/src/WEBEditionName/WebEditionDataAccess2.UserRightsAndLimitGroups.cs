/*
 * Provides OleDb data access for user rights lists, secondary-machine configuration, phone
 * binding, rights groups stored in LimitB, rights settings, quick rights setting and price rights.
 * Each method builds a SQL string and runs it through DbHelperOleDb against the database named by
 * DBName. Text values placed inside quoted literals go through EscapeSqlText first. Paged lists
 * run a count query that writes the total into the ref count parameter, then fetch one page. Quick
 * setting takes two calls: AddFastSetRightsGroup only builds an update statement, and the caller
 * passes that statement to UpdateFastSetRightsGroup to run it.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;

//FZNET标准版的特殊功能函数
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal. For example,
        /// ab'c becomes ab''c. Null comes back as null, and string.Format and concatenation then
        /// insert it as empty text, giving ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 用户权限界面
        /// <summary>
        /// Counts all yhb rows into count, then returns one page of users joined to jtb using
        /// LIMIT/OFFSET. With pagesize 20 and page 3 the statement reads limit 20 offset 20 * (3 -
        /// 1), so the database skips 40 rows and returns rows 41–60. Page 1 gives offset 0.
        /// </summary>
        public override DataTable GetWLTUserRightsList(int page, int pagesize, ref int count,string DBName)
        {
            //得到列表总数
            string sql = "select count(loginid)as coun from yhb";
            // The count query always returns exactly one row, and its value is read through the
            // alias coun.
            count = Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, sql).Rows[0]["coun"]);
            // The left join keeps users that have no matching jtb postid; lzmc is null for those
            // users.
            sql = string.Format(@"select * from (select yhb.*,jtb.lzmc from yhb left join jtb on yhb.depid=jtb.postid) as table1
limit {0}
offset {0} * ({1} - 1)", pagesize, page);
            //分页查询
            return DbHelperOleDb.QueryDataTable(DBName, sql);
        }
        #endregion

        #region 从机配置界面
        public override DataTable GetisstopUserRegister(string typeid,string VirualName, string DBName)
        {
            string sql1 = "";
            // Parses typeid and reformats it, so only a plain integer is embedded in the SQL.
            // Non-numeric input throws FormatException, an out-of-range value throws
            // OverflowException, and null throws ArgumentNullException, all before any query runs.
            string typeidValue = long.Parse(typeid, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // A non-empty VirualName adds a substring filter on userlimitstr; for example, ab
            // becomes like '%ab%'. Any % or _ in the value still act as LIKE wildcards.
            if (!string.IsNullOrEmpty(VirualName))
            {
                sql1= string.Format(@" and yhb.userlimitstr like '%{0}%'", EscapeSqlText(VirualName));
            }
            else
            {
                sql1 = "";
            }
            // typeid is applied both in the inner subquery on yhb and in the outer where. Rows
            // with a null loginname are dropped, and results are sorted by id, then loginid. The
            // optional filter in sql1 starts with a space so it joins the preceding condition.
            string[] sqlAry = {@"select yhb.id,yhb.typeid,yhb.XZQCode,jtb.lzmc,yhb.loginid,yhb.loginname,qxsj,userlimitstr,atmcomment,dtmodify from (select * from yhb where typeid=",
                typeidValue,
                @") as yhb
left join jtb
on yhb.depid=jtb.postid
where typeid=",
                typeidValue,
                @" and loginname is not null",
                sql1,
                @"
order by id, loginid"};
            string sql = string.Concat(sqlAry);
            return DbHelperOleDb.QueryDataTable(DBName, sql);
        }
        #endregion

        #region 客户端绑定相关方法
        //更新手机用户的设备标识
        public override bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            // Sets method=1 only on rows where both md5_guid and loginid match.
            var sql = "update yhb set method=1 where md5_guid='"+EscapeSqlText(guid)+"' and loginid='" + EscapeSqlText(loginid) + @"'";
            //判断是几个以下的用户，如果是，则返回true代表允许绑定，否则返回false
            int num = DbHelperOleDb.ExecuteNonQuery(DBName, sql);
            if (num > 0)
            {
                // Returns true only when exactly one row was updated; 0 rows or 2 or more rows
                // give false. With 2 or more rows the update has still been applied.
                return num < 2 ? true : false;
            }
            else
            {
                return false;
            }
        }
        //删除用户的绑定模式
        public override bool delBindingPnoneMode(string loginid, string DBName)
        {
            // Clears the binding on every row with this loginid: method goes back to 0 and
            // md5_guid becomes null.
            string sql = @"update yhb set method=0,md5_guid=null where loginid='"+EscapeSqlText(loginid)+"'";
            int num = DbHelperOleDb.ExecuteNonQuery(DBName, sql);
            if (num > 0)
            {
                // Same rule as binding: true only when exactly one row changed.
                return num < 2 ? true : false;
            }
            else
            {
                return false;
            }
        }
        #endregion


        #region 权限组
        /// <summary>
        /// Numbers the limitb rows by id, keeps rows past the first pagesize*(page-1), and takes
        /// the first pagesize of them. With pagesize 10 and page 2 this keeps rowId &gt; 10 and
        /// returns up to 10 rows, normally rows 11–20.
        /// </summary>
        public override DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            //查询语句
            string sql = string.Format(@"SELECT top {0} * from
  (  SELECT row_number () over (ORDER BY id) as rowId,* FROM
    (SELECT * FROM limitb) limitb    
   ) AS pg where pg.rowId > ({0}*({1}-1))", pagesize, page);
            string strcount = string.Format("SELECT * from limitb");
            // The total comes from loading every limitb row and taking Rows.Count, not from
            // COUNT(*).
            count = Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, strcount).Rows.Count);
            return DbHelperOleDb.QueryDataTable(DBName, sql);
        }
        #endregion

        #region 权限设置
        /// <summary>
        ///返回所有权限明细
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetWLTRightsSetting(int page, int pagesize, ref int count,string strWhere, string DBName)
        {
            // strWhere is inserted as given directly after servicelist, so it must be empty or
            // start with a space and a WHERE clause. The same text filters both the count and the
            // page, so count matches the filtered set.
            string strcount = @"select serviceid,comments from servicelist" + strWhere;
            count = Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, strcount).Rows.Count);
            StringBuilder strSql = new StringBuilder();
            // Returns rows with rownumber in (pagesize*(page-1), pagesize*page] in serviceid
            // order. With pagesize 15 and page 2 these are rows 16–30.
            strSql.Append(string.Format(@"select  * from 
	(
	select row_number () over (order by serviceid) as rownumber,
	 serviceid,comments from servicelist{0})AS pg where pg.rownumber > ({1}*({2}-1)) and pg.rownumber <={1}*{2}", strWhere, pagesize, page));
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }
        #endregion

        #region 权限组

        #region 验证数据存在性
        /// <summary>
        /// 验证权限组标识或名称是否存在
        /// </summary>
        /// <param name="limitCode">权限组标识</param>
        /// <param name="limitName">权限组名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>true(标识已存在)、False(标识不存在)</returns>
        public override bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            // Counts groups whose limitName equals limitName but whose limitId differs from
            // limitCode. It returns true when the name is already used under a different
            // identifier.
            string sql = string.Format("SELECT COUNT(*) FROM LimitB WHERE limitId<>'{0}' AND limitName='{1}'", EscapeSqlText(limitCode), EscapeSqlText(limitName));
            if (Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, sql).Rows[0][0]) > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region 编辑权限组
        /// <summary>
        /// 编辑权限组
        /// </summary>
        /// <param name="LimitId">权限组主键ID</param>
        /// <param name="limitCode">权限组标识</param>
        /// <param name="limitName">权限组名称</param>
        /// <param name="comment">码值</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True(编辑成功)、False(编辑失败)</returns>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            // Overwrites the identifier, name and comment of the row whose id equals LimitId. It
            // returns true when at least one row changed.
            string sql = string.Format("update LimitB set limitId='{0}',limitName='{1}',comment='{2}' where id ='{3}'", EscapeSqlText(limitCode), EscapeSqlText(limitName), EscapeSqlText(comment), EscapeSqlText(LimitId));
            int cnt = DbHelperOleDb.ExecuteNonQuery(DBName, sql);
            if (cnt > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region 删除权限组
        /// <summary>
        /// 删除权限组（删除条件权限组主键ID）
        /// </summary>
        /// <param name="id">权限组主键ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>True(删除成功)、False(删除失败)</returns>
        public override bool DelLimitGroup(string id, string DBName)
        {
            // Looks up lzb rows whose limitId equals the given id. If there are none, it returns
            // false without running any delete. Otherwise it deletes those lzb rows and returns
            // true when the delete removed at least one row. LimitB itself is not touched here.
            string sql = string.Format("SELECT COUNT(*) FROM lzb WHERE limitId='{0}'", EscapeSqlText(id));
            int num = Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, sql).Rows[0][0]);
            if (num > 0)
            {
                sql = string.Format("delete from lzb where limitId='{0}'", EscapeSqlText(id));
                int limit = DbHelperOleDb.ExecuteNonQuery(DBName, sql);
                return limit > 0 ? true : false;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion

        #region 权限设置

        #region 查询APP端权限树
        /// <summary>
        /// 查询APP端权限树
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetWLTMobileTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns servicelist rows with Authorityattribute=8. Each row gets a constant
            // parentid of 0 and 'root' in xtmc, pid and authorityCode, so every row appears as a
            // root-level node.
            strSql.Append(string.Format(@"select id, 0 as parentid, 'root' as xtmc,'root' as pid,'root' as authorityCode from servicelist where Authorityattribute=8"));
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }

        #endregion
        #region 添加权限组
        /// <summary>
        /// 添加权限组
        /// </summary>
        /// <param name="limitCode">权限组标识</param>
        /// <param name="limitName">权限组名称</param>
        /// <param name="comment">码值</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            // Inserts the group with userid 0 and limitType '0'. The date is DateTime.Now written
            // inside quotes in the current culture's format.
            var sql2 = string.Format("insert into LimitB(limitId,limitName,comment,date,userid,limitType)values('{0}','{1}','{2}','{3}',0,'0')", EscapeSqlText(limitCode), EscapeSqlText(limitName), EscapeSqlText(comment), DateTime.Now);
            bool flag = DbHelperOleDb.ExecuteNonQuery(DBName, sql2) > 0 ? true : false;
            // Only after a successful insert, sets userid=0 on every LimitB row with this limitId.
            // The result of that second update decides the return value. A failed insert returns
            // false and skips the update.
            if(flag){
                sql2 = string.Format("update LimitB set userid=0 where limitId='{0}'", EscapeSqlText(limitCode));
                return DbHelperOleDb.ExecuteNonQuery(DBName, sql2) > 0 ? true : false;
            }
            return flag;
        }
        /// <summary>
        /// 验证权限组标识或名称是否存在
        /// </summary>
        /// <param name="LimitId">主键ID</param>
        /// <param name="limitCode">权限组标识</param>
        /// <param name="limitName">权限组名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>true(标识已存在)、False(标识不存在)</returns>
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Returns true when another row, one with a different id, already has this exact
            // identifier and name pair. Excluding LimitId keeps the row being edited from matching
            // itself.
            var sql = string.Format("SELECT COUNT(*) FROM LimitB WHERE limitId='{0}' AND limitName='{1}' AND id<>'{2}'", EscapeSqlText(limitCode), EscapeSqlText(limitName), EscapeSqlText(LimitId));
            if (Convert.ToInt32(DbHelperOleDb.QueryDataTable(DBName, sql).Rows[0][0]) > 0)
                return true;
            else
                return false;
        }

        #endregion
        #region 查询平板端权限树
        /// <summary>
        /// 查询平板端权限树
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetWLTServTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same root-shaped columns as the app tree, but selects servicelist rows with
            // Authorityattribute=0 and statu=0.
            strSql.Append(string.Format(@"select id,  0 as parentid, 'root' as xtmc,'root' as pid,'root' as authorityCode  from servicelist where Authorityattribute=0 and statu=0"));
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }
        #endregion

        #endregion

        #region 快速设置权限

        #region 查询权限组
        /// <summary>
        /// 查询权限组
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetFastSetRightsGroup(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every limitb row without paging, for the quick-setting picker.
            strSql.Append(string.Format(@"select * from limitb"));
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }
        #endregion

        #region 根据权限组Id查询权限
        /// <summary>
        /// 根据权限组Id查询权限
        /// </summary>
        /// <param name="id">权限组主键ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回权限</returns>
        public override DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the userlimitstr and servicestr strings stored for one group id.
            strSql.Append(@"select userlimitstr,servicestr from LimitB where id='" + EscapeSqlText(id) + @"'");
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }

        #endregion

        #region 快速设置权限（添加）
        /// <summary>
        /// 快速设置权限（添加）
        /// </summary>
        /// <param name="userid">判断用户ID是能够继续下级管理？（用户ID）</param>
        /// <param name="limitType">判断用户ID是能够继续下级管理？（0/1）</param>
        /// <param name="limitValue">判断用户ID是能够继续下级管理？（权限组主键ID）</param>
        /// <returns>返回SQL语句</returns>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            StringBuilder strSql = new StringBuilder();
            // When limitType is "1", the statement updates every LimitB row for the user
            // regardless of limittype. Any other value also requires limittype to equal limitType.
            // A null limitType throws NullReferenceException at Equals. The statement is only
            // returned, not executed.
            if (limitType.Equals("1"))
            {
                strSql.Append(@"update LimitB set servicestr='" + EscapeSqlText(limitValue) + "' where userid='" + EscapeSqlText(userid) + @"'");
            }
            else
            {
                strSql.Append(@"update LimitB set servicestr='" + EscapeSqlText(limitValue) + "' where userid='" + EscapeSqlText(userid) + "' and limittype='" + EscapeSqlText(limitType) + @"'");
            }
            return strSql.ToString();
        }
        #endregion

        #region 快速设置权限（添加）
        /// <summary>
        /// 快速设置权限（添加）
        /// </summary>
        /// <param name="sql">判断用户ID是能够继续下级管理？将会被修改的权限组值（）</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回更新行数</returns>
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            // Runs whatever statement it is given, normally one built by AddFastSetRightsGroup,
            // and returns the affected row count.
            return DbHelperOleDb.ExecuteNonQuery(DBName, sql);
        }
        #endregion

        #region 价格权限
        /// <summary>
        ///  查询价格权限列表
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists servicelist rows with authorityattribute=9 in preorder, each with a constant
            // classifica of 2. statu is '1' when the userid text itself appears among the HWLTXT
            // values returned by the joined subquery; that subquery matches userid and keeps
            // values containing servicestr (charindex > 0). Otherwise statu is '0'.
            strSql.Append(string.Format(@"select 2 as classifica,parentid,serviceid,comments,  
(CASE WHEN ('{0}' in (select value from HWLTXT,yhb where userid='{0}' and charindex(servicestr,value)>0) THEN '1'  ELSE '0' END) as statu from (select * from servicelist where authorityattribute=9) as sv order by preorder", EscapeSqlText(userid))); 
            return DbHelperOleDb.QueryDataTable(DBName, strSql.ToString());
        }
        #endregion

        #endregion
    }
}
