/*
 * Builds one SQL query string that selects dealer commodity rows, runs it against the database
 * chosen by DBName and returns one table from the result. The query text is made of fixed pieces
 * fetched from StringTable, joined with caller values: the parent filter parid, the user id and a
 * value looked up for that user. The userid is checked first. For other users, a lookup query
 * returns a value that is matched against two table entries and combined with a parid check to
 * pick one of five layouts. Each layout is filled into a string array and joined with
 * string.Concat.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Only parid, userid and DBName feed the query built here, and DBName selects the
        /// connection for both the lookup and the final query.
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid,
            string userid, string DBName)
        {
            string str = "";
            string sql = "";
            string b1 = "";
            string b2 = "";
            string b6 = "";
            string b7 = "";
            // Doubling single quotes keeps an embedded quote inside a SQL string literal, so a'b
            // becomes a''b. A null input is turned into an empty string first so that Replace has
            // a string to work on.
            string safeParid = (parid ?? "").Replace("'", "''");
            string safeUserid = (userid ?? "").Replace("'", "''");
            // These checks compare the raw parid, not safeParid. A null parid is therefore not
            // equal to "" and takes this branch, where its empty quote-doubled form is placed
            // between the two fixed pieces.
            if (parid != "")
            {
                sql = string.Concat(StringTable.GetString(38662), safeParid, StringTable.GetString(75));
            }
            // Together with the check above, every parid value, null included, sets sql exactly
            // once.
            if (parid == "")
            {
                sql = StringTable.GetString(38691);
            }
            // b1, b2, b6 and b7 are fixed fragments reused in every layout below, and b1 appears
            // two or three times in some of them. Changing one of these changes every query shape
            // at once.
            b1 = StringTable.GetString(897425);
            b2 = StringTable.GetString(897448);
            b6 = StringTable.GetString(897469);
            b7 = StringTable.GetString(897490);
            #region 员工权限判断

            // A userid equal to this table entry skips the per-user lookup entirely and builds its
            // query directly from parid and sql.
            if (userid == StringTable.GetString(28256))
            {
                // Array sizes and slot positions all come from IntConstants, so each slot
                // assignment must match the layout those constants define. string.Concat joins the
                // slots in index order and treats any slot left null as empty.
                string[] arrcom = new string[IntConstants.GetIndex(95952)];
                arrcom[IntConstants.GetIndex(95956)] = StringTable.GetString(1043972);
                arrcom[IntConstants.GetIndex(95960)] = b2;
                arrcom[IntConstants.GetIndex(95964)] = StringTable.GetString(38866);
                arrcom[IntConstants.GetIndex(95968)] = b7;
                arrcom[IntConstants.GetIndex(95972)] = StringTable.GetString(897564);
                arrcom[IntConstants.GetIndex(95976)] = b1;
                arrcom[IntConstants.GetIndex(95980)] = StringTable.GetString(41250);
                arrcom[IntConstants.GetIndex(95984)] = b1;
                arrcom[IntConstants.GetIndex(95988)] = StringTable.GetString(38908);
                arrcom[IntConstants.GetIndex(95992)] = b6;
                arrcom[IntConstants.GetIndex(95996)] = StringTable.GetString(315722);
                arrcom[IntConstants.GetIndex(96000)] = b1;
                arrcom[IntConstants.GetIndex(96004)] = StringTable.GetString(39094);
                arrcom[IntConstants.GetIndex(96008)] = safeParid;
                arrcom[IntConstants.GetIndex(96012)] = StringTable.GetString(39129);
                arrcom[IntConstants.GetIndex(96016)] = sql;
                arrcom[IntConstants.GetIndex(96020)] = StringTable.GetString(1044027);
                // This layout places the quote-doubled parid directly in the text and also adds
                // the sql filter built from it.
                str = string.Concat(arrcom);
            }
            else
            {
                // The lookup query embeds the quote-doubled userid between two fixed pieces.
                string wCSgetSalesmanCommodity = string.Concat(StringTable.GetString(315886), safeUserid, StringTable.GetString(39298));

                // GetSingle returns one value, which Convert.ToString turns into text; a null
                // result arrives at the comparisons below as an empty string.
                string sthsql = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(wCSgetSalesmanCommodity, IntConstants.GetIndex(96024)));
                // The looked-up value selects the query shape. This entry and the next each split
                // again on parid, and any other value uses the final layout.
                if (sthsql == StringTable.GetString(14008))
                {
                    // parid is compared with the same table entry that the userid check above
                    // uses. A match leaves sql out of the query, while the else branch appends sql
                    // followed by a closing piece.
                    if (parid == StringTable.GetString(28256))
                    {
                        string[] arrcomA = new string[IntConstants.GetIndex(96028)];
                        arrcomA[IntConstants.GetIndex(96032)] = StringTable.GetString(897509);
                        arrcomA[IntConstants.GetIndex(96036)] = b2;
                        arrcomA[IntConstants.GetIndex(96040)] = StringTable.GetString(38866);
                        arrcomA[IntConstants.GetIndex(96044)] = b7;
                        arrcomA[IntConstants.GetIndex(96048)] = StringTable.GetString(38885);
                        arrcomA[IntConstants.GetIndex(96052)] = b1;
                        arrcomA[IntConstants.GetIndex(96056)] = StringTable.GetString(41250);
                        arrcomA[IntConstants.GetIndex(96060)] = b1;
                        arrcomA[IntConstants.GetIndex(96064)] = StringTable.GetString(38908);
                        arrcomA[IntConstants.GetIndex(96068)] = b6;
                        arrcomA[IntConstants.GetIndex(96072)] = StringTable.GetString(1044066);
                        str = string.Concat(arrcomA);
                    }
                    else
                    {
                        // This layout uses the same opening pieces as the one above, but a
                        // different fixed piece before sql, and a closing piece it shares with the
                        // final layout.
                        string[] arrcomB = new string[IntConstants.GetIndex(96076)];
                        arrcomB[IntConstants.GetIndex(96080)] = StringTable.GetString(897509);
                        arrcomB[IntConstants.GetIndex(96084)] = b2;
                        arrcomB[IntConstants.GetIndex(96088)] = StringTable.GetString(38866);
                        arrcomB[IntConstants.GetIndex(96092)] = b7;
                        arrcomB[IntConstants.GetIndex(96096)] = StringTable.GetString(38885);
                        arrcomB[IntConstants.GetIndex(96100)] = b1;
                        arrcomB[IntConstants.GetIndex(96104)] = StringTable.GetString(41250);
                        arrcomB[IntConstants.GetIndex(96108)] = b1;
                        arrcomB[IntConstants.GetIndex(96112)] = StringTable.GetString(38908);
                        arrcomB[IntConstants.GetIndex(96116)] = b6;
                        arrcomB[IntConstants.GetIndex(96120)] = StringTable.GetString(897935);
                        arrcomB[IntConstants.GetIndex(96124)] = sql;
                        arrcomB[IntConstants.GetIndex(96128)] = StringTable.GetString(1044242);
                        str = string.Concat(arrcomB);
                    }
                }
                else if (sthsql == StringTable.GetString(39499))
                {
                    // This mirrors the split in the first lookup branch: a matching parid omits
                    // sql, and otherwise sql is appended last with no closing piece after it.
                    if (parid == StringTable.GetString(28256))
                    {
                        string[] arrcomC = new string[IntConstants.GetIndex(96132)];
                        arrcomC[IntConstants.GetIndex(96136)] = StringTable.GetString(897509);
                        arrcomC[IntConstants.GetIndex(96140)] = b2;
                        arrcomC[IntConstants.GetIndex(96144)] = StringTable.GetString(38866);
                        arrcomC[IntConstants.GetIndex(96148)] = b7;
                        arrcomC[IntConstants.GetIndex(96152)] = StringTable.GetString(38885);
                        arrcomC[IntConstants.GetIndex(96156)] = b1;
                        arrcomC[IntConstants.GetIndex(96160)] = StringTable.GetString(41250);
                        arrcomC[IntConstants.GetIndex(96164)] = b1;
                        arrcomC[IntConstants.GetIndex(96168)] = StringTable.GetString(38908);
                        arrcomC[IntConstants.GetIndex(96172)] = b6;
                        arrcomC[IntConstants.GetIndex(96176)] = StringTable.GetString(1044279);
                        str = string.Concat(arrcomC);
                    }
                    else
                    {
                        // This layout opens with a different leading piece from the other lookup
                        // layouts, one it shares with the final layout.
                        string[] arrcomD = new string[IntConstants.GetIndex(96180)];
                        arrcomD[IntConstants.GetIndex(96184)] = StringTable.GetString(1044453);
                        arrcomD[IntConstants.GetIndex(96188)] = b2;
                        arrcomD[IntConstants.GetIndex(96192)] = StringTable.GetString(38866);
                        arrcomD[IntConstants.GetIndex(96196)] = b7;
                        arrcomD[IntConstants.GetIndex(96200)] = StringTable.GetString(38885);
                        arrcomD[IntConstants.GetIndex(96204)] = b1;
                        arrcomD[IntConstants.GetIndex(96208)] = StringTable.GetString(41250);
                        arrcomD[IntConstants.GetIndex(96212)] = b1;
                        arrcomD[IntConstants.GetIndex(96216)] = StringTable.GetString(38908);
                        arrcomD[IntConstants.GetIndex(96220)] = b6;
                        arrcomD[IntConstants.GetIndex(96224)] = StringTable.GetString(1044510);
                        arrcomD[IntConstants.GetIndex(96228)] = sql;
                        str = string.Concat(arrcomD);
                    }
                }
                else
                {
                    // Any looked-up value that matches neither entry lands here. Like the layout
                    // for the special userid, it embeds the quote-doubled parid directly and then
                    // the sql filter.
                    string[] arrcomE = new string[IntConstants.GetIndex(96232)];
                    arrcomE[IntConstants.GetIndex(96236)] = StringTable.GetString(1044453);
                    arrcomE[IntConstants.GetIndex(96240)] = b2;
                    arrcomE[IntConstants.GetIndex(96244)] = StringTable.GetString(38866);
                    arrcomE[IntConstants.GetIndex(96248)] = b7;
                    arrcomE[IntConstants.GetIndex(96252)] = StringTable.GetString(38885);
                    arrcomE[IntConstants.GetIndex(96256)] = b1;
                    arrcomE[IntConstants.GetIndex(96260)] = StringTable.GetString(41250);
                    arrcomE[IntConstants.GetIndex(96264)] = b1;
                    arrcomE[IntConstants.GetIndex(96268)] = StringTable.GetString(38908);
                    arrcomE[IntConstants.GetIndex(96272)] = b6;
                    arrcomE[IntConstants.GetIndex(96276)] = StringTable.GetString(316001);
                    arrcomE[IntConstants.GetIndex(96280)] = b1;
                    arrcomE[IntConstants.GetIndex(96284)] = StringTable.GetString(39094);
                    arrcomE[IntConstants.GetIndex(96288)] = safeParid;
                    arrcomE[IntConstants.GetIndex(96292)] = StringTable.GetString(898518);
                    arrcomE[IntConstants.GetIndex(96296)] = sql;
                    arrcomE[IntConstants.GetIndex(96300)] = StringTable.GetString(1044242);
                    str = string.Concat(arrcomE);
                }
            }
            #endregion
            // The result set is indexed by a constant from IntConstants, so only that one table is
            // returned and any other tables in the result are discarded.
            return DbHelperSQL.getDataBase(DBName).Query(str).Tables[IntConstants.GetIndex(96304)];
        }
    }
}
