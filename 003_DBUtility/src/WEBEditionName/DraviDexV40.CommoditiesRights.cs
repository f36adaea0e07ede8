/*
 * Builds and runs database queries for a commodity rights listing, a commodities lookup by type
 * code, and an update through a stored procedure, each against the database that
 * DbHelperSQL.getDataBase returns for DBName. The listing assembles its SQL from StringTable text
 * and caller values. It picks one of several query shapes by the user id and, when needed, by a
 * single value first read from the database for that user. The two string-built queries pass
 * caller text through EscapeSqlLiteral. The update sends its values as parameters and turns the
 * procedure's result into one of two return codes.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Security.Cryptography;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 根据用户ID获取商品视图菜单
        /// </summary>
        /// <param name="ParId">父级ID</param>
        /// <returns>DataTable</returns>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Stays empty only if none of the branches below assigns it; each branch that runs
            // overwrites it before the final Query call.
            string sql = "";
            string pidstring = "";
            // The two tests are independent rather than if/else, so a null ParId matches neither
            // and pidstring stays empty.
            if (ParId != "")
            {
                // The escaped ParId sits between two fixed fragments, so a quote inside it is
                // doubled and cannot end the literal early.
                pidstring = string.Concat(StringTable.GetString(38662), EscapeSqlLiteral(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                pidstring = StringTable.GetString(38691);
            }


            #region 拼接查询字符串
            // These field and table names are reused by every branch below, so changing one
            // changes all query shapes at once.
            string tblFileds = StringTable.GetString(38728);
            string tblCodeFileld = StringTable.GetString(38749);
            string tblnameFileld = StringTable.GetString(38768);
            string tbname = StringTable.GetString(38787);
            // A user id equal to this fixed value takes the first shape directly, without the
            // extra lookup query the other users need.
            if (UserId == StringTable.GetString(38804))
            {
                // Slots alternate fixed fragments with the field names, table name, escaped user
                // id and pidstring; string.Concat joins them in slot order, so the order of
                // assignments here decides the SQL text.
                string[] array = new string[IntConstants.GetIndex(116144)];
                array[IntConstants.GetIndex(116148)] = StringTable.GetString(38815);
                array[IntConstants.GetIndex(116152)] = tblCodeFileld;
                array[IntConstants.GetIndex(116156)] = StringTable.GetString(38866);
                array[IntConstants.GetIndex(116160)] = tbname;
                array[IntConstants.GetIndex(116164)] = StringTable.GetString(38885);
                array[IntConstants.GetIndex(116168)] = tblFileds;
                array[IntConstants.GetIndex(116172)] = StringTable.GetString(38908);
                array[IntConstants.GetIndex(116176)] = tblFileds;
                array[IntConstants.GetIndex(116180)] = StringTable.GetString(38923);
                array[IntConstants.GetIndex(116184)] = tblnameFileld;
                array[IntConstants.GetIndex(116188)] = StringTable.GetString(38944);
                array[IntConstants.GetIndex(116192)] = tblFileds;
                array[IntConstants.GetIndex(116196)] = StringTable.GetString(39094);
                array[IntConstants.GetIndex(116200)] = EscapeSqlLiteral(UserId);
                array[IntConstants.GetIndex(116204)] = StringTable.GetString(39129);
                array[IntConstants.GetIndex(116208)] = pidstring;
                array[IntConstants.GetIndex(116212)] = StringTable.GetString(39176);
                array[IntConstants.GetIndex(116216)] = tbname;
                // The joined text then goes through string.Format with an argument array whose
                // elements are all null. Any brace characters in the fragments or in the inserted
                // values are therefore read as format syntax.
                sql = string.Format(string.Concat(array), new object[IntConstants.GetIndex(116220)]);

            }
            else
            {
                // A one-value query keyed by the escaped user id; its scalar result decides which
                // of the three shapes below is used.
                string action = string.Concat(StringTable.GetString(39197), EscapeSqlLiteral(UserId), StringTable.GetString(39298));
                // Convert.ToString on the object result turns a null scalar into an empty string,
                // which is then compared like any other value.
                string extinfo = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(action, IntConstants.GetIndex(116224)));
                // The first two shapes filter only by pidstring, with no user id. The final else,
                // like the first branch, also embeds the escaped user id.
                if (extinfo == StringTable.GetString(14008))
                {
                    string[] array = new string[IntConstants.GetIndex(116228)];
                    array[IntConstants.GetIndex(116232)] = StringTable.GetString(39341);
                    array[IntConstants.GetIndex(116236)] = tblFileds;
                    array[IntConstants.GetIndex(116240)] = StringTable.GetString(38923);
                    array[IntConstants.GetIndex(116244)] = tblCodeFileld;
                    array[IntConstants.GetIndex(116248)] = StringTable.GetString(38866);
                    array[IntConstants.GetIndex(116252)] = tbname;
                    array[IntConstants.GetIndex(116256)] = StringTable.GetString(38885);
                    array[IntConstants.GetIndex(116260)] = tblFileds;
                    array[IntConstants.GetIndex(116264)] = StringTable.GetString(38908);
                    array[IntConstants.GetIndex(116268)] = tblnameFileld;
                    array[IntConstants.GetIndex(116272)] = StringTable.GetString(39392);
                    array[IntConstants.GetIndex(116276)] = pidstring;
                    array[IntConstants.GetIndex(116280)] = StringTable.GetString(39176);
                    array[IntConstants.GetIndex(116284)] = tbname;
                    sql = string.Format(string.Concat(array), new object[IntConstants.GetIndex(116288)]);
                }
                else if (extinfo == StringTable.GetString(39499))
                {
                    // Starts with the same fragment as the else branch; the two differ from the
                    // fragment after tblnameFileld onward.
                    string[] array = new string[IntConstants.GetIndex(116292)];
                    array[IntConstants.GetIndex(116296)] = StringTable.GetString(39502);
                    array[IntConstants.GetIndex(116300)] = tblFileds;
                    array[IntConstants.GetIndex(116304)] = StringTable.GetString(38923);
                    array[IntConstants.GetIndex(116308)] = tblCodeFileld;
                    array[IntConstants.GetIndex(116312)] = StringTable.GetString(38866);
                    array[IntConstants.GetIndex(116316)] = tbname;
                    array[IntConstants.GetIndex(116320)] = StringTable.GetString(38885);
                    array[IntConstants.GetIndex(116324)] = tblFileds;
                    array[IntConstants.GetIndex(116328)] = StringTable.GetString(38908);
                    array[IntConstants.GetIndex(116332)] = tblnameFileld;
                    array[IntConstants.GetIndex(116336)] = StringTable.GetString(39555);
                    array[IntConstants.GetIndex(116340)] = pidstring;
                    array[IntConstants.GetIndex(116344)] = StringTable.GetString(39176);
                    array[IntConstants.GetIndex(116348)] = tbname;
                    sql = string.Format(string.Concat(array), new object[IntConstants.GetIndex(116352)]);
                }
                else
                {
                    // Every value read by the lookup that matches neither fixed string lands here,
                    // including the empty string from a missing row.
                    string[] array = new string[IntConstants.GetIndex(116356)];
                    array[IntConstants.GetIndex(116360)] = StringTable.GetString(39502);
                    array[IntConstants.GetIndex(116364)] = tblFileds;
                    array[IntConstants.GetIndex(116368)] = StringTable.GetString(38923);
                    array[IntConstants.GetIndex(116372)] = tblCodeFileld;
                    array[IntConstants.GetIndex(116376)] = StringTable.GetString(38866);
                    array[IntConstants.GetIndex(116380)] = tbname;
                    array[IntConstants.GetIndex(116384)] = StringTable.GetString(38885);
                    array[IntConstants.GetIndex(116388)] = tblFileds;
                    array[IntConstants.GetIndex(116392)] = StringTable.GetString(38908);
                    array[IntConstants.GetIndex(116396)] = tblnameFileld;
                    array[IntConstants.GetIndex(116400)] = StringTable.GetString(39660);
                    array[IntConstants.GetIndex(116404)] = tblFileds;
                    array[IntConstants.GetIndex(116408)] = StringTable.GetString(39094);
                    array[IntConstants.GetIndex(116412)] = EscapeSqlLiteral(UserId);
                    array[IntConstants.GetIndex(116416)] = StringTable.GetString(39129);
                    array[IntConstants.GetIndex(116420)] = pidstring;
                    array[IntConstants.GetIndex(116424)] = StringTable.GetString(39176);
                    array[IntConstants.GetIndex(116428)] = tbname;
                    sql = string.Format(string.Concat(array), new object[IntConstants.GetIndex(116432)]);
                }


            }
            #endregion
            // Runs the assembled text and returns one table, chosen by index, from the resulting
            // DataSet.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(116436)];
        }

        /// <summary>
        /// 根据商品类型获取商品列表
        /// </summary>
        /// <param name="PtypeCode">商品类型</param>
        /// <returns>DataTable</returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // The escaped type code is combined with a single template through
            // SharedSlot088.FormatParam, so this query has one shape for every code.
            str.Append(SharedSlot088.FormatParam(StringTable.GetString(39818), EscapeSqlLiteral(PtypeCode)));
            // SingletonHolder116.ToText gives the text that is sent; the builder holds just that
            // one appended fragment.
            string strSql = SingletonHolder116.ToText(str);
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(116440)];
        }

        /// <summary>
        /// 更新商品视图菜单
        /// </summary>
        /// <param name="EditionName">当前编辑名称</param>
        /// <param name="PCode">商品编码</param>
        /// <param name="PZT">当前版本</param>
        /// <param name="UserId">当前账户</param>
        /// <returns>int</returns>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // A fixed value sent as the first parameter on every call, whatever the arguments are.
            string paramValue = StringTable.GetString(39968);

            // Values go to the procedure as parameters rather than being spliced into SQL, so they
            // are not passed through EscapeSqlLiteral.
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(116444)];
            parameters[IntConstants.GetIndex(116448)] = ParameterFactory.Create(StringTable.GetString(39971), paramValue);
            parameters[IntConstants.GetIndex(116452)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(116456)] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            parameters[IntConstants.GetIndex(116460)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(116464)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // Runs the named stored procedure on the connection string of the chosen database;
            // only the nonzero or zero result of NonQuery matters here.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                // Returned when NonQuery gives any nonzero result.
                return IntConstants.GetIndex(116468);
            }
            // Returned when NonQuery gives exactly zero.
            return IntConstants.GetIndex(116472);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil; null stays null, and no other
            // character is changed.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
