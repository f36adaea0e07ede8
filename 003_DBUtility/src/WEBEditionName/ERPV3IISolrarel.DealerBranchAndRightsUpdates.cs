/*
 * Builds and runs SQL for one database edition: a dealer-branch selector query, three rights
 * updates through one shared stored procedure, and a list-and-delete pair for copied dealer
 * rights. Every method picks its database by passing DBName to DbHelperSQL.getDataBase, so callers
 * must pass a name that helper recognises. Query text is assembled from StringTable fragments with
 * caller values spliced in between them. userid, parid, loginid and fromid go through EscapeSql
 * before splicing, while the rights updates send their values as parameters instead. The methods
 * keep no shared state and need no particular call order.
 */
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using Newtonsoft.Json;
using Support;

namespace DBUtility.WEBEditionName
{
   public partial class ERPV3IISolrarel :BaseWEBEditionName
    {
       #region 经销商分支机构
       /// <summary>
       /// 经销商分支机构选择器
       /// </summary>
       public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid,string DBName)
       {
           // Every branch below assigns strsql, so by the final Query it always holds one of four
           // statements and is never left empty.
           string strsql = "";

           // parsql is the parent filter. A non-empty parid is escaped and wrapped between two
           // fixed fragments; for example "12" becomes fragment 38662, then EscapeSql("12"), then
           // fragment 75. The two tests are complementary, so exactly one of them sets parsql.
           string parsql = "";
           if (parid != "")
               parsql = string.Concat(StringTable.GetString(38662), EscapeSql(parid), StringTable.GetString(75));

           if (parid == "")
               parsql = StringTable.GetString(38691);


           // These four column fragments are shared by all four query shapes, so changing one here
           // changes every branch consistently.
           string strbdid = StringTable.GetString(38728);
           string strsalesAreaID = StringTable.GetString(38749);
           string strbname = StringTable.GetString(38768);
           string strbuserid = StringTable.GetString(38787);
           // One specific userid value takes this shape directly, with no lookup. Any other user
           // goes through the single-value lookup in the else branch.
           if (userid == StringTable.GetString(38804))
           {
               // The key array is filled slot by slot, alternating fixed fragments and values, and
               // string.Concat joins the slots in index order. Inserting a piece therefore means
               // growing the array size and shifting every later index.
               string[] key = new string[IntConstants.GetIndex(53984)];
               key[IntConstants.GetIndex(53988)] = StringTable.GetString(38815);
               key[IntConstants.GetIndex(53992)] = strsalesAreaID;
               key[IntConstants.GetIndex(53996)] = StringTable.GetString(38866);
               key[IntConstants.GetIndex(54000)] = strbuserid;
               key[IntConstants.GetIndex(54004)] = StringTable.GetString(38885);
               key[IntConstants.GetIndex(54008)] = strbdid;
               key[IntConstants.GetIndex(54012)] = StringTable.GetString(38908);
               key[IntConstants.GetIndex(54016)] = strbdid;
               key[IntConstants.GetIndex(54020)] = StringTable.GetString(38923);
               key[IntConstants.GetIndex(54024)] = strbname;
               key[IntConstants.GetIndex(54028)] = StringTable.GetString(319467);
               key[IntConstants.GetIndex(54032)] = strbdid;
               key[IntConstants.GetIndex(54036)] = StringTable.GetString(39094);
               // This is the user filter of this shape, escaped before splicing.
               key[IntConstants.GetIndex(54040)] = EscapeSql(userid);
               key[IntConstants.GetIndex(54044)] = StringTable.GetString(39129);
               key[IntConstants.GetIndex(54048)] = parsql;
               key[IntConstants.GetIndex(54052)] = StringTable.GetString(39176);
               key[IntConstants.GetIndex(54056)] = strbuserid;
               // string.Format runs over the whole joined text, so braces in fragments or in
               // spliced values are read as format syntax. The argument array is freshly
               // allocated, so its elements are all null.
               strsql = string.Format(string.Concat(key), new object[IntConstants.GetIndex(54060)]);
           }
           else
           {
               // Fetches one value for this user, with userid escaped, from DBName's database.
               // Convert.ToString turns a null or DBNull result into an empty string, which is
               // then compared like any other value.
               string strSql = string.Concat(StringTable.GetString(319631), EscapeSql(userid), StringTable.GetString(39298));
               string c = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strSql, IntConstants.GetIndex(54064)));
               // When the first match succeeds, this shape has no userid filter. It repeats the
               // shared columns and differs from the next branch only in fragment 52391, placed
               // just before parsql.
               if (c == StringTable.GetString(14008))
               {               
                   string[] key = new string[IntConstants.GetIndex(54068)];
                   key[IntConstants.GetIndex(54072)] = StringTable.GetString(39341);
                   key[IntConstants.GetIndex(54076)] = strbdid;
                   key[IntConstants.GetIndex(54080)] = StringTable.GetString(38923);
                   key[IntConstants.GetIndex(54084)] = strsalesAreaID;
                   key[IntConstants.GetIndex(54088)] = StringTable.GetString(38866);
                   key[IntConstants.GetIndex(54092)] = strbuserid;
                   key[IntConstants.GetIndex(54096)] = StringTable.GetString(38885);
                   key[IntConstants.GetIndex(54100)] = strbdid;
                   key[IntConstants.GetIndex(54104)] = StringTable.GetString(38908);
                   key[IntConstants.GetIndex(54108)] = strbname;
                   key[IntConstants.GetIndex(54112)] = StringTable.GetString(52391);
                   key[IntConstants.GetIndex(54116)] = parsql;
                   key[IntConstants.GetIndex(54120)] = StringTable.GetString(39176);
                   key[IntConstants.GetIndex(54124)] = strbuserid;
                   strsql = string.Format(string.Concat(key), new object[IntConstants.GetIndex(54128)]);
               }
               else if (c == StringTable.GetString(39499))
               {
                   // This is the second match: the same layout as the branch above, with fragment
                   // 52498 in the slot before parsql.
                   string[] key = new string[IntConstants.GetIndex(54132)];
                   key[IntConstants.GetIndex(54136)] = StringTable.GetString(39341);
                   key[IntConstants.GetIndex(54140)] = strbdid;
                   key[IntConstants.GetIndex(54144)] = StringTable.GetString(38923);
                   key[IntConstants.GetIndex(54148)] = strsalesAreaID;
                   key[IntConstants.GetIndex(54152)] = StringTable.GetString(38866);
                   key[IntConstants.GetIndex(54156)] = strbuserid;
                   key[IntConstants.GetIndex(54160)] = StringTable.GetString(38885);
                   key[IntConstants.GetIndex(54164)] = strbdid;
                   key[IntConstants.GetIndex(54168)] = StringTable.GetString(38908);
                   key[IntConstants.GetIndex(54172)] = strbname;
                   key[IntConstants.GetIndex(54176)] = StringTable.GetString(52498);
                   key[IntConstants.GetIndex(54180)] = parsql;
                   key[IntConstants.GetIndex(54184)] = StringTable.GetString(39176);
                   key[IntConstants.GetIndex(54188)] = strbuserid;
                   strsql = string.Format(string.Concat(key), new object[IntConstants.GetIndex(54192)]);
               }
               else
               {
                   // Any other looked-up value lands here. The layout mirrors the specific-user
                   // shape at the top, keeping the escaped userid filter but starting with
                   // fragment 39502 and using 319746 before strbdid.
                   string[] key = new string[IntConstants.GetIndex(54196)];
                   key[IntConstants.GetIndex(54200)] = StringTable.GetString(39502);
                   key[IntConstants.GetIndex(54204)] = strbdid;
                   key[IntConstants.GetIndex(54208)] = StringTable.GetString(38923);
                   key[IntConstants.GetIndex(54212)] = strsalesAreaID;
                   key[IntConstants.GetIndex(54216)] = StringTable.GetString(38866);
                   key[IntConstants.GetIndex(54220)] = strbuserid;
                   key[IntConstants.GetIndex(54224)] = StringTable.GetString(38885);
                   key[IntConstants.GetIndex(54228)] = strbdid;
                   key[IntConstants.GetIndex(54232)] = StringTable.GetString(38908);
                   key[IntConstants.GetIndex(54236)] = strbname;
                   key[IntConstants.GetIndex(54240)] = StringTable.GetString(319746);
                   key[IntConstants.GetIndex(54244)] = strbdid;
                   key[IntConstants.GetIndex(54248)] = StringTable.GetString(39094);
                   key[IntConstants.GetIndex(54252)] = EscapeSql(userid);
                   key[IntConstants.GetIndex(54256)] = StringTable.GetString(39129);
                   key[IntConstants.GetIndex(54260)] = parsql;
                   key[IntConstants.GetIndex(54264)] = StringTable.GetString(39176);
                   key[IntConstants.GetIndex(54268)] = strbuserid;
                   strsql = string.Format(string.Concat(key), new object[IntConstants.GetIndex(54272)]);
               }
               
           }

           // Runs the chosen statement and returns the table at the IntConstants index from the
           // result set.
           return DbHelperSQL.getDataBase(DBName).Query(strsql).Tables[IntConstants.GetIndex(54276)];
       }
       #endregion
        #region 商品权限
        /// <summary>
       /// 商品权限
       /// </summary>
       public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid,string DBName)
       {
           // sqlCode is the only input that differs between this method, UpdateBankRights and
           // UpdateBranchRights. All three send the same five parameter names to the same stored
           // procedure, fragment 319918.
           string sqlCode = StringTable.GetString(39968);
           // Parameter order is: code, userid, item id, zt, EditionName. The values travel as
           // parameters, so none of them pass through EscapeSql.
           IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(54280)];
           parameters[IntConstants.GetIndex(54284)] = ParameterFactory.Create(StringTable.GetString(39971), sqlCode);
           parameters[IntConstants.GetIndex(54288)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
           parameters[IntConstants.GetIndex(54292)] = ParameterFactory.Create(StringTable.GetString(40009), pcode);
           parameters[IntConstants.GetIndex(54296)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
           parameters[IntConstants.GetIndex(54300)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
           // Calls the static NonQuery with the connection string of DBName's database and
           // compares the affected-row count with zero.
           bool boolReturnValue  = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), parameters) != 0;
           return IntConstants.GetIndex(54304);
       }
       #endregion

        #region 银行权限
       /// <summary>
       /// 银行权限
       /// </summary>
       public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid,string DBName)
       {
           // The bank variant uses sqlCode 7942. atypeid fills the same parameter name that pcode
           // fills in the commodity and branch variants.
           string sqlCode = StringTable.GetString(7942);
           IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(54308)];
           parameters[IntConstants.GetIndex(54312)] = ParameterFactory.Create(StringTable.GetString(39971), sqlCode);
           parameters[IntConstants.GetIndex(54316)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
           parameters[IntConstants.GetIndex(54320)] = ParameterFactory.Create(StringTable.GetString(40009), atypeid);
           parameters[IntConstants.GetIndex(54324)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
           parameters[IntConstants.GetIndex(54328)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
           // This runs the same stored procedure as the other two rights updates; only the first
           // parameter's value differs.
           bool boolReturnValue  = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), parameters) != 0;
           return IntConstants.GetIndex(54332);
       }
       #endregion

        #region 经销商分支机构
       /// <summary>
       /// 经销商分支机构权限
       /// </summary>
       public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
       {
           // The branch variant uses sqlCode 52761. Everything else matches
           // UpdateCommoditiesRights.
           string sqlCode = StringTable.GetString(52761);
           IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(54336)];
           parameters[IntConstants.GetIndex(54340)] = ParameterFactory.Create(StringTable.GetString(39971), sqlCode);
           parameters[IntConstants.GetIndex(54344)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
           parameters[IntConstants.GetIndex(54348)] = ParameterFactory.Create(StringTable.GetString(40009), pcode);
           parameters[IntConstants.GetIndex(54352)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
           parameters[IntConstants.GetIndex(54356)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
           bool boolReturnValue = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), parameters) != 0;
           return IntConstants.GetIndex(54360);
       }
       #endregion 
        #region 权限复制
       /// <summary>
       /// 获取lists
       /// </summary>
       /// <param name="strWhere"></param>
       public override DataTable GetCopyDealerRightsList(string strWhere,string DBName)
       {
           // The text is a fixed opening fragment, then strWhere exactly as the caller formed it,
           // then fragment 53330. strWhere must therefore already be valid SQL for that position.
           StringBuilder sql = new StringBuilder();
           sql.Append(string.Concat(StringTable.GetString(319975), strWhere, StringTable.GetString(53330)));

           // The builder is turned into text through SingletonHolder116.ToText, and the table at
           // the IntConstants index is returned.
           return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(54364)];
       }

       public override int DeleteCopyRights(string loginid, string fromid, string DBName)
       {
           // The first statement filters on the escaped loginid alone.
           StringBuilder sql = new StringBuilder();
           sql.Append(string.Concat(StringTable.GetString(320555), EscapeSql(loginid), StringTable.GetString(16124)));
           // strSql refers to the same StringBuilder as sql, so appending through it extends sql.
           // ToText(sql) below therefore sees both statements, in this order.
           StringBuilder strSql=sql;
           // The second statement splices the escaped loginid and fromid between fixed fragments
           // and closes with fragment 75, the same closing piece parsql uses.
           string[] key = new string[IntConstants.GetIndex(54368)];
           key[IntConstants.GetIndex(54372)] = StringTable.GetString(320664);
           key[IntConstants.GetIndex(54376)] = EscapeSql(loginid);
           key[IntConstants.GetIndex(54380)] = StringTable.GetString(320960);
           key[IntConstants.GetIndex(54384)] = EscapeSql(fromid);
           key[IntConstants.GetIndex(54388)] = StringTable.GetString(75);
           strSql.Append(string.Concat(key));
           // Both statements go to the database in a single ExecuteSql call, and its integer
           // result is returned unchanged.
           return DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sql));
       }
       #endregion
    }
}
