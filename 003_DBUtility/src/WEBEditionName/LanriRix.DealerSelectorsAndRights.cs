/*
 * Builds SQL text for a dealer or bank selector list, and calls one stored procedure to change a
 * user's commodity, bank or branch rights, each time against the database named by DBName.
 * GetDealerBankSelector first builds a typeId filter fragment. It then picks a query shape from
 * UserId and, for most users, from a per-user value read with GetSingle, and runs the finished
 * text as one query. The three Update…Rights methods fill the same five named parameters and call
 * the same procedure, differing only in the text passed as the first parameter. Every piece of SQL
 * text, every array size and every slot index comes from StringTable and IntConstants lookups, so
 * each query is put together by position.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// The result is the table returned by exactly one query, built in two stages: a typeId
        /// filter in str_staff_name, then a query shape chosen by who the user is.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string strSql = "";
            string str_staff_name = "";
            string _sql_dealer = "";
            string str_code = "";
            string str_id = "";
            string str_value = "";
            DataTable ReturnValue = new DataTable();
            // Single quotes are doubled so the id can sit inside a quoted SQL literal, for example
            // O'Brien becomes O''Brien. A null typeId stays null.
            string escapedTypeId = typeId == null ? null : typeId.Replace("'", "''");
            if (typeId != "")
            {
                str_staff_name = string.Concat(StringTable.GetString(42143), escapedTypeId, StringTable.GetString(75));
            }
            if (typeId == "")
            {
                str_staff_name = StringTable.GetString(42172);
            }
            // An empty typeId, or one equal to the lookup value also tested against UserId below,
            // gets a fixed filter with no id in it. Otherwise the id's length picks the suffix:
            // with a limit of N, an id of length N takes the middle branch and one of length N+1
            // takes the last.
            if ((typeId == "") || (typeId == StringTable.GetString(28256)))
            {
                str_staff_name = StringTable.GetString(1044656);
                str_staff_name = StringConcatenator3.Concat(str_staff_name, StringTable.GetString(1044693));
            }
            else if (typeId.Length <= IntConstants.GetIndex(96308))
            {
                str_staff_name = string.Concat(StringTable.GetString(900405), escapedTypeId, StringTable.GetString(1044823));
                str_staff_name = StringConcatenator3.Concat(str_staff_name, StringTable.GetString(1044870));
            }
            else
            {
                str_staff_name = string.Concat(StringTable.GetString(900405), escapedTypeId, StringTable.GetString(395167));
            }
            // These four fragments are spliced into every query shape below, always in the same
            // order: str_code, then str_value, then _sql_dealer, then str_id.
            _sql_dealer = StringTable.GetString(900752);
            str_code = StringTable.GetString(900775);
            str_id = StringTable.GetString(900796);
            str_value = StringTable.GetString(900821);
            // Quotes are doubled as for typeId, but the comparison on the next line uses the raw
            // UserId, so a quote inside it does not change which branch is taken.
            string safeUserId = UserId == null ? null : UserId.Replace("'", "''");
            // When UserId equals that lookup value, no per-user read is made. The query joins the
            // shared fragments, repeats _sql_dealer, and ends with the escaped user id followed by
            // the typeId filter.
            if (UserId == StringTable.GetString(28256))
            {
                string[] strullo = new string[IntConstants.GetIndex(96312)];
                strullo[IntConstants.GetIndex(96316)] = StringTable.GetString(900840);
                strullo[IntConstants.GetIndex(96320)] = str_code;
                strullo[IntConstants.GetIndex(96324)] = StringTable.GetString(44968);
                strullo[IntConstants.GetIndex(96328)] = str_value;
                strullo[IntConstants.GetIndex(96332)] = StringTable.GetString(44987);
                strullo[IntConstants.GetIndex(96336)] = _sql_dealer;
                strullo[IntConstants.GetIndex(96340)] = StringTable.GetString(44949);
                strullo[IntConstants.GetIndex(96344)] = str_id;
                strullo[IntConstants.GetIndex(96348)] = StringTable.GetString(1045124);
                strullo[IntConstants.GetIndex(96352)] = _sql_dealer;
                strullo[IntConstants.GetIndex(96356)] = StringTable.GetString(45564);
                strullo[IntConstants.GetIndex(96360)] = safeUserId;
                strullo[IntConstants.GetIndex(96364)] = StringTable.GetString(45182);
                strullo[IntConstants.GetIndex(96368)] = str_staff_name;
                // string.Concat over a string array treats a null slot as empty, so the order in
                // which the slots are filled decides the text, not the array's declared length.
                strSql = string.Concat(strullo);
            }
            else
            {
                // For any other user, a single scalar is read with the escaped id embedded in the
                // text. Its string form selects among three query shapes.
                string str_userspk = string.Concat(StringTable.GetString(316392), safeUserId, StringTable.GetString(39298));
                string str_panduan = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(str_userspk, IntConstants.GetIndex(96372)));
                // First recognised value: if typeId is the lookup value, the query has no typeId
                // filter and no user id. Otherwise it ends with the typeId filter.
                if (str_panduan == StringTable.GetString(14008))
                {
                    if (typeId == StringTable.GetString(28256))
                    {
                        string[] strullo1 = new string[IntConstants.GetIndex(96376)];
                        strullo1[IntConstants.GetIndex(96380)] = StringTable.GetString(901027);
                        strullo1[IntConstants.GetIndex(96384)] = str_code;
                        strullo1[IntConstants.GetIndex(96388)] = StringTable.GetString(44968);
                        strullo1[IntConstants.GetIndex(96392)] = str_value;
                        strullo1[IntConstants.GetIndex(96396)] = StringTable.GetString(44987);
                        strullo1[IntConstants.GetIndex(96400)] = _sql_dealer;
                        strullo1[IntConstants.GetIndex(96404)] = StringTable.GetString(44949);
                        strullo1[IntConstants.GetIndex(96408)] = str_id;
                        strullo1[IntConstants.GetIndex(96412)] = StringTable.GetString(901054);
                        strSql = string.Concat(strullo1);
                    }
                    else
                    {
                        string[] strullo2 = new string[IntConstants.GetIndex(96416)];
                        // Unlike strullo5 below, this shape does not include the user id, so the
                        // typeId filter alone narrows the list.
                        strullo2[IntConstants.GetIndex(96420)] = StringTable.GetString(901252);
                        strullo2[IntConstants.GetIndex(96424)] = str_code;
                        strullo2[IntConstants.GetIndex(96428)] = StringTable.GetString(44968);
                        strullo2[IntConstants.GetIndex(96432)] = str_value;
                        strullo2[IntConstants.GetIndex(96436)] = StringTable.GetString(44987);
                        strullo2[IntConstants.GetIndex(96440)] = _sql_dealer;
                        strullo2[IntConstants.GetIndex(96444)] = StringTable.GetString(44949);
                        strullo2[IntConstants.GetIndex(96448)] = str_id;
                        strullo2[IntConstants.GetIndex(96452)] = StringTable.GetString(901281);
                        strullo2[IntConstants.GetIndex(96456)] = str_staff_name;
                        strSql = string.Concat(strullo2);
                    }
                }
                else if (str_panduan == StringTable.GetString(39499))
                {
                    if (typeId == StringTable.GetString(28256))
                    {
                        string[] strullo3 = new string[IntConstants.GetIndex(96460)];
                        strullo3[IntConstants.GetIndex(96464)] = StringTable.GetString(901027);
                        strullo3[IntConstants.GetIndex(96468)] = str_code;
                        strullo3[IntConstants.GetIndex(96472)] = StringTable.GetString(44968);
                        strullo3[IntConstants.GetIndex(96476)] = str_value;
                        strullo3[IntConstants.GetIndex(96480)] = StringTable.GetString(44987);
                        strullo3[IntConstants.GetIndex(96484)] = _sql_dealer;
                        strullo3[IntConstants.GetIndex(96488)] = StringTable.GetString(44949);
                        strullo3[IntConstants.GetIndex(96492)] = str_id;
                        strullo3[IntConstants.GetIndex(96496)] = StringTable.GetString(901390);
                        strSql = string.Concat(strullo3);
                    }
                    else
                    {
                        string[] strullo4 = new string[IntConstants.GetIndex(96500)];
                        strullo4[IntConstants.GetIndex(96504)] = StringTable.GetString(901252);
                        strullo4[IntConstants.GetIndex(96508)] = str_code;
                        strullo4[IntConstants.GetIndex(96512)] = StringTable.GetString(44968);
                        strullo4[IntConstants.GetIndex(96516)] = str_value;
                        strullo4[IntConstants.GetIndex(96520)] = StringTable.GetString(44987);
                        strullo4[IntConstants.GetIndex(96524)] = _sql_dealer;
                        strullo4[IntConstants.GetIndex(96528)] = StringTable.GetString(44949);
                        strullo4[IntConstants.GetIndex(96532)] = str_id;
                        strullo4[IntConstants.GetIndex(96536)] = StringTable.GetString(901586);
                        strullo4[IntConstants.GetIndex(96540)] = str_staff_name;
                        strSql = string.Concat(strullo4);
                    }
                }
                else
                {
                    string[] strullo5 = new string[IntConstants.GetIndex(96544)];
                    strullo5[IntConstants.GetIndex(96548)] = StringTable.GetString(901027);
                    strullo5[IntConstants.GetIndex(96552)] = str_code;
                    strullo5[IntConstants.GetIndex(96556)] = StringTable.GetString(44968);
                    strullo5[IntConstants.GetIndex(96560)] = str_value;
                    strullo5[IntConstants.GetIndex(96564)] = StringTable.GetString(44987);
                    strullo5[IntConstants.GetIndex(96568)] = _sql_dealer;
                    strullo5[IntConstants.GetIndex(96572)] = StringTable.GetString(44949);
                    strullo5[IntConstants.GetIndex(96576)] = str_id;
                    strullo5[IntConstants.GetIndex(96580)] = StringTable.GetString(1045294);
                    strullo5[IntConstants.GetIndex(96584)] = _sql_dealer;
                    strullo5[IntConstants.GetIndex(96588)] = StringTable.GetString(41440);
                    strullo5[IntConstants.GetIndex(96592)] = safeUserId;
                    strullo5[IntConstants.GetIndex(96596)] = StringTable.GetString(45182);
                    strullo5[IntConstants.GetIndex(96600)] = str_staff_name;
                    strSql = string.Concat(strullo5);
                }
            }
            // The empty table made at the start is handed in, and whatever QueryDataTable returns
            // replaces it as the result.
            ReturnValue = DbHelperSQL.getDataBase(DBName).QueryDataTable(strSql, ReturnValue);
            return ReturnValue;
        }

        /// <summary>
        /// Every argument is ignored, and a new empty table with no columns is always returned.
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            return new DataTable();
        }

        /// <summary>
        /// Five parameters are passed by name. The first holds a fixed text that differs between
        /// the three Update…Rights methods, and the rest carry userid, pcode, zt and EditionName
        /// unchanged.
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string _sql = StringTable.GetString(39968);
            IDataParameter[] paramsb = new IDataParameter[IntConstants.GetIndex(96604)];
            paramsb[IntConstants.GetIndex(96608)] = ParameterFactory.Create(StringTable.GetString(39971), _sql);
            paramsb[IntConstants.GetIndex(96612)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
            paramsb[IntConstants.GetIndex(96616)] = ParameterFactory.Create(StringTable.GetString(40009), pcode);
            paramsb[IntConstants.GetIndex(96620)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
            paramsb[IntConstants.GetIndex(96624)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The call goes through the static NonQuery with the named database's connection
            // string, rather than through an instance method as the selector does. The procedure
            // name is the same for all three rights updates.
            bool bwe = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), paramsb) != 0;
            // The number returned is a fixed lookup value. It does not depend on how many rows the
            // procedure affected.
            return IntConstants.GetIndex(96628);
        }
        /// <summary>
        /// Works like UpdateCommoditiesRights, with atypeid in the slot pcode uses there and its
        /// own text in the first parameter.
        /// </summary>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            string _sql = StringTable.GetString(7942);
            IDataParameter[] paramsb = new IDataParameter[IntConstants.GetIndex(96632)];
            paramsb[IntConstants.GetIndex(96636)] = ParameterFactory.Create(StringTable.GetString(39971), _sql);
            paramsb[IntConstants.GetIndex(96640)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
            paramsb[IntConstants.GetIndex(96644)] = ParameterFactory.Create(StringTable.GetString(40009), atypeid);
            paramsb[IntConstants.GetIndex(96648)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
            paramsb[IntConstants.GetIndex(96652)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            bool bwe = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), paramsb) != 0;
            return IntConstants.GetIndex(96656);
        }
        /// <summary>
        /// Works like UpdateCommoditiesRights, differing only in the first parameter's text.
        /// </summary>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string _sql = StringTable.GetString(52761);
            IDataParameter[] paramsb = new IDataParameter[IntConstants.GetIndex(96660)];
            paramsb[IntConstants.GetIndex(96664)] = ParameterFactory.Create(StringTable.GetString(39971), _sql);
            paramsb[IntConstants.GetIndex(96668)] = ParameterFactory.Create(StringTable.GetString(39992), userid);
            paramsb[IntConstants.GetIndex(96672)] = ParameterFactory.Create(StringTable.GetString(40009), pcode);
            paramsb[IntConstants.GetIndex(96676)] = ParameterFactory.Create(StringTable.GetString(40028), zt);
            paramsb[IntConstants.GetIndex(96680)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            bool bwe = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(319918), paramsb) != 0;
            return IntConstants.GetIndex(96684);
        }
        /// <summary>
        /// strWhere is placed verbatim between two fixed pieces of SQL, with no quote doubling, so
        /// callers must pass text that is already valid SQL.
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Append returns the same builder, so the reassignment keeps the same object.
            strSql = strSql.Append(string.Concat(StringTable.GetString(1045468), strWhere, StringTable.GetString(53330)));
            // Of the DataSet returned by Query, only the table at the configured index is kept.
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(strSql)).Tables[IntConstants.GetIndex(96688)];
        }
    }
}
