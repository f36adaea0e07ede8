/*
 * Reads store, branch and product-type lookup lists from the database named by DBName, and checks
 * for or drops the tables that hold login-page pictures. Every method builds a T-SQL string, gets
 * the main connection for DBName from AttachSqlConnection.AttachMainSqlConnection and runs it
 * through DBHelperSQL, either as a query returning its first DataTable or as a scalar. User text
 * goes through EscapeSqlLiteral before it is placed in LIKE or string literals, and the database
 * name goes through QuoteIdentifier before it is used as a name prefix. Each paged store or branch
 * reader has a count method that rebuilds a similar filter, so a caller can size its pages.
 */
#region 引用库
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Web.Configuration;
#endregion

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        //获得系统说明-登录行上传图片
        public override bool LoadMainImage(string DBName,int intfile)
        {
            // Bracket-quoted so the name can prefix sysobjects and syscolumns as a database
            // qualifier in the checks below.
            string dbIdentifier = QuoteIdentifier(DBName);
            if (intfile ==1)
            {
                // Each check selects the column name PicContent only when the table exists as a
                // user table and has that column; if the table is missing, the IF selects nothing.
                string sqlCmd = string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic");
                // True when the scalar is non-null, meaning SysConfigPic exists and has a
                // PicContent column.
                return DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd) != null;
            }
            if (intfile == 2)
            {
                string sqlCmd = string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic");
                    // Appends a check for SysConfigPic1 to the same batch with no separator, so
                    // the scalar is read from whatever the combined batch returns first.
                    sqlCmd += string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic1");
                return DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd) != null;
            }
            if (intfile == 3)
            {
                string sqlCmd = string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic");
                    sqlCmd += string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic1");
                    // Adds SysConfigPic2 as a third check in the same batch.
                    sqlCmd += string.Format(@"if EXISTS (select name from {0}..sysobjects  where name='{1}' and type='U') select Name from {0}..syscolumns where id =(select id from {0}..sysobjects  where name='{1}' and type='U') and name='PicContent'", dbIdentifier, "SysConfigPic2");
                return DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd) != null;
            }
            if (intfile == 0)
            {
                // Unlike the other branches, this one uses OBJECT_ID in the connection's current
                // database rather than dbIdentifier. It looks at SysConfigPic1, SysConfigPic2 and
                // SysConfigPic3 and selects 1 only when all three are absent.
                string sqlCmd = string.Format(@"if OBJECT_ID('SysConfigPic1') is null and OBJECT_ID('SysConfigPic2') is null and OBJECT_ID('SysConfigPic3') is null Select 1 Else Select 0");
                // So true means none of the three tables exists.
                return Convert.ToInt32(DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd)) > 0;
            }
            else {
                // Any intfile outside 0 to 3 reports false without querying the database.
                return false;
            }
        }

        //删除登录行上传图片表
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Drops all three picture tables in a single DROP TABLE statement.
            string sqlCmd = @"drop TABLE [dbo].[SysConfigPic],[dbo].[SysConfigPic1],[dbo].[SysConfigPic2]";
            // True only when the scalar result converts to a positive integer.
            return Convert.ToInt32(DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd)) > 0;
        }

        /// <summary>
        /// Lists product types with IsBean=1. The list is narrowed either by a parent id or by a
        /// text search on one column.
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(parid))
            {
                // int.Parse throws a FormatException for a non-numeric parid. A parid of 0 leaves
                // strWhere empty, so rows at every level are returned.
                int parentId = int.Parse(parid);
                if (parentId != 0)
                {
                    strWhere = string.Format(@" and parid = {0}", parentId);
                }
            }
            else
            {
                // A no-op clause that keeps the SQL well formed when no parent is given.
                strWhere = " and 0 = 0 ";
            }

            // A text search replaces the parent filter rather than adding to it, so the search
            // covers all levels.
            if (!string.IsNullOrWhiteSpace(aSel) && !string.IsNullOrWhiteSpace(aCondition))
            {
                // aSel is matched by substring: 代码 searches Code, 名称 searches Name and 规格 searches
                // Spec. Any other aSel keeps the parent filter.
                if (aSel.Contains("代码"))
                {
                    strWhere = string.Format(@" and Code like '%{0}%'", EscapeSqlLiteral(aCondition.Trim()));
                }
                else if (aSel.Contains("名称"))
                {
                    strWhere = string.Format(@" and Name LIKE '%{0}%'", EscapeSqlLiteral(aCondition.Trim()));
                }
                else if (aSel.Contains("规格"))
                {
                    strWhere = string.Format(@" and Spec like '%{0}%'", EscapeSqlLiteral(aCondition.Trim()));
                }
            }
            // fl_id drops the first two characters of ptypeCode, and flag is its length divided by
            // 3 minus 1. A 9-character ptypeCode gives flag 2, and so does a 10-character one
            // because of integer division.
            string sql = string.Format(@"SELECT Code AS prod_bm,pType,AUX as ASID,Name AS prod_mc
            ,Spec AS prod_ex,Unit AS prod_dw,SUBSTRING(ptypeCode,3,LEN(ptypeCode)) as fl_id,LEN( ptypeCode)/3-1 as flag,ptypeCode FROM pType where  IsBean=1 {0}", strWhere);
            DataTable dt = DBHelperSQL.Query(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Here page is a row offset, not a page number. For example, page=20 and pagesize=10
        /// return rows numbered 21 to 30 in Code order.
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = " and 0 = 0";
            }
            else
            {
                // parid is matched as a substring of pStore, so a parid of 1 also matches 12 or
                // 21.
                strWhere = string.Format(@" and g.pStore like '%{0}%'", EscapeSqlLiteral(parid));
            }
            // A nonblank search replaces the parent filter, and selType must then be non-null. A
            // selType without 代码 searches Name.
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Contains("代码"))
                {
                    strWhere = string.Format(@" and g.Code like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
                else
                {
                    strWhere = string.Format(@" and g.Name like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
            }

            // The three self-joins fill the parent, current-son and current-self code and name
            // with '' when absent, but the outer select returns only the parent pair.
            string sqlCmd = string.Format("select id as AutoId,Code,Name,pStoreCode,pStoreName from (select row_number() over(order by g.Code) as line,g.AutoId as id,g.Code,g.Name, case when gb.pCode is null then '' else gb.pCode end as pStoreCode,case when gb.pName is null then '' else gb.pName end as pStoreName" +
                                          ",case when gs.pCode is null then '' else gs.pCode end as pSonStoreCode, case when gs.pName is null then '' else gs.pName end as pSonStoreName" +
                                          ",case when gt.pCode is null then '' else gt.pCode end as pThisStoreCode, case when gt.pName is null then '' else gt.pName end as pThisStoreName " +
                                          "from pStore as g with(nolock) left join pStore as gb with(nolock) on g.pStore=gb.AutoId " +
                                          "left join pStore as gs with(nolock) on g.pCurSonStore=gs.AutoId " +
                                          "left join pStore as gt with(nolock) on g.pCurSelfStore=gt.AutoId where 1=1" + strWhere +
                                          ") as a where line >= " + (page + 1) + " and line <= " + (page + pagesize) + " order by line");
            return DBHelperSQL.Query(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd).Tables[0];

        }

        /// <summary>
        /// Rebuilds GetStore's filter to get a total. Here a selType with neither 代码 nor 名称 keeps
        /// the parent filter, whereas GetStore searches Name in that case.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = " and 0 = 0";
            }
            else
            {
                strWhere = string.Format(@" and g.pStore like '%{0}%'", EscapeSqlLiteral(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Contains("代码"))
                {
                    strWhere = string.Format(@" and g.Code like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
                else if (selType.Contains("名称"))
                {
                    strWhere = string.Format(@" and g.Name like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
            }
            // No joins are needed because the filter uses only columns of g.
            string sqlCmd = @"select count(*) from pStore as g where 1=1 " + strWhere;
            return Convert.ToInt32(DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd));
        }
        /// <summary>
        /// Pages stores by exact parent, with page as a row offset as in GetStore. A blank or 0
        /// parid lists stores whose trimmed pStore is null or 0; any other parid lists those whose
        /// trimmed pStore equals it.
        /// </summary>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // parid is set into @parid once, so both halves of the WHERE compare against it.
            // ISNULL(g.pStore,-1) keeps stores with no parent from matching a nonzero parid.
            string sqlCmd = "declare @parid varchar(50) set @parid='" + EscapeSqlLiteral(parid) +
                            "' select id as AutoId,Code,Name,pStoreCode,pStoreName from (select row_number() over(order by g.Code) as line,g.AutoId as id,g.Code,g.Name,isnull(gb.pCode,'') as pStoreCode,isnull(gb.pName,'') as pStoreName" +
                            ",case when gs.pCode is null then '' else gs.pCode end as pSonStoreCode, case when gs.pName is null then '' else gs.pName end as pSonStoreName" +
                            ",case when gt.pCode is null then '' else gt.pCode end as pThisStoreCode, case when gt.pName is null then '' else gt.pName end as pThisStoreName " +
                            "from pStore as g with(nolock) left join pStore as gb with(nolock) on g.pStore=gb.AutoId " +
                            "left join pStore as gs with(nolock) on g.pCurSonStore=gs.AutoId " +
                            "left join pStore as gt with(nolock) on g.pCurSelfStore=gt.AutoId " +
                            "where (@parid in ('','0') and RTRIM(LTRIM(ISNULL(g.pStore,0)))='0') or (@parid not in ('','0') and RTRIM(LTRIM(ISNULL(g.pStore,-1)))=@parid)" +
                            ") as a where line >= " + (page + 1) + " and line <= " + (page + pagesize) + " order by line";
            return DBHelperSQL.Query(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd).Tables[0];
        }
        /// <summary>
        /// Counts the same rows GetStoreBack pages through, using the identical WHERE clause.
        /// </summary>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string sqlCmd = @"declare @parid varchar(50) set @parid='" + EscapeSqlLiteral(parid) + "' select count(1) from pStore as g where (@parid in ('','0') and RTRIM(LTRIM(ISNULL(g.pStore,0)))='0') or (@parid not in ('','0') and RTRIM(LTRIM(ISNULL(g.pStore,-1)))=@parid) ";
            return Convert.ToInt32(DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd));
        }
        /// <summary>
        /// Same shape as GetStore over pBranch: a substring parent filter on pBranch, a search that
        /// replaces it, and page as a row offset.
        /// </summary>
        public override System.Data.DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = " and 0 = 0";
            }
            else
            {
                strWhere = string.Format(@" and g.pBranch like '%{0}%'", EscapeSqlLiteral(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Contains("代码"))
                {
                    strWhere = string.Format(@" and g.Code like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
                else
                {
                    strWhere = string.Format(@" and g.Name like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
            }

            // The parent pair reads pCode and pName from the parent row, while the son and self
            // pairs read Code and Name. Only the parent pair reaches the outer select.
            string sqlCmd = string.Format("select id as AutoId,Code,Name,pBranchCode,pBranchName from (select row_number() over(order by g.Code) as line,g.AutoId as id,g.Code,g.Name, case when gb.pCode is null then '' else gb.pCode end as pBranchCode,case when gb.pName is null then '' else gb.pName end as pBranchName" +
                                          ",case when gs.Code is null then '' else gs.Code end as pSonBranchCode, case when gs.Name is null then '' else gs.Name end as pSonBranchName" +
                                          ",case when gt.Code is null then '' else gt.Code end as pThisBranchCode, case when gt.Name is null then '' else gt.Name end as pThisBranchName " +
                                          "from pBranch as g with(nolock) left join pBranch as gb with(nolock) on g.pBranch=gb.AutoId " +
                                          "left join pBranch as gs with(nolock) on g.pCurSonBranch=gs.AutoId " +
                                          "left join pBranch as gt with(nolock) on g.pCurSelfBranch=gt.AutoId where 1=1" + strWhere +
                                          ") as a where line >= " + (page + 1) + " and line <= " + (page + pagesize) + " order by line");
            return DBHelperSQL.Query(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd).Tables[0];
        }

        /// <summary>
        /// As in GetStoreCount, a selType with neither 代码 nor 名称 keeps the parent filter instead of
        /// searching Name as GetBranch does.
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                strWhere = " and 0 = 0";
            }
            else
            {
                strWhere = string.Format(@" and g.pBranch like '%{0}%'", EscapeSqlLiteral(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Contains("代码"))
                {
                    strWhere = string.Format(@" and g.Code like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
                else if (selType.Contains("名称"))
                {
                    strWhere = string.Format(@" and g.Name like '%{0}%'", EscapeSqlLiteral(nameORcode));
                }
            }
            string sqlCmd = @"select count(*) from pBranch as g where 1=1 " + strWhere;
            return Convert.ToInt32(DBHelperSQL.ExecuteScalar(DBUtility.AttachSqlConnection.AttachMainSqlConnection(DBName), sqlCmd));
        }

        private static string QuoteIdentifier(string name)
        {
            // Doubles any ] and wraps the result in brackets, so a]b becomes [a]]b] and null
            // becomes [].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
