/*
 * Builds SQL text for stock reports by area and runs it through DbHelperSQL.Query against the
 * database named by DbName, returning the first result table. Both public methods first call
 * getUserPower, passing the permission values PNum, BNum, KNum, ANum, SNum and ENum by ref, and
 * the branches after it read those values to choose filters, a source-database prefix or columns.
 * GetStockARTotalReport runs a stock total query and then copies type details from two follow-up
 * T_Type queries into added columns. Caller text is put into the SQL through SqlValue for quoted
 * literals and SqlName for bracketed identifiers.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// HHII仓库分仓库库存查看数据接口。
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per source number, cargo position and product, with Qty summed after
        /// conversion to decimal(9,0); only positions with IfStock=1 and source numbers not
        /// containing IA are counted.
        /// </summary>
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum here is the method parameter, which hides any member of that name, so the KNum
            // test below sees whatever value getUserPower leaves in it.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string KuWeiKuQu = "";
            // A null or unmatched SortID leaves KuWeiKuQu empty, so the query has no ORDER BY. The
            // value is trimmed first: " 3 " matches "3" and sorts by cargo, then quantity.
            if (SortID != null)
            {
                if (SortID.Trim().Equals("1"))
                {
                    KuWeiKuQu = " order by p.CargoID,t.TypeNumber,t.TypeName,t.TypePYM,t.TypePYM2,t.TypeSize,convert(decimal(9,0),s.Qty) ";
                }
                else if (SortID.Trim().Equals("2"))
                {
                    KuWeiKuQu = " order by p.CargoID,t.TypePYM2,t.TypePYM,t.TypeName,t.TypeSize,convert(decimal(9,0),s.Qty)";
                }
                else if (SortID.Trim().Equals("3"))
                {
                    KuWeiKuQu = " order by p.CargoID,convert(decimal(9,0),s.Qty)";
                }
                else if (SortID.Trim().Equals("4"))
                {
                    KuWeiKuQu = " order by p.CargoID";
                }
                else if (SortID.Trim().Equals("5"))
                {
                    KuWeiKuQu = " order by convert(decimal(9,0),s.QTY)";
                }
                else if (SortID.Trim().Equals("6"))
                {
                    KuWeiKuQu = " order by t.TypeNumber,t.TypeName,t.TypeSize";
                }
            }
            string strKTypeID = "";

            // The first matching case wins: that login or KNum "1" limits rows to store 5380, and
            // otherwise both the login's own value and 5380 are excluded.
            if (string.Equals(LoginID, "20130826"))
            {
                strKTypeID = " AND KTypeID=5380 ";
            }
            else if (string.Equals(KNum, "1"))
            {
                strKTypeID = " AND KTypeID=5380 ";
            }
            else
            {
                // LoginID is compared as a quoted string literal, with its single quotes doubled
                // by SqlValue.
                strKTypeID = " AND KTypeID not in ('" + SqlValue(LoginID) + "','5380') ";
            }

            sbSql.Append("Select s.SourceNo,p.CargoID,t.TypeColor,t.TypeID,t.TypeNumber,t.TypeName ,t.TypeSize ,r.UnitName,sum(convert(decimal(9,0),s.Qty))Qty From T_Stock s ");
            sbSql.Append("inner join T_PositionType p on s.PositionID=p.PositionID and p.IfStock=1 ");
            sbSql.Append("inner join T_Type t on s.PTypeID=t.TypeID ");
            sbSql.Append("inner join T_Unit r on t.TypeUnit=r.UnitID ");
            // The ORDER BY text goes last because it must follow GROUP BY. Every non-aggregated
            // SELECT column is listed in GROUP BY.
            sbSql.Append(string.Concat(new string[] { " Where SourceNo not like '%IA%' ", strKTypeID, " And (s.PTypeID='", SqlValue(PTypeID_), "' Or t.TypeID='", SqlValue(PTypeID_), "') And s.KTypeID='", SqlValue(KTypeID_), "' group by s.SourceNo,p.CargoID,t.TypeColor,t.TypeID,t.TypeNumber,t.TypeName ,t.TypeSize ,r.UnitName ", KuWeiKuQu }));
            dt = DbHelperSQL.Query(DbName, sbSql.ToString()).Tables[0];
            return dt;
        }

        /// <summary>
        /// Sums stock quantity, optionally for one store, from a T_Stock table whose database
        /// prefix depends on the login and its permissions.
        /// </summary>
        public override DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            getUserPower(DbName, Loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            string strJoinKTypeID = "";
            string BackSysDbName = "";
            // Example: Loginid "7" with no earlier case matching and PNum not "1" reads from
            // [BackSysTbl7Account].dbo.T_Stock.
            if (string.Equals(Loginid, "20130826"))
            {
                BackSysDbName = "DT_";
            }
            else if (string.Equals(KNum, "1"))
            {
                BackSysDbName = "DT_";
            }
            else if(string.Equals(PNum,"1"))
            {
                BackSysDbName = "[BackSysTbl" + SqlName(Loginid) + "].dbo.";
            }
            else
            {
                string[] strParams = { "[BackSysTbl", SqlName(Loginid), "Account].dbo." };
                BackSysDbName = string.Concat(strParams);
            }

            // An empty KTypeID_ means no store filter. A null one is not equal to "" and yields
            // s.KTypeID='' because concatenating null adds nothing.
            if (!string.Equals("".Trim(), KTypeID_))
            {
                strJoinKTypeID = " And s.KTypeID='" + SqlValue(KTypeID_) + "' ";
            }

            sbSql.Append("Select SourceNo,  sum(convert(decimal(9, 0), s.Qty)) Qty From " + BackSysDbName + "T_Stock s ");
            // "Where 1=1" lets the optional filter begin with And.
            sbSql.Append(" Where 1=1 " + strJoinKTypeID);
            dt = DbHelperSQL.Query(DbName, sbSql.ToString()).Tables[0];

            // The column is added only when missing, because adding an existing name to
            // DataColumnCollection throws.
            if (!dt.Columns.Contains("TypeID"))
            {
                DataColumn dcTypeID = dt.Columns.Add("TypeID", typeof(string));
            }

            sbSql = new StringBuilder();

            string strLoginID = "";
            // Example: Loginid "7" with ANum not "1" selects t.[TypeNum7].
            if (string.Equals(Loginid, "20130826"))
            {
                strLoginID = "t.TypeNum1";
            }
            else if (string.Equals(ANum, "1"))
            {
                strLoginID = "t.TypeNum2";
            }
            else
            {
                strLoginID = string.Concat(new string[] { "t.[TypeNum", SqlName(Loginid), "] " });
            }

            sbSql.Append("Select " + strLoginID + " From Account.dbo.T_Type t ");
            DataTable dtTypeID = DbHelperSQL.Query(DbName, sbSql.ToString()).Tables[0];
            // Only the first T_Type row is read, and its value is copied into every stock row. An
            // empty result leaves TypeID as DBNull.
            if (dtTypeID.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    dr["TypeID"] = dtTypeID.Rows[0][0].ToString();
                }
            }

            if (!dt.Columns.Contains("TypeName"))
            {
                DataColumn dcTypeName = dt.Columns.Add("TypeName", typeof(string));
            }
            if (!dt.Columns.Contains("TypeNumber"))
            {
                DataColumn dcTypeNumber = dt.Columns.Add("TypeNumber", typeof(string));
            }

            sbSql = new StringBuilder();

            string strTypeNumber = "";
            if (string.Equals(Loginid, "20130826"))
            {
                strTypeNumber = "t.TypeName,t.TypeNumber";
            }
            else if (string.Equals(BNum, "1"))
            {
                strTypeNumber = "t.TypeName,t.TypeNum1";
            }
            else
            {
                strTypeNumber = string.Concat(new string[] { "t.TypeName,t.[TypeNum", SqlName(Loginid), "] " });
            }

            sbSql.Append("Select " + strTypeNumber + " From Account.dbo.T_Type t ");
            DataTable dtTypeName = DbHelperSQL.Query(DbName, sbSql.ToString()).Tables[0];
            // Column 0 is TypeName and column 1 is whichever number column the branch above
            // selected.
            if (dtTypeName.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    dr["TypeName"] = dtTypeName.Rows[0][0].ToString();
                    dr["TypeNumber"] = dtTypeName.Rows[0][1].ToString();
                }
            }

            return dt;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal, so a'b becomes
        /// a''b. Null returns null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside [ ] identifiers, so x]y becomes x]]y.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }
    }
}
