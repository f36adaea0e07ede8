/*
 * Assembles one SQL query from text fragments fetched from StringTable by numeric id, runs it
 * against the database named by DbName, and returns the resulting DataTable as the
 * GetXNStockAreaReport override of BTypeSaleReportProvider. The steps run in a fixed order: the
 * user-permission lookup first, then the sort suffix is chosen from SortID, then the product and
 * warehouse ids become filter strings, and finally the fragments and filters are concatenated and
 * executed. Nothing is cached, so every call rebuilds the query text.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Model;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BusinessTypeWriter:BTypeSaleReportProvider
    {
        /// <summary>
        ///  仓库中心库存查询报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_,
            string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // Runs before anything else. PNum and KNum are passed by ref, so this call can
            // overwrite those caller-supplied arguments. BNum, ANum, SNum and ENum are not
            // parameters, so they come from the class's own state.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Stays empty here and is handed to QueryDataTable together with the query text.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strSortStr = "";
            // When SortID is null, or its trimmed text matches none of the six table entries,
            // strSortStr stays empty and no sort text is appended at the end of the query. The
            // checks run top to bottom and the first match wins, so surrounding spaces in SortID
            // do not affect which branch is chosen.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    strSortStr = StringTable.GetString(1256633);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    strSortStr = StringTable.GetString(1256718);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    strSortStr = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    strSortStr = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    strSortStr = StringTable.GetString(1256983);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(677))
                {
                    strSortStr = StringTable.GetString(1257074);
                }
            }

            string strWhere = "";
            string strPType = "";
            string strKType = "";
            // Every single quote is doubled before these ids are pasted into the SQL text, so
            // "a'b" becomes "a''b". A null PTypeID_ or KTypeID_ throws a NullReferenceException
            // here, because no null check comes first.
            PTypeID_ = PTypeID_.Replace("'", "''");
            KTypeID_ = KTypeID_.Replace("'", "''");
            // If the trimmed id equals entry 28256, the filter string is entry 1552352 alone. Any
            // other value, including an empty one, is kept untrimmed and has that same entry
            // appended. The warehouse id below follows the same rule.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                strPType = StringTable.GetString(1552352);
            }
            else
            {
                strPType = PTypeID_ + StringTable.GetString(1552352);
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                strKType = StringTable.GetString(1552352);
            }
            else
            {
                strKType = KTypeID_ + StringTable.GetString(1552352);
            }
            // A WHERE fragment is added only for ids that are non-empty after trimming, so with
            // both ids blank strWhere stays empty. The fragment contains the untrimmed,
            // quote-doubled id.
            if (PTypeID_.Trim() != "")
            {
                strWhere = strWhere + StringTable.GetString(1720167) + PTypeID_ + StringTable.GetString(75);
            }
            if (KTypeID_.Trim() != "")
            {
                strWhere = strWhere + StringTable.GetString(1720202) + KTypeID_ + StringTable.GetString(75);
            }

            // The query is built in blocks of appended table fragments, each closed by a line that
            // splices in strPType and strKType. The order of these Append calls is the order of
            // the final SQL text, so moving or dropping one changes the statement.
            strSql.Append(StringTable.GetString(1720237));
            strSql.Append(StringTable.GetString(1720695));
            strSql.Append(StringTable.GetString(1720975));
            strSql.Append(StringTable.GetString(1721032));
            strSql.Append(StringTable.GetString(1721164));
            strSql.Append(StringTable.GetString(1721356));
            strSql.Append(StringTable.GetString(1721558));
            strSql.Append(StringTable.GetString(1721641));
            strSql.Append(StringTable.GetString(1721660));
            strSql.Append(StringTable.GetString(1721838));
            // This block and the next two splice the product filter first and the warehouse filter
            // second. The blocks at 106 and 120 share the joining fragment 1723957.
            strSql.Append(StringTable.GetString(1722064) + strPType + StringTable.GetString(1722117) + strKType + StringTable.GetString(1722170));

            strSql.Append(StringTable.GetString(1722279));
            strSql.Append(StringTable.GetString(1722479));
            strSql.Append(StringTable.GetString(1722667));
            strSql.Append(StringTable.GetString(1722696));
            strSql.Append(StringTable.GetString(1722908));
            strSql.Append(StringTable.GetString(1723102));
            strSql.Append(StringTable.GetString(1723298));
            strSql.Append(StringTable.GetString(1723357));
            strSql.Append(StringTable.GetString(1723575));
            strSql.Append(StringTable.GetString(1723813) + strPType + StringTable.GetString(1723957) + strKType + StringTable.GetString(1648636));

            strSql.Append(StringTable.GetString(1724012));
            strSql.Append(StringTable.GetString(1724212));
            strSql.Append(StringTable.GetString(1724418));
            strSql.Append(StringTable.GetString(1724614));
            strSql.Append(StringTable.GetString(1724758));
            strSql.Append(StringTable.GetString(1724785));
            strSql.Append(StringTable.GetString(1724880));
            strSql.Append(StringTable.GetString(1725068));
            strSql.Append(StringTable.GetString(1725260));
            strSql.Append(StringTable.GetString(1725458));
            strSql.Append(StringTable.GetString(1725539));
            strSql.Append(StringTable.GetString(1725773));
            strSql.Append(StringTable.GetString(1725981) + strPType + StringTable.GetString(1723957) + strKType + StringTable.GetString(1726054));

            strSql.Append(StringTable.GetString(1726103));
            strSql.Append(StringTable.GetString(1726307));
            strSql.Append(StringTable.GetString(1726475));
            strSql.Append(StringTable.GetString(1726669));
            strSql.Append(StringTable.GetString(1726813));
            strSql.Append(StringTable.GetString(1726838));
            strSql.Append(StringTable.GetString(1726929));
            strSql.Append(StringTable.GetString(1727133));
            strSql.Append(StringTable.GetString(1727273));
            strSql.Append(StringTable.GetString(1727392));
            // Here and in the next block the order is reversed, with the warehouse filter first
            // and the product filter second. This block reuses fragment 1722667, which also
            // appears in the second block.
            strSql.Append(StringTable.GetString(1727620) + strKType + StringTable.GetString(1727659) + strPType + StringTable.GetString(1727716));

            strSql.Append(StringTable.GetString(1727801));
            strSql.Append(StringTable.GetString(1727999));
            strSql.Append(StringTable.GetString(1728187));
            strSql.Append(StringTable.GetString(1722667));
            strSql.Append(StringTable.GetString(1728335));
            strSql.Append(StringTable.GetString(1728402));
            strSql.Append(StringTable.GetString(1728632) + strKType + StringTable.GetString(1728677) + strPType + StringTable.GetString(1728728));

            strSql.Append(StringTable.GetString(1728803));
            strSql.Append(StringTable.GetString(1729001));
            strSql.Append(StringTable.GetString(1729187));
            strSql.Append(StringTable.GetString(1729335));
            strSql.Append(StringTable.GetString(1729362));
            strSql.Append(StringTable.GetString(1729447));
            strSql.Append(StringTable.GetString(1729579));
            strSql.Append(StringTable.GetString(1729670));
            strSql.Append(StringTable.GetString(1729874));
            strSql.Append(StringTable.GetString(1730084));
            strSql.Append(StringTable.GetString(1730248));
            strSql.Append(StringTable.GetString(1730452));
            // Unlike the earlier blocks, the warehouse and product filters are spliced on two
            // separate lines, each between its own pair of fragments.
            strSql.Append(StringTable.GetString(1730656) + strKType + StringTable.GetString(1730800));
            strSql.Append(StringTable.GetString(1730821) + strPType + StringTable.GetString(1730858));
            strSql.Append(StringTable.GetString(1730996));
            strSql.Append(StringTable.GetString(1731186));
            strSql.Append(StringTable.GetString(1731384));
            strSql.Append(StringTable.GetString(1731471));
            strSql.Append(StringTable.GetString(1731474));
            strSql.Append(StringTable.GetString(1731543));
            // strWhere and the sort suffix are added last, so either can be empty without
            // affecting the fragments before them.
            strSql.Append(StringTable.GetString(1731614) + strWhere + StringTable.GetString(1731647) + strSortStr);
            // The database is chosen by DbName at call time, and this method returns whatever
            // QueryDataTable returns for the assembled text and dt.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
