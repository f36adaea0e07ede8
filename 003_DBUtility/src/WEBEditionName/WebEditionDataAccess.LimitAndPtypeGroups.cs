/*
 * Runs SQL Server statements for copying permissions, editing limit-group settings and maintaining
 * product-type groups, each against the database named by the DBName argument. Most methods build
 * one SQL text, from resource-string fragments or inline format strings, and run it through a new
 * DbHelperSQL. User values go through EscapeSql, and column names go through QuoteIdentifier.
 * Paged readers first run a count query into the ref count, then fetch the row window from page+1
 * to page+pagesize. Write methods return true when ExecuteSql reports more than zero affected
 * rows.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Wraps a name in square brackets and doubles any inner ']' so it can serve as a SQL
        /// Server identifier. A null name returns null. For example, "ab]c" becomes "[ab]]c]". An
        /// already bracketed "[x]]y]" is first unwrapped to "x]y" and then rewrapped as "[x]]y]",
        /// so it is not wrapped twice.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            if (name == null)
            {
                return null;
            }
            string trimmed = name.Trim();
            // The length check keeps a lone "[" or "]" from being treated as an already bracketed
            // name.
            if (trimmed.Length >= 2 && trimmed[0] == '[' && trimmed[trimmed.Length - 1] == ']')
            {
                trimmed = trimmed.Substring(1, trimmed.Length - 2).Replace("]]", "]");
            }
            return "[" + trimmed.Replace("]", "]]") + "]";
        }

        #region 权限复制

        /// <summary>
        /// Builds one batch by alternating resource SQL fragments with the escaped ids. The first
        /// seven fragments take the target login, and the rest alternate between the source id and
        /// the target login. The method returns ExecuteSql's result unchanged.
        /// </summary>
        public override int CopyWLTBasicRights(string _LoginID, string FromID,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder sb = strSql;
            string loginId = EscapeSql(_LoginID);
            string fromId = EscapeSql(FromID);
            string[] strCollection = new string[]
            {
                DataAccessHelpers.ResourceStrings.GetString(54004), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54095), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54190), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54285), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54380), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54475), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54665), loginId,
                DataAccessHelpers.ResourceStrings.GetString(54795), fromId,
                DataAccessHelpers.ResourceStrings.GetString(54902), loginId,
                DataAccessHelpers.ResourceStrings.GetString(55032), fromId,
                DataAccessHelpers.ResourceStrings.GetString(55139), loginId,
                DataAccessHelpers.ResourceStrings.GetString(55269), fromId,
                DataAccessHelpers.ResourceStrings.GetString(55376), loginId,
                DataAccessHelpers.ResourceStrings.GetString(55506), fromId,
                DataAccessHelpers.ResourceStrings.GetString(55613), loginId,
                DataAccessHelpers.ResourceStrings.GetString(55743), fromId,
                DataAccessHelpers.ResourceStrings.GetString(55850), loginId,
                DataAccessHelpers.ResourceStrings.GetString(55980), fromId,
                DataAccessHelpers.ResourceStrings.GetString(16124)
            };
            StringBuilder strSql_ = DataAccessHelpers.StringBuilderAppender.Append(sb, string.Concat(strCollection));
            // sb and strSql refer to the same builder, so the text appended through sb is what
            // gets executed here.
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(strSql));
        }

        /// <summary>
        /// Uses the same pattern as CopyWLTBasicRights, with three fragments: the target login
        /// twice, then the source id.
        /// </summary>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder sb = strSql;
            string[] strCollection = new string[7];
            strCollection[0] = DataAccessHelpers.ResourceStrings.GetString(56087);
            strCollection[1] = EscapeSql(_LoginID);
            strCollection[2] = DataAccessHelpers.ResourceStrings.GetString(56192);
            strCollection[3] = EscapeSql(_LoginID);
            strCollection[4] = DataAccessHelpers.ResourceStrings.GetString(56346);
            strCollection[5] = EscapeSql(FromID);
            strCollection[6] = DataAccessHelpers.ResourceStrings.GetString(16124);
            StringBuilder str_ = DataAccessHelpers.StringBuilderAppender.Append(sb, string.Concat(strCollection));
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(strSql));
        }


        #endregion

        #region 权限新的界面

        #region 修改权限设置 展业系统


        /// <summary>
        /// The count query and the page query are separate round trips, and the cast requires the
        /// first scalar to be a boxed int.
        /// </summary>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count,string DBName)
        {

            string strsql = string.Format(DataAccessHelpers.ResourceStrings.GetString(56478), EscapeSql(LimitId));
            count = (int)new DbHelperSQL(DBName).GetSingle(strsql);


            // The window bounds treat page as a row offset, not a page number. For example,
            // page=20 and pagesize=10 request rows 21 through 30.
            string sql = string.Format(DataAccessHelpers.ResourceStrings.GetString(56672), EscapeSql(LimitId), (page+1), page + pagesize);
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(27712)];
        }

        public override DataTable GetTreeTabel(string DBName,string sql)
        {

            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(27716)];

        }

        /// <summary>
        /// The total count is taken from a resource query built with the escaped sort value.
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {

            string sql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(57622), EscapeSql(sort), DataAccessHelpers.ResourceStrings.GetString(75));
            count = (int)new DbHelperSQL(DBName).GetSingle(sql);

            // Rows are numbered by LimitId ascending to pick the window, and the selected rows are
            // then re-sorted by Sort descending.
            string sqlspt = @"  select * from (select ROW_NUMBER() over(order by [LimitId] asc) 行号 ,sort,LName,RName,LocationId,LimitId, ";
            // The column reads '支持' when some Belrator_BasicRights row at the same LocationId has
            // [SELECT]='1' and its RightsId is granted to LimitId for login 'Guest'; otherwise it
            // reads '不支持'. The next column applies the same test to [UPDATE].
            sqlspt += @"CASE when exists(select top 1 * from [Belrator_BasicRights] WHERE LocationId = Belrator_UserLimitType.LocationId AND [SELECT]='1' AND RightsId in (select RightsId from Belrator_UserRights WHERE LimitId = '{3}' and LoginId = 'Guest')) then '支持' else '不支持' end as [SELECT] ";
            sqlspt += @",CASE when exists(select top 1 * from [Belrator_BasicRights] WHERE LocationId = Belrator_UserLimitType.LocationId AND [UPDATE]='1' AND RightsId in (select RightsId from Belrator_UserRights WHERE LimitId = '{3}' and LoginId = 'Guest')) then '支持' else '不支持' end as [UPDATE] ";
            sqlspt += @"from Belrator_UserLimitType ";
            sqlspt += @")A where 行号 between '{1}' and '{2}' order by [Sort] desc ";
            // Format arguments map as {1}/{2} to the window bounds and {3} to the escaped LimitId.
            string s = string.Format(sqlspt, EscapeSql(sort), (page + 1), (page + pagesize), EscapeSql(LimitId));
            return new DbHelperSQL(DBName).Query(s).Tables[DataAccessHelpers.IntConstants.GetIndex(27744)];
        }


        /// <summary>
        /// LimitType names the column to set, so it is bracketed by QuoteIdentifier rather than
        /// quoted as a value. The Sort value is written in the same statement.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType,string DBName)
        {

            string sql = string.Format(@"update Belrator_UserLimitType set {0}='{1}',[Sort]='{3}'
where LimitId='{2}'
", QuoteIdentifier(LimitType), EscapeSql(LimitValue), EscapeSql(LimitId), EscapeSql(Sort));

            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }




        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType,string DBName)
        {
            // Single quotes in LimitType are doubled here directly instead of going through
            // EscapeSql. The escaped value is then passed with a leading and trailing "%" to
            // TextFormatter.Format and sent to the procedure as @ObjectPath.
            string replacevalue = LimitType.Replace("'", "''");

            replacevalue = DataAccessHelpers.TextFormatter.Format("%", replacevalue, "%");

            string sql = string.Format(@"DECLARE	@return_value int

EXEC	@return_value = [dbo].[UpdateUserLimitByCurrentObject]
		@ObjectPath = '{2}',
		@Value = '{0}',
		@Indicator = '{1}'
", EscapeSql(LimitValue), EscapeSql(LimitId), replacevalue);
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }
        #endregion


        #region 客户分类权限管理


        /// <summary>
        /// Counts every row of VIEW_PtypeGroup; there is no filter, unlike GetPtypeGroupSet.
        /// </summary>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count,string DBName)
        {
            string sqlcoutn = "select count(*) from VIEW_PtypeGroup";

            count = (int)new DbHelperSQL(DBName).GetSingle(sqlcoutn);

            // Rows are numbered by ptypeCode, so the page contents depend on that ordering.
            string sql = string.Format(@"SELECT * FROM (select ROW_NUMBER() over(order by ptypeCode asc) 行号, * FROM VIEW_PtypeGroup)A WHERE 行号 between {0} and {1}", (page + 1), page + pagesize);
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(27780)];
        }


        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count,string DBName)
        {
            string sqlcount = string.Format(@"select count(*) from VIEW_PtypeGroupSet where ptypeCode = '{0}'", EscapeSql(PtypeCode));
            count = (int)new DbHelperSQL(DBName).GetSingle(sqlcount);


            // Here {2} carries the escaped code, while {0} and {1} are the window bounds.
            string sql = string.Format(@"SELECT * FROM (select ROW_NUMBER() over(order by ptypeCode asc) 行号,* FROM VIEW_PtypeGroupSet where ptypeCode ='{2}')A WHERE 行号 between {0} and {1}", (page + 1), page + pagesize, EscapeSql(PtypeCode));
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(27788)];
        }


        /// <summary>
        /// Returns true when any existing group already uses the given code or the given name, so a
        /// clash on either one blocks the insert.
        /// </summary>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName,string DBName)
        {
            string[] collection = new string[6];
            collection[0] = "select count(*) from ACC_PtypeGroup where ";
            collection[1] = "[ptypeCode] = '";
            collection[2] = EscapeSql(ptypeCode);
            collection[3] = "' or ";
            collection[4] = "[ptypeName] = '";
            collection[5] = EscapeSql(ptypeName) + "' ";
            string sql = string.Concat(collection);

            return ((int)new DbHelperSQL(DBName).GetSingle(sql)) > 0;
        }




        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment,string DBName)
        {
            // create_user_id is always written as "0". createtime is the local clock formatted as
            // text.
            string sql = string.Format(@"insert into ACC_PtypeGroup([ptypeCode],[ptypeName],[create_user_id],[comment],[createtime]) values('{0}','{1}','{2}','{3}','{4}')", EscapeSql(ptypeCode), EscapeSql(ptypeName), "0", EscapeSql(comment),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }



        /// <summary>
        /// Works like InsertCheckPtypeCode but excludes the row with ptypeId, so a group that keeps
        /// its own code or name is not reported as a duplicate.
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName,string DBName)
        {
            string[] collection = new string[8];
            collection[0] = "select count(*) from ACC_PtypeGroup where ";
            collection[1] = "([ptypeCode] = '";
            collection[2] = EscapeSql(ptypeCode);
            collection[3] = "' or ";
            collection[4] = "[ptypeName] = '";
            collection[5] = EscapeSql(ptypeName) + "') and ptype_id<>'";
            collection[6] = EscapeSql(ptypeId) + "'";
            collection[7] = DataAccessHelpers.ResourceStrings.GetString(75);
            string sql = string.Concat(collection);

            return ((int)new DbHelperSQL(DBName).GetSingle(sql)) > 0;
        }



        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment,string DBName)
        {
            // The id fills {0} in the WHERE clause, while the other values fill {1} to {3} in the
            // SET list.
            string sql = string.Format(@" update ACC_PtypeGroup set ptypeCode='{1}',ptypeName='{2}',comment='{3}' where ptype_id='{0}' ", EscapeSql(ptypeId), EscapeSql(ptypeCode), EscapeSql(ptypeName), EscapeSql(comment));
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }


        public override bool DelPtypeGroup(string ptypeId,string DBName)
        {
            // Deletes the group and its ACC_CustPtypeRlation links in one batch, so both
            // statements run in a single ExecuteSql call.
            string sql = DataAccessHelpers.TextFormatter.Format("delete ACC_PtypeGroup where ptype_id='", EscapeSql(ptypeId), "';");
            sql = DataAccessHelpers.SqlClauseBuilder.Append(sql, "delete ACC_CustPtypeRlation where ptype_id='", EscapeSql(ptypeId), "';");
            return new DbHelperSQL(DBName).ExecuteSql(sql) > 0;
        }
        #endregion

        #endregion
    }
}
