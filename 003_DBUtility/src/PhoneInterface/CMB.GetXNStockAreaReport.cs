/*
 * Builds and runs a stock quantity analysis query. It loads login-dependent values, maps the
 * requested sort choice to an ordering fragment, and turns the small and middle type IDs into
 * quoted values. These are spliced into a long SQL text assembled from string-table fragments. The
 * finished text runs against the database chosen by DbName, and the resulting DataTable is
 * returned. The order of the appends defines the query, and the type values go in as literal text
 * with single quotes doubled, not as parameters.
 */
using System.Data;
using System;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        /// <summary>
        /// 获取库存量分析表(系列组)
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="KTypeID_">中类编号</param>
        /// <param name="PTypeID_">小类编号</param>
        /// <param name="LoginID">登录信息</param>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_,
                                     string KNum, string PNum,
                                     string LoginID)
        {
            //读取登录信息
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // The empty table is handed to QueryDataTable with the SQL at the end. PNum and KNum
            // were passed by ref to Fuchsia.Load just before, so from here on they may hold
            // different values from what the caller passed.
            DataTable dt = new DataTable();
            StringBuilder sbSQL = new StringBuilder();

            //排序方式
            string Sort_ = "";
            // If SortID is null or matches none of the six entries, Sort_ stays empty and nothing
            // is added at the end of the query for ordering.
            if (SortID != null)
            {
                // Each test compares the trimmed SortID with == (exact and case-sensitive), so " x
                // " matches "x". The first match picks the ordering fragment that is appended
                // last.
                if (SortID.Trim().TrimEnd() == StringTable.GetString(12982))
                {
                    Sort_ = StringTable.GetString(1256633);
                }
                else if (SortID.Trim().TrimEnd() == StringTable.GetString(14008))
                {
                    Sort_ = StringTable.GetString(1256718);
                }
                else if (SortID.Trim().TrimEnd() == StringTable.GetString(14197))
                {
                    Sort_ = StringTable.GetString(1256803);
                }
                else if (SortID.Trim().TrimEnd() == StringTable.GetString(889))
                {
                    Sort_ = StringTable.GetString(1256894);
                }
                else if (SortID.Trim().TrimEnd() == StringTable.GetString(1217111))
                {
                    Sort_ = StringTable.GetString(1256983);
                }
                else if (SortID.Trim().TrimEnd() == StringTable.GetString(677))
                {
                    Sort_ = StringTable.GetString(1257074);
                }
            }
            //商品类别筛选
            string PrTypeWhereSql = "";
            // PTypeID_ and KTypeID_ must not be null, because Trim is called on them directly.
            string PTypeAcct_, KTypeAcct_;
            // When the trimmed ID equals this string-table entry, the value is the suffix fragment
            // alone. Otherwise the ID comes first and the suffix follows.
            if (PTypeID_.Trim().TrimEnd() == StringTable.GetString(28256))
            {
                PTypeAcct_ = StringTable.GetString(1552352);
            }
            else
            {
                // Doubling single quotes keeps the ID inside a SQL string literal, so "O'Neil"
                // becomes "O''Neil" before the suffix is added. The replace works on the untrimmed
                // ID, so any surrounding spaces stay in the value even though the test above
                // trimmed them.
                PTypeAcct_ = string.Concat(PTypeID_.Replace("'", "''"), StringTable.GetString(1552352));
            }

            // This is the same rule as for PTypeID_, giving the middle type value spliced next to
            // PTypeAcct_ in the query.
            if (KTypeID_.Trim().TrimEnd() == StringTable.GetString(28256))
            {
                KTypeAcct_ = StringTable.GetString(1552352);
            }
            else
            {
                KTypeAcct_ = string.Concat(KTypeID_.Replace("'", "''"), StringTable.GetString(1552352));
            }
            //PrType WHERE 小类
            if (!string.IsNullOrEmpty(PTypeID_.Trim().TrimEnd()))
            {
                PrTypeWhereSql = string.Concat(PrTypeWhereSql, StringTable.GetString(1720167), PTypeID_.Replace("'", "''"), StringTable.GetString(75));
            }
            // The middle type clause goes after the small type clause. When both IDs are set, both
            // conditions end up in PrTypeWhereSql.
            if (!string.IsNullOrEmpty(KTypeID_.Trim().TrimEnd()))
            {
                PrTypeWhereSql = string.Concat(PrTypeWhereSql, StringTable.GetString(1720202), KTypeID_.Replace("'", "''"), StringTable.GetString(75));
            }
            // The query is a chain of fixed fragments, and each one continues the text of the one
            // before. Reordering, dropping or repeating an append changes the SQL itself.
            sbSQL.Append(StringTable.GetString(1720237));
            sbSQL.Append(StringTable.GetString(1720695));
            sbSQL.Append(StringTable.GetString(1720975));
            sbSQL.Append(StringTable.GetString(1721032));
            sbSQL.Append(StringTable.GetString(1721164));
            sbSQL.Append(StringTable.GetString(1721356));
            sbSQL.Append(StringTable.GetString(1721558));
            sbSQL.Append(StringTable.GetString(1721641));
            sbSQL.Append(StringTable.GetString(1721660));
            sbSQL.Append(StringTable.GetString(1721838));
            // PTypeAcct_ and KTypeAcct_ are spliced into several places in the query, so a change
            // to how they are built affects every one of these spots.
            sbSQL.Append(string.Concat(StringTable.GetString(1722064), PTypeAcct_, StringTable.GetString(1722117), KTypeAcct_, StringTable.GetString(1722170)));
            sbSQL.Append(StringTable.GetString(1722279));
            sbSQL.Append(StringTable.GetString(1722479));
            sbSQL.Append(StringTable.GetString(1722667));
            sbSQL.Append(StringTable.GetString(1722696));
            sbSQL.Append(StringTable.GetString(1722908));
            sbSQL.Append(StringTable.GetString(1723102));
            sbSQL.Append(StringTable.GetString(1723298));
            sbSQL.Append(StringTable.GetString(1723357));
            sbSQL.Append(StringTable.GetString(1723575));
            sbSQL.Append(string.Concat(StringTable.GetString(1723813), PTypeAcct_, StringTable.GetString(1723957), KTypeAcct_, StringTable.GetString(1648636)));
            sbSQL.Append(StringTable.GetString(1724012));
            sbSQL.Append(StringTable.GetString(1724212));
            sbSQL.Append(StringTable.GetString(1724418));
            sbSQL.Append(StringTable.GetString(1724614));
            sbSQL.Append(StringTable.GetString(1724758));
            sbSQL.Append(StringTable.GetString(1724785));
            sbSQL.Append(StringTable.GetString(1724880));
            sbSQL.Append(StringTable.GetString(1725068));
            sbSQL.Append(StringTable.GetString(1725260));
            sbSQL.Append(StringTable.GetString(1725458));
            sbSQL.Append(StringTable.GetString(1725539));
            sbSQL.Append(StringTable.GetString(1725773));
            sbSQL.Append(string.Concat(StringTable.GetString(1725981), PTypeAcct_, StringTable.GetString(1723957), KTypeAcct_, StringTable.GetString(1726054)));
            sbSQL.Append(StringTable.GetString(1726103));
            sbSQL.Append(StringTable.GetString(1726307));
            sbSQL.Append(StringTable.GetString(1726475));
            sbSQL.Append(StringTable.GetString(1726669));
            sbSQL.Append(StringTable.GetString(1726813));
            sbSQL.Append(StringTable.GetString(1726838));
            sbSQL.Append(StringTable.GetString(1726929));
            sbSQL.Append(StringTable.GetString(1727133));
            sbSQL.Append(StringTable.GetString(1727273));
            sbSQL.Append(StringTable.GetString(1727392));
            // From here on, the middle type value comes before the small type value in the spliced
            // pieces.
            sbSQL.Append(string.Concat(StringTable.GetString(1727620), KTypeAcct_, StringTable.GetString(1727659), PTypeAcct_, StringTable.GetString(1727716)));
            sbSQL.Append(StringTable.GetString(1727801));
            sbSQL.Append(StringTable.GetString(1727999));
            sbSQL.Append(StringTable.GetString(1728187));
            sbSQL.Append(StringTable.GetString(1722667));
            sbSQL.Append(StringTable.GetString(1728335));
            sbSQL.Append(StringTable.GetString(1728402));
            sbSQL.Append(string.Concat(StringTable.GetString(1728632), KTypeAcct_, StringTable.GetString(1728677), PTypeAcct_, StringTable.GetString(1728728)));
            sbSQL.Append(StringTable.GetString(1728803));
            sbSQL.Append(StringTable.GetString(1729001));
            sbSQL.Append(StringTable.GetString(1729187));
            sbSQL.Append(StringTable.GetString(1729335));
            sbSQL.Append(StringTable.GetString(1729362));
            sbSQL.Append(StringTable.GetString(1729447));
            sbSQL.Append(StringTable.GetString(1729579));
            sbSQL.Append(StringTable.GetString(1729670));
            sbSQL.Append(StringTable.GetString(1729874));
            sbSQL.Append(StringTable.GetString(1730084));
            sbSQL.Append(StringTable.GetString(1730248));
            sbSQL.Append(StringTable.GetString(1730452));
            // These two values are spliced in on separate appends, unlike the paired inserts
            // above.
            sbSQL.Append(string.Concat(StringTable.GetString(1730656), KTypeAcct_, StringTable.GetString(1730800)));
            sbSQL.Append(string.Concat(StringTable.GetString(1730821), PTypeAcct_, StringTable.GetString(1730858)));
            sbSQL.Append(StringTable.GetString(1730996));
            sbSQL.Append(StringTable.GetString(1731186));
            sbSQL.Append(StringTable.GetString(1731384));
            sbSQL.Append(StringTable.GetString(1731471));
            sbSQL.Append(StringTable.GetString(1731474));
            sbSQL.Append(StringTable.GetString(1731543));
            // The type filter and the sort fragment close the query. Either may be empty, which
            // leaves the query unfiltered or unordered by them.
            sbSQL.Append(string.Concat(StringTable.GetString(1731614), PrTypeWhereSql, StringTable.GetString(1731647), Sort_));

            // DbName selects the database through DbHelperSQL.getDataBase. The query result is
            // returned directly, and any exception from the call propagates, since nothing here
            // catches it.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSQL.ToString(), dt);
        }
    }
}
