/*
 * Builds SQL text from numbered resource strings or inline queries joined with caller values, and
 * runs it on the connection string that strWellNetString derives from DBName. Paged readers run in
 * two steps: a scalar count query sets the ref count, then a second query fetches one page from
 * pagesize and page. Writers return either the helper's affected-row int or a bool that is true
 * when it is above zero. The check methods return true when any conflicting row exists, so callers
 * run InsertCheckPtypeCode or EditCheckPtypeCode themselves before AddPtypeGroup or
 * EditPtypeGroup, which do not check.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 智能柜
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 复制基本权限
        /// </summary>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Both ids pass through EscapeLiteral before they are placed between the resource
            // fragments.
            _LoginID = EscapeLiteral(_LoginID);
            FromID = EscapeLiteral(FromID);
            StringBuilder JZPtype = new StringBuilder();
            // The array alternates fragment and value. _LoginID fills the first seven value slots,
            // then _LoginID and FromID alternate. Fragment 16124 closes the text, as it does in
            // UpdateWLTPriceRights, and the whole text runs as one batch.
            JZPtype.Append(string.Concat(new string[]
            {
                DataAccessHelpers.ResourceStrings.GetString(54004), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54095), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54190), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54285), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54380), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54475), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54665), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(54795), FromID,
                DataAccessHelpers.ResourceStrings.GetString(54902), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(55032), FromID,
                DataAccessHelpers.ResourceStrings.GetString(55139), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(55269), FromID,
                DataAccessHelpers.ResourceStrings.GetString(55376), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(55506), FromID,
                DataAccessHelpers.ResourceStrings.GetString(55613), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(55743), FromID,
                DataAccessHelpers.ResourceStrings.GetString(55850), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(55980), FromID,
                DataAccessHelpers.ResourceStrings.GetString(16124)
            }));
            // The helper's int is returned unchanged rather than turned into a bool.
            return _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), JZPtype.ToString());

        }

        /// <summary>
        /// 更新基本权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            // Uses the same fragment-then-value layout as CopyWLTBasicRights: _LoginID twice,
            // FromID once, then closing fragment 16124.
            StringBuilder Update = new StringBuilder();
            Update.Append(string.Concat(new string[]
            {
                DataAccessHelpers.ResourceStrings.GetString(56087), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(56192), _LoginID,
                DataAccessHelpers.ResourceStrings.GetString(56346), FromID,
                DataAccessHelpers.ResourceStrings.GetString(16124)
            }));
            return _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), Update.ToString());

        }

        /// <summary>
        /// 获取物料级别分组
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // LimitId is format argument {0} here. In the page query below, LimitId, pagesize and
            // page are {0}, {1} and {2}, so each template must use those positions.
            string sqlcount = string.Format(DataAccessHelpers.ResourceStrings.GetString(56478), LimitId);

            // count is written before the page is read, so it holds the full total for any page
            // and is already set if the page query throws.
            count = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sqlcount);
            string sql2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(661744), LimitId, pagesize, page);
            return _DBHelper.WltSqlHelper.ExecuteDataTable(_DBHelper.CommonFun.strWellNetString(DBName), sql2, CommandType.Text);
        }

        /// <summary>
        /// 获取 树形菜单
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The caller's sql runs as given; this method adds no filter or paging.
            return _DBHelper.WltSqlHelper.ExecuteDataTable(_DBHelper.CommonFun.strWellNetString(DBName), sql, CommandType.Text);
        }


        /// <summary>
        /// 人员权限设置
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
            // A closing quote is appended here, so fragment 57622 must end by opening a literal
            // that the escaped sort completes.
            string sqlcount = DataAccessHelpers.ResourceStrings.GetString(57622) + EscapeLiteral(sort) + "'";
            count = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sqlcount);
            // The arguments are {0} sort, {1} pagesize, {2} page and {3} LimitId. LimitId filters
            // only this page query, so the total in count depends on sort alone.
            string sqlcount2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(663024), EscapeLiteral(sort), pagesize, page, EscapeLiteral(LimitId));
            return _DBHelper.WltSqlHelper.ExecuteDataTable(_DBHelper.CommonFun.strWellNetString(DBName), sqlcount2, CommandType.Text);

        }

        /// <summary>
        /// 修改物料级别分组
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <param name="LimitType"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {

            string sql = "";
            // The four escaped values map to {0} LimitValue, {1} LimitId, {2} Sort and {3}
            // LimitType.
            sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(58399), EscapeLiteral(LimitValue), EscapeLiteral(LimitId), EscapeLiteral(Sort), EscapeLiteral(LimitType));
            // An update that matches no rows returns false rather than throwing.
            return _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), sql) > 0;
        }


        /// <summary>
        /// Rewrites LimitType into a quoted literal and uses it with LimitValue and LimitId in
        /// template 58613; returns true when any row changed.
        /// </summary>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            string sql = "";
            // Every occurrence of resource string 64 in LimitType is replaced with resource string
            // 13738. A null LimitType throws NullReferenceException here.
            string LimitDesc = LimitType.Replace(DataAccessHelpers.ResourceStrings.GetString(64), DataAccessHelpers.ResourceStrings.GetString(13738));
            // The surrounding quotes are added here, so template 58613 must place {2} without
            // quotes of its own.
            LimitDesc = "'" + LimitDesc + "'";
            sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(58613), LimitValue, LimitId, LimitDesc);
            return _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), sql) > 0;
        }

        /// <summary>
        /// 获取物料级别分
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Pairs each BD_GoodsPTypeAssociation row with Sys_GroupRecord rows whose hyphen-free
            // LimitValue shares its first eight characters. For example, LimitValue '1234-5678-9'
            // becomes '123456789', and LEFT(...,8) is '12345678'. Because of the left join, an
            // association row with no match still counts once, and a row matching two group
            // records counts twice.
            string sqlCount = "select count(1) from (select ROW_NUMBER() Over( OrDER BY h.LevelId, convert(int,f.LimitValue))as No,h.LevelId,h.LevelName from (select p.PTypeAssociationId as LevelId,p.PTypeID+'('+p.PTypeName+')' as LevelName from dbo.BD_GoodsPTypeAssociation p)h left join" +
            " (select x.LimitValue,REPLACE(LimitValue,'-','') as Sorts from dbo.Sys_GroupRecord x)  f  on LEFT(h.LevelId,8)=LEFT(f.Sorts,8))cc ";
            // The scalar result is copied into count, and no filter argument is involved.
            int k = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sqlCount);

            count = k;
            // Only pagesize {0} and page {1} are supplied, so the page spans the whole set rather
            // than one group.
            string sql2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(664126), pagesize, page);
            return _DBHelper.WltSqlHelper.ExecuteDataTable(_DBHelper.CommonFun.strWellNetString(DBName), sql2, CommandType.Text);

        }



        /// <summary>
        /// 获取物料级别分组详细数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="PtypeCode"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // PtypeCode is {0} in the count template but {2} in the page template below, after
            // pagesize and page.
            string sqlCount = string.Format(DataAccessHelpers.ResourceStrings.GetString(402925), PtypeCode);
            int k = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sqlCount);
            // The total is stored before the page query runs.
            count = k;
            string sql2 = string.Format(DataAccessHelpers.ResourceStrings.GetString(665008), pagesize, page, PtypeCode);

            return _DBHelper.WltSqlHelper.ExecuteDataTable(_DBHelper.CommonFun.strWellNetString(DBName), sql2, CommandType.Text);
        }


        /// <summary>
        /// 添加检测物料级别
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            string sql = "";
            // Either a matching code or a matching name counts as a conflict, so duplicating just
            // one of them still returns true.
            sql = "select count(1) from BD_GoodsPTypeAssociation where PTypeCode='" + EscapeLiteral(ptypeCode) + "' or PTypeName='" + EscapeLiteral(ptypeName) + "' ";
            int sum = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sql);
            // true means the code or name is already taken, and the caller should not go on to
            // insert.
            return sum > 0;

        }


        /// <summary>
        /// 添加物料级别分组
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = "";
            // The arguments are {0} code, {1} name, {2} the value from
            // IntConstants.GetIndex(102628), {3} comment and {4} DateTime.Now.ToString(). ToString
            // uses the current thread culture, so the stored timestamp text depends on the
            // server's regional settings.
            sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(60445), EscapeLiteral(ptypeCode), EscapeLiteral(ptypeName), DataAccessHelpers.IntConstants.GetIndex(102628), EscapeLiteral(comment), DateTime.Now.ToString());
            int sum = _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), sql);
            return sum > 0;
        }

        /// <summary>
        /// 添加检测物料级别(修改用的)
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Same check as InsertCheckPtypeCode, but the row being edited is left out so that its
            // own code and name do not count as a conflict.
            string sql = "";
            // The parentheses make the PTypeID exclusion apply to both the code and the name test;
            // without them, AND would bind only to the name test. Saving record 'A' with its own
            // unchanged code finds no rows and returns false.
            sql = "select count(1) from BD_GoodsPTypeAssociation where (PTypeCode='" + EscapeLiteral(ptypeCode) + "' or PTypeName='" + EscapeLiteral(ptypeName) + "' ) and PTypeID != '" + EscapeLiteral(ptypeId) + "'";
            int sum = _DBHelper.WltSqlHelper.ExecteScalar(_DBHelper.CommonFun.strWellNetString(DBName), sql);
            return sum > 0;
        }

        /// <summary>
        /// 修改物料级别分组
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="ptypeId"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            string sql = "";
            // ptypeId is passed last as {3}, after the three new field values.
            sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(60660), EscapeLiteral(ptypeCode), EscapeLiteral(ptypeName), EscapeLiteral(comment), EscapeLiteral(ptypeId));
            int sum = _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), sql);
            // false when no row has that id.
            return sum > 0;
        }


        /// <summary>
        /// 删除物料级别
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // The LimitType=1 rows that share the LimitValue of the given record are deleted
            // first, because the subquery reads that record, which the next statement removes. If
            // no record has the id, the subquery yields NULL and the comparison matches nothing.
            string sql = "delete from Sys_GroupRecord where LimitType=1 and LimitValue = (select LimitValue from Sys_GroupRecord where RecordID='" + EscapeLiteral(ptypeId) + "') ";
            // The trailing space on the previous string separates the two DELETE statements within
            // the one batch.
            sql += "delete from Sys_GroupRecord where LimitType=0 and RecordID='" + EscapeLiteral(ptypeId) + "'";
            // Both deletes are sent in one call, and true depends only on the helper's combined
            // int being above zero.
            return _DBHelper.WltSqlHelper.ExecuteNonQueryInt(_DBHelper.CommonFun.strWellNetString(DBName), sql) > 0;
        }
    }
}
