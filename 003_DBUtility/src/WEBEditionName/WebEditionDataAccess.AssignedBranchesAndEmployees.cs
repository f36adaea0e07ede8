/*
 * Builds SQL text with string formatting and runs it on the connection that PublicMethod returns
 * for the given database name, for two jobs: paging and counting departments, and looking up
 * visible employees. Each DataTable method passes its result through DES and then DBC before
 * returning it. The three employee queries share one join chain, from t_emps through t_emppost and
 * t_posts to t_depts. Each method builds its own SQL, so calls hold no shared state and need no
 * set order.
 */
using DBUtility;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// page is a zero-based row offset, not a page number: page=20, pagesize=10 gives row
        /// numbers 21 to 30 of parid's child departments, ordered by depid.
        /// </summary>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            #region
            string strSql = "SELECT tb.* FROM (SELECT row_number() over(order by depid) as rid,depid,depname FROM [t_depts] where parentid='{0}' ) tb WHERE rid BETWEEN {1} AND {2}";
            strSql = string.Format(strSql, EscapeSqlText(parid), page + 1, page + pagesize);
            DataTable source = PublicMethod.ExecuteDataTableDB(PublicMethod.GetConnection(DBName), strSql);
            return PublicMethod.DBC(PublicMethod.DES(source));
            #endregion
        }
        public override int GetBranchCountBack(string parid,string DBName)
        {
            #region
            // Unlike GetBranchBack, parid is not compared with parentid here; its escaped text is
            // placed directly after the IsVisible test, so whatever it holds becomes the rest of
            // the WHERE clause.
            string strSql = string.Format("SELECT count(depid) as deptCount FROM [t_depts] where IsVisible = '1'{0} ", EscapeSqlText(parid));

            return Convert.ToInt32(PublicMethod.ExecuteScalarDB(PublicMethod.GetConnection(DBName), strSql));
            #endregion
        }
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            #region
            string strWhere = string.Empty;
            // A given parid of "0" adds no department filter, while any other value restricts rows
            // to that depid; Convert.ToInt32 throws on text that is not a number.
            if (PublicMethod.CheckObjNull(parid) == false)
            {
                //部门ID不为0
                if (Convert.ToInt32(parid) != 0)
                {
                    strWhere = string.Format(" and t_depts.depid = {0} ", parid);
                }
            }
            else
            {
                strWhere = " and t_depts.depid in(body)";
            }

            // aSel "1" matches the department name and "2" matches the display name; any other
            // aSel, or an empty condition, adds no text filter, so only the department scope
            // applies.
            if (aSel.Equals("1"))
            {
                //按部门查询
                if (aCondition != "")
                {
                    strWhere += string.Format(" and t_depts.depname like '%{0}%' ", EscapeSqlText(aCondition));
                }
            }
            else if (aSel.Equals("2"))
            {
                //输入关键字查询
                if (aCondition != "")
                {
                    strWhere += string.Format(" and t_emps.DisplayName like '%{0}%' ", EscapeSqlText(aCondition));
                }
            }
            string strSql = string.Format(@"SELECT t_emps.cardid, t_emps.DisplayName,t_emps.ShortName,t_emps.email,t_emps.SortID,t_emps.IsVisible,t_emps.TrueName,t_emps.Sex,t_emps.Mobile,t_emps.telephone,
                                            t_depts.DepName, t_posts.PostName FROM t_emps INNER JOIN t_emppost ON t_emps.CardID = t_emppost.CardID 
                                             INNER JOIN t_posts ON t_emppost.PostID = t_posts.PostID INNER JOIN t_depts ON t_posts.DepID = t_depts.DepID WHERE t_emps.IsVisible='1' {0}", strWhere);
            DataTable source = PublicMethod.ExecuteDataTableDB(PublicMethod.GetConnection(DBName), strSql);
            return PublicMethod.DBC(PublicMethod.DES(source));
            #endregion
        }
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            #region
            string strWhere = string.Empty;
            //姓名
            if ("1".Equals(aSel))
            {
                // Spaces are stripped from the stored display name but not from the condition, so
                // a stored "Li Ming" matches "LiMing", but the condition "Li Ming" finds nothing.
                strWhere += string.Format(" and replace(t_emps.displayname,' ','') like '%{0}%'", EscapeSqlText(aCondition));
            }
            //手机号
            else if ("2".Equals(aSel))
            {
                // An aSel other than "1" or "2" leaves strWhere empty and returns every visible
                // employee.
                strWhere += string.Format(" and t_emps.mobile like '%{0}%'", EscapeSqlText(aCondition));//手机号
            }
            string strSql = string.Format(@"SELECT t_emps.cardid, t_emps.DisplayName,t_emps.ShortName,t_emps.email,t_emps.SortID,t_emps.IsVisible,t_emps.Sex,t_emps.Mobile,t_depts.DepName, t_posts.PostName 
                            FROM t_emps 
                            INNER JOIN t_emppost ON t_emps.CardID = t_emppost.CardID
                            INNER JOIN t_posts ON t_emppost.PostID = t_posts.PostID 
                            INNER JOIN t_depts ON t_posts.DepID = t_depts.DepID 
                            WHERE t_emps.IsVisible='1' {0}", strWhere);
            DataTable source = PublicMethod.ExecuteDataTableDB(PublicMethod.GetConnection(DBName), strSql);
            return PublicMethod.DBC(PublicMethod.DES(source));
            #endregion
        }
        /// <summary>
        /// Same search as GetOriginatorSList with DepID added to the columns; strWhere is appended
        /// verbatim after the built query, so it must begin with a connector such as " and".
        /// </summary>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            #region
            string strSelWhere = string.Empty;
            //姓名
            if ("1".Equals(aSel))
            {
                strSelWhere += string.Format(" and replace(t_emps.displayname,' ','') like '%{0}%'", EscapeSqlText(aCondition));
            }
            //手机号
            else if ("2".Equals(aSel))
            {
                strSelWhere += string.Format(" and t_emps.mobile like '%{0}%'", EscapeSqlText(aCondition));//手机号
            }
            string strSql = string.Format(@"SELECT t_emps.cardid, t_emps.DisplayName,t_emps.ShortName,t_emps.email,t_emps.SortID,t_emps.IsVisible,t_emps.Sex,t_emps.Mobile,t_depts.DepName,t_depts.DepID,t_posts.PostName 
                                            FROM t_emps INNER JOIN t_emppost ON t_emps.CardID = t_emppost.CardID 
                                            INNER JOIN t_posts ON t_emppost.PostID = t_posts.PostID INNER JOIN t_depts ON t_posts.DepID = t_depts.DepID WHERE t_emps.IsVisible='1' {0}", strSelWhere);
            if (strWhere != "")
            {
                // A null strWhere passes the check above and ?? turns it into nothing, so the
                // query is left unchanged.
                strSql = string.Format(@"{0}{1}", strSql, strWhere ?? "");
            }
            DataTable source = PublicMethod.ExecuteDataTableDB(PublicMethod.GetConnection(DBName), strSql);
            return PublicMethod.DBC(PublicMethod.DES(source));
            #endregion
        }
    }
}
