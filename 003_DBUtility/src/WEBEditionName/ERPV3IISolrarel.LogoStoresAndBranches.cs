/*
 * Answers web-edition lookups against one ERP database: whether logo images are stored, a material
 * list with an optional exact, contains or prefix search, and paged lists with matching totals for
 * t_bd_aidassist rows of type 1055 or of a caller-given type. Each method builds its SQL as text
 * and runs it on the connection that DbHelperSQL.getDataBase returns for DBName. Before going into
 * the text, search words have their single quotes doubled and numeric ids pass through
 * Convert.ToInt32. Each paged reader has a count method that wraps largely the same inner query in
 * a count, so a page and its total are fetched by two separate calls. No state is kept between
 * calls.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Data access for the web edition against this ERP schema. Each method builds its SQL text,
    /// resolves the connection from DBName through DbHelperSQL.getDataBase, and returns a table, a count or a
    /// flag.
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 判断是否上传了LOGO图片
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="intfile">文件类型 0首页上传的logo 1代表安卓手机app登录页面logo 2:云星空中级版手机登录页面大logo 3:云星空手机登录页面大logo</param>
        /// <returns>是否已上传</returns>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // intfile picks which stored image is checked. Values 0 and 1 look in
            // k3cloud_serviceconfig for one fixed FID/FNAME row. Values 2 and 3 look in
            // k3cloud_business_theme for phone logo keys with non-empty FCONTENTDATA, and 3
            // accepts two more keys than 2. Any other value returns false without touching the
            // database.
            if (intfile == 1)
            {
                // The schema name goes between backticks after QuoteIdentifierPart doubles any
                // backtick in it, so a DBName of a`b is written as `a``b`.
                string strlogin = String.Format("SELECT COUNT(1) FROM `{0}`.`k3cloud_serviceconfig` WHERE `FID`='32' AND `FNAME`='AppLogoPic'", QuoteIdentifierPart(DBName));
                // The result of ExecuteSql is compared with zero, and every branch ends with the
                // same test.
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strlogin) > 0;
            }
            else if (intfile == 2)
            {
                string strlogin = String.Format("SELECT COUNT(1) FROM `{0}`.`k3cloud_business_theme` WHERE (`FKEY`='phonelogobyerpnew' OR `FKEY`='phonelogobyeascmed' OR `FKEY`='phonelogobyeashosp' OR `FKEY`='phonelogobyeascold') AND `FCONTENTDATA` <> '' ", QuoteIdentifierPart(DBName));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strlogin) > 0;
            }
            else if (intfile == 3)
            {
                string strlogin = String.Format("SELECT COUNT(1) FROM `{0}`.`k3cloud_business_theme` WHERE (`FKEY`='phonelogobyerpnew' OR `FKEY`='phonelogobyeascmed' OR `FKEY`='phonelogobyeashosp' OR `FKEY`='phonelogobyeascold' OR `FKEY`='phonelogobyerp' OR `FKEY`='phonelogobyeasc') AND `FCONTENTDATA` <> '' ", QuoteIdentifierPart(DBName));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strlogin) > 0;
            }
            else if (intfile == 0)
            {
                string strlogin = String.Format("SELECT COUNT(1) FROM `{0}`.`k3cloud_serviceconfig` WHERE `FID`='12' AND `FNAME`='LoginPageTitleImg'", QuoteIdentifierPart(DBName));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strlogin) > 0;
            }
            return false;

        }

        /// <summary>
        /// Doubles each backtick for use inside backtick-quoted identifiers, and turns null into an
        /// empty string instead of throwing. It does not add the surrounding backticks; the
        /// callers' format strings supply them.
        /// </summary>
        private static string QuoteIdentifierPart(string name)
        {
            return (name ?? string.Empty).Replace("`", "``");
        }

        /// <summary>
        /// 判断是否存在LOGO图片
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns>是否存在</returns>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // The table name carries no schema prefix, so it resolves in whatever database the
            // connection for DBName points at. LoadMainImage, by contrast, names the schema
            // explicitly.
            string strlogin = "select count(1) from `k3cloud_sms_image` ";
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strlogin) > 0;
        }

        /// <summary>
        /// 查询物料简洁版
        /// </summary>
        /// <param name="aSel">查询条件</param>
        /// <param name="aCondition">参数</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {

            // Builds one extra filter clause for the inner material query. A blank parid keeps any
            // NDtaCntID above 0, a parid of 0 adds no filter, and any other number filters on that
            // id. A non-numeric parid makes Convert.ToInt32 throw FormatException.
            string strparidWhere = string.Empty;
            if (!string.IsNullOrWhiteSpace(parid))
            {
                if (Convert.ToInt32(parid) != 0)
                {
                    strparidWhere = string.Format("and t8.NDtaCntID={0} ", parid);
                }
            }
            else
            {
                strparidWhere = "and t8.NDtaCntID >0";

            }

            // A search applies only when both aSel and aCondition are non-blank, and it replaces
            // the parid filter rather than adding to it. An aSel other than the three listed
            // values keeps the parid filter.
            if (!string.IsNullOrWhiteSpace(aSel))
            {
                if (!string.IsNullOrWhiteSpace(aCondition))
                {
                    if (aSel.Equals("全匹配"))
                    {
                        // aCondition is trimmed and its single quotes are doubled, so " O'Neil "
                        // is written as O''Neil inside the literal. This branch needs an exact
                        // match on number or name.
                        strparidWhere = string.Format(@"and (t1.FNumber='{0}' or t1.FName ='{0}')", aCondition.Trim().Replace("'", "''"), "");
                    }
                    else if (aSel.Equals("包含"))
                    {
                        // Wraps the word in % on both sides, so it matches anywhere in the number
                        // or the name.
                        strparidWhere = string.Format(@"and (t1.FNumber like '%{0}%' or t1.FName like '%{0}%' )", aCondition.Trim().Replace("'", "''"), "");
                    }
                    else if (aSel.Equals("开始于"))
                    {
                        // Only a trailing % is added, so the number or name must start with the
                        // word.
                        strparidWhere = string.Format(@"and (t1.FNumber like '{0}%' or t1.FName like '{0}%')", aCondition.Trim().Replace("'", "''"), "");
                    }
                }

            }

            // Only materials with FDOCUMENTSTATUS 'C' and FForbidStatus 'A' pass the inner query.
            // The left joins keep materials that have no related rows. A material with several
            // BOM, keyword or replacement rows appears once per combination.
            string sql = string.Format(
@"select *  from (SELECT * FROM  t_BD_MATERIAL t1   where t1.FDOCUMENTSTATUS='C' and  t1.FForbidStatus='A' {0} ) t1 
            left join   t_bd_materialbase t2 on t1.FMaterialID=t2.FMATERIALID
            left join    t_ENG_Bom as t3 ON t1.FMATERIALID=t3.FMATERIALID
            left join t_ORG_Organizations t4 on t1.FCreateOrgId=t4.FORGID
            left join t_ORG_Organizations t5 on t1.FUseOrgId=t5.FORGID
            left Join   T_ORG_Dept  t7 On t2.Fmrpsource=t7.Fdeptid   
            left Join   T_ORG_Dept_L  t6 On t7.Fdeptid=t6.Fdeptid 
            left join T_bd_umklang t8 on  t1.FMaterialID=t8.PK_ID
			left join t_BD_MaterialKeyWord t9 on  t1.FMaterialID=t9.FMaterialID
			LEFT JOIN T_BD_MaterialReplace t10 ON t1.FMATERIALID = t10.FOLDMATERIALID"
            , strparidWhere);
            // Only the first table of the returned DataSet is used.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];

        }

        /// <summary>
        /// 查询仓库
        /// </summary>
        /// <param name="selType">查询条件</param>
        /// <param name="nameORcode">查询内容</param>
        /// <param name="pagesize">页数</param>
        /// <param name="page">页面</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // With a blank parid the inner lookup uses type 1055. Otherwise parid, converted to
            // int, sets the inner FTYPE, while the outer filter stays at 1055.
            String sqlForCnt = "";
            if (String.IsNullOrWhiteSpace(parid))
            {
                sqlForCnt = @"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ";
            }
            else
            {
                sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE ={0})
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ", Convert.ToInt32(parid));
            }
            // A non-blank search rebuilds the query with type 1055 in both filters, so parid no
            // longer has any effect. 包含 gives a contains match, and every other selType, including
            // an unknown one, gives a prefix match. selType is dereferenced here, so it must not
            // be null when nameORcode is set.
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals("包含"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '%{0}%' or t1.FNAME like '%{0}%')", nameORcode.Replace("'", "''"));
                }
                else
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '{0}%' or t1.FNAME like '{0}%')", nameORcode.Replace("'", "''"));
                }
            }
            // row_number numbers the rows by FID descending. page is a zero-based row offset, not
            // a page index: page 20 with pagesize 10 returns rowid 21 to 30. Neither value is
            // range-checked, and pagesize 0 gives an empty range (21 to 20).
            string sqlPageCnt = string.Format("select * from (select row_number() over(order by t.FID desc) as rowid, t.* from (" + sqlForCnt + ") as t) as pageTable where rowid between " + (page + 1) + " and " + (page + pagesize) + " order by rowid");
            return DbHelperSQL.getDataBase(DBName).Query(sqlPageCnt).Tables[0];
        }

        /// <summary>
        /// 查询店铺
        /// </summary>
        /// <param name="selType">查询条件</param>
        /// <param name="nameORcode">查询内容</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            // Builds the inner query the way GetStore does and wraps it in select count(*). Unlike
            // GetStore, only 包含 and 开始于 add a search. Any other selType leaves the base query,
            // with its parid handling, in place.
            String sqlForCnt = "";
            String sqlForTotal = "";
            if (String.IsNullOrWhiteSpace(parid))
            {
                sqlForCnt = @"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ";
            }
            else
            {
                sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE ={0})
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ", Convert.ToInt32(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals("包含"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '%{0}%' or t1.FNAME like '%{0}%')", nameORcode.Replace("'", "''"), "");
                }
                else if (selType.Equals("开始于"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '{0}%' or t1.FNAME like '{0}%')", nameORcode.Replace("'", "''"), "");
                }
            }
            sqlForTotal = sqlForTotal + "select count(*) from (" + sqlForCnt + " )  as totalTable ";
            // If GetSingle returns null, Convert.ToInt32 yields 0. A non-numeric value throws.
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlForTotal));
        }

        /// <summary>
        /// 查询店铺反向
        /// </summary>
        /// <param name="pagesize"> 页数</param>
        /// <param name="page">页面</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // Pages every t_bd_aidassist row whose FTYPE equals parid, numbered by FID ascending,
            // with no search filter. page is a row offset as in GetStore. Convert.ToInt32 turns a
            // null parid into 0 and throws on an empty or non-numeric one.
            string sqlPageCnt = "select * from (select row_number() over(order by t1.FID) as rowid, t1.* from t_bd_aidassist t1 where t1.FTYPE=" + Convert.ToInt32(parid) + ") as pageTable where rowid between " + (page + 1) + " and " + (page + pagesize) + " order by rowid ";
            return DbHelperSQL.getDataBase(DBName).Query(sqlPageCnt).Tables[0];
        }

        /// <summary>
        /// 查询店铺反向
        /// </summary>
        ///  <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            String sqlForCnt = "";
            // Counts the same set of rows that GetStoreBack pages over, so the two agree for any
            // parid they both accept.
            sqlForCnt = sqlForCnt + "select count(*) from t_bd_aidassist t1 where t1.FTYPE=" + Convert.ToInt32(parid) + " ";
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlForCnt));
        }

        /// <summary>
        /// 查询部门
        /// </summary>
        /// <param name="selType">查询条件</param>
        /// <param name="nameORcode">查询内容</param>
        /// <param name="pagesize">页数</param>
        /// <param name="page">页面</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // Builds its query exactly as GetStore does, including the prefix match for any
            // selType other than 包含. Only the alias in the paging wrapper differs.
            String sqlForCnt = "";
            if (String.IsNullOrWhiteSpace(parid))
            {
                sqlForCnt = @"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ";
            }
            else
            {
                sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE ={0})
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ", Convert.ToInt32(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                // The contains branch selects type 1055 in both the inner and outer filter, like
                // every other branch of this method.
                if (selType.Equals("包含"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where  FTYPE =1055  and  (t1.FNUMBER like '%{0}%' or t1.FNAME like '%{0}%')", nameORcode.Replace("'", "''"));
                }
                else
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '{0}%' or t1.FNAME like '{0}%')", nameORcode.Replace("'", "''"));
                }
            }
            // Uses the same zero-based row offset as GetStore: page 0 with pagesize 15 returns
            // rowid 1 to 15, ordered by FID descending.
            string sqlPageCnt = string.Format("select * from (select row_number() over(order by b.FID desc) as rowid, b.* from (" + sqlForCnt + ") as b) as pageTable where rowid between " + (page + 1) + " and " + (page + pagesize) + " order by rowid");
            return DbHelperSQL.getDataBase(DBName).Query(sqlPageCnt).Tables[0];

        }


        /// <summary>
        /// 查询部门数量
        /// </summary>
        /// <param name="selType">查询条件</param>
        /// <param name="nameORcode">查询内容</param>
        /// <param name="parid">账套ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {

            // Mirrors GetStoreCount but uses count(1). For a selType other than 包含 or 开始于 it
            // counts the base query without the prefix search that GetBranch applies.
            String sqlForCnt = "";
            String sqlForTotal = "";
            if (String.IsNullOrWhiteSpace(parid))
            {
                sqlForCnt = @"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ";
            }
            else
            {
                sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE ={0})
                 as t4  on t1.FID=t4.FID where FTYPE=1055  ", Convert.ToInt32(parid));
            }
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType.Equals("包含"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '%{0}%' or t1.FNAME like '%{0}%')", nameORcode.Replace("'", "''"), "");
                }
                else if (selType.Equals("开始于"))
                {
                    sqlForCnt = string.Format(@"select  * from t_bd_aidassist t1  left join  (select t2.FNumber as FACCOUNTGROUPID, t3.FDATAVALUE as FACCOUNTGROUP  from t_bd_aidassist t2  left join t_META_FORMENUMITEM t3  on  t2.FACCOUNTGROUPID=t3.FENUMID t3.FENUMVALUE where  FTYPE =1055)
                 as t4  on t1.FID=t4.FID where FTYPE=1055  and  (t1.FNUMBER like '{0}%' or t1.FNAME like '{0}%')", nameORcode.Replace("'", "''"), "");
                }
            }
            sqlForTotal = sqlForTotal + "select count(1) from (" + sqlForCnt + " )  as totalTable ";
            // A null from GetSingle converts to 0, and a non-numeric value throws.
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlForTotal));
        }



    }
}
