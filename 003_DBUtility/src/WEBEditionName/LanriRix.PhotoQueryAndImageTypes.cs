/*
 * Database-access methods for one edition. Each opens the database named by DBName through
 * DbHelperSQL.getDataBase and builds SQL text from StringTable fragments, passing caller values
 * through SqlText. Query methods take one result table by index from the returned DataSet, and
 * update methods turn ExecuteSql's affected-row count into a bool. GetPhotoQueryList is the
 * heaviest: it builds a filter, runs a count query, then issues a conditional statement, a fixed
 * statement and a fill query before a final page query. Those steps must run in that order against
 * the same DBName.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {


        /// <summary>
        /// 获取正常刊期
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override string ifdatecount(string weeks, string DBName)
        {
            // Starts empty, so when the row check below fails the method returns an empty string.
            string datecount = "";

            // weeks goes through SqlText before it is placed between two fixed fragments.
            string SqlLast = string.Concat(StringTable.GetString(185018), SqlText(weeks), StringTable.GetString(181232));
            DataTable dt_edate = DbHelperSQL.getDataBase(DBName).Query(SqlLast).Tables[IntConstants.GetIndex(91620)];
            // The joined string is built only when the row count exceeds this threshold.
            if (dt_edate.Rows.Count > IntConstants.GetIndex(91624))
            {
                for (int i = IntConstants.GetIndex(91628); i < dt_edate.Rows.Count; i += IntConstants.GetIndex(91632))
                {
                    // Each row's named column is appended after the fixed text from entry 64, so
                    // the result is that text followed by a value, repeated once per row.
                    datecount = StringConcatenator3.Concat(datecount, StringConcatenator3.Concat(StringTable.GetString(64), dt_edate.Rows[i][StringTable.GetString(185196)].ToString()));
                }
                // Trims a fixed number of leading characters from the joined text; this must run
                // after the loop, because those characters exist only once the rows are appended.
                // A result shorter than that offset makes Substring throw
                // ArgumentOutOfRangeException.
                datecount = datecount.Substring(IntConstants.GetIndex(91636));
            }
            return datecount;
        }




        /// <summary>
        /// 判断日期是否是正常刊期
        /// </summary>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            // Default flag, returned unchanged when the query yields too few rows.
            bool isok = IntConstants.GetIndex(91640) != 0;
            string SqlLast = string.Concat(StringTable.GetString(181090), SqlText(weeks), StringTable.GetString(185203));
            DataTable dt_edate = DbHelperSQL.getDataBase(DBName).Query(SqlLast).Tables[IntConstants.GetIndex(91644)];
            if (dt_edate.Rows.Count > IntConstants.GetIndex(91648))
            {

                // One cell, read by row and column index, is compared as text with a fixed string,
                // and either branch overwrites isok.
                if (dt_edate.Rows[IntConstants.GetIndex(91652)][IntConstants.GetIndex(91656)].ToString() == StringTable.GetString(39499))
                {
                    isok = IntConstants.GetIndex(91660) != 0;
                }
                else
                {
                    isok = IntConstants.GetIndex(91664) != 0;
                }
            }
            return isok;
        }





        /// <summary>
        /// 获取所有报纸
        /// </summary>
        /// <returns></returns>
        public override DataTable GetUserDataTable(string DBName)
        {
            // Fixed query with no caller input.
            string SqlStr = StringTable.GetString(185236);
            return DbHelperSQL.getDataBase(DBName).Query(SqlStr).Tables[IntConstants.GetIndex(91668)];

        }




        /// <summary>
        /// 获取样报样书
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <returns></returns>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            // The filter grows one clause for each argument that is neither null nor empty, so any
            // combination of filters can be left out.
            string where = "";

            // Plain assignment here gives the same result as appending, because where is still
            // empty at this point.
            if (!string.IsNullOrEmpty(bdate))
            {
                where = SharedSlot088.FormatParam(StringTable.GetString(185390), SqlText(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185469), SqlText(edate)));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185550), SqlText(btypeid)));
            }
            // This method uses its own fragment for etypeid, different from the one
            // GetPhotoQueryList uses.
            if (!string.IsNullOrEmpty(etypeid))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(187894), SqlText(etypeid)));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185634), SqlText(imagetype)));
            }
            // The filter is placed into the outer template; when no argument is set, the template
            // receives an empty string.
            string SqlJoin = SharedSlot088.FormatParam(StringTable.GetString(187941), where);
            return DbHelperSQL.getDataBase(DBName).Query(SqlJoin).Tables[IntConstants.GetIndex(91672)];
        }



        /// <summary>
        /// 获取样报样书分页
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            // Same non-empty filter building as in GetPhotoQueryUrl, clause by clause.
            string where = "";

            if (!string.IsNullOrEmpty(bdate))
            {
                where = SharedSlot088.FormatParam(StringTable.GetString(185390), SqlText(bdate));
            }           

            if (!string.IsNullOrEmpty(edate))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185469), SqlText(edate)));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185550), SqlText(btypeid)));
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185593), SqlText(etypeid)));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                where = StringConcatenator3.Concat(where, SharedSlot088.FormatParam(StringTable.GetString(185634), SqlText(imagetype)));
            }

            string strwhere = string.Empty;            
            // chk1 selects one of two fixed fragments, and each assembled query below uses that
            // choice three times.
            if (chk1 == StringTable.GetString(104094))
            {
                strwhere = StringTable.GetString(984269);
            }
            else
            {
                strwhere = StringTable.GetString(984308);
            }
                      
            // Fixed fragments alternate with strwhere and where, and string.Concat joins them in
            // slot order.
            string[] Parameter = null;
            Parameter = new string[IntConstants.GetIndex(91676)];
            Parameter[IntConstants.GetIndex(91680)] = StringTable.GetString(984349);
            Parameter[IntConstants.GetIndex(91684)] = strwhere;
            Parameter[IntConstants.GetIndex(91688)] = StringTable.GetString(984653);
            Parameter[IntConstants.GetIndex(91692)] = where;
            Parameter[IntConstants.GetIndex(91696)] = StringTable.GetString(985243);
            Parameter[IntConstants.GetIndex(91700)] = strwhere;
            string ss = string.Concat(Parameter);
            DataTable dt1 = DbHelperSQL.getDataBase(DBName).Query(ss).Tables[IntConstants.GetIndex(91704)];
            // The caller's ref count receives the number of rows in this unpaged result, for use
            // in working out pages.
            count = dt1.Rows.Count;

            // Same pattern as above with one extra trailing fragment. This text is not run alone;
            // it is appended to the fill statement further down.
            string[] Parameter1 = null;
            Parameter1 = new string[IntConstants.GetIndex(91708)];
            Parameter1[IntConstants.GetIndex(91712)] = StringTable.GetString(985290);
            Parameter1[IntConstants.GetIndex(91716)] = strwhere;
            Parameter1[IntConstants.GetIndex(91720)] = StringTable.GetString(985960);
            Parameter1[IntConstants.GetIndex(91724)] = where;
            Parameter1[IntConstants.GetIndex(91728)] = StringTable.GetString(986554);
            Parameter1[IntConstants.GetIndex(91732)] = strwhere;
            Parameter1[IntConstants.GetIndex(91736)] = StringTable.GetString(195092);

            string ss1 = string.Concat(Parameter1);

            StringBuilder sqlBuilder = new StringBuilder();
            string strbook = StringTable.GetString(739126);
            // The scalar result goes through Convert.ToString, which turns null into an empty
            // string. Only when it equals the fixed text does an extra statement run before the
            // fixed one below.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strbook, IntConstants.GetIndex(91740))) == StringTable.GetString(12982))
            {
                sqlBuilder = new StringBuilder();
                sqlBuilder.Append(StringTable.GetString(739241));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sqlBuilder));
            }

            // Fixed statement built from fifteen fragments. It always runs, after the conditional
            // step and before the fill query that depends on it.
            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(StringTable.GetString(739292));
            sqlBuilder.Append(StringTable.GetString(183101));
            sqlBuilder.Append(StringTable.GetString(739349));
            sqlBuilder.Append(StringTable.GetString(739402));
            sqlBuilder.Append(StringTable.GetString(739449));
            sqlBuilder.Append(StringTable.GetString(129560));
            sqlBuilder.Append(StringTable.GetString(346148));
            sqlBuilder.Append(StringTable.GetString(739512));
            sqlBuilder.Append(StringTable.GetString(129224));
            sqlBuilder.Append(StringTable.GetString(739567));
            sqlBuilder.Append(StringTable.GetString(739624));
            sqlBuilder.Append(StringTable.GetString(739679));
            sqlBuilder.Append(StringTable.GetString(739734));
            sqlBuilder.Append(StringTable.GetString(129340));
            sqlBuilder.Append(StringTable.GetString(739789));
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sqlBuilder));

            // The fill statement is the fixed prefix plus the second assembled query.
            string SqlFill = StringConcatenator3.Concat(StringTable.GetString(739838), ss1);
            // Run for its effect on the database; the returned DataSet is not kept.
            DbHelperSQL.getDataBase(DBName).Query(SqlFill);

            // Fixed fragments alternate with pagesize and page. string.Concat(object[]) calls
            // ToString on the ints, so pagesize 20 and page 3 appear in the text as "20" and "3".
            object[] PageParameter = new object[IntConstants.GetIndex(91748)];
            PageParameter[IntConstants.GetIndex(91752)] = StringTable.GetString(183997);
            PageParameter[IntConstants.GetIndex(91756)] = pagesize;
            PageParameter[IntConstants.GetIndex(91760)] = StringTable.GetString(740164);
            PageParameter[IntConstants.GetIndex(91764)] = page;
            PageParameter[IntConstants.GetIndex(91768)] = StringTable.GetString(740476);
            string SqlJoin = string.Concat(PageParameter);
            // The page query runs last, after the fill above has completed.
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(SqlJoin)).Tables[IntConstants.GetIndex(91772)];
        }


        /// <summary>
        /// 获取所有激活图片类型
        /// </summary>
        /// <returns></returns>
        public override DataTable ImageType(string DBName)
        {
            // string.Format receives a new object array whose elements are all null, and null
            // arguments format as empty strings.
            string SqlStr = string.Format(StringTable.GetString(188579), new object[IntConstants.GetIndex(91776)]);          
            return DbHelperSQL.getDataBase(DBName).Query(SqlStr).Tables[IntConstants.GetIndex(91780)];
        }



        /// <summary>
        /// 修改激活状态
        /// </summary>
        /// <param name="isstop"></param>
        /// <param name="typeusercode"></param>
        /// <returns></returns>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Both values go through SqlText before they fill the update template.
            string SqlStr = InstanceHolder012.FormatCommand(StringTable.GetString(188827), SqlText(isstop), SqlText(typeusercode));
            // Success is judged by whether the affected-row count is above this threshold, and
            // each branch returns a fixed flag.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(SqlStr) > IntConstants.GetIndex(91784))
            {
                return IntConstants.GetIndex(91792) != 0;
            }
            else
            {
                return IntConstants.GetIndex(91788) != 0;
            }
        }


        /// <summary>
        /// 新增图片类型
        /// </summary>
        /// <param name="typename"></param>
        /// <returns></returns>
        public override bool AddImgType(string typename, string DBName)
        {
            string SqlStr = StringTable.GetString(188963);
            // The next number comes from the current scalar value: it is turned into text, a
            // fixed-length head is cut off, the rest is parsed, and a constant is added. If the
            // cut leaves "0007", int.Parse gives 7 before the addition. A null scalar throws
            // NullReferenceException, and non-numeric text throws FormatException.
            int Num = int.Parse(DbHelperSQL.getDataBase(DBName).GetSingle(SqlStr).ToString().Substring(IntConstants.GetIndex(91796))) + IntConstants.GetIndex(91800);
            string strPrefix = string.Empty;
            // Num is boxed and formatted into the new type's code through a fixed format string.
            strPrefix = string.Format(StringTable.GetString(189105), (object)Num);
            // strPrefix is built from an int, so only typename goes through SqlText before the
            // insert template is filled.
            string SqlStr2 = InstanceHolder012.FormatCommand(StringTable.GetString(189114), strPrefix, SqlText(typename));
            // Insert success is judged by the affected-row count, in the same way as
            // UpdateImgType.
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(SqlStr2) > IntConstants.GetIndex(91808))
            {
                return IntConstants.GetIndex(91816) != 0;
            }
            else
            {
                return IntConstants.GetIndex(91812) != 0;
            }
        }
    }
}
