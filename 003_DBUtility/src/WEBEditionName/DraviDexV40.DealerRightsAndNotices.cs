/*
 * Implements dealer rights updates, dealer company-tree queries and dealer notice listing and
 * insertion for one database edition. Each method builds one SQL string or batch and passes it to
 * DbHelperSQLP with the connection string found by DBName. Caller strings are passed through
 * EscapeSqlValue before being quoted into the SQL, while the paging integers are formatted in
 * directly. The methods share no state and need no call order; each returns either the ExecuteSql
 * result or the first table of a Query result.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Security;
using System.Security.Permissions;
using DBUtility;
using System.Data.SQLite;
using System.Web;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40:BaseWEBEditionName
    {
        #region 权限复制，相同权限复制
        /// <summary>
        /// Sends five UPDATE statements as one semicolon-joined batch: the first two set
        /// ButtonValue 'true' on loginid's own CanQueryAll and CanDelete rows, and the last three
        /// set it on fromid's BanAllBillEdit, NAbleEditCost and CanPrint rows, stamping loginid as
        /// CreateBy. No rows are inserted, so a KeyID the user lacks stays absent.
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("UPDATE userrights set ButtonValue='true' where UserID='" + EscapeSqlValue(loginid) + "' and KeyID='CanQueryAll';");
            mySql.Append("UPDATE userrights set ButtonValue='true',CreateBy='" + EscapeSqlValue(loginid) + "' where UserID='" + EscapeSqlValue(loginid) + "' and KeyID='CanDelete';");
            // DateTime.Now is read once per statement, so if a second boundary passes while the
            // batch is built, the three CreateDate values can differ.
            mySql.Append("UPDATE userrights set ButtonValue='true',CreateBy='" + EscapeSqlValue(loginid) + "',CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where UserID='" + EscapeSqlValue(fromid) + "' and KeyID='BanAllBillEdit';");
            mySql.Append("UPDATE userrights set ButtonValue='true',CreateBy='" + EscapeSqlValue(loginid) + "',CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where UserID='" + EscapeSqlValue(fromid) + "' and KeyID='NAbleEditCost';");
            mySql.Append("UPDATE userrights set ButtonValue='true',CreateBy='" + EscapeSqlValue(loginid) + "',CreateDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where UserID='" + EscapeSqlValue(fromid) + "' and KeyID='CanPrint'");

            return DbHelperSQLP.ExecuteSql(DbHelper.PubConstant.GetConnectionString(DBName), mySql.ToString());
        }
        #endregion
        #region 经销商价格权限复制，相同权限复制
        /// <summary>
        /// Sets LimitValue 'true' on every DealerRights row of fromid whatever its LimitType, and
        /// records loginid in both CreateBy and ModifyBy; loginid's own rows are left untouched.
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("update DealerRights set LimitValue='true',CreateBy='" + EscapeSqlValue(loginid) + "',ModifyBy='" + EscapeSqlValue(loginid) + "'  where UserID='" + EscapeSqlValue(fromid) + "'");
            return DbHelperSQLP.ExecuteSql(DbHelper.PubConstant.GetConnectionString(DBName), mySql.ToString());
        }
        #endregion
        #region 修改经销商权限
        /// <summary>
        /// Changes the value of a single LimitType for one user; when no row matches, nothing is
        /// inserted.
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder mySql = new StringBuilder();
            mySql.Append("update DealerRights set LimitValue='" + EscapeSqlValue(limitvalue) + "'  where UserID='" + EscapeSqlValue(userid) + "' and LimitType='" + EscapeSqlValue(limittype) + "'");
            return DbHelperSQLP.ExecuteSql(DbHelper.PubConstant.GetConnectionString(DBName), mySql.ToString());
        }
        #endregion

        #region 获取经销商手机端分子公司树
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds a root row (DepartmentID 0, DepartmentType 1) plus one row per freecommodity
            // group (DepartmentType 2), and ordering by DepartmentType places the root first.
            // IfAgent counts distinct UserCode, IDCode and Name groups among userinfo rows with
            // AgentStyle 1; company rows count only users in that FCompanyID. For example, three
            // such users where two share all three fields give 2. The output FCompanyID column is
            // null in every row, and the company id appears as DepartmentID.
            strSql.Append(@"select * from (SELECT 0 as DepartmentID,'全国' as DepartmentID_text,
(SELECT count(*) from (select UserId from userinfo where AgentStyle= 1  GROUP BY UserCode,IDCode,Name) b) AS IfAgent,null as FCompanyID,1 as DepartmentType    
 union all SELECT
	
	freecommodity.FCompanyID,freecommodity.FCompanyID_text,
(SELECT
	Count(UserID)
FROM
	(
		(
			SELECT
				userinfo.UserID
			FROM
				userinfo
			WHERE
				(userinfo.AgentStyle = 1)
			AND (
				userinfo.FCompanyID = freecommodity.FCompanyID
			)
			GROUP BY
				UserCode,
				IDCode,
				NAME
		) b
	)) AS IfAgent	,null as FCompanyID,2 as DepartmentType
FROM
	freecommodity
 GROUP BY
	freecommodity.FCompanyID_text )temp order by DepartmentType");
            return DbHelperSQLP.Query(DbHelper.PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }

        #endregion

        #region 获取经销商服务端分子公司树

        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same shape as the mobile tree, but it groups by both FCompanyID and FCompanyID_text,
            // so two company ids that share one text each get their own row.
            strSql.Append(@"select * from (SELECT 0 as DepartmentID,'全国' as DepartmentID_text,
(SELECT count(*) from (select UserId from userinfo where AgentStyle= 1  GROUP BY UserCode,IDCode,Name) b) AS IfAgent,null as FCompanyID,1 as DepartmentType    

 union all SELECT
	
	freecommodity.FCompanyID,freecommodity.FCompanyID_text,
(SELECT
	Count(UserID)
FROM
	(
		(
			SELECT
				userinfo.UserID
			FROM
				userinfo
			WHERE
				(userinfo.AgentStyle = 1)
			AND (
				userinfo.FCompanyID = freecommodity.FCompanyID
			)
			GROUP BY
				UserCode,
				IDCode,
				NAME
		) b
	)) AS IfAgent,null as FCompanyID,2 as DepartmentType
FROM
	freecommodity
 GROUP BY
	freecommodity.FCompanyID,freecommodity.FCompanyID_text)temp order by DepartmentType");
            return DbHelperSQLP.Query(DbHelper.PubConstant.GetConnectionString(DBName), strSql.ToString()).Tables[0];
        }
        #endregion

        #region 获取经销商公告列表
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // Only BeginDate is filtered, and both bounds are inclusive; if just one date is
            // given, a one-sided bound is used, and if both are empty, no date clause is added.
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(" and BeginDate >='{0}' and BeginDate <='{1}' ", EscapeSqlValue(begindate), EscapeSqlValue(enddate)));
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(" and BeginDate <='{0}' ", EscapeSqlValue(enddate)));
            }
            else if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(string.Format(" and BeginDate >='{0}' ", EscapeSqlValue(begindate)));
            }
            if (!string.IsNullOrEmpty(title))
            {
                // Matches the title anywhere in the text; an empty or null title adds no
                // condition.
                strWhere.Append(string.Format(" and Title like '%{0}%'", EscapeSqlValue(title)));
            }
            else
            {
                strWhere.Append(string.Format(""));
            }
            StringBuilder strSql2 = new StringBuilder();
            // The count uses the same WHERE text as the page query, so the total returned through
            // count matches the rows that are paged.
            strSql2.Append(string.Format("select count(1) from systemnotes where NoticeType in(0,1)   {0}", strWhere.ToString()));
            count = Convert.ToInt32(DbHelperSQLP.GetSingle(DbHelper.PubConstant.GetConnectionString(DBName), strSql2.ToString()));
            StringBuilder strSql3 = new StringBuilder();
            // The offset is (page-1)*pagesize, so page 3 with pagesize 20 gives limit 20 offset
            // 40, and page 1 starts at 0. Only NoticeType 0 and 1 are listed, so the type-2 rows
            // written by NewNotice do not appear here.
            strSql3.Append(string.Format("SELECT Title,CreateBy,CreateDate,BeginDate,EndDate,Object2 from systemnotes where NoticeType in(0,1)  {2} order by CreateDate desc limit {0} offset ({1}-1)*{0}", pagesize, page, strWhere.ToString()));
            return DbHelperSQLP.Query(DbHelper.PubConstant.GetConnectionString(DBName), strSql3.ToString()).Tables[0];
        }
        #endregion


        #region 新增经销商公告

        /// <summary>
        /// Inserts one systemnotes row with NoticeType '2'. CreateDate takes the caller's
        /// createtime rather than the clock, and imageBytes is stored as text in Object2, the
        /// column the list query returns.
        /// </summary>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into systemnotes (NoticeType,NoticeID,CreateBy,CreateDate,BeginDate,EndDate,Title,Content,Object2,FromType) values(");
            strSql.Append("'2',");
            strSql.Append("'" + EscapeSqlValue(noticeid) + "',");
            strSql.Append("'" + EscapeSqlValue(loginid) + "',");
            strSql.Append("'" + EscapeSqlValue(createtime) + "',");
            strSql.Append("'" + EscapeSqlValue(begindate) + "',");
            strSql.Append("'" + EscapeSqlValue(enddate) + "',");
            strSql.Append("'" + EscapeSqlValue(title) + "',");
            strSql.Append("'" + EscapeSqlValue(content) + "',");
            strSql.Append("'" + EscapeSqlValue(imageBytes) + "',");
            // FromType receives the server's current time, formatted as yyyy-MM-dd HH:mm:ss.
            strSql.Append("'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            strSql.Append(")");
            return DbHelperSQLP.ExecuteSql(DbHelper.PubConstant.GetConnectionString(DBName), strSql.ToString());
        }

        #endregion
    }
}
