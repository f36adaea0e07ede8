/*
 * Reads configuration flags, sale-price plans, stores and branches from a per-account database.
 * Each method builds a SQL string and runs it through DBHelper.Query, using a connection string
 * that SessTools.CreateConStrng makes from DBName. Text from callers goes through toSqlStr before
 * it is placed inside quoted literals, and numeric keys go through ToInt. GetStore and GetBranch
 * page their rows and append one fixed row labelled 全部门店. GetStoreCount and GetBranchCount wrap a
 * similar row source in count(*), so a caller can pair a list with its total. Tables returned by
 * the list methods go through ChagenTableByColName and AddPK.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 检索加载图片是否成功
        /// </summary>
        /// <param name="DBName">帐套</param>
        /// <param name="intfile">单据类型</param>
        /// <returns>true 成功 false 未设置配置 失败 抛异常</returns>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // intfile sets how many fixed Scode/Sname pairs are checked: 1 checks one pair, 2 adds
            // a second and 3 adds a third. The result is true when any pair exists, because UNION
            // ALL returns at least one row as soon as any branch matches.
            if (intfile == 1)
            {
                // The account name is bracket-quoted and used as a database prefix, so the lookup
                // reads Dfa_ProConfig in that database. The Scode and Sname values are fixed
                // literals, not caller input.
                string sql = string.Format("select 1 from {0}.dbo.Dfa_ProConfig where Scode='{1}' and Sname='{2}'", QuoteDbName(DBName), "20210618", "SVImgNameOut");
                return DBHelper.Query(DBUtility.SessTools.CreateConStrng(DBName),sql).Rows.Count > 0;
            }
            if (intfile == 2)
            {
                string sql = string.Format("select 1 from {0}.dbo.Dfa_ProConfig where Scode='{1}' and Sname='{2}' union all select 1 from {0}.dbo.Dfa_ProConfig where Scode='{3}' and Sname='{4}'", QuoteDbName(DBName), "20210618", "SVImgNameOut", "20211219", "S3U.UploadPath");
                return DBHelper.Query(DBUtility.SessTools.CreateConStrng(DBName),sql).Rows.Count > 0;
            }
            if (intfile == 3)
            {
                string sql = string.Format("select 1 from {0}.dbo.Dfa_ProConfig where Scode='{1}' and Sname='{2}' union all select 1 from {0}.dbo.Dfa_ProConfig where Scode='{3}' and Sname='{4}' union all select 1 from {0}.dbo.Dfa_ProConfig where Scode='{5}' and Sname='{6}'", QuoteDbName(DBName), "20210618", "SVImgNameOut", "20211219", "S3U.UploadPath", "20220216", "S3U.UploadPath");
                return DBHelper.Query(DBUtility.SessTools.CreateConStrng(DBName),sql).Rows.Count > 0;
            }
            // Unlike the cases above, intfile 0 gives no database prefix, so the table is read
            // from whatever database the connection string opens.
            if (intfile == 0)
            {
                string sql = "select 1 from dfa_proconfig where scode='20230120' and sname= 'S3U.UploadPath'";
                return DBHelper.Query(DBUtility.SessTools.CreateConStrng(DBName),sql).Rows.Count > 0;
            }
            // Any other intfile value, negatives included, returns false without querying.
            return false;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any ] inside it, so ab]c becomes [ab]]c]. A
        /// null name becomes [].
        /// </summary>
        private static string QuoteDbName(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }


        /// <summary>
        /// 检查删除logo图片GRID是否成功
        /// </summary>
        /// <param name="DBName">帐套</param>
        /// <returns>true删除成功 false 未设置配置 失败 抛异常</returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Runs the same check as LoadMainImage with intfile 0: true when a matching row exists
            // in the connection's default database.
            string sql = "select 1 from dfa_proconfig where scode='20230120' and sname= 'S3U.UploadPath'";
            return DBHelper.Query(DBUtility.SessTools.CreateConStrng(DBName),sql).Rows.Count > 0;
        }

        /// <summary>
        /// 查售价方案
        /// </summary>
        /// <param name="aSel"></param>
        /// <param name="aCondition"></param>
        /// <param name="parid">部门主键，带系统部门权限，如果树形目录选择部门条件展示部门可销售的售价方案</param>
        /// <param name="DBName">帐套</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // When parid is blank the filter starts as a single space. When parid gives a non-zero
            // number from ToInt, rows are limited to the class codes listed for that Zdm_MOrg
            // iautoid. A non-blank parid that ToInt turns into 0 leaves the filter empty.
            string sqlWhere2 = string.Empty;
            if (!string.IsNullOrWhiteSpace(parid))
            {
                if (parid.ToInt() != 0)
                {
                    // The value is formatted from ToInt rather than from the raw string, so only
                    // an integer is placed in the SQL.
                    sqlWhere2 = string.Format("AND cSBillNumber in (select summclass from  Zdm_MOrg where iautoid ={0} ) ", parid.ToInt());
                }
            }
            else
            {
                sqlWhere2 = " ";
            }
            // A search filter is added only when aSel and aCondition are both non-blank and aSel
            // equals one of three exact column names. Any other aSel adds nothing.
            if (!string.IsNullOrWhiteSpace(aSel))
            {
                if (!string.IsNullOrWhiteSpace(aCondition))
                {
                    if (aSel.Equals("pc.ptypename"))
                    {
                        sqlWhere2 += string.Format(" and pc.ptypename like '%{0}%'  ", aCondition.toSqlStr());
                    }
                    else if (aSel.Equals("pc.ptypecode"))
                    {
                        // Codes match by prefix, so abc matches abc%. Names and display names
                        // match anywhere in the text.
                        sqlWhere2 += string.Format(" and pc.ptypecode like '{0}%' ", aCondition.toSqlStr());
                    }
                    else if (aSel.Equals("pc.DispName"))
                    {
                        sqlWhere2 += string.Format("and pc.DispName like '%{0}%' ", aCondition.toSqlStr());
                    }
                }
            }
            DataTable zdtXrd = new DataTable();
            // Only product classes with bcancel = 0 and bstop = 0 are returned. Each row carries a
            // constant Srd of '1' and its id cast to varchar(50).
            string sql = string.Format(@"select '1' as Srd,cast(pc.ptypeid as varchar(50)) as typeid,pc.ptypecode,pc.ptypename,pc.Saleprice,pc.dispname,pc.bspec from  HSA_ProductClass  pc 
                                where pc.bcancel = 0 and pc.bstop = 0 {0} ", sqlWhere2);
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sql).ChagenTableByColName().AddPK();
        }
        /// <summary>
        /// 查门店列表
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sqlwhere = "";

            // A blank parid lists promvendor_new rows with btrans '1'. Otherwise the query lists
            // Zdm_MOrg rows whose FParentID equals parid and whose FNumber is among those vendor
            // codes. Both shapes select five columns, which the outer t(...) list renames.
            if (string.IsNullOrWhiteSpace(parid))
            {
                sqlwhere = "select a.cvencode,a.cvenname,null as sprice,a.cvencode,a.cvencode from  promvendor_new a    where a.btrans='1'";
            }
            else
            {
                sqlwhere = string.Format("select ZdmMOrg.FName,ZdmMOrg.FNumber,null as sprice,ZdmMOrg.FNumber,ztv.logPath from  Zdm_MOrg ZdmMOrg   where Fnumber in (select cvencode from promvendor_new where btrans='1') and FParentID='{0}'", parid.toSqlStr());
            }

            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                // Any selType other than pname filters by code prefix.
                if (selType.Equals("pname"))
                {
                    sqlwhere += string.Format(" and ZdmMOrg.FName like'%{0}%' ", nameORcode.toSqlStr());
                } else
                {
                    sqlwhere += string.Format(" and ZdmMOrg.Fnumber like '{0}%' ", nameORcode.toSqlStr());
                }
            }
            
            // Skips page rows and takes pagesize rows. For example, page 0 with
            // pagesize 20 gives OFFSET 0 and FETCH NEXT 20.
            string Sql = string.Format(@"
                                    select * from ({0} order by FNumber desc 
                                    OFFSET {2} ROWS
                                    FETCH NEXT {1} ROWS only) t(FName, FNumber, sprice, FNumber1, logPath) ", sqlwhere, pagesize, page);
            // The fixed row is added after the paged subquery. So the table holds at most pagesize
            // + 1 rows, and the 全部门店 row is present even when no store matches.
            string sqlad = @"UNION ALL
                                 SELECT
                                    '' AS FName,
                                    '全部门店' AS FNumber,
                                    '' AS Sprice,
                                    '' AS Fnumber,
                                    '' AS logpath";

            string sql = Sql + sqlad;
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sql).ChagenTableByColName().AddPK();
        }

        /// <summary>
        /// 查门店个数 
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Counts every matching row with no paging and no 全部门店 row, so the total covers all
            // pages of GetStore.
            string sqlwhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                sqlwhere = "select a.cvencode,a.cvenname from  promvendor_new a  where a.btrans='1'";
            }
            else
            {
                sqlwhere = string.Format("select ZdmMOrg.FName,ZdmMOrg.FNumber from  Zdm_MOrg ZdmMOrg   where Fnumber in (select cvencode from promvendor_new where btrans='1') and FParentID='{0}'", parid.toSqlStr());
            }

            if (!string.IsNullOrWhiteSpace(nameORcode))
            {

                // Unlike GetStore, only pname and pcode add a filter here. Any other selType
                // counts without a name or code condition.
                if (selType.Equals("pname"))
                {
                    sqlwhere += string.Format(" and ZdmMOrg.FName like'%{0}%' ", nameORcode.toSqlStr());
                }
                else if (selType.Equals("pcode"))
                {
                    sqlwhere += string.Format(" and ZdmMOrg.Fnumber like '{0}%' ", nameORcode.toSqlStr());
                }
                
            }
            string sqlWhereCount = string.Format(@"
                                    select count(*) from (
                                            {0} 
                                    ) a",
                    sqlwhere);
            // count(*) always returns exactly one row, so Rows[0][0] holds the total.
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sqlWhereCount).Rows[0][0].ToInt();
        }

        /// <summary>
        /// 获取分配到的下级门店
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // Paging uses the same numbers as GetStore: OFFSET page and FETCH NEXT
            // pagesize. A null parid is turned into an empty string before it is placed in the
            // text.
            string Sql = string.Format(@"select ZdmMOrg.FName,ZdmMOrg.FNumber,null as sprice,ZdmMOrg.FNumber,ztv.logPath 
                                    from  Zdm_MOrg ZdmMOrg   
                                    where Fnumber in (select cvencode from promvendor_new where btrans='1')  
                                    and FParentID='{1}'
                                     order by FNumber desc 
                                     OFFSET {2} ROWS
                                     FETCH NEXT {0} ROWS only", pagesize, (parid ?? string.Empty).toSqlStr(), page);
            // Unlike GetStore, this query has no name or code filter and adds no 全部门店 row, so an
            // empty page returns an empty table.
            return DBHelper.Query(SessTools.CreateConStrng(DBName),Sql).ChagenTableByColName().AddPK();
        }

        /// <summary>
        /// 查门店个数
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            // Counts the same Zdm_MOrg children that GetStoreBack selects, without paging, so it
            // serves as that list's total. A null parid is turned into an empty string here as
            // well.
            string sqlWhereCount = string.Format(@"
                                    select count(*) from (
                                            select ZdmMOrg.FName,ZdmMOrg.FNumber from  Zdm_MOrg ZdmMOrg   where Fnumber in (select cvencode from promvendor_new where btrans='1') and FParentID= '{0}'  and ZdmMOrg.Fnumber in (select cvencode from promvendor_new where btrans='1')
                                    ) a",
                    (parid ?? string.Empty).toSqlStr());
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sqlWhereCount).Rows[0][0].ToInt();

        }

        /// <summary>
        /// 检索加载分公司
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sqlwhere = "";
            // A blank parid lists vendors with btrans 1 whose clevel is 2. Otherwise the query
            // lists the Zdm_MOrg children of parid. Here sprice is 0, where GetStore returns null.
            if (string.IsNullOrWhiteSpace(parid))
            {
                sqlwhere = "select cvencode,cvenname,0 as sprice,cvencode,cvencode from  promvendor_new  where btrans='1' and cvencode in (select cvencode from promvendor_new where btrans=1 and clevel = 2)";
            }
            else
            {
                sqlwhere = string.Format("select ZdmMOrg.FName,ZdmMOrg.FNumber,0 as sprice,ZdmMOrg.FNumber,ztv.logPath from  Zdm_MOrg ZdmMOrg   where Fnumber in (select cvencode from promvendor_new where btrans='1') and FParentID='{0}'", parid.toSqlStr());
            }

            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals("pname"))
                {
                    // The pname search matches the parent's FName, which a correlated subquery
                    // looks up by FParentID, not the row's own name.
                    sqlwhere += string.Format(" and (select p.FName from Zdm_MOrg p where p.FNumber =ZdmMOrg.FParentID) like'%{0}%' ", nameORcode.toSqlStr());
                } else
                {
                    // Any other selType filters by code prefix on Fnumber.
                    sqlwhere += string.Format(" and Fnumber like '{0}%' ", nameORcode.toSqlStr());
                }
            }
           
            // Same paging rule as GetStore. Page 2 with pagesize 10 gives OFFSET 2 and FETCH NEXT
            // 10.
            string Sql = string.Format(@"
                                    select * from ({0} order by FNumber desc 
                                    OFFSET {2} ROWS
                                    FETCH NEXT {1} ROWS only) t(FName, FNumber, sprice, FNumber1, logPath) ", sqlwhere, pagesize, page);
            // This is the same fixed row that GetStore appends, so callers receive it even when no
            // branch matches.
            string sqlad = @"UNION ALL
                                 SELECT
                                    '' AS FName,
                                    '全部门店' AS FNumber,
                                    '' AS Sprice,
                                    '' AS Fnumber,
                                    '' AS logpath";

            string sql = Sql + sqlad;
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sql).ChagenTableByColName().AddPK();
        }

        /// <summary>
        /// 查门店个数 
        /// </summary>
        /// <param name="selType"></param>
        /// <param name="nameORcode"></param>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sqlwhere = "";
            // Mirrors GetBranch's row sources without paging or the extra row. As in
            // GetStoreCount, only pname and pcode add a filter.
            if (string.IsNullOrWhiteSpace(parid))
            {
                sqlwhere = "select a.cvencode,a.cvenname from  promvendor_new a  where a.btrans='1' and a.cvencode in (select cvencode from promvendor_new where btrans=1 and clevel = 2)";
            }
            else
            {
                sqlwhere = string.Format("select ZdmMOrg.FName,ZdmMOrg.FNumber from  Zdm_MOrg ZdmMOrg   where Fnumber in (select cvencode from promvendor_new where btrans='1') and FParentID='{0}'", parid.toSqlStr());
            }

            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals("pname"))
                {
                    // As in GetBranch, the name search compares against the parent organisation's
                    // FName.
                    sqlwhere += string.Format(" and (select p.FName from Zdm_MOrg p where p.FNumber =ZdmMOrg.FParentID) like'%{0}%' ", nameORcode.toSqlStr());
                }
                else if (selType.Equals("pcode"))
                {
                    sqlwhere += string.Format(" and ZdmMOrg.Fnumber like '{0}%' ", nameORcode.toSqlStr());
                }
            }
            string sqlWhereCount = string.Format(@"
                                    select count(*) from (
                                            {0} 
                                    ) a",
                    sqlwhere);
            // Returns the single count(*) value converted with ToInt.
            return DBHelper.Query(SessTools.CreateConStrng(DBName),sqlWhereCount).Rows[0][0].ToInt();
        }
    }
}
