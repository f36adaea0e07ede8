/*
 * Builds MySQL text for list and count lookups over the pt_btype, pt_bstore, pt_bsare and pt_bemp
 * tables and runs it through DbHelperMySQLP on the connection chosen by DBName. Each text filter
 * value goes through EscapeSqlValueWithBackslash before it is placed inside quotes. The store and
 * branch methods come in pairs: one returns a page of rows and one returns a count, in a filtered
 * form and in a Back form that takes only a parent id. In the filtered forms, a later filter
 * replaces an earlier one rather than being combined with it.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 该版本的类
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override DataTable seleceMainImage(string DBName)
        {
            string json = "{'name':'test','age':111}";

            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), json).Tables[0];
        }

        public override bool DelUplodaLogoImg(string DBName)
        {
            string json = "";
            return DbHelperMySQLP.ExecuteSqlTran(DbHelperMySQLP.connectionStringList(DBName), json) > 0;
        }

        /// <summary>
        /// Returns pt_btype rows with the listed columns. The result is filtered by parent id, or
        /// by a LIKE search when both aSel and aCondition are given.
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;
            // When parid is null or empty, strWhere stays empty and every pt_btype row is
            // selected.
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length != 0)
                    strWhere = string.Format("{0} where b10_parid_ptbtype='{1}'", "  ", EscapeSqlValueWithBackslash(parid));
            }
            else
                strWhere = "";
            // A search replaces the parent filter instead of adding to it. For example, parid "7"
            // with aSel "1" and aCondition " tea " gives only "where b10_ptname_ptbtype like
            // '%tea%'". Any aSel other than "1", "2" or "4" keeps the parent filter.
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "1")//名称
                {
                    strWhere = string.Format("{0} where b10_ptname_ptbtype like '%{1}%'", "  ", EscapeSqlValueWithBackslash(aCondition.Trim()));
                }
                else if (aSel == "2")//编码
                {
                    strWhere = string.Format("{0} where b10_ptno_ptbtype like '%{1}%'", "  ", EscapeSqlValueWithBackslash(aCondition.Trim()));
                }
                else if (aSel == "4")//助记符
                {
                    strWhere = string.Format("{0} where b10_ptpy_ptbtype like '%{1}%'", "  ", EscapeSqlValueWithBackslash(aCondition.Trim()));
                }
            }
            // strWhere is either empty or begins with spaces, so it can be appended straight after
            // the table name.
            string strSql = string.Format(@"select id,b10_ptno_ptbtype,b10_ptname_ptbtype,b10_ptsnm_ptbtype,b10_ptspec_ptbtype,b10_ptpice_ptbtype,
b10_pttjprice_ptbtype,b10_ptcostprice_ptbtype,b10_ptbaseunit_ptbtype,b10_parid_ptbtype,b10_unitno_ptbtype,b10_btypeno_ptbtype,b10_stype_ptbtype,b10_remark_ptbtype,
b10_isadd_ptbtype,b10_machno_ptbtype,b10_upby_ptbtype,b10_deleted_ptbtype,b10_upbydate_ptbtype,b10_ptrule_ptbtype,b10_ptpy_ptbtype,b10_ptpic_ptbtype,b10_ptvip_ptbtype,b10_barcode_ptbtype
 from pt_btype {0}", strWhere);
            // Only the first table of the returned DataSet is used, since the statement has a
            // single SELECT.
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), strSql).Tables[0];
        }

        /// <summary>
        /// Returns one page of pt_bstore rows, newest id first. The filter is built as an inner
        /// SELECT and wrapped in an outer SELECT that picks the columns, orders the rows and
        /// applies LIMIT.
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            // The default query selects every store row. A non-empty parid narrows it to that
            // parent.
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = string.Format("select {0} from pt_bstore", " * ");
            }
            else
            {
                strWhere = string.Format("{0} where b09_parid_ptbstore='{1}'", " select * from pt_bstore", EscapeSqlValueWithBackslash(parid));
            }

            // A non-empty nameORcode discards the parent filter. selType "1" searches by name, and
            // any other selType searches by store code with LIKE.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (string.Equals(selType, "1")) //按门店名称进行模糊查询
                {

                    strWhere = string.Format("select * from pt_bstore where  b09_stname_ptbstore like '%{0}%'", EscapeSqlValueWithBackslash(nameORcode));
                }
                else
                {
                    strWhere = string.Format("select * from pt_bstore where   b09_stno_ptbstore like '%{0}%' ", EscapeSqlValueWithBackslash(nameORcode));
                }
            }
            // The statement is assembled from seven pieces. The inner query is aliased k11 because
            // MySQL requires a derived table to have an alias.
            object[] objArray;
            objArray = new object[7];
            objArray[0] = " select id,b09_stno_ptbstore,b09_stname_ptbstore,b09_richness_ptbstore,b09_parid_ptbstore,b09_stype_ptbstore,b09_stlink_ptbstore,b09_stadd_ptbstore,b09_upby_ptbstore,b09_deleted_ptbstore,b09_upbydate_ptbstore from ( ";
            objArray[1] = strWhere;
            // MySQL reads LIMIT a, b as skip a rows, then return up to b rows. Here page is the
            // row offset and pagesize is the row count. For example, page=20 and
            // pagesize=10 skips 20 rows and returns up to 10.
            objArray[2] = " ) as k11  order by id desc LIMIT ";
            objArray[3] = page + 0;
            objArray[4] =  " , ";
            objArray[5] = pagesize;
            objArray[6] = " ";
            // string.Concat turns the int offset and count into text, giving for example "...
            // LIMIT 20 , 10 ".
            string strWhere2 = string.Concat(objArray);
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), strWhere2).Tables[0];
        }

        /// <summary>
        /// Counts the pt_bstore rows matched by a filter shaped like GetStore's, wrapped in SELECT
        /// COUNT(*). Unlike GetStore, a name search here also requires b09_deleted_ptbstore=0.
        /// selType "2" matches b09_codeshort_ptbstore exactly, and any other selType keeps the
        /// parent filter.
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sql = "";
            string str2 = "";
            if (string.IsNullOrEmpty(parid))
            {
                str2 = string.Format("select {0} from pt_bstore", " * ");
            }
            else
            {
                str2 = string.Format("{0} where b09_parid_ptbstore='{1}'", " select * from pt_bstore", EscapeSqlValueWithBackslash(parid));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (string.Equals(selType, "1")) //按门店名称进行模糊查询
                {
                    str2 = string.Format("select * from pt_bstore where b09_stname_ptbstore like '%{0}%'{1}", EscapeSqlValueWithBackslash(nameORcode), " and b09_deleted_ptbstore=0");
                }
                else if (string.Equals(selType, "2"))
                {
                    str2 = string.Format("select * from pt_bstore where b09_codeshort_ptbstore = '{0}'{1}", EscapeSqlValueWithBackslash(nameORcode), " ");
                }
            }
            // The inner query is aliased k so that it can be counted as a derived table.
            sql = sql + "select COUNT(*) from (" + str2 + " ) as k";
            // Convert.ToInt32 turns the COUNT value from GetSingle into an int. If GetSingle
            // yields null, the result is 0.
            return Convert.ToInt32(DbHelperMySQLP.GetSingle(DbHelperMySQLP.connectionStringList(DBName), sql));
        }

        /// <summary>
        /// Returns one page of pt_bstore rows whose parent is parid, newest id first, with no name
        /// or code search.
        /// </summary>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            object[] objArray;
            objArray = new object[7];
            objArray[0] = " select id,b09_stno_ptbstore,b09_stname_ptbstore,b09_richness_ptbstore,b09_parid_ptbstore,b09_stype_ptbstore,b09_stlink_ptbstore,b09_stadd_ptbstore,b09_upby_ptbstore,b09_deleted_ptbstore,b09_upbydate_ptbstore from pt_bstore WHERE b09_parid_ptbstore = '";
            objArray[1] = EscapeSqlValueWithBackslash(parid);
            objArray[2] = " ' order by id desc LIMIT ";
            // Same LIMIT offset, count form as in GetStore: page rows are skipped and up to
            // pagesize rows are returned.
            objArray[3] = page + 0;
            objArray[4] = " , ";
            objArray[5] = pagesize;
            objArray[6] = " ";
            string strWhere = string.Concat(objArray);
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), strWhere).Tables[0];
        }

        /// <summary>
        /// Counts pt_bstore rows for one parent, but only those with b09_deleted_ptbstore=0.
        /// </summary>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string sql = "";
            sql = sql + " select count(*) from pt_bstore where b09_deleted_ptbstore=0 and b09_parid_ptbstore = '" + EscapeSqlValueWithBackslash(parid) + "'";
            return Convert.ToInt32(DbHelperMySQLP.GetSingle(DbHelperMySQLP.connectionStringList(DBName), sql));
        }

        /// <summary>
        /// Works like GetStore but on pt_bsare and its b09_*_ptbsare columns. The filter goes into
        /// a derived table k11 ordered by id descending and paged with LIMIT page, pagesize.
        /// </summary>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = string.Format("select {0} from pt_bsare", " * ");
            }
            else
            {
                strWhere = string.Format("{0} where b09_parid_ptbsare='{1}'", " select * from pt_bsare", EscapeSqlValueWithBackslash(parid));
            }

            // A non-empty nameORcode replaces the parent filter. selType "1" searches by name, and
            // any other value searches by b09_stno_ptbsare with LIKE.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (string.Equals(selType, "1")) //按门店名称进行模糊查询
                {

                    strWhere = string.Format("select * from pt_bsare where  b09_stname_ptbsare like '%{0}%'", EscapeSqlValueWithBackslash(nameORcode));
                }
                else
                {
                    strWhere = string.Format("select * from pt_bsare where   b09_stno_ptbsare like '%{0}%' ", EscapeSqlValueWithBackslash(nameORcode));
                }
            }
            object[] objArray;
            objArray = new object[7];
            objArray[0] = " select id,b09_stno_ptbsare,b09_stname_ptbsare,b09_richness_ptbsare,b09_parid_ptbsare,b09_stype_ptbsare,b09_stlink_ptbsare,b09_stadd_ptbsare,b09_upby_ptbsare,b09_deleted_ptbsare,b09_upbydate_ptbsare from ( ";
            objArray[1] = strWhere;
            objArray[2] = " ) as k11  order by id desc LIMIT ";
            objArray[3] = page + 0;
            objArray[4] = " , ";
            // LIMIT page, pagesize. For example, page=0 and pagesize=15 returns up to 15
            // rows from the start.
            objArray[5] = pagesize;
            objArray[6] = " ";
            string strWhere2 = string.Concat(objArray);
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), strWhere2).Tables[0];
        }

        /// <summary>
        /// Counts pt_bsare rows in the same way as GetStoreCount. A name search adds
        /// b09_deleted_ptbsare=0, selType "2" matches b09_codeshort_ptbsare exactly, and other
        /// selType values keep the parent or unfiltered query.
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string sql = "";
            string str2 = "";
            if (string.IsNullOrEmpty(parid))
            {
                str2 = string.Format("select {0} from pt_bsare", " * ");
            }
            else
            {
                str2 = string.Format("{0} where b09_parid_ptbsare='{1}'", " select * from pt_bsare", EscapeSqlValueWithBackslash(parid));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (string.Equals(selType, "1")) //按门店名称进行模糊查询
                {
                    str2 = string.Format("select * from pt_bsare where b09_stname_ptbsare like '%{0}%'{1}", EscapeSqlValueWithBackslash(nameORcode), " and b09_deleted_ptbsare=0");
                }
                else if (string.Equals(selType, "2"))
                {
                    str2 = string.Format("select * from pt_bsare where b09_codeshort_ptbsare = '{0}'{1}", EscapeSqlValueWithBackslash(nameORcode), " ");
                }
            }
            sql = sql + "select COUNT(*) from (" + str2 + " ) as k";
            return Convert.ToInt32(DbHelperMySQLP.GetSingle(DbHelperMySQLP.connectionStringList(DBName), sql));
        }

        /// <summary>
        /// Rows for one parent of pt_bsare, newest id first, paged as LIMIT page, pagesize.
        /// </summary>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            object[] objArray;
            objArray = new object[7];
            objArray[0] = " select id,b09_stno_ptbsare,b09_stname_ptbsare,b09_richness_ptbsare,b09_parid_ptbsare,b09_stype_ptbsare,b09_stlink_ptbsare,b09_stadd_ptbsare,b09_upby_ptbsare,b09_deleted_ptbsare,b09_upbydate_ptbsare from pt_bsare WHERE b09_parid_ptbsare = '";
            objArray[1] = EscapeSqlValueWithBackslash(parid);
            objArray[2] = " ' order by id desc LIMIT ";
            objArray[3] = page + 0;
            objArray[4] = " , ";
            objArray[5] = pagesize;
            objArray[6] = " ";
            string strWhere = string.Concat(objArray);
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), strWhere).Tables[0];
        }

        /// <summary>
        /// Counts the pt_bsare rows of one parent that have b09_deleted_ptbsare=0.
        /// </summary>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string sql = "";
            sql = sql + " select count(*) from pt_bsare where b09_deleted_ptbsare=0 and b09_parid_ptbsare = '" + EscapeSqlValueWithBackslash(parid) + "'";
            return Convert.ToInt32(DbHelperMySQLP.GetSingle(DbHelperMySQLP.connectionStringList(DBName), sql));
        }

        /// <summary>
        /// Selects every column of pt_bemp. The result is filtered by parent id or by a LIKE search
        /// on the b10_*_ptbtype columns, with the search replacing the parent filter.
        /// </summary>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length != 0)
                    strWhere = string.Format("{0} where b10_parid_ptbtype='{1}'", "  ", EscapeSqlValueWithBackslash(parid));
            }
            else
                strWhere = "";
            // Unlike GetPtypeList, the condition is not trimmed, and only aSel "1" and "2" are
            // handled. A null aCondition passes the != "" test and escapes to null. string.Format
            // writes that as empty, so the pattern becomes '%%'.
            if (aSel == "1" && aCondition != "")//名称
            {
                strWhere = string.Format("{0} where b10_ptname_ptbtype like '%{1}%'", "  ", EscapeSqlValueWithBackslash(aCondition));
            }
            else if (aSel == "2" && aCondition != "")//编码
            {
                strWhere = string.Format("{0} where b10_ptno_ptbtype like '%{1}%'", "  ", EscapeSqlValueWithBackslash(aCondition));
            }
            string sqlStrcmd = string.Format(@"select * from pt_bemp {0}", strWhere);
            return DbHelperMySQLP.Query(DbHelperMySQLP.connectionStringList(DBName), sqlStrcmd).Tables[0];
        }

        /// <summary>
        /// Prepares a value for a single-quoted MySQL literal. It doubles each backslash and each
        /// single quote, so that O'Neil\ becomes O''Neil\\.
        /// </summary>
        private static string EscapeSqlValueWithBackslash(string value)
        {
            // A null value comes back as null. string.Format and string concatenation write it as
            // an empty string.
            if (value == null)
                return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
