/*
 * Builds SQL text with string formatting and runs it through the helper that
 * DBKitBase.GetHelper(DBName) returns for the named database. The code covers three areas: the
 * SYS_UPDATELOG table, the PTYPE tree, and the STORE and Branch trees. The SYS_UPDATELOG methods
 * insert, read, rewrite and delete rows with no WHERE clause, so each statement acts on every row
 * in that table. Most tree queries follow one pattern: a parent filter selects a node's children,
 * a non-empty search term replaces that filter, and ISSTOP excludes stopped rows.
 * GetStore/GetStoreCount, GetStoreBack/GetStoreCountBack and GetBranch/GetBranchCount pair a page
 * of rows with a total count.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 写入系统信息记录
        /// </summary>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Only UPHOST carries a caller value (path, passed through EscapeSql). SERVERVER is
            // '1', NOTEN is 2, and the other columns get '0' or empty strings.
            string strLog = "INSERT INTO SYS_UPDATELOG (FILEVER,SERVERVER,UPHOST,STARTSIP,STARTEIP,DOWNLOADCOUNT,NOTEN,TIME,MEMO)VALUES " +
            "('','1','" + EscapeSql(path) + "','0','0','0',2,'','')";
            // Succeeds only when the value from ExecuteSqlLog converts to an integer above zero.
            // The same test decides the result of every ExecuteSqlLog call in this class.
            return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;
        }
        /// <summary>
        /// 从数据中获取系统信息
        /// </summary>
        public override DataTable seleceMainImage(string DBName)
        {
            // There is no WHERE clause, so the result has one FILEVER per SYS_UPDATELOG row.
            // LoadMainImage cases 2 and 3 set FILEVER to the SYS_STORE row count.
            string strLog = @"select FILEVER from SYS_UPDATELOG";
            return DBKitBase.GetHelper(DBName).ExecDataTableLog(strLog, 0);
        }

        /// <summary>
        /// 更新主表系统信息
        /// </summary>
        /// <param name="intfile">0退出1初始表打开 2门店表打开3参数设置表</param>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // 初始表
            if (intfile == 1)
            {
                // Placeholders map as {0}=SYS_UPDATELOG, {1} and {3}=DBName, {2}=0 and {4}=1. With
                // DBName "shop", the statement sets SERVERVER '1', UPHOST 'shop', VSSRESERVE6 '0'
                // and STARTEIP 'shop'. There is no WHERE clause, so every row is updated.
                string strLog = string.Format(@"update {0} set SERVERVER = '{4}'" +
                     ",UPHOST = '{1}'" +
                     ",VSSRESERVE6 = '{2}' " +
                     ",STARTEIP = '{3}'",
                     "SYS_UPDATELOG", DBName, 0, DBName, 1);
                return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;
            }
            // 门店表
            else if (intfile == 2)
            {
                // SERVERVER gets the number of SYS_USERINFO rows with VSSRESERVE5 = 1, and FILEVER
                // gets the number of SYS_STORE rows. SQLite computes both when the update runs.
                // VSSRESERVE6 becomes '1'.
                string strLog = string.Format(@"update {0} set SERVERVER = (select count(*) from SYS_USERINFO where VSSRESERVE5 = 1)" +
                       ",UPHOST = '{1}'" + ",VSSRESERVE6 = '{2}' " + ",FILEVER = (select count(*) from SYS_STORE)",
                    "SYS_UPDATELOG", DBName, 1);
                return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;
            }
            // 参数设置表
            else if (intfile == 3)
            {
                // This is the same statement as case 2, so opening the parameter table and opening
                // the store table leave SYS_UPDATELOG in the same state.
                string strLog = string.Format(@"update {0} set SERVERVER = (select count(*) from SYS_USERINFO where VSSRESERVE5 = 1) " +
                        ",UPHOST = '{1}'" + ",VSSRESERVE6 = '{2}' " + ",FILEVER = (select count(*) from SYS_STORE)",
                       "SYS_UPDATELOG", DBName, 1);
                return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;
            }
            else if (intfile == 0)
            {
                // startsip is set by SQLite's DateTime('now','localtime'), which gives the
                // database host's local time as 'YYYY-MM-DD HH:MM:SS' text. UPHOST 'OUT' and
                // VSSRESERVE6 '0' are written for the exit case.
                string strLog = "update SYS_UPDATELOG set UPHOST = 'OUT',startsip =DateTime('now','localtime'),VSSRESERVE6 = '0' ";
                return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;
            }
            // Any intfile outside 0 to 3 returns false without touching the database.
            return false;
        }

        /// <summary>
        /// 清除系统信息
        /// </summary>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Removes every row of SYS_UPDATELOG. After this, seleceMainImage returns no rows and
            // LoadMainImage updates have no row to change.
            string strLog = "DELETE FROM SYS_UPDATELOG";
            return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteSqlLog(strLog)) > 0;

        }
        /// <summary>
        /// 柜组查询
        /// </summary>
        /// <param name="aSel">查询方式：按名称、按代码</param>
        /// <param name="aCondition">查询条件</param>
        /// <param name="parid">父节点</param>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;

            // With no parid, only root nodes are returned; a NULL PARENTCODE is read as '0'
            // through IFNULL.
            if (string.IsNullOrEmpty(parid))
                strWhere = "and IFNULL(a.PARENTCODE, '0') = '0'";
            else
            {
                // int.Parse throws on a non-numeric parid. A parid of "0" leaves strWhere empty,
                // so no parent filter applies and every non-stopped row is listed.
                if (int.Parse(parid) != 0)
                {
                    strWhere = string.Format(@"and a.PARENTCODE = '{0}'", EscapeSql(parid));
                }
            }

            // A search needs both aSel and aCondition. One of the three known modes replaces the
            // parent filter with a LIKE on the trimmed condition, so matches come from the whole
            // tree: 按代码 with " 01 " gives POSCODE LIKE '%01%'. An unknown aSel keeps the parent
            // filter.
            if (!string.IsNullOrEmpty(aSel))
            {
                if (!string.IsNullOrEmpty(aCondition))
                {
                    if (aSel.Equals("按名称"))
                        strWhere = string.Format(" and a.PtypeName LIKE '%{0}%'", EscapeSql(aCondition.Trim()));
                    else if (aSel.Equals("按代码"))
                        strWhere = string.Format(" and a.POSCODE LIKE '%{0}%'", EscapeSql(aCondition.Trim()));
                    else if (aSel.Equals("按助记符"))
                        strWhere = string.Format(" and a.InputDOS LIKE '%{0}%'", EscapeSql(aCondition.Trim()));
                }
            }
            DataTable dt = new DataTable();
            // sonCount counts PTYPE rows whose PARENTCODE (NULL read as '0') equals this row's id,
            // stopped ones included. Rows with a NULL ISSTOP count as active.
            string sql = string.Format(@"SELECT *,(SELECT COUNT(1) AS COUNT FROM PTYPE d
                                                    WHERE IFNULL(d.PARENTCODE, '0') = a.id) AS sonCount
                                                FROM PTYPE a WHERE IFNULL(a.ISSTOP,0) = 0 {0}
                                                Order by a.ID", strWhere);

            return DBKitBase.GetHelper(DBName).ExecDataTable(sql);
        }

        /// <summary>
        /// 查询门店信息
        /// </summary>
        /// <param name="selType">查询方式：按名称、按代码</param>
        /// <param name="nameORcode">查询条件</param>
        /// <param name="pagesize">每页显示行数</param>
        /// <param name="page">第几页</param>
        /// <param name="parid">父节点</param>
        /// <param name="DBName">数据库</param>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string children = "";
            // With no parid, only top-level stores are selected, meaning those whose PARENTCODE is
            // NULL or empty.
            if (string.IsNullOrEmpty(parid))
            {
                children = @"AND (a.PARENTCODE IS NULL OR a.PARENTCODE = '')";
            }
            else
            {
                children = string.Format(@"AND a.PARENTCODE = '{0}'", EscapeSql(parid));
            }
            // A search term replaces the parent filter. Any selType other than 按名称 searches
            // STORECODE. selType must be non-null on this path, or Equals throws.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("按名称"))
                {
                    children = string.Format(@" AND a.STORENAME LIKE '%{0}%'", EscapeSql(nameORcode));
                }
                else
                {
                    children = string.Format(@" AND a.STORECODE LIKE '%{0}%'", EscapeSql(nameORcode));
                }
            }
            // LIMIT {1},{2} is SQLite's offset,count form, so page is used as a row offset: page
            // 40 with pagesize 20 returns rows 41 to 60 in STORECODE order. isChildren counts all
            // child stores, stopped ones included.
            string strSql = string.Format(@"SELECT ROWID AS PROWID,*,(select count(1) from STORE s where s.PARENTCODE = a.STORECODE) as isChildren FROM STORE a
                                             WHERE a.ISSTOP = 0 {0} ORDER BY a.STORECODE LIMIT {1},{2}",
                children, page.ToString(), pagesize.ToString());

            return DBKitBase.GetHelper(DBName).ExecDataTable(strSql);
        }

        /// <summary>
        /// Returns the ExecuteScalar count over STORE, using a standalone WHERE clause built from
        /// the parent and search inputs.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "SELECT count(1) FROM STORE a";
            string children = "";
            if (string.IsNullOrEmpty(parid))
            {
                children = @"WHERE (a.PARENTCODE IS NULL OR a.PARENTCODE = '') AND ISSTOP = 0";
            }
            else
            {
                children = string.Format(@"WHERE a.PARENTCODE = '{0}' AND ISSTOP = 0", EscapeSql(parid));
            }
            // Every filter here includes the ISSTOP = 0 condition. For any other selType
            // the parent filter stays in place.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("按名称"))
                {
                    children = string.Format(@"WHERE a.STORENAME LIKE '%{0}%' AND ISSTOP = 0", EscapeSql(nameORcode));
                }
                else if (selType.Equals("按代码"))
                {
                    children = string.Format(@"WHERE a.STORECODE LIKE '%{0}%' AND ISSTOP = 0", EscapeSql(nameORcode));
                }
            }
            // The surrounding spaces keep the clause separate from the table alias.
            strSql += " " + children + " ";
            return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteScalar(strSql));
        }

        /// <summary>
        /// Unlike GetStore, parid is always an exact match, so an empty parid matches PARENTCODE =
        /// '' but not NULL. LIMIT/OFFSET take pagesize, then page as the offset: pagesize 10 with
        /// page 30 gives rows 31 to 40. isChildren here counts only non-stopped children.
        /// </summary>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            string strSql = string.Format(@"SELECT ROWID AS PROWID,PICTURE1,FILEVER,VSSRESERVE1,STORECODE,STORENAME,
                         (SELECT count(*) FROM STORE WHERE PARENTCODE = a.STORECODE AND ISSTOP = 0) AS isChildren
                          FROM STORE a WHERE (a.PARENTCODE = '{2}') AND a.ISSTOP = 0
                          ORDER BY a.STORECODE limit {0} offset {1}", pagesize, page, EscapeSql(parid));
            return DBKitBase.GetHelper(DBName).ExecDataTable(strSql);
        }

        /// <summary>
        /// Uses the same filter as GetStoreBack, so it gives the row total for that paging.
        /// </summary>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string sql = "";
            sql += string.Format(@"SELECT count(1) FROM STORE a WHERE (a.PARENTCODE = '{0}') AND a.ISSTOP = 0 ", EscapeSql(parid));

            return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteScalar(sql));
        }

        #region 门店

        /// <summary>
        /// 门店查询
        /// </summary>
        /// <param name="selType">查询方式：按名称、按代码</param>
        /// <param name="nameORcode">查询条件</param>
        /// <param name="pagesize">每页显示行数</param>
        /// <param name="page">第几页</param>
        /// <param name="parid">父节点</param>
        /// <param name="DBName">数据库</param>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string children = "";
            // Uses the same parent and search rules as GetStore, applied to the Branch table with
            // BranchName and BranchCode.
            if (string.IsNullOrEmpty(parid))
            {
                children = @"AND (a.PARENTCODE IS NULL OR a.PARENTCODE = '')";
            }
            else
            {
                children = string.Format(@"AND a.PARENTCODE = '{0}'", EscapeSql(parid));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("按名称"))
                {
                    children = string.Format(@" AND a.BranchName LIKE '%{0}%'", EscapeSql(nameORcode));
                }
                else
                {
                    // Code search here is an exact match on BranchCode, not a LIKE, so "B01" finds
                    // branch B01 but not B010.
                    children = string.Format(@" AND a.BranchCode = '{0}'", EscapeSql(nameORcode));
                }
            }
            // For the LIMIT clause, {1} is page (the offset) and {2} is pagesize. For example, page
            // 0 with pagesize 20 gives LIMIT 0,20.
            string strSql = string.Format(@"SELECT ROWID AS PROWID,*,(select count(1) from Branch s where s.PARENTCODE = a.BranchCode) as isChildren FROM Branch a
                                             WHERE a.ISSTOP = 0 {0} ORDER BY a.BranchCode LIMIT {1},{2}",
                children, page, pagesize);
            return DBKitBase.GetHelper(DBName).ExecDataTable(strSql);
        }

        /// <summary>
        /// 门店查询
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Returns the ExecuteScalar count over Branch, using a standalone WHERE clause built
            // from the parent and search inputs. An unknown selType keeps the parent filter.
            string strSql = "SELECT count(1) FROM Branch a";
            string children = "";
            if (string.IsNullOrEmpty(parid))
            {
                children = @"WHERE (a.PARENTCODE IS NULL OR a.PARENTCODE = '') AND ISSTOP = 0";
            }
            else
            {
                children = string.Format(@"WHERE a.PARENTCODE = '{0}' AND ISSTOP = 0", EscapeSql(parid));
            }
            // A search term replaces the parent filter. Every filter here includes ISSTOP =
            // 0.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType.Equals("按名称"))
                {
                    children = string.Format(@"WHERE a.BranchName LIKE '%{0}%' AND ISSTOP = 0", EscapeSql(nameORcode));
                }
                else if (selType.Equals("按代码"))
                {
                    children = string.Format(@"WHERE a.BranchCode LIKE '%{0}%' AND ISSTOP = 0", EscapeSql(nameORcode));
                }
            }
            strSql += " " + children + " ";
            return Convert.ToInt32(DBKitBase.GetHelper(DBName).ExecuteScalar(strSql));

        }
        #endregion



    }
}
