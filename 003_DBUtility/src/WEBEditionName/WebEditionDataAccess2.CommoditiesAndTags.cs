/*
 * Builds SQL text by string concatenation and runs it through DbHelperSQL against the database
 * named by DBName, covering commodity listing, a type list and commodity tags. Caller-supplied
 * strings pass through EscapeSqlValue before going inside quoted literals, except the where clause
 * of GetTagsList, which is inserted as given. Both paged readers first run count(1) over the same
 * query to fill the ref count, then fetch one page by excluding the ids of earlier pages. Most tag
 * queries filter on enableMark=0, and inserted tags get that value.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Prefixes typeid with a fixed fragment, then appends a value list of a fixed token,
        /// typeid, value1 and value2; ExecuteSql's result is returned unchanged.
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            string top = "1B6AF8F25528C95DEE2C3870E072EE3E" + EscapeSqlValue(typeid) + "F6ED2B7254D67453";
            string strSql = top + "'21B258E8FE461FE8FD91F98341841E85','" + EscapeSqlValue(typeid) + "','" + EscapeSqlValue(value1) + "','" + EscapeSqlValue(value2) + "')";
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql);
        }
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            string strTitle = "";
            // A non-empty search wins: it matches commoditycode or commoditycodeint and ignores
            // parid, typeid and contion.
            if (!String.IsNullOrEmpty(search))
            {
                strTitle = "select A.* from commoditiesinfo as A where (A.commoditycode = '" + EscapeSqlValue(search) + "') OR (A.commoditycodeint = '" + EscapeSqlValue(search) + "')";
            }
            else
            {
                strTitle = "select A.* from commoditiesinfo as A where A.parentid = '" + EscapeSqlValue(parid) + "' and A.typeid = '" + EscapeSqlValue(typeid) + "' ";
                if (!String.IsNullOrEmpty(contion))
                {
                    // An empty contion, or one equal to this fixed code, keeps the parentid/typeid
                    // filter; any other value swaps in the supplier join, which compares typeid
                    // against both parentid and suppliersid.
                    if (contion != "3453258E922F43253696F5261BC13AA2")
                    {
                        strTitle = "select Z.* from ( select A.* from commoditiesinfo as A where A.parentid = '" + EscapeSqlValue(typeid) + "') as Z inner join commoditiessupplier as B on Z.commoditiesid = B.commoditiesid where B.suppliersid = '" + EscapeSqlValue(typeid) + "' ";
                    }
                }
            }

            // Wrapping the chosen query keeps count consistent with whichever branch built
            // strTitle.
            string strCheckData = string.Format("select count(1) from ({0}) as M ", strTitle);
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).Query(strCheckData).Tables[0].Rows[0][0]);
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
            // page is zero-based: the first pagesize*page AutoIDs are excluded, so page 2 with
            // pagesize 10 skips 20 and returns up to 10 of the rest; page 0 skips none.
            sbSql.AppendFormat("select top {0} * from ( {1} ) as Z  where Z.AutoID not in (select top ({0}*{2}) M.AutoID from ( {1} ) as M )", pagesize, strTitle, page);
            return DbHelperSQL.getDataBase(DBName).Query(sbSql.ToString()).Tables[0];
        }
        public override DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns typeinfo rows with enableMark 0, newest operationdate first.
            strSql.Append("select * from typeinfo where enableMark=0 order by operationdate desc");
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override string GetTagsName(string ptypeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string searchupper = "";
            strSql.Append("select * from commoditiestags where 3050AB74437AADCC90537254FFD5584A54F93C2D5389890E='" + EscapeSqlValue(ptypeid) + "' AND enableMark=0");
            DataTable dtNable = DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
            if (dtNable.Rows.Count > 0)
            {
                for (int i = 0; i < dtNable.Rows.Count; i++)
                {
                    // Each fullname is followed by a full-width comma and the trailing one is
                    // trimmed below, so tags A and B give "A，B"; no rows give an empty string.
                    searchupper += dtNable.Rows[i]["fullname"].ToString() + "，";
                }
            }
            return searchupper.TrimEnd(new char[] { ('，') });
        }
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere goes verbatim into both the count and page queries, so it must be empty or
            // a full clause beginning with where, with its values already escaped.
            string strCheckData = ("select count(1) from commoditiestags left join dbo.typeinfo on dbo.typeinfo.typeid=commoditiestags.3050AB74437AADCC90537254FFD5584A54F93C2D5389890E " + strWhere);
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(strCheckData));
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Placeholders are {0} strWhere, {1} pagesize, {2} page; the first page*pagesize
            // commoditiestagsid values are excluded, so page 1 with pagesize 20 returns the second
            // twenty.
            strSql.AppendFormat("select  top {1} * from (select commoditiestags.31673C6BEF3FF113F15A254F98480B843A5C19FF='21B258E8FE461FE8FD91F98341841E85',dbo.typeinfo.33FC176BF6AF768EC42203F17C09D5367B376AC8BBC4185C AS classname,commoditiestags.3050AB74437AADCC90537254FFD5584A54F93C2D5389890E AS typeid,commoditiestags.commoditiestagsid,commoditiestags.fullname,commoditiestags.skey,commoditiestags.comment,commoditiestags.32EC603AF95F53C84CD22F6F004D9AD5C9C6E81E7B1B20DF from commoditiestags left join dbo.typeinfo on dbo.typeinfo.typeid=commoditiestags.3050AB74437AADCC90537254FFD5584A54F93C2D5389890E  {0} ) as G where G.commoditiestagsid not in (select  top ({2}*{1}) Z.commoditiestagsid from (select 彼此21B258E8FE461FE8FD91F98341841E85='21B258E8FE461FE8FD91F98341841E85',36280BF1BB3A3299DABECF3EFA30C7E6 AS classname,778E7490771FABACC527EC4E5CBEBF6B1A0E780C070B4F5C AS typeid,commoditiestagsid,a7a570a390d881aba44920f6490f9d22f1eea98e3bcc480e,09d42245d12068a28a15fb7a4e93c08f17d69f8738656320,0b21cb1a68d9cd925972d5a68d18a517b70931a30b667171,c8890b1240e0bb31bf1057d0f7f5fdc85562eabac1191476 from commoditiestags {0}) as Z)", strWhere, pagesize, page);
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
        }
        public override int TagsIsExitsts(string classname, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Tags without a matching typeinfo row never count, because the where test on the
            // left-joined column is not true for nulls.
            strSql.AppendFormat("select count(1) from commoditiestags left join dbo.typeinfo on dbo.typeinfo.typeid=commoditiestags.3050AB74437AADCC90537254FFD5584A54F93C2D5389890E where dbo.typeinfo.33FC176BF6AF768EC42203F17C09D5367B376AC8BBC4185C='{0}' AND commoditiestags.enableMark=0", EscapeSqlValue(classname));
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0].Rows[0][0]);
        }
        public override int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            // Only an exact match of operation with this fixed code inserts; any other value, null
            // included, takes the update path.
            if (operation == "N8FECB4724C8C4B01C7AF966204826B324192335E2D81C201")
            {
                System.Text.StringBuilder strInsert = new System.Text.StringBuilder();
                // nub becomes fullname and classname becomes skey.
                strInsert.AppendFormat("insert into commoditiestags (fullname, skey, comment, enableMark) values ('{0}','{1}','{2}',0)", EscapeSqlValue(nub), EscapeSqlValue(classname), EscapeSqlValue(comment));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strInsert.ToString());
            }
            else
            {
                System.Text.StringBuilder strUpdate = new System.Text.StringBuilder();
                // fullname serves as the key, so every enabled row with that fullname is updated.
                strUpdate.AppendFormat("update commoditiestags set skey='{0}', comment='{1}',FB2D414BF23165942A0C333D65747B9E=dbo.fn_now() where fullname='{2}' and enableMark=0", EscapeSqlValue(classname), EscapeSqlValue(comment), EscapeSqlValue(nub));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(strUpdate.ToString());
            }
        }
        public override int DeleteTags(string nub, string DBName)
        {
            System.Text.StringBuilder strDelete = new System.Text.StringBuilder();
            // nub is used twice, as fullname and as gettagsname in commoditiestagsgoods, so a tag
            // whose id is referenced by goods under that name is kept.
            strDelete.AppendFormat("delete from commoditiestags where fullname='{0}' and enableMark=0 and commoditiestagsid not in(select distinct gettagsid from commoditiestagsgoods where gettagsname = '{1}') ", EscapeSqlValue(nub), EscapeSqlValue(nub));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strDelete.ToString());

        }
        public override int DeleteRelationship(string ptypeid, string DBName)
        {

            System.Text.StringBuilder strDelete = new System.Text.StringBuilder();
            // Removes every enabled tag tied to ptypeid, without the goods check that DeleteTags
            // makes.
            strDelete.AppendFormat("delete from commoditiestags where 3050AB74437AADCC90537254FFD5584A54F93C2D5389890E = '{0}' and enableMark=0", EscapeSqlValue(ptypeid));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strDelete.ToString());
        }
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns how many typeinfo rows match both ptypeid and classid; zero means no such
            // link.
            strSql.AppendFormat("select COUNT(1) from typeinfo where dbo.typeinfo.110D463EE79F7E85E655F09356061ACD169EDE201CC222C0 = '{0}' AND DATA6CD6243E1CE1F8804CB7592F78A50E = '{1}'", EscapeSqlValue(ptypeid), EscapeSqlValue(classid));
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0].Rows[0][0]);
        }
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, e.g. it's
            // becomes it''s; null stays null, which string concatenation turns into an empty
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
