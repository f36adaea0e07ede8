/*
 * Builds SQL text for store, branch and dish-type lists, plus existence checks for named rows, and
 * runs it through the TestMenubarDAL helper. Each query method follows one path: it formats a
 * filter fragment from its arguments, splices it into a SQL template, passes the text with DBName
 * through EncryOrDecryData and then SQLDecrypt, and executes the result with CatQueryTable,
 * CatScalarText or CatExist. The methods keep no state between calls. List methods and their count
 * partners build their filters separately, so a pager pairs each list with its matching count
 * method using the same selType, nameORcode and parid.
 */
using System;
using System.Linq;
using System.Data;
using Convert = DBUtility.WEBEditionName.SyraNixDBConvert;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Maps intfile to a LoadMainImageType case; for Map, Title and Tip it fetches a named
        /// row's value with GetExcel and returns true when CatExist on DBName with that value gives
        /// more than zero.
        /// </summary>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            if (intfile == (int)LoadMainImageType.Map)
            {

                string strSql = string.Format("select * from {0} where name='对外企业欢迎图片'", WebConfig.excel);
                string strFilePath = TestMenubarDAL().GetExcel(strSql);
                return TestMenubarDAL().CatExist(DBName, strFilePath) > 0;
            }
            if (intfile == (int)LoadMainImageType.Title)
            {
                string strSql = string.Format("select * from {0} where name='标题名称'", WebConfig.excel);
                string strFilePath = TestMenubarDAL().GetExcel(strSql);
                return TestMenubarDAL().CatExist(DBName, strFilePath) > 0;
            }
            if (intfile == (int)LoadMainImageType.Tip)
            {
                string strSql = string.Format("select * from {0} where name='标题提示'", WebConfig.excel);
                string strFilePath = TestMenubarDAL().GetExcel(strSql);
                return TestMenubarDAL().CatExist(DBName, strFilePath) > 0;
            }
            // The Back case skips GetExcel and hands a fixed query straight to CatExist, so it
            // only tests whether the excel table has at least one row.
            if (intfile == (int)LoadMainImageType.Back)
            {
                string strSql = @"select * from excel limit 1";
                return TestMenubarDAL().CatExist(DBName, strSql) > 0;
            }
            // Reached for any intfile outside the four handled cases; the expression always
            // evaluates to false.
            return 0 > 0;
        }

        /// <summary>
        /// Passes the lookup query for the row named logo directly to CatExist and returns true
        /// when its result is greater than zero.
        /// </summary>
        public override bool DelUplodaLogoImg(string DBName)
        {
            string strSql = string.Format("select * from {0} where name='logo'", WebConfig.excel);
            return TestMenubarDAL().CatExist(DBName, strSql) > 0;
        }

        /// <summary>
        /// 菜品名称列表
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // aType collects the fragment spliced into the dish list template; it starts empty, so
            // a parid that converts to 0 adds no parent filter.
            string aType = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                // A parid of "7" yields a clause comparing the parent column to 7 followed by
                // D.操作_AndZeroNum, while "0" leaves the fragment empty.
                if (Convert.DBToInt32(parid) != 0)
                    aType = string.Format(" and {0}={1}{2}", D.操作_AndParID, Convert.DBToInt32(parid), D.操作_AndZeroNum);
            }
            else
            {
                // With no parid at all, the default parent fragment from D is used instead.
                aType = D.操作_AndParID;
            }
            if (!string.IsNullOrEmpty(aSel))
            {
                if (!string.IsNullOrEmpty(aCondition))
                {
                    // The filter is rebuilt only when aSel and aCondition are both present and
                    // aSel equals one of the three ordering constants; the new clause replaces the
                    // parent filter rather than extending it, and any other aSel keeps the parent
                    // filter.
                    if (aSel == D.排序_OrderByAZ)
                    {
                        // The A–Z ordering matches the second column by prefix, while the other
                        // two orderings match both columns anywhere in the text; the condition
                        // goes through Convert.DBToSql before being placed inside the quoted
                        // pattern.
                        aType = string.Format(" and ({0} like '%{1}%' or {2} LIKE '{3}%') {4}", D.操作_PTYPE, Convert.DBToSql(aCondition), D.操作_Pri, Convert.DBToSql(aCondition), D.排序_OrderByAZ);
                    }
                    else if (aSel == D.排序_OrderByCode)
                    {
                        aType = string.Format(" and ({0} LIKE '%{1}%' or {2} like '%{3}%') {4}", D.操作_PTYPE, Convert.DBToSql(aCondition), D.操作_Pri, Convert.DBToSql(aCondition), D.排序_OrderByCode);
                    }
                    else if (aSel == D.排序_OrderByXuHao)
                    {
                        aType = string.Format(" and ({0} LIKE '%{1}%' or {2} like '%{3}%') {4}", D.操作_PTYPE, Convert.DBToSql(aCondition), D.操作_Pri, Convert.DBToSql(aCondition), D.排序_OrderByXuHao);
                    }
                }
            }
            DataTable dt = TestMenubarDAL().TestTable();
            string strSql = string.Format(D.SQL_查询性能_获取菜品列表, aType);
            return TestMenubarDAL().CatQueryTable(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql)), D.操作_Table);
        }


        /// <summary>
        /// 获取门店列表框
        /// </summary> 
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string aType = "";
            // Without parid, the default parent fragment is used; with one, the fragment starts
            // with D.操作_Where and compares the parent column to the converted id.
            if (string.IsNullOrEmpty(parid))
            {
                aType = D.操作_AndParID;
            }
            else
            {
                aType = string.Format("{0} and {2}={1}{3}", D.操作_Where, Convert.DBToInt32(parid), D.操作_ParentID, D.操作_AndZeroNum);
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                // For code ordering the name must start with the search text and the code may
                // contain it anywhere; every other selType swaps the two, so "12" under code
                // ordering matches a code like "A12B" but only names beginning with "12".
                if (selType == D.排序_OrderByCode)
                {
                    aType = string.Format("{0} and  (a.name like '{1}%' or a.code like '%{1}%') ", aType, Convert.DBToSql(nameORcode));
                }
                else
                {
                    aType = string.Format("{0} and  (a.name like '%{1}%' or a.code like '{1}%') ", aType, Convert.DBToSql(nameORcode));
                }
            }
            // The template receives page+1 and page+pagesize, so page works as a row offset: page
            // 0 with pagesize 20 passes 1 and 20, and page 20 passes 21 and 40.
            string strSql = string.Format(D.SQL_查询性能_获取门店列表, aType, (page + 1), (page + pagesize));

            return TestMenubarDAL().CatQueryTable(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql)), D.操作_Table);
        }

        /// <summary>
        /// 获取门店总数
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string aType = "";
            if (string.IsNullOrEmpty(parid))
            {
                aType = D.操作_AndParID;
            }
            else
            {
                aType = string.Format("{0} and {2}={1}{3}", D.操作_Where, Convert.DBToInt32(parid), D.操作_ParentID, D.操作_AndZeroNum);
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                // Unlike GetStore, only the code and XuHao selTypes add a text filter here; with
                // any other selType the count ignores nameORcode.
                if (selType == D.排序_OrderByCode)
                {
                    aType = string.Format("{0} and  (a.name like '{1}%' or a.code like '%{1}%')", aType, Convert.DBToSql(nameORcode));
                }
                else if (selType == D.排序_OrderByXuHao)
                {
                    aType = string.Format("{0} and  (a.name like '%{1}%' or a.code like '{1}%')", aType, Convert.DBToSql(nameORcode));
                }
            }
            // D.SQL_TOP1 is placed before the count and D.操作_AndZeroNum after the built fragment;
            // CatScalarText's result is converted with Convert.DBToInt32.
            strSql = string.Format("{0} select count(*) {1} {2} {3}", D.SQL_TOP1, D.排序_From, aType, D.操作_AndZeroNum);
            return Convert.DBToInt32(TestMenubarDAL().CatScalarText(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql))));
        }

        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            // No search filter applies here: the converted parid goes in as the third template
            // argument, after the same page+1 and page+pagesize bounds that GetStore uses.
            string strSql = string.Format(D.SQL_查询性能_获取门店详细信息, (page + 1), (page + pagesize), Convert.DBToInt32(parid));
            return TestMenubarDAL().CatQueryTable(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql)), D.操作_Table);
        }

        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strSql = "";
            // The converted parid is placed directly between the FROM text and the ordering text
            // from D, with no parent fragment around it.
            strSql = string.Format("select count(*) {0} {1} {2}", D.排序_From, Convert.DBToInt32(parid), D.排序_OrderByZH);
            return Convert.DBToInt32(TestMenubarDAL().CatScalarText(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql))));
        }

        /// <summary>
        /// 分部列表
        /// </summary>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string aType = "";
            if (string.IsNullOrEmpty(parid))
            {
                aType = D.操作_AndParID;
            }
            else
            {
                // Builds the same parent fragment as the store methods, but the search below
                // filters on the unqualified name and code columns instead of the a. alias.
                aType = string.Format("{0} and {2}={1}{3}", D.操作_Where, Convert.DBToInt32(parid), D.操作_ParentID, D.操作_AndZeroNum);
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == D.排序_OrderByCode)
                {
                    aType = string.Format("{0} and  (name like '{1}%' or code like '%{1}%') ", aType, Convert.DBToSql(nameORcode));
                }
                else
                {
                    aType = string.Format("{0} and  (name like '%{1}%' or code like '{1}%') ", aType, Convert.DBToSql(nameORcode));
                }
            }
            // Uses the same row bounds as GetStore, so page 40 with pagesize 10 passes 41 and 50.
            string strSql = string.Format(D.SQL_查询性能_获取分部列表, aType, (page + 1), (page + pagesize));

            return TestMenubarDAL().CatQueryTable(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql)), D.操作_Table);

        }

        /// <summary>
        /// 获取分部总数
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string aType = "";
            if (string.IsNullOrEmpty(parid))
            {
                aType = D.操作_AndParID;
            }
            else
            {
                aType = string.Format("{0} and {2}={1}{3}", D.操作_Where, Convert.DBToInt32(parid), D.操作_ParentID, D.操作_AndZeroNum);
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                // As in GetStoreCount, a selType other than code or XuHao leaves nameORcode out of
                // the count.
                if (selType == D.排序_OrderByCode)
                {
                    aType = string.Format("{0} and  (name like '{1}%' or code like '%{1}%')", aType, Convert.DBToSql(nameORcode));
                }
                else if (selType == D.排序_OrderByXuHao)
                {
                    aType = string.Format("{0} and  (name like '%{1}%' or code like '{1}%')", aType, Convert.DBToSql(nameORcode));
                }
            }
            // Uses the same count shape as GetStoreCount, with D.SQL_TOP1 before it and
            // D.操作_AndZeroNum after the fragment.
            strSql = string.Format("{0} select count(*) {1} {2} {3}", D.SQL_TOP1, D.排序_From, aType, D.操作_AndZeroNum);

            return Convert.DBToInt32(TestMenubarDAL().CatScalarText(TestMenubarDAL().SQLDecrypt(TestMenubarDAL().EncryOrDecryData(DBName, strSql))));
        }
    }
}
