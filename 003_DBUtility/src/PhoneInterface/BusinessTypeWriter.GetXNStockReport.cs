/*
 * Builds one long SQL query and runs it against the database named by DbName, returning the result
 * table. The query text is assembled from fixed fragments looked up in StringTable. Into these
 * fragments the method splices the escaped product and warehouse IDs, the integer j, a sort clause
 * picked from SortID, and a join plus six permission filters picked from UserId, PNum and KNum.
 * The steps run in a set order: load the user settings, escape the inputs, choose the clauses,
 * append the text in sequence, then execute the query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Model;
using Newtonsoft.Json;
using System.Data.Common;
using System.Text;
using DBUtility.PhoneInterface;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// V1.55增加的
    /// </summary>
    internal partial class BusinessTypeWriter : BTypeSaleReportProvider
    {
        /// <summary>
        /// The returned table is the retData instance, filled by QueryDataTable, so callers receive
        /// whatever columns the assembled query selects.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId,
           string PNum, string KNum)
        {
            // PNum and KNum are passed by ref, so the values tested later in the permission
            // branches are whatever this call leaves in them, not necessarily what the caller
            // passed. This call must stay ahead of those tests.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These three values are concatenated straight into the SQL text, so escaping happens
            // before any clause is built. UserId is compared at the permission check in its
            // escaped form.
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            UserId = EscapeSql(UserId);
            // An empty table that QueryDataTable fills at the end, and which is returned from the
            // method.
            var retData = new DataTable();
            StringBuilder strSql = new StringBuilder();
            //排序
            string sortDesc = "";
            // When SortID is null, sortDesc stays empty and nothing follows the final fragment.
            // Any non-null value that, once trimmed, matches none of the four keys falls to the
            // default clause in the last else branch.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    sortDesc = StringTable.GetString(1256633);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    sortDesc = StringTable.GetString(1256718);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    sortDesc = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    sortDesc = StringTable.GetString(1256894);
                }
                else
                {
                    sortDesc = StringTable.GetString(1284428);
                }
            }
            string rightFilter1 = "";
            string rightFilter2 = "";
            string rightJoin = "";
            string rightFilter3 = "";
            string rightFilter4 = "";
            string rightFilter5 = "";
            string rightFilter6 = "";
            string ptypeWhere = "";
            string ktypeWhere = "";
            // Both branches end with the same fragment. The only difference is whether the ID is
            // put in front: a matching key (compared after trimming) yields the bare fragment, and
            // any other value is prefixed untrimmed.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                ptypeWhere = StringTable.GetString(1552352);
            }
            else
            {
                ptypeWhere = PTypeID_ + StringTable.GetString(1552352);
            }

            // Same rule as for the product ID, applied to the warehouse ID.
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                ktypeWhere = StringTable.GetString(1552352);
            }
            else
            {
                ktypeWhere = KTypeID_ + StringTable.GetString(1552352);
            }

            // A UserId equal to this key gets one fixed join and six fixed filters, none of which
            // embed the user ID.
            if (UserId == StringTable.GetString(38804))
            {
                rightJoin = StringTable.GetString(1284719);
                rightFilter1 = StringTable.GetString(1731901);
                rightFilter2 = StringTable.GetString(1731944);
                rightFilter3 = StringTable.GetString(1731971);
                rightFilter4 = StringTable.GetString(1732000);
                rightFilter5 = StringTable.GetString(1732029);
                rightFilter6 = StringTable.GetString(1732062);
            }
            else
            {
                // For other users, the join and rightFilter3 depend on PNum. The matching key uses
                // fixed fragments, while any other value builds both from UserId.
                if (PNum == StringTable.GetString(12982))
                {
                    rightJoin = StringTable.GetString(1284719);
                    rightFilter3 = StringTable.GetString(1732099);
                }
                else
                {
                    // The two rightFilter3 variants, fixed and user-specific, are each spliced in
                    // after three separate blocks of the query.
                    rightFilter3 = StringTable.GetString(1732126) + UserId + StringTable.GetString(150322);
                    rightJoin = StringTable.GetString(1649505) + UserId + StringTable.GetString(1649677);
                }
                // KNum is tested before PNum. A matching KNum gives fixed filters 1, 2, 4, 5 and
                // 6. Of these, 1, 2 and 6 are identical to the special-user branch, while 4 and 5
                // differ.
                if (KNum == StringTable.GetString(12982))
                {
                    rightFilter6 = StringTable.GetString(1732062);
                    rightFilter4 = StringTable.GetString(1732274);
                    rightFilter5 = StringTable.GetString(1732305);
                    rightFilter1 = StringTable.GetString(1731901);
                    rightFilter2 = StringTable.GetString(1731944);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    rightFilter6 = StringTable.GetString(1732336) + UserId + StringTable.GetString(150322);
                    rightFilter5 = StringTable.GetString(1732482) + UserId + StringTable.GetString(150322);
                    rightFilter4 = StringTable.GetString(1732630) + UserId + StringTable.GetString(150322);
                    rightFilter2 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    rightFilter1 = StringTable.GetString(1732945) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    // Both PNum and KNum are unmatched here, so filters 6 and 1 embed UserId
                    // twice. rightFilter2 is the same as in the previous branch.
                    rightFilter6 = StringTable.GetString(1733101) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                    rightFilter5 = StringTable.GetString(1733333) + UserId + StringTable.GetString(150322);
                    rightFilter4 = StringTable.GetString(1733591) + UserId + StringTable.GetString(150322);
                    rightFilter2 = StringTable.GetString(1732782) + UserId + StringTable.GetString(1732928);
                    rightFilter1 = StringTable.GetString(1733843) + UserId + StringTable.GetString(1335565) + UserId + StringTable.GetString(150322);
                }
            }

            // Every path through the branches above assigns rightJoin and all six filters, so the
            // empty initial values never reach the query. Each appended fragment continues the
            // text before it, and no separators are added, so reordering or dropping a line
            // changes the SQL.
            strSql.Append(StringTable.GetString(1734087));
            strSql.Append(StringTable.GetString(1734293));
            strSql.Append(StringTable.GetString(1734605));
            strSql.Append(StringTable.GetString(1734658));
            strSql.Append(StringTable.GetString(1734934));
            strSql.Append(StringTable.GetString(1735130));
            strSql.Append(StringTable.GetString(1735412));
            strSql.Append(StringTable.GetString(1735674));
            strSql.Append(StringTable.GetString(1735866));
            strSql.Append(StringTable.GetString(1736122));
            strSql.Append(StringTable.GetString(1736394));
            // The chosen join, either fixed or user-specific, is spliced in at this single place.
            strSql.Append(StringTable.GetString(1305880) + rightJoin);
            strSql.Append(StringTable.GetString(1736425));
            strSql.Append(StringTable.GetString(1736452));
            // j is formatted as decimal integer text here and again near the end of the query.
            strSql.Append(StringTable.GetString(1736778) + j + StringTable.GetString(1736825));
            strSql.Append(StringTable.GetString(1737003));
            strSql.Append(StringTable.GetString(1737249));
            strSql.Append(StringTable.GetString(1737505));
            // rightFilter1 is used only here. rightFilter4, 5 and 6 each appear once further down,
            // at the start of their own blocks.
            strSql.Append(StringTable.GetString(1291631) + rightFilter1);
            // Product and warehouse conditions followed by rightFilter2 and then rightFilter3 form
            // a pattern that recurs in the blocks below. Changing the text of ptypeWhere,
            // ktypeWhere or either of these filters therefore alters each of those blocks.
            strSql.Append(StringTable.GetString(1652007) + ptypeWhere + StringTable.GetString(1737715) + ktypeWhere + StringTable.GetString(97044));
            strSql.Append(StringTable.GetString(1737766) + rightFilter2 + StringTable.GetString(45231));
            strSql.Append(StringTable.GetString(1737875));
            strSql.Append(StringTable.GetString(1737912));
            strSql.Append(StringTable.GetString(1737985) + rightFilter3);
            strSql.Append(StringTable.GetString(1738094));
            strSql.Append(StringTable.GetString(1738215));
            strSql.Append(StringTable.GetString(1738276));
            strSql.Append(StringTable.GetString(1738448));
            strSql.Append(StringTable.GetString(1738618));
            strSql.Append(StringTable.GetString(1738858));
            strSql.Append(StringTable.GetString(1739080));
            // A second block with the same product, warehouse, rightFilter2 and rightFilter3
            // sequence.
            strSql.Append(StringTable.GetString(1739276) + ptypeWhere + StringTable.GetString(1739416) + ktypeWhere + StringTable.GetString(97044));
            strSql.Append(StringTable.GetString(1739469));
            strSql.Append(StringTable.GetString(1739619) + rightFilter2);
            strSql.Append(StringTable.GetString(1739680));
            strSql.Append(StringTable.GetString(1739785));
            strSql.Append(StringTable.GetString(1739842) + rightFilter3);
            strSql.Append(StringTable.GetString(1739901));
            strSql.Append(StringTable.GetString(1740004));
            strSql.Append(StringTable.GetString(1740107));
            strSql.Append(StringTable.GetString(1740132));
            strSql.Append(StringTable.GetString(1740316));
            strSql.Append(StringTable.GetString(1740492));
            strSql.Append(StringTable.GetString(1740754));
            strSql.Append(StringTable.GetString(1740769));
            strSql.Append(StringTable.GetString(1740989));
            // Same sequence again, closed by a different fragment than the earlier blocks.
            strSql.Append(StringTable.GetString(1741181) + ptypeWhere + StringTable.GetString(1739416) + ktypeWhere + StringTable.GetString(1741323));
            strSql.Append(StringTable.GetString(1741366));
            strSql.Append(StringTable.GetString(1741479) + rightFilter2);
            strSql.Append(StringTable.GetString(1741538));
            strSql.Append(StringTable.GetString(1741577));
            strSql.Append(StringTable.GetString(1739785));
            strSql.Append(StringTable.GetString(1739842) + rightFilter3);
            strSql.Append(StringTable.GetString(1741648));
            strSql.Append(StringTable.GetString(1647746));
            strSql.Append(StringTable.GetString(1741850));
            strSql.Append(StringTable.GetString(1742080));
            strSql.Append(StringTable.GetString(1742262));
            // Warehouse-first block that opens with rightFilter4 and places ktypeWhere before
            // ptypeWhere.
            strSql.Append(StringTable.GetString(1742416) + rightFilter4);
            strSql.Append(StringTable.GetString(1742437) + ktypeWhere + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1742589) + ptypeWhere + StringTable.GetString(1742636));
            strSql.Append(StringTable.GetString(1742713) + rightFilter2);
            strSql.Append(StringTable.GetString(1742772));
            strSql.Append(StringTable.GetString(1742883));
            strSql.Append(StringTable.GetString(1739842) + rightFilter3);
            strSql.Append(StringTable.GetString(1742944));
            strSql.Append(StringTable.GetString(1743057));
            // Block opened by rightFilter5. It combines both conditions in one fragment and ends
            // with rightFilter3.
            strSql.Append(StringTable.GetString(1743285) + rightFilter5);
            strSql.Append(StringTable.GetString(1743308) + ktypeWhere + StringTable.GetString(1743419) + ptypeWhere + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1743468));
            strSql.Append(StringTable.GetString(1743527) + rightFilter2);
            strSql.Append(StringTable.GetString(1743588));
            strSql.Append(StringTable.GetString(1743701));
            strSql.Append(StringTable.GetString(1743760) + rightFilter3);
            strSql.Append(StringTable.GetString(1743817));
            strSql.Append(StringTable.GetString(1743932));
            strSql.Append(StringTable.GetString(1744007));
            strSql.Append(StringTable.GetString(1744171));
            strSql.Append(StringTable.GetString(1744250));
            strSql.Append(StringTable.GetString(1744602));
            strSql.Append(StringTable.GetString(1744705));
            strSql.Append(StringTable.GetString(1745075));
            // Last filtered block, opened by rightFilter6, followed by rightFilter2 and
            // rightFilter3 as in the others.
            strSql.Append(StringTable.GetString(1745207) + rightFilter6);
            strSql.Append(StringTable.GetString(1745236) + ktypeWhere + StringTable.GetString(1743419) + ptypeWhere + StringTable.GetString(1178186));
            strSql.Append(StringTable.GetString(1745349));
            strSql.Append(StringTable.GetString(1745412) + rightFilter2);
            strSql.Append(StringTable.GetString(1745473));
            strSql.Append(StringTable.GetString(1743760) + rightFilter3);
            strSql.Append(StringTable.GetString(1745631));
            strSql.Append(StringTable.GetString(1745742));
            // j is inserted here for the second time, using the same integer formatting as its
            // first use.
            strSql.Append(StringTable.GetString(1745835) + j + StringTable.GetString(1745892));
            // The raw escaped PTypeID_ is inserted twice, not the ptypeWhere form, and sortDesc
            // goes last so the sort clause ends the statement. When SortID is null, the query ends
            // at the fragment before it.
            strSql.Append(StringTable.GetString(1745963) + PTypeID_ + StringTable.GetString(1627889) + PTypeID_ + StringTable.GetString(1746000) + sortDesc);

            // The database is picked by DbName, and the filled table is returned without further
            // processing.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), retData);
        }
    }
}
