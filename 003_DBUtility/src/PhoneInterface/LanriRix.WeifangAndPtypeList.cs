/*
 * Builds SQL text by joining fixed fragments from StringTable with caller-supplied values, runs it
 * against the database named by the caller, and returns one table from the result. Both methods
 * pass every string argument except the database name through EscapeSql before any concatenation.
 * Each method first runs one or more lookup queries whose results only steer which final query
 * text is assembled. The table returned to the caller comes from the last query. Table and cell
 * positions come from IntConstants.GetIndex, and getDataBase is called again for each query with
 * the same database name.
 */
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 获取尾房列表
        /// </summary>
        /// <returns></returns>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            // Runs two queries in sequence: the first, filtered by bdate, edate and ename, is only
            // inspected to choose one of three query texts, and the second query's table is
            // returned.
            string js = "";
            ename = EscapeSql(ename);
            bdate = EscapeSql(bdate);
            edate = EscapeSql(edate);
            string sql = string.Concat(new string[]
            {
                StringTable.GetString(2613554),
                bdate,
                StringTable.GetString(2613694),
                edate,
                StringTable.GetString(1459671),
                ename,
                StringTable.GetString(1459712)
            });
            // The rows of this table are never returned; only its row count and one cell decide
            // the next query.
            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(247176)];
            // When the row count does not exceed the threshold from GetIndex, the variant in the
            // outer else branch is used.
            if (dt.Rows.Count > IntConstants.GetIndex(247180))
            {
                // ToString on a DBNull cell yields an empty string, so a null cell also falls
                // through to the else branch.
                if (dt.Rows[IntConstants.GetIndex(247184)][IntConstants.GetIndex(247188)].ToString() != "")
                {
                    // This variant uses ename, bdate and edate each three times, so all three
                    // escaped values appear repeatedly in the final text.
                    js = string.Concat(new string[]
                    {
                        StringTable.GetString(2630655),
                        ename,
                        StringTable.GetString(1481321),
                        bdate,
                        StringTable.GetString(2631429),
                        edate,
                        StringTable.GetString(2631472),
                        bdate,
                        StringTable.GetString(2613694),
                        edate,
                        StringTable.GetString(2631668),
                        ename,
                        StringTable.GetString(2631741),
                        bdate,
                        StringTable.GetString(2632875),
                        edate,
                        StringTable.GetString(2632942)
                    });
                }
                else
                {
                    // It shares its opening fragments with the outer else variant but ends with
                    // different fragments after bdate and edate.
                    js = string.Concat(new string[]
                    {
                        StringTable.GetString(2633220),
                        ename,
                        StringTable.GetString(1481321),
                        bdate,
                        StringTable.GetString(2633994),
                        edate,
                        StringTable.GetString(2634035)
                    });
                }
            }
            else
            {
                js = string.Concat(new string[]
                {
                    StringTable.GetString(2633220),
                    ename,
                    StringTable.GetString(1481321),
                    bdate,
                    StringTable.GetString(1481282),
                    edate,
                    StringTable.GetString(2635137)
                });
            }
            // A failing or empty result here is not caught, so a database error propagates to the
            // caller.
            return DbHelperSQL.getDataBase(DbName).Query(js).Tables[IntConstants.GetIndex(247328)];
        }

        /// <summary>
        /// 全部商品
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // Three lookup queries set the flags veda, js2 and js, Parid or UserCode shape the
            // filter fragment subwhere, and the flags then choose between two final query texts.
            string veda = "";
            loginid = EscapeSql(loginid);
            Parid = EscapeSql(Parid);
            UserCode = EscapeSql(UserCode);
            FullName = EscapeSql(FullName);
            PY = EscapeSql(PY);
            Stand = EscapeSql(Stand);
            Type = EscapeSql(Type);
            string js2 = "";
            string js = "";
            string sql = StringTable.GetString(1486049);
            DataTable Sdt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(247332)];
            if (Sdt != null)
            {
                if (Sdt.Rows.Count != 0)
                {
                    // veda keeps its empty initial value when Sdt has no rows and is compared as
                    // such below.
                    if (Sdt.Rows[IntConstants.GetIndex(247336)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        veda = StringTable.GetString(12982);
                    }
                    else
                    {
                        veda = StringTable.GetString(39499);
                    }
                }
            }
            sql = string.Concat(StringTable.GetString(1486164), loginid, StringTable.GetString(1486255));
            DataTable Odt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(247340)];
            // js2 depends only on whether this login-filtered query returns any row, not on its
            // contents.
            if (Odt != null && Odt.Rows.Count != 0)
            {
                js2 = StringTable.GetString(12982);
            }
            else
            {
                js2 = StringTable.GetString(39499);
            }
            sql = string.Concat(StringTable.GetString(1486332), loginid, StringTable.GetString(16124));
            DataTable Gdt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(247344)];

            if (Gdt != null)
            {
                if (Gdt.Rows.Count != 0)
                {
                    // As with veda, js stays empty when Gdt has no rows.
                    if (Gdt.Rows[IntConstants.GetIndex(247348)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        js = StringTable.GetString(12982);
                    }
                    else
                    {
                        js = StringTable.GetString(39499);
                    }
                }
            }
            string ReData = "";
            string subwhere = StringTable.GetString(272482);
            // Parid is inserted twice into the filter.
            if (!string.IsNullOrEmpty(Parid))
            {
                string[] js3 = new string[]
                {
                    subwhere,
                    StringTable.GetString(1486434),
                    Parid,
                    StringTable.GetString(2636239),
                    Parid,
                    StringTable.GetString(2636274)
                };
                subwhere = string.Concat(js3);
                // A Parid equal to this fragment discards the filter just built and restores the
                // base fragment.
                if (Parid == StringTable.GetString(1486543))
                {
                    subwhere = StringTable.GetString(272482);
                }
            }
            // The blank test uses the trimmed value, but the untrimmed UserCode is what gets
            // inserted.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                // Resetting here drops any Parid filter, so a non-blank UserCode replaces it
                // rather than combining with it.
                subwhere = StringTable.GetString(272482);
                // FullName, Stand, Type and PY are only used when UserCode is not blank.
                string[] js4 = new string[]
                {
                    subwhere,
                    StringTable.GetString(2636319),
                    UserCode,
                    StringTable.GetString(2636368),
                    FullName,
                    StringTable.GetString(1486646),
                    Stand,
                    StringTable.GetString(1486695),
                    Type,
                    StringTable.GetString(2636419),
                    PY,
                    StringTable.GetString(2442621)
                };
                subwhere = string.Concat(js4);
            }
            // Example: veda equal to the marker, js holding the other value and Odt with no rows
            // gives js2 the other value, so this branch is taken and loginid enters the final
            // query; if any of the three tests fails, the else branch runs.
            if ((veda == StringTable.GetString(12982))
                && (js != StringTable.GetString(12982))
                && !(js2 == StringTable.GetString(12982)))
            {
                string[] js5 = new string[]
                {
                    StringTable.GetString(2636740),
                    subwhere,
                    StringTable.GetString(1487320),
                    loginid,
                    StringTable.GetString(1487353)
                };
                ReData = string.Concat(js5);
            }
            else
            {
                // This variant wraps subwhere alone and does not use loginid.
                ReData = string.Concat(StringTable.GetString(2636466), subwhere, StringTable.GetString(5350));
            }
            return DbHelperSQL.getDataBase(DBName).Query(ReData).Tables[IntConstants.GetIndex(247456)];
        }

    }
}
