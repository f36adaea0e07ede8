/*
 * Builds SQL Server statements against the People, Etype and [User] tables and runs each through
 * MySqlServerDAL, after passing the text and DBName to GetRealDBName. Every value placed inside
 * quotes goes through SqlText first, while strWhere arguments are appended as given. The write
 * methods (insert, field update, and a delete that only sets State=0) return whatever ExecuteSql
 * reports. The paged readers first set the ref count from a separate COUNT query, then skip rows
 * with a NOT IN over row_number. No state is kept between calls, so the methods can be called in
 * any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// LanriRix的摘要说明
    /// </summary>
    public partial class LanriRix :BaseWEBEditionName
    {
        #region 解决方案6
        #region Web用户管理

        public override int ifExistLodeName(string lodeName, string type, string etypeid,string DBName)
        {
            // Only active rows (State=1) whose Character is 3 or 99 are matched. The caller reads
            // zero as "name not taken" and anything above zero as the number of clashes.
            string strSql = "select * from People where LodeName='"+ SqlText(lodeName) + "' and (Character=3 OR Character=99) and EtypeID='"+SqlText(etypeid)+"' and State=1";
            return MySqlServerDAL.GetDataTable(MySqlServerDAL.GetRealDBName(strSql, DBName)).Rows.Count;
        }


        /// <summary>
        /// Each non-null argument appends its column name to strSql1 and its quoted value to
        /// strSql2 in the same step, so the two lists always line up. A null argument leaves its
        /// column out of the insert entirely.
        /// </summary>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (lodeusercode != null)
            {
                strSql1.Append(",LodeUserCode");
                strSql2.Append("," + "'" + SqlText(lodeusercode) + "'");

            }

            if (lodename != null)
            {
                strSql1.Append(",LodeName");
                strSql2.Append("," + "'" + SqlText(lodename) + "'");

            }

            if (lodecomment != null)
            {
                strSql1.Append(",LodeComment");
                strSql2.Append("," + "'" + SqlText(lodecomment) + "'");

            }

            if (etypeid != null)
            {
                strSql1.Append(",EtypeID");
                strSql2.Append("," + "'" + SqlText(etypeid) + "'");

            }


            strSql.Append("insert into People(");
            // State=1 and the server time are always written. For example, with only lodename "A"
            // and etypeid "5" set, the text becomes insert into
            // People(State,DateTime,LodeName,EtypeID)values(1,getdate(),'A','5').
            strSql.Append("State,DateTime" + strSql1.ToString() + ")");
            strSql.Append("values(");
            strSql.Append("1,getdate()" + strSql2.ToString() + ")");

            // The identity query rides in the same batch; the method still returns only what
            // ExecuteSql gives back.
            strSql.Append(";select SCOPE_IDENTITY()");


            return MySqlServerDAL.ExecuteSql(MySqlServerDAL.GetRealDBName(strSql, DBName));



        }
        /// <summary>
        /// 根据编号删除机构
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows are kept and only marked State=0, and only where PeopleType is 1, 8 or 9, so
            // the readers below, which filter on State=1, stop showing them.
            strSql.Append("update People set State=0 where LodeID='" + SqlText(num) + "' AND (PeopleType=1 or PeopleType=8 OR PeopleType=9)");
            return MySqlServerDAL.ExecuteSql(MySqlServerDAL.GetRealDBName(strSql, DBName));
        }
        /// <summary>
        /// Unlike the insert, a null argument here writes NULL into its column rather than leaving
        /// the column unchanged.
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update People set ");
            if (lodeusercode != null)
            {
                strSql.Append("LodeUserCode='" + SqlText(lodeusercode) + "',");
            }
            else
            {
                strSql.Append("LodeUserCode=null,");
            }
            if (lodename != null)
            {
                strSql.Append("LodeName='" + SqlText(lodename) + "',");
            }
            else
            {
                strSql.Append("LodeName=null,");
            }
            if (lodecomment != null)
            {
                strSql.Append("LodeComment='" + SqlText(lodecomment) + "',");
            }
            else
            {
                strSql.Append("LodeComment=null,");
            }

            if (etypeid != null)
            {
                strSql.Append("EtypeID='" + SqlText(etypeid) + "',");
            }
            else
            {
                strSql.Append("EtypeID=null,");
            }
            // Every branch ends with a comma, so one always exists and this removes the last one.
            // For example, "...EtypeID='5'," becomes "...EtypeID='5'" before the where clause is
            // added.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);

            // There is no State filter, so rows already marked State=0 are updated too.
            strSql.Append(" where LodeID='" + SqlText(num) + "'");

            return MySqlServerDAL.ExecuteSql(MySqlServerDAL.GetRealDBName(strSql, DBName));

        }

        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count,string loginid,string DBName)
        {

            // count is the number of [User] rows for this login, while the paged query below
            // returns at most one row per grouped LoginID.
            string sqlCount = "SELECT COUNT(U.ID) FROM [User] AS U WHERE U.LoginID='"+SqlText(loginid)+"'";
            count = Convert.ToInt32(MySqlServerDAL.GetSingle(MySqlServerDAL.GetRealDBName(sqlCount, DBName)));

            StringBuilder strSql = new StringBuilder();


            // page is used in SELECT TOP page inside the NOT IN, so it acts as a number of rows to
            // skip, not a page index.
            strSql.Append("SELECT TOP " + pagesize + "\r\nU.ID, \r\npeopl,\r\nU.LoginID, \r\n");
            strSql.Append("U.ADName, \r\nReallyLodeing,\r\nAD_Login \r\n");
            strSql.Append("FROM      [User] AS U\r\n");
            // Derived table a groups by LoginID so row_number numbers logins, and peopl joins that
            // login's LodeName values with FOR XML PATH(''), each followed by a comma. b always
            // yields one row and is joined ON 1=1, giving every row the same ReallyLodeing list of
            // People names tied to Character=99 rows.
            strSql.Append("JOIN (SELECT row_number() OVER (ORDER BY f.LoginID,Character) AS RowNumber,LoginID,REPLACE((SELECT LodeName + ',' FROM [User] WHERE LoginID=f.LoginID FOR XML path('')),'<LodeName>','') AS peopl FROM [User] AS f WHERE f.LoginID='" + SqlText(loginid) + "' GROUP BY LoginID) AS a ON a.LoginID=U.LoginID\r\n"
                + "LEFT JOIN (SELECT REPLACE((SELECT LodeName + ',' FROM [People] WHERE LodeID IN(SELECT LodeID FROM [User] WHERE LoginID='" + SqlText(loginid) + "' AND Character=99) FOR XML path('')),'<LodeName>','') AS ReallyLodeing) AS b ON 1=1\r\n");
            strSql.Append("WHERE     U.LoginID=a.LoginID\r\n");
            strSql.Append(" AND      RowNumber NOT IN (SELECT TOP " + page + " RowNumber FROM [User] AS U\r\n");
            // The same joins are repeated so the excluded RowNumber values are numbered exactly as
            // in the outer query.
            strSql.Append("JOIN (SELECT row_number() OVER (ORDER BY f.LoginID,Character) AS RowNumber,LoginID,REPLACE((SELECT LodeName + ',' FROM [User] WHERE LoginID=f.LoginID FOR XML path('')),'<LodeName>','') AS peopl FROM [User] AS f WHERE f.LoginID='" + SqlText(loginid) + "' GROUP BY LoginID) AS a ON a.LoginID=U.LoginID\r\n"
                + "LEFT JOIN (SELECT REPLACE((SELECT LodeName + ',' FROM [People] WHERE LodeID IN(SELECT LodeID FROM [User] WHERE LoginID='" + SqlText(loginid) + "' AND Character=99) FOR XML path('')),'<LodeName>','') AS ReallyLodeing) AS b ON 1=1\r\n");
            strSql.Append("WHERE     U.LoginID=a.LoginID\r\n");
            strSql.Append(")\r\n");
            strSql.Append(" ORDER BY U.LoginID ");

            return MySqlServerDAL.GetDataTable(MySqlServerDAL.GetRealDBName(strSql, DBName));


        }
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere follows "State=1" directly, so it must be empty or begin with AND. The same
            // text goes into the count and both row queries, so count and paging see the same
            // rows.
            string sqlCount = "SELECT  COUNT(People.LodeID) FROM  dbo.People LEFT OUTER JOIN dbo.Etype ON People.EtypeID = Etype.EtypeID where People.State=1 " + strWhere;
            count = Convert.ToInt32(MySqlServerDAL.GetSingle(MySqlServerDAL.GetRealDBName(sqlCount, DBName)));

            StringBuilder strSql = new StringBuilder();
            // EtypeID comes back as 0 when null, and the LEFT OUTER JOIN keeps People without an
            // Etype, leaving EtypeName null. pagesize is the number of rows taken, and page is how
            // many RowNumbers are excluded.
            strSql.Append(string.Format(@"
SELECT TOP " + pagesize + @"  
 I.* 
 
FROM (
SELECT row_number() OVER (ORDER BY dbo.People.LodeID) AS RowNumber, dbo.People.LodeID, dbo.People.LodeName, dbo.People.LodeComment, dbo.People.LodeUserCode,isnull(dbo.People.EtypeID,0) as EtypeID,dbo.Etype.EtypeName  FROM  dbo.People LEFT OUTER JOIN dbo.Etype ON People.EtypeID = Etype.EtypeID where People.State=1 " + strWhere + @"
)I
WHERE RowNumber NOT IN (SELECT TOP " + (page) + " RowNumber FROM \r\n" + @"
(SELECT row_number() OVER (ORDER BY dbo.People.LodeID) AS RowNumber, dbo.People.LodeID, dbo.People.LodeName, dbo.People.LodeComment, dbo.People.LodeUserCode,isnull(dbo.People.EtypeID,0) as EtypeID,dbo.Etype.EtypeName  FROM dbo.People LEFT OUTER JOIN dbo.Etype ON People.EtypeID = Etype.EtypeID WHERE  dbo.People.State = 1 " + strWhere + @")"));




            return MySqlServerDAL.GetDataTable(MySqlServerDAL.GetRealDBName(strSql, DBName));


        }
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // strWhere is appended after "peoplestate=1", so it must be empty or begin with AND.
            // There is no paging, so all matching rows are returned.
            strSql.Append("SELECT peopleid ,lodename FROM dbo.People where  peoplestate=1  " + strWhere);


            return MySqlServerDAL.GetDataTable(MySqlServerDAL.GetRealDBName(strSql, DBName));
        }
        #endregion
        #endregion
    }
}
