/*
 * Builds T-SQL text and runs it through Talvirel.DBUtility.DbHelperOptDB against the database
 * named by DBName, passing string inputs through EscapeSql before splicing them into the SQL. The
 * first group of methods rebuilds a role's rows in RALMEVEL_RightsInRole from fixed selections of
 * RALMEVEL_PageList. The second group reads and edits limit groups and limit types. The third
 * lists, checks and adds product types. The paged readers share one pattern: a count query fills
 * the ref count, then a ROW_NUMBER subquery returns one page.
 */
using DBUtility;
using System;
using System.Data;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 通用设置 ==========
       /// <summary>
       /// 权限
       /// </summary>
       /// <param name="_LoginID"></param>
       /// <param name="FromID"></param>
       /// <param name="DBName"></param>
       /// <returns></returns>
        public override int DeleteRALMEVELRights(string _LoginID, string FromID, string DBName)
        {

            // Both deletes go into one string and are sent to the database as a single batch.
            StringBuilder strSql = new StringBuilder();
            // Drops rows for this LoginID whose RoleIndex matches no id in RALMEVEL_Role, with no
            // filter on which login owns that role.
            strSql.Append("delete from [RALMEVEL_RightsInRole] where RoleIndex not in(select id from [RALMEVEL_Role]) and LoginID='" + EscapeSql(_LoginID) + "';");
            // Then removes every row of the given role for this login, whatever its RightsType.
            strSql.Append("delete from [RALMEVEL_RightsInRole] where LoginID='" + EscapeSql(_LoginID) + "' and RoleIndex='" + EscapeSql(FromID) + "'");

            // Returns whatever ExecuteSql reports for the whole batch, not a count for either
            // delete alone.
            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql.ToString());
        }
        /// <summary>
        /// 复制基本权限信息
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int CopyRALMEVELBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Each input is escaped once here and reused in every statement below.
            string loginId = EscapeSql(_LoginID);
            string fromId = EscapeSql(FromID);
            // The order matters: orphan cleanup, then clearing the role, then inserts, so that the
            // inserts do not add to rows the role already had.
            StringBuilder strSql = new StringBuilder();
            //清理失效角色的权限
            strSql.Append("delete from [RALMEVEL_RightsInRole] where RightsType=4 and LoginID='" + loginId + "' and RoleIndex not in(select id from [RALMEVEL_Role] where LoginID='" + loginId + "');");
            // Unlike the first method, orphans here are judged only against roles owned by the
            // same LoginID, one RightsType per statement.
            strSql.Append("delete from [RALMEVEL_RightsInRole] where RightsType=1 and LoginID='" + loginId + "' and RoleIndex not in(select id from [RALMEVEL_Role] where LoginID='" + loginId + "');");
            // After the clear on the next statement, the role holds only the RightsType 4, 1 and 3
            // rows that the inserts below add.
            strSql.Append("delete from [RALMEVEL_RightsInRole] where RightsType=3 and LoginID='" + loginId + "' and RoleIndex not in(select id from [RALMEVEL_Role] where LoginID='" + loginId + "');");

            //清除角色原有权限
            strSql.Append("delete from [RALMEVEL_RightsInRole] where LoginID='" + loginId + "' and RoleIndex='" + fromId + "';");

            //菜单栏目
            strSql.Append("insert into [RALMEVEL_RightsInRole](ID,RightsType,RightsName,LoginID,CreateTime,UpdateTime,RoleIndex,Description)");
            // Each matching page row becomes one right with a fresh newid(), taking its caption as
            // RightsName and keeping its description code.
            strSql.Append(" SELECT newid(),4,caption,'" + loginId + "',getdate(),getdate(),'" + fromId + "',description");
            // PageType 2 rows with description codes 100, 200, 300, 400 or 900 become RightsType 4
            // rights.
            strSql.Append(" FROM [RALMEVEL_PageList] with(nolock) where PageType=2 and description in(100,200,300,400,900);");

            //路劲打开发布
            strSql.Append("insert into [RALMEVEL_RightsInRole](ID,RightsType,RightsName,LoginID,CreateTime,UpdateTime,RoleIndex,Description)");
            strSql.Append(" SELECT newid(),4,caption,'" + loginId + "',getdate(),getdate(),'" + fromId + "',description");
            // PageType 8 with code 800, also stored as RightsType 4.
            strSql.Append(" FROM [RALMEVEL_PageList] with(nolock) where PageType=8 and description in(800);");

            //自助发布
            strSql.Append("insert into [RALMEVEL_RightsInRole](ID,RightsType,RightsName,LoginID,CreateTime,UpdateTime,RoleIndex,Description)");
            strSql.Append(" SELECT newid(),4,caption,'" + loginId + "',getdate(),getdate(),'" + fromId + "',description");
            // PageType 9 with code 900 is a separate row from the PageType 2 row with code 900,
            // because the filter includes PageType.
            strSql.Append(" FROM [RALMEVEL_PageList] with(nolock) where PageType=9 and description in(900);");

            //交易类型
            strSql.Append("insert into [RALMEVEL_RightsInRole](ID,RightsType,RightsName,LoginID,CreateTime,UpdateTime,RoleIndex,Description)");
            // These rows use RightsType 1, which the orphan cleanup above also clears.
            strSql.Append(" SELECT newid(),1,caption,'" + loginId + "',getdate(),getdate(),'" + fromId + "',description");
            strSql.Append(" FROM [RALMEVEL_PageList] with(nolock) where PageType=1 ");
            // Only the codes listed are copied, so a PageType 1 page with a code outside this list
            // gets no right.
            strSql.Append(" and description in(700,702,703,704,705,706,707,708,710,711,714,715,716,720,721,722,723);");


            //发布按钮
            strSql.Append("insert into [RALMEVEL_RightsInRole](ID,RightsType,RightsName,LoginID,CreateTime,UpdateTime,RoleIndex,Description)");
            // PageType 3 rows become RightsType 3 rights.
            strSql.Append(" SELECT newid(),3,caption,'" + loginId + "',getdate(),getdate(),'" + fromId + "',description");
            strSql.Append(" FROM [RALMEVEL_PageList] with(nolock) where PageType=3 and description in(10001,10002,10003,10004,10007,10008);");

            // All deletes and inserts run in one ExecuteSql call, in the order they were appended.
            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql.ToString());
        }
        /// <summary>
        /// 更新价格权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateRALMEVELPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Touches only the RightsType 2 rows of the role: it stamps UpdateUser with the login
            // and refreshes UpdateTime, and changes no right itself.
            strSql.Append("update [RALMEVEL_RightsInRole] set UpdateUser='" + EscapeSql(_LoginID) + "',UpdateTime=getdate() where RightsType=2 and LoginID='" + EscapeSql(_LoginID) + "' and RoleIndex='" + EscapeSql(FromID) + "';");

            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql.ToString());
        }
        #endregion 菜单权限 结束==============================
        #region  限额分组


        /// <summary>
        /// 限额分组
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // Counts enabled, non-deleted groups under the parent LimitId into count, so the
            // caller can size its pager.
            string strSql = string.Format(@" select count(1) from [RALMEVEL_TypeGroup] where IsEnabled='1' and IsDelete='0' and TypeGroupParentID='{0}'", EscapeSql(LimitId));
            // The count is read before the page query, so a row added between the two calls can
            // make them disagree.
            count = Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql));
            // Page numbers start at zero: {1} is pagesize and {2} is page, so pagesize 20 with
            // page 2 returns rows 41 to 60, newest LastUpdate first.
            strSql = string.Format(@"SELECT top {1} * FROM(SELECT ROW_NUMBER() OVER ( Order by [LastUpdate] desc ) AS rows, * FROM [RALMEVEL_TypeGroup] where IsEnabled='1' and IsDelete='0' and TypeGroupParentID='{0}' )AS RALMEVEL where rows>{1}*{2}", EscapeSql(LimitId), pagesize, page);
            // Only the first table of the DataSet is returned.
            return Talvirel.DBUtility.DbHelperOptDB.Query(Talvirel.DBUtility.DbHelperOptDB.CreateSql(DBName, strSql)).Tables[0];
        }


        /// <summary>
        /// 显示树形结构
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // Runs the caller's SQL as given, with no escaping, and returns its first result
            // table.
            return Talvirel.DBUtility.DbHelperOptDB.Query(Talvirel.DBUtility.DbHelperOptDB.CreateSql(DBName, sql)).Tables[0];
        }
        /// <summary>
        /// 限额分组数据
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <param name="count"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // The count uses only Sort, matching the filter in the page query below.
            string strSql = string.Format(@" select count(1) from [RALMEVEL_UserLimitType] where Sort='{0}'", EscapeSql(sort));
            count = Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql));
            // Rows are numbered by LimitId, so the order of pages stays fixed while LimitId values
            // do not change.
            strSql = @"SELECT top {1} * FROM(SELECT ROW_NUMBER() OVER ( Order by LimitId ) AS rows, * FROM [RALMEVEL_UserLimitType] where Sort='{0}' "
                +@"   )AS RALMEVEL where rows>{1}*{2}";
            // Slot {0} is the escaped sort, {1} the page size and {2} the zero-based page number.
            strSql = string.Format(strSql, EscapeSql(sort), pagesize, page, EscapeSql(LimitId));
            return Talvirel.DBUtility.DbHelperOptDB.Query(Talvirel.DBUtility.DbHelperOptDB.CreateSql(DBName, strSql)).Tables[0];

        }

        /// <summary>
        /// 编辑限额类型数据
        /// </summary>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // Returns true when ExecuteSql reports more than zero, meaning a row matched LimitId,
            // Sort and LimitType together.
            string strSql = string.Format(@"update [RALMEVEL_UserLimitType] set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", EscapeSql(LimitValue), EscapeSql(LimitId), EscapeSql(Sort), EscapeSql(LimitType));
            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql) > 0;
        }

        /// <summary>
        /// 编辑限额类型数据List
        /// </summary>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType is a comma list; escaping first and then turning each comma into ',' keeps
            // the quotes added here from being escaped.
            string strSql = EscapeSql(LimitType).Replace(",", "','");
            // For example, "A,B" becomes 'A','B' here; an empty string becomes '', which matches
            // only an empty LimitType.
            strSql = string.Concat("'", strSql, "'");
            // Sets the same LimitValue on every listed LimitType under one LimitId, with no Sort
            // filter.
            strSql = string.Format(@"update [RALMEVEL_UserLimitType] set LimitValue='{0}' where LimitId='{1}' and LimitType in ({2})", EscapeSql(LimitValue), EscapeSql(LimitId), strSql);
            // True when ExecuteSql reports more than zero.
            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql) > 0;
        }

        #endregion
        #region 产品类型分组
        /// <summary>
        /// 产品类型分组
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Counts every product type, since this listing has no filter.
            string strSql = "select count(1) from [RALMEVEL_ProductType]";
            count = Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql));
            // Zero-based page: pagesize 10 with page 0 returns rows 1 to 10, in ascending
            // UpdateTime order.
            strSql = string.Format(@"  SELECT top {0} * FROM(SELECT 
                ROW_NUMBER() OVER ( Order by UpdateTime ) AS rows, 
                * FROM [RALMEVEL_ProductType] "
                 + @") AS RALMEVEL where rows>{0}*{1}", pagesize, page);
            return Talvirel.DBUtility.DbHelperOptDB.Query(Talvirel.DBUtility.DbHelperOptDB.CreateSql(DBName, strSql)).Tables[0];
        }
        /// <summary>
        /// 产品类型分组查询
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // The same paging as GetPtypeGroup, limited to one PtypeCode.
            string strSql = string.Format(@"select count(1) from [RALMEVEL_ProductType] where PtypeCode='{0}'", EscapeSql(PtypeCode));
            count = Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql));
            // Here {0} is the page size, {1} the page and {2} the escaped code.
            strSql = string.Format(@"  SELECT top {0} * FROM(SELECT 
                ROW_NUMBER() OVER ( Order by UpdateTime ) AS rows, 
                * FROM [RALMEVEL_ProductType] where PtypeCode='{2}' "
                  + @") AS RALMEVEL where rows>{0}*{1}", pagesize, page, EscapeSql(PtypeCode));
            return Talvirel.DBUtility.DbHelperOptDB.Query(Talvirel.DBUtility.DbHelperOptDB.CreateSql(DBName, strSql)).Tables[0];
        }


        /// <summary>
        /// 判断产品代码是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // A match needs both the code and the name, so the same code with a different name is
            // not found.
            string strSql = string.Concat("select PtypeId from [RALMEVEL_ProductType] where PtypeCode='", EscapeSql(ptypeCode), "' and PtypeName='"
                , EscapeSql(ptypeName), "'");
            // Only the first column of the first row is read, and it must convert to a number
            // above zero for the result to be true.
            return Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql)) > 0;
        }

        /// <summary>
        /// 添加产品信息
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Creator is written as the unquoted number 0, and slot {4} is used for both
            // CreateTime and UpdateTime, as text from DateTime.Now.ToString() on the application
            // side rather than getdate().
            string strSql = string.Format(@"insert into [RALMEVEL_ProductType](PtypeCode,PtypeName,Creator,CreateTime,Comment,UpdateTime) values ('{0}','{1}',{2},'{4}','{3}','{4}')", EscapeSql(ptypeCode), EscapeSql(ptypeName), 0, EscapeSql(comment), DateTime.Now.ToString());
            // True when ExecuteSql reports more than zero.
            return Talvirel.DBUtility.DbHelperOptDB.ExecuteSql(DBName, strSql) > 0;
        }

        /// <summary>
        /// 判断产品代码是否重复
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="ptypeId"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Leaves out the row being edited, so saving a product type with its own unchanged
            // code and name does not find itself.
            string strSql = string.Format(@"select PtypeId from [RALMEVEL_ProductType] where PtypeCode='{0}' and PtypeName='{1}' and PtypeId!='{2}'", EscapeSql(ptypeCode), EscapeSql(ptypeName), EscapeSql(ptypeId));
            // True when another row with the same code and name converts to a PtypeId above zero.
            return Convert.ToInt32(Talvirel.DBUtility.DbHelperOptDB.GetSingle(DBName, strSql)) > 0;
        }
        #endregion 产品类型分组END
    }
}
