/*
 * Reads or deletes logo image records and lists product types, stores and branches by building
 * each SQL statement as text. Every method gets its connection string from DBName through
 * DbHelperSQLP.GetDbConnStr and runs the text through DbHelperSQLP. Each one returns a DataTable,
 * a count, or a boolean derived from a scalar. The store and branch methods share one pattern: the
 * where clause starts as a parid filter, or "where 1=1" when parid is blank, and is replaced whole
 * by a name or isUse filter when a search value is given. Each paged list method has a count
 * method with the same filter arguments that builds its own where clause.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region 图片
        /// <summary>
        /// Reports whether a logo image record exists, with the query chosen by intfile. Each
        /// branch runs a count query and returns true when the scalar converts to an integer above
        /// zero.
        /// </summary>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            string sSql = string.Empty;
            // Values 1, 2 and 3 differ only in the folder argument passed to the format: android/,
            // ios/ and winpc/ in that order.
            if (intfile == 1)
            {
                sSql = string.Format(@"select count(*) from DBName  where code='{1}' and {2} name='{3}';", "com.Garnozo.LastYear.tb_Imagelist", "small", "android/", "Logo.png");
                return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sSql)) > 0;
            }
            if (intfile == 2)
            {
                sSql = string.Format(@"select count(*) from DBName  where code='{1}' and {2} name='{3}';", "com.Garnozo.LastYear.tb_Imagelist", "small", "ios/", "Logo.png");
                return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sSql)) > 0;
            }
            if (intfile == 3)
            {
                sSql = string.Format(@"select count(*) from DBName  where code='{1}' and {2} name='{3}';", "com.Garnozo.LastYear.tb_Imagelist", "small", "winpc/", "Logo.png");
                return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sSql)) > 0;
            }
            if (intfile == 0)
            {
                // Value 0 matches the exact name logo.png in tb_Imagelist, with no code or folder
                // test.
                sSql = "select count(*)  from tb_Imagelist where name='logo.png'";
                return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sSql)) > 0;
            }
            // Any intfile outside 0 to 3, such as 4 or -1, ends here and reports true without
            // querying the database.
            return true;
        }
        /// <summary>
        /// 删除上传Logo图片
        /// </summary>
        public override bool DelUplodaLogoImg(string DBName)
        {
            // Removes every tb_Imagelist row named logo.png, with no code or folder filter.
            string sSql = "delete from tb_Imagelist where name='logo.png'";
            // The boolean is true only when the helper's returned value converts to an integer
            // above zero. Convert.ToInt32 of a null gives 0, and so false.
            return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sSql)) > 0;
        }
        #endregion

        #region  类型
        /// <summary>
        /// 获取类型信息
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string sSqlWhere = string.Empty;
            // A blank parid still yields a "where 1=1" prefix. A nonzero numeric parid filters on
            // it, and parid "0" leaves the clause empty, so every type is listed. Non-numeric
            // parid text makes Convert.ToInt32 throw FormatException.
            if (!string.IsNullOrWhiteSpace(parid))
            {
                if (Convert.ToInt32(parid) != 0)
                {
                    // parid goes into the query unquoted. Only text that Convert.ToInt32 accepted
                    // reaches this line.
                    sSqlWhere = string.Format("where  parid={0} ", parid);
                }
            }
            else
            {
                sSqlWhere = "where 1=1 ";
            }
            // A recognised aSel with a non-blank aCondition replaces the parid clause entirely.
            // For example, parid "5", aSel "name" and aCondition "Tea" give "where name='Tea'"
            // with no parid test. An unknown aSel, or a blank aCondition, keeps the parid clause.
            if (!string.IsNullOrWhiteSpace(aSel))
            {
                if (!string.IsNullOrWhiteSpace(aCondition))
                {
                    if (string.Equals(aSel, "id"))
                    {
                        sSqlWhere = string.Format("where id='{0}' ", BaseModel.BaseClass.ConvertToInt(aCondition));
                    }
                    else if (string.Equals(aSel, "name"))
                    {
                        sSqlWhere = string.Format("where name='{0}' ", EscapeSqlValueWithBackslashOrEmpty(aCondition));
                    }
                    else if (string.Equals(aSel, "isTvType"))
                    {
                        sSqlWhere = string.Format("where isTvType='{0}' ", EscapeSqlValueWithBackslashOrEmpty(aCondition));
                    }
                }
            }
            // Fallback for an empty result: a new DataTable with no columns and no rows.
            DataTable mydt = new DataTable();
            string sSql = string.Format("select *  from tb_ptype {0} order by id desc;", sSqlWhere);
            // The query runs once to count rows; when any exist it runs again and that second
            // table is returned. An empty result gives mydt instead.
            return Convert.ToInt32(DbHelperSQLP.GetDataSet(DbHelperSQLP.GetDbConnStr(DBName), sSql, "tb_ptype").Tables["tb_ptype"].Rows.Count) > 0 ? DbHelperSQLP.GetDataSet(DbHelperSQLP.GetDbConnStr(DBName), sSql, "tb_ptype").Tables["tb_ptype"] : mydt;
        }
        #endregion
        #region 门店
        /// <summary>
        /// Returns one page of tb_user rows, with name columns filled by scalar subqueries on
        /// tb_ptype, tb_type, tb_stype and tb_bigtype. A subquery with no matching row yields null
        /// for that column.
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sSqlWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                sSqlWhere = "where 1=1";
            }
            else
            {
                // Here parid is escaped and quoted as text, not parsed as an integer.
                sSqlWhere = string.Format("where parid ='{0}' ", EscapeSqlValueWithBackslashOrEmpty(parid));
            }
            //名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (string.Equals(selType, "name"))
                {
                    sSqlWhere = string.Format("where name='{0}' ", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
                else
                {
                    sSqlWhere = string.Format("where isUse='{0}' ", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
            }
            // Backticks and IFNULL are MySQL syntax. A null isUse is reported as 1. The limit is
            // built as offset page and row count pagesize. For example, page 0 with
            // pagesize 20 gives limit 0, 20.
            string strSql = string.Format(@"select id,
                        (select name from tb_ptype where id=parid) as parName,
	                    tid,							             
                        (select name from tb_type where id=tid) as tName,
                        kcid,
                        (select name from tb_stype where id=kcid) as kcName,
                        (select name from tb_bigtype where id=fkcid) as fkcName,
                        besctype,
                        areaid,  
                        celnum,
                        atype,
	                    name,  
                        beginprice,
                        endprice,
	                    discount,
                        isSend,
                        Nextpoints,							     
                        `level`, saleType,
						IFNULL(isUse,1)isUse from tb_user {0} limit {1}, {2};", sSqlWhere, page, pagesize);
            // The helper names the result table tb_user, and that table is what callers receive.
            return DbHelperSQLP.GetDataSet(DbHelperSQLP.GetDbConnStr(DBName), strSql, "tb_user").Tables["tb_user"];
        }
        /// <summary>
        /// Counts tb_user rows. The filter can differ from GetStore's for the same arguments, so
        /// check both before changing either.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sWhereSql = string.Empty;
            string sSqlWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                sSqlWhere = "where 1=1 ";
            }
            else
            {
                sSqlWhere = string.Format("where parid ='{0}' ", EscapeSqlValueWithBackslashOrEmpty(parid));
            }
            //名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                // A "name" search is a substring LIKE that also requires parid=0. For example,
                // nameORcode "north" counts rows whose name contains north and whose parid is 0.
                // "isUse" matches exactly, also with parid=0. Any other selType keeps the parid
                // clause.
                if (string.Equals(selType, "name"))
                {
                    sSqlWhere = string.Format("where name like '%{0}%' and parid=0", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
                else if (string.Equals(selType, "isUse"))
                {
                    sSqlWhere = string.Format("where isUse='{0}' and parid=0", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
            }
            sWhereSql = string.Format(@"select count(1) from tb_user {0};", sSqlWhere);
            // count(1) returns 0 when nothing matches, so the conversion yields 0 rather than
            // failing.
            return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sWhereSql));
        }
        /// <summary>
        /// Reads the tb_user row whose id equals parid. Its area name comes from tb_area through
        /// ofdept, and its tel and addr from tb_areaaddr through AreaId.
        /// </summary>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // The parid argument is matched against id, not parid, so every subquery reads the
            // same single user row. Same limit arithmetic as GetStore: page 2 with pagesize 10
            // gives limit 2, 10.
            string strSql = string.Format(@"select id,
                        (select name from tb_ptype where id=parid) as parName,
	                    tid,							             
                        (select name from tb_type where id=tid) as tName,
                        kcid,
                        (select name from tb_stype where id=kcid) as kcName,
                        (select name from tb_bigtype where id=fkcid) as fkcName,
                        besctype,
                        areaid,  
                        celnum,
                        atype,
	                    name,  
                        beginprice,
                        endprice,
	                    discount,
                        isSend,
                        Nextpoints,							     
                        `level`, saleType,(select name from tb_area where  id=(select ofdept from tb_user where id='{2}')) as areaName,(select tel from tb_areaaddr where id=(select AreaId from tb_user where id= '{2}')) as tel,
						(select addr from tb_areaaddr where id=(select AreaId from tb_user where id= '{2}')) as addr from tb_user where id= '{2}' limit {0}, {1};", page, pagesize, EscapeSqlValueWithBackslashOrEmpty(parid));
            return DbHelperSQLP.GetDataSet(DbHelperSQLP.GetDbConnStr(DBName), strSql, "tb_user").Tables["tb_user"];
        }
        public override int GetStoreCountBack(string parid, string DBName)
        {
            // Counts users whose parid equals the argument, compared as a quoted, escaped string.
            // A null parid is sent as an empty string.
            string sWhereSql = string.Format(@"select count(1) from tb_user where parid ='{0}';", EscapeSqlValueWithBackslashOrEmpty(parid));
            return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sWhereSql));
        }
        #endregion
        #region  加盟商
        /// <summary>
        /// Uses the same projection and paging as GetStore, but a "name" search is a substring
        /// match. For example, "ab" matches both "cab" and "abc". Any other selType with a value
        /// matches isUse.
        /// </summary>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sSqlWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                sSqlWhere = "where 1=1";
            }
            else
            {
                sSqlWhere = string.Format("where parid ='{0}' ", EscapeSqlValueWithBackslashOrEmpty(parid));
            }
            //名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (string.Equals(selType, "name"))
                {
                    // The escape step handles only backslashes and quotes, so % or _ in nameORcode
                    // still act as LIKE wildcards.
                    sSqlWhere = string.Format("where name like '%{0}%' ", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
                else
                {
                    sSqlWhere = string.Format("where isUse='{0}' ", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
            }
            string strSql = string.Format(@"select id,
                        (select name from tb_ptype where id=parid) as parName,
	                    tid,							             
                        (select name from tb_type where id=tid) as tName,
                        kcid,
                        (select name from tb_stype where id=kcid) as kcName,
                        (select name from tb_bigtype where id=fkcid) as fkcName,
                        besctype,
                        areaid,  
                        celnum,
                        atype,
	                    name,  
                        beginprice,
                        endprice,
	                    discount,
                        isSend,
                        Nextpoints,							     
                        `level`, saleType,
						IFNULL(isUse,1)isUse from tb_user {0} limit {1}, {2};", sSqlWhere, page, pagesize);
            return DbHelperSQLP.GetDataSet(DbHelperSQLP.GetDbConnStr(DBName), strSql, "tb_user").Tables["tb_user"];
        }
        /// <summary>
        /// Follows the same rules as GetStoreCount. A "name" or "isUse" search adds parid=0, and an
        /// unrecognised selType keeps the parid clause built above.
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sWhereSql = string.Empty;
            string sSqlWhere = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                sSqlWhere = "where 1=1 ";
            }
            else
            {
                sSqlWhere = string.Format("where parid ='{0}' ", EscapeSqlValueWithBackslashOrEmpty(parid));
            }
            //名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (string.Equals(selType, "name"))
                {
                    sSqlWhere = string.Format("where name like '%{0}%' and parid=0", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
                else if (string.Equals(selType, "isUse"))
                {
                    sSqlWhere = string.Format("where isUse='{0}' and parid=0", EscapeSqlValueWithBackslashOrEmpty(nameORcode));
                }
            }
            sWhereSql = string.Format(@"select count(1) from tb_user {0};", sSqlWhere);
            // The scalar from count(1) is converted to int, with 0 when no rows match.
            return Convert.ToInt32(DbHelperSQLP.GetDataForSQData(DbHelperSQLP.GetDbConnStr(DBName), sWhereSql));
        }
        #endregion

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal: null becomes an empty string, each
        /// backslash is doubled, then each single quote is doubled. For example, it's\x becomes
        /// it''s\\x, which a server that treats backslash as an escape reads back as it's\x.
        /// </summary>
        private static string EscapeSqlValueWithBackslashOrEmpty(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            // Doubling the quote keeps the literal closed only at the quote the caller's format
            // string supplies.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
