/*
 * Builds and runs a grouped sales-quantity report as one SQL batch for the database named by
 * DbName. It first refreshes the caller's permission codes and escapes the text filters. Each
 * optional filter then becomes an SQL fragment (Str1, Str2, StrP, Str6, Str7, Str8, Str_) spliced
 * into two statements. The first statement sums T_ICMO quantities per item and store. The second
 * lists item numbers under the PTypeID_ prefix.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum,string KNum, int NotZreo)
        {
            // Runs first because it can overwrite BNum, KNum and ENum by ref. The branches below
            // that read BNum and ENum therefore see the permission values, not the caller's
            // arguments; Num is not passed and keeps the caller's value.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Only these text values are escaped; SortID is only compared against fixed codes, and
            // j is an int.
            UserId = EscapeSqlText(UserId);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            BTypeID_ = EscapeSqlText(BTypeID_);
            ETypeID = EscapeSqlText(ETypeID);
            DTypeID_ = EscapeSqlText(DTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            STypeID_ = EscapeSqlText(STypeID_);
            DataTable Table = new DataTable();
            StringBuilder sbSql = new StringBuilder();
            string StrP = "";
            string Str_ = "";
            string Str1 = "";
            // Each recognised SortID code adds a fixed name substring filter to the second
            // statement only; any other code or null adds nothing.
            if (SortID != null)
            {
                if (SortID.Trim() == "97")
                {
                    Str_ = "and T_ICItem.FName like '%帽%' ";
                }
                else if (SortID.Trim() == "98")
                {
                    Str_ = "and T_ICItem.FName like '%头带%' ";
                }
                else if (SortID.Trim() == "99")
                {
                    Str_ = "and T_ICItem.FName like '%手把%' ";
                }
                else if (SortID.Trim() == "11")
                {
                    Str_ = "and T_ICItem.FName like '%面镜%' ";
                }
                else if (SortID.Trim() == "85")
                {
                    Str_ = "and T_ICItem.FName like '%袜%' ";
                }
                else if (SortID.Trim() == "10")
                {
                    Str_ = "and T_ICItem.FName like '%鞋%' ";
                }
            }
            string Str2 = "";
            string Str6 = "";
            // An empty or blank KTypeID_ adds no store filter; a comma list becomes an OR group.
            if (string.IsNullOrEmpty(KTypeID_.Trim()))
            {
                Str1 = "";
            }
            else
            {
                try
                {
                    string[] _KTypeID_ = KTypeID_.Split(',');
                    // A single value without commas is matched directly, e.g. "3" gives " and
                    // T_STK.FItemId ='3' ".
                    if (_KTypeID_.Length == 1)
                    {
                        Str1 = " and T_STK.FItemId ='" + KTypeID_ + "' ";
                    }
                    else
                    {
                        // The first element opens the parenthesis and the last closes it, so
                        // "3,5,7" yields " and (T_STK.FItemId ='3'  or T_STK.FItemId ='5'  or
                        // T_STK.FItemId ='7' )".
                        for (int i = 0; i < (_KTypeID_.Length); i++)
                        {
                            if (i == 0)
                            {
                                Str1 = Str1 + " and (T_STK.FItemId ='" + _KTypeID_[i] + "' ";
                            }
                            else if (i == (_KTypeID_.Length - 1))
                            {
                                Str1 = Str1 + " or T_STK.FItemId ='" + _KTypeID_[i] + "' )";
                            }
                            else
                            {
                                Str1 = Str1 + " or T_STK.FItemId ='" + _KTypeID_[i] + "' ";
                            }
                        }
                    }
                }
                catch
                {
                    Str1 = " and T_STK.FItemId ='" + KTypeID_ + "' ";
                }
            }
            // Same OR-group construction as the store list, applied to T_ICItem.FCategoryID.
            if (string.IsNullOrEmpty(STypeID_))
            {
                Str2 = "";
            }
            else if (!STypeID_.Contains(","))
            {
                Str2 = " and T_ICItem.FCategoryID ='" + STypeID_ + "' ";
            }
            else
            {
                string[] _STypeID_ = STypeID_.Split(',');
                for (int i = 0; i < (_STypeID_.Length); i++)
                {
                    if (i == 0)
                    {
                        Str2 = Str2 + " and (T_ICItem.FCategoryID ='" + _STypeID_[i] + "' ";
                    }
                    else if (i == (_STypeID_.Length - 1))
                    {
                        Str2 = Str2 + " or T_ICItem.FCategoryID ='" + _STypeID_[i] + "' )";
                    }
                    else
                    {
                        Str2 = Str2 + " or T_ICItem.FCategoryID ='" + _STypeID_[i] + "' ";
                    }
                }
            }
            // Num "0" means no item restriction. Any other value restricts UserQty to item numbers
            // from T_USER for this user, and the child-item list to numbers from T_JMCX.
            if (string.Equals(Num, "0"))
            {
                StrP = " and T_ICItem.FNumber is not null ";
            }
            else
            {
                StrP = " and T_ICItem.FNumber in (SELECT FNumber FROM T_USER WHERE FUserID='" + UserId + "') ";
                Str6 = " and T_ICItem.FNumber in (SELECT FNumber FROM T_JMCX WHERE FClientID='" + UserId + "') ";
            }
            string Str7 = "";
            // Three cases: BNum "0" means any organization. Num "0" means organizations listed in
            // T_JMCX for the user. Otherwise it uses organizations in T_USER where both FUserID
            // and FSecretKey equal UserId.
            if (string.Equals(BNum, "0"))
            {
                Str7 = " and T_Organization.FNumber is not null ";
            }
            else if (string.Equals(Num, "0"))
            {
                Str7 = " and T_Organization.FNumber in (SELECT FNumber FROM T_JMCX WHERE FClientID='" + UserId + "') ";
            }
            else
            {
                string[] uqrybnum = { " AND T_Organization.FNumber in (SELECT FNumber FROM T_USER WHERE FUserID='", UserId, "' AND FSecretKey='", UserId, "') " };
                Str7 = String.Concat(uqrybnum);
            }
            string Str8 = "";
            string Str9 = "";
            // ENum "0" leaves completer rows unrestricted; otherwise only rows whose FCompleterID
            // is the user's FEmpID count.
            if (string.Equals(ENum, "0"))
            {
                Str8 = " and 0=0";
            }
            else
            {
                Str8 = " and T_ICMO.FCompleterID in (SELECT FEmpID FROM T_User WHERE FUserID='" + UserId + "' AND FSecretKey='" + UserId + "') ";
                Str9 = "";
            }

            sbSql.Append(@"select T_ICItem.FName, ");
            sbSql.Append(@"T_ICItem.FModel AS [规格型号], ");
            sbSql.Append(@"T_ICItem.FNumber as '一级', ");
            sbSql.Append(@"case when T_ICItem.FAlias is null then '-----' else T_ICItem.FAlias end as [二级], ");
            sbSql.Append(@"T_Organization.Fname as [门店名称], ");
            // FQTY sums only rows with type 1231, while the WHERE clause admits five types; other
            // types contribute 0.
            sbSql.Append(@"SUM(CASE WHEN T_ICMO.FType=1231 THEN T_ICMO.FQTY ELSE CAST(0 AS INT) END) AS FQTY, ");
            // StrP is placed inside the CASE rather than the WHERE. All rows stay in the result,
            // but UserQty counts only items passing the user's item filter.
            sbSql.Append(@"SUM(CASE WHEN 1=1" + StrP + " THEN T_ICMO.FQTY ELSE CAST(0 AS INT) END) AS UserQty, ");
            // Groups items by a prefix longer than PTypeID_ by j characters. For example, PTypeID_
            // "01" with j = 2 takes the first 4 characters of FNumber.
            sbSql.Append(@"LEFT(T_ICItem.FNumber, LEN('" + PTypeID_ + "') + " + j + ") AS FParentNumber ");
            sbSql.Append(@" FROM dbo.T_ICMO AS T_ICMO INNER JOIN dbo.T_ICItem AS T_ICItem ON T_ICMO.FBomNumber = T_ICItem.FNumber INNER JOIN dbo.T_Organization AS T_Organization ON T_ICMO.FCityStore = T_Organization.FItemID LEFT OUTER JOIN dbo.T_STK_INVENTORY AS T_STK ON T_ICMO.FICMOInterID = T_STK.FItemID ");
            // Organizations whose Ftype is 2 are always excluded, in addition to the permission
            // filter Str7.
            sbSql.Append(@" WHERE T_ICMO.FCompleterID!=0" + Str8 + " and T_ICMO.FCityStore not in (select FItemID from T_Organization where Ftype=2) " + Str7 + " ");
            sbSql.Append(@" and T_ICMO.FType in (1231,1243,1240,1385,1415)" + Str9);
            // Dates are compared as the first 10 characters of FDate, as text, so BeginDate and
            // EndDate must use the same format; both ends are inclusive. BTypeID_ has no appended
            // wildcard, so it matches only as its own LIKE pattern allows.
            sbSql.Append(@" and left(T_ICMO.FDate, 10) between '" + BeginDate + "' and '" + EndDate + "' and T_Organization.FNumber like '" + BTypeID_ + "' " + Str1 + Str2);
            // Employee and department numbers are prefix matches; an empty value matches any
            // non-null number.
            sbSql.Append(@" and T_ICMO.FEmpNumber like '" + ETypeID + "%' and T_ICMO.FDeptNumber like '" + DTypeID_ + "%' ");
            sbSql.Append(@" GROUP BY LEFT(T_ICItem.FNumber, LEN('" + PTypeID_ + "') + " + j + "), T_ICItem.FName, T_ICItem.FModel, T_ICItem.FNumber, T_ICItem.FAlias, T_Organization.Fname");
            sbSql.Append(@" ORDER BY LEFT(T_ICItem.FNumber, LEN('" + PTypeID_ + "') + " + j + ") ");
            // The second statement returns items under the PTypeID_ prefix, excluding PTypeID_
            // itself, filtered by Str6 and the SortID name filter.
            sbSql.Append(@";SELECT T_ICItem.FNumber, T_ICItem.FName FROM dbo.T_ICItem AS T_ICItem");
            sbSql.Append(@" WHERE T_ICItem.FNumber like '" + PTypeID_ + "%' and T_ICItem.FNumber <> '" + PTypeID_ + "' " + Str6 + " and 0=0" + Str_);
            // Both statements are sent as one batch; Table is passed to Query, and Query's return
            // value is what the method returns.
            return DBUtilitys.GetDbHelper(DbName).Query(sbSql.ToString(), Table);
        }
    }
}
