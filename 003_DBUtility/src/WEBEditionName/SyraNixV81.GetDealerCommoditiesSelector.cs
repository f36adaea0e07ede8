/*
 * Builds a SQL query for GetDealerCommoditiesSelector, runs it and returns the result rows as a
 * DataTable. The query text is joined from StringTable fragments, four shared fragments, a filter
 * built from parid and, in some shapes, the escaped userid. One of four query shapes is chosen:
 * first by whether userid equals one table string, and otherwise by a value read back with a
 * preliminary scalar query. The lookup and the final query both go through
 * DbHelperSQL.getDataBase(DBName), so both read the same named database.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Cryptography;
using System.IO;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取下拉列表数据
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string sqlStr = "";
            string sqlTJ = "";
            string CommoditiesNo = "";
            string Norms = "";
            string Model = "";
            string Brand = "";
            // Single quotes are doubled because these values are pasted straight into SQL text;
            // for example O'Neil becomes O''Neil. A null input stays null, and string.Concat later
            // treats it as empty.
            string safeParid = parid == null ? null : parid.Replace("'", "''");
            string safeUserid = userid == null ? null : userid.Replace("'", "''");
            // The two tests overlap. A non-empty parid sets the filter built around it here, and
            // an empty one skips this block. A null one passes both tests, so the assignment below
            // replaces this one.
            if ((parid != "") || parid == null)
            {
                sqlTJ = string.Concat(StringTable.GetString(38662), safeParid, StringTable.GetString(75));
            }
            if ((parid == "") || parid == null)
            {
                // Used when parid is empty or null. It replaces any filter set above, so the query
                // is built without the parid value.
                sqlTJ = StringTable.GetString(660405);
            }
            // These four fragments are shared by every query shape below, and some appear more
            // than once in a single query, such as CommoditiesNo used three times in the first
            // shape.
            CommoditiesNo = StringTable.GetString(38728);
            Norms = StringTable.GetString(38749);
            Model = StringTable.GetString(38768);
            Brand = StringTable.GetString(38787);
            // A userid equal to this table string takes a fixed query shape and skips the database
            // lookup done in the else branch.
            if (userid == StringTable.GetString(38804))
            {
                // The array size and each slot index come from IntConstants, and the slots are
                // concatenated in index order, so the index values, not the order of these lines,
                // decide where each piece lands in the SQL text.
                string[] sqlFiledArr = new string[IntConstants.GetIndex(69120)];
                sqlFiledArr[IntConstants.GetIndex(69124)] = StringTable.GetString(315673);
                sqlFiledArr[IntConstants.GetIndex(69128)] = Norms;
                sqlFiledArr[IntConstants.GetIndex(69132)] = StringTable.GetString(38866);
                sqlFiledArr[IntConstants.GetIndex(69136)] = Brand;
                sqlFiledArr[IntConstants.GetIndex(69140)] = StringTable.GetString(38885);
                sqlFiledArr[IntConstants.GetIndex(69144)] = CommoditiesNo;
                sqlFiledArr[IntConstants.GetIndex(69148)] = StringTable.GetString(38908);
                sqlFiledArr[IntConstants.GetIndex(69152)] = CommoditiesNo;
                sqlFiledArr[IntConstants.GetIndex(69156)] = StringTable.GetString(38923);
                sqlFiledArr[IntConstants.GetIndex(69160)] = Model;
                sqlFiledArr[IntConstants.GetIndex(69164)] = StringTable.GetString(315722);
                sqlFiledArr[IntConstants.GetIndex(69168)] = CommoditiesNo;
                sqlFiledArr[IntConstants.GetIndex(69172)] = StringTable.GetString(39094);
                sqlFiledArr[IntConstants.GetIndex(69176)] = safeUserid;
                sqlFiledArr[IntConstants.GetIndex(69180)] = StringTable.GetString(39129);
                sqlFiledArr[IntConstants.GetIndex(69184)] = sqlTJ;
                sqlFiledArr[IntConstants.GetIndex(69188)] = StringTable.GetString(39176);
                sqlFiledArr[IntConstants.GetIndex(69192)] = Brand;
                // string.Format gets an object array of the IntConstants length whose elements are
                // all null. Any braces in the joined text are read as format syntax, so literal
                // braces in the fragments must be doubled.
                sqlStr = string.Format(string.Concat(sqlFiledArr), new object[IntConstants.GetIndex(69196)]);
            }
            else
            {
                StringBuilder sqlTitle = new StringBuilder();
                // The escaped userid is placed inside the lookup query, and its scalar result
                // selects the query shape below.
                sqlTitle.Append(string.Concat(StringTable.GetString(315886), safeUserid, StringTable.GetString(39298)));
                // Convert.ToString turns a null scalar into an empty string, so a missing value
                // gives an empty dbType rather than an exception here. The second argument to
                // GetSingle comes from IntConstants.
                string dbType = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SingletonHolder116.ToText(sqlTitle), IntConstants.GetIndex(69200)));
                if (dbType == StringTable.GetString(14008))
                {
                    // This shape and the next leave out the userid, so sqlTJ is the only value
                    // here that comes from the caller.
                    string[] sqlFiledArr = new string[IntConstants.GetIndex(69204)];
                    sqlFiledArr[IntConstants.GetIndex(69208)] = StringTable.GetString(39341);
                    sqlFiledArr[IntConstants.GetIndex(69212)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69216)] = StringTable.GetString(38923);
                    sqlFiledArr[IntConstants.GetIndex(69220)] = Norms;
                    sqlFiledArr[IntConstants.GetIndex(69224)] = StringTable.GetString(38866);
                    sqlFiledArr[IntConstants.GetIndex(69228)] = Brand;
                    sqlFiledArr[IntConstants.GetIndex(69232)] = StringTable.GetString(38885);
                    sqlFiledArr[IntConstants.GetIndex(69236)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69240)] = StringTable.GetString(38908);
                    sqlFiledArr[IntConstants.GetIndex(69244)] = Model;
                    sqlFiledArr[IntConstants.GetIndex(69248)] = StringTable.GetString(39392);
                    sqlFiledArr[IntConstants.GetIndex(69252)] = sqlTJ;
                    sqlFiledArr[IntConstants.GetIndex(69256)] = StringTable.GetString(39176);
                    sqlFiledArr[IntConstants.GetIndex(69260)] = Brand;
                    sqlStr = string.Format(string.Concat(sqlFiledArr), new object[IntConstants.GetIndex(69264)]);
                }
                else if (dbType == StringTable.GetString(39499))
                {
                    // Same layout as the previous branch except for the opening fragment and the
                    // fragment placed before sqlTJ.
                    string[] sqlFiledArr = new string[IntConstants.GetIndex(69268)];
                    sqlFiledArr[IntConstants.GetIndex(69272)] = StringTable.GetString(39502);
                    sqlFiledArr[IntConstants.GetIndex(69276)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69280)] = StringTable.GetString(38923);
                    sqlFiledArr[IntConstants.GetIndex(69284)] = Norms;
                    sqlFiledArr[IntConstants.GetIndex(69288)] = StringTable.GetString(38866);
                    sqlFiledArr[IntConstants.GetIndex(69292)] = Brand;
                    sqlFiledArr[IntConstants.GetIndex(69296)] = StringTable.GetString(38885);
                    sqlFiledArr[IntConstants.GetIndex(69300)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69304)] = StringTable.GetString(38908);
                    sqlFiledArr[IntConstants.GetIndex(69308)] = Model;
                    sqlFiledArr[IntConstants.GetIndex(69312)] = StringTable.GetString(39555);
                    sqlFiledArr[IntConstants.GetIndex(69316)] = sqlTJ;
                    sqlFiledArr[IntConstants.GetIndex(69320)] = StringTable.GetString(39176);
                    sqlFiledArr[IntConstants.GetIndex(69324)] = Brand;
                    sqlStr = string.Format(string.Concat(sqlFiledArr), new object[IntConstants.GetIndex(69328)]);
                }
                else
                {
                    // Any dbType not matched above lands here. It starts with the same fragment as
                    // the previous branch, but like the fixed shape at the top it adds
                    // CommoditiesNo and the escaped userid before sqlTJ.
                    string[] sqlFiledArr = new string[IntConstants.GetIndex(69332)];
                    sqlFiledArr[IntConstants.GetIndex(69336)] = StringTable.GetString(39502);
                    sqlFiledArr[IntConstants.GetIndex(69340)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69344)] = StringTable.GetString(38923);
                    sqlFiledArr[IntConstants.GetIndex(69348)] = Norms;
                    sqlFiledArr[IntConstants.GetIndex(69352)] = StringTable.GetString(38866);
                    sqlFiledArr[IntConstants.GetIndex(69356)] = Brand;
                    sqlFiledArr[IntConstants.GetIndex(69360)] = StringTable.GetString(38885);
                    sqlFiledArr[IntConstants.GetIndex(69364)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69368)] = StringTable.GetString(38908);
                    sqlFiledArr[IntConstants.GetIndex(69372)] = Model;
                    sqlFiledArr[IntConstants.GetIndex(69376)] = StringTable.GetString(316001);
                    sqlFiledArr[IntConstants.GetIndex(69380)] = CommoditiesNo;
                    sqlFiledArr[IntConstants.GetIndex(69384)] = StringTable.GetString(39094);
                    sqlFiledArr[IntConstants.GetIndex(69388)] = safeUserid;
                    sqlFiledArr[IntConstants.GetIndex(69392)] = StringTable.GetString(39129);
                    sqlFiledArr[IntConstants.GetIndex(69396)] = sqlTJ;
                    sqlFiledArr[IntConstants.GetIndex(69400)] = StringTable.GetString(39176);
                    sqlFiledArr[IntConstants.GetIndex(69404)] = Brand;
                    sqlStr = string.Format(string.Concat(sqlFiledArr), new object[IntConstants.GetIndex(69408)]);
                }
            }

            // getDataBase(DBName) is called again for the final query, and the lookup result is
            // not reused. One table is taken from the returned DataSet by an IntConstants index.
            return DbHelperSQL.getDataBase(DBName).Query(sqlStr).Tables[IntConstants.GetIndex(69412)];
        }
    }
}
