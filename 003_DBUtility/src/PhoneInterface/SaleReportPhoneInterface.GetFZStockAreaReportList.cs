/*
 * Builds three SQLite queries from text held in StringTable and runs them in order. GetKu first
 * supplies permission flags for the login, and the flags and the three ID filters are turned into
 * SQL condition fragments. Every query reuses the same fragments. The first result goes out
 * through dts, the second through kdt, and the third is returned.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.Data.SQLite;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Both ref tables are replaced and not read, so their incoming contents are ignored. A
        /// null PTypeID_, KTypeID_ or STypeID_ throws NullReferenceException at its first Equals,
        /// Trim or Contains call.
        /// </summary>
        public override DataTable GetFZStockAreaReportList(String DbName, String LoginID, String STypeID_, String KTypeID_, String PTypeID_, int j,ref DataTable kdt, ref DataTable dts)
        {
            string PNum, BNum, KNum, ANum, SNum, ENum; 

            GetKu( DbName, LoginID, out PNum, out BNum, out KNum, out ANum, out SNum, out ENum);

            // Single quotes are doubled once here, and these escaped copies are used wherever
            // login, PTypeID_ or STypeID_ is joined into SQL text.
            string login = EscapeSqlText(LoginID);
            string ptype = EscapeSqlText(PTypeID_);
            string stype = EscapeSqlText(STypeID_);

            StringBuilder strSql = new StringBuilder();
            string swhere = "";
            string pwhere = "";
            string awhere = "";
            string swhereh = "";
          

            // swhere always gets a condition. A flag of "1" selects a fixed property test, and any
            // other value selects a fragment built around the login.
            if (PNum.Equals("1"))
            {
                swhere = " and j.Property=1 ";
            }
            else
            {
                swhere = StringTable.GetString(2244968) + login + StringTable.GetString(4546);
            }

            // A KNum other than "1" adds a second login-based condition to swhere.
            if (!KNum.Equals("1"))
            {
                swhere += StringTable.GetString(2410295) + login + StringTable.GetString(4546);
            }
            // An empty PTypeID_ leaves pwhere empty, so the queries add no condition for it.
            if (!PTypeID_.Equals(""))
            {
                pwhere = StringTable.GetString(2248300) + ptype + StringTable.GetString(2248341) + ptype + StringTable.GetString(2248386);
            }
            // A blank value (after Trim) is still inserted untrimmed, between one fixed pair of
            // fragments.
            if (KTypeID_.Trim().ToString() == "")
            {
                swhereh = StringTable.GetString(1334897) + KTypeID_ + StringTable.GetString(472134);
            }
            else{
                // Each apostrophe-separated piece gets its own fragment pair. For "A'B'C", A uses
                // the first-piece pair, B the middle pair and C the closing pair. A value with no
                // apostrophe gives one piece, which goes through only the first branch and then
                // receives the closing fragment at the ks.Length==1 check.
                string[] ks = KTypeID_.Split('\'');
                for (int i = 0; i < ks.Length; i++)
                {
                    if (i == 0)
                    {
                        swhereh += StringTable.GetString(1319527) + ks[i] + StringTable.GetString(102952);
                    } 
                    else if (i == (ks.Length - 1)) {
                        swhereh += StringTable.GetString(1319576) + ks[i] + StringTable.GetString(1228787);
                    }
                    else {
                        swhereh += StringTable.GetString(1319576) + ks[i] + StringTable.GetString(472134);
                    }
                    
                }

                if (ks.Length==1)
                {
                    swhereh += StringTable.GetString(2245376);
                }
            }
            if (STypeID_.Trim().ToString() == "")
            {
                awhere = StringTable.GetString(2245383) + stype + StringTable.GetString(472134);
            }
            else if (!STypeID_.Contains("'"))
            {
                awhere = StringTable.GetString(2245383) + stype + StringTable.GetString(472134);
            }
            else
            {
                // The pieces come from the raw STypeID_, not the escaped copy. For "X'Y", X goes
                // through the first branch and Y through the closing branch.
                string[] ss = STypeID_.Split('\'');
                for (int i = 0; i < ss.Length; i++)
                {
                    if (i == 0)
                    {
                        awhere += StringTable.GetString(2245434) + ss[i] + StringTable.GetString(472134);
                    }
                    else if (i == (ss.Length - 1))
                    {
                        awhere += StringTable.GetString(2245485) + ss[i] + StringTable.GetString(1228787);
                    }
                    else
                    {
                        awhere += StringTable.GetString(2245485) + ss[i] + StringTable.GetString(472134);
                    }
                    
                }

                if (ss.Length==1)
                {
                    awhere += StringTable.GetString(2245376);
                }
            }
            strSql.Append(StringTable.GetString(2245530));
            strSql.Append(StringTable.GetString(2410441) + swhere);
            strSql.Append(StringTable.GetString(2248739));
            strSql.Append(StringTable.GetString(2410575) + pwhere + swhereh + awhere);
            // DbName is decrypted again for each query, and only the first table of each result
            // set is kept.
            dts = DbHelperSQLite.Query(DESEncrypt.Decrypt(DbName), strSql.ToString()).Tables[0];
            strSql = new StringBuilder();
            
            // ptype and j are joined in as plain text, with j written as its decimal digits, here
            // and twice more further down this query.
            strSql.Append(StringTable.GetString(2410652) + ptype + StringTable.GetString(1287715) + j + StringTable.GetString(2246249));
            strSql.Append(StringTable.GetString(2246479));
            strSql.Append(StringTable.GetString(2246530));
            strSql.Append(StringTable.GetString(2246645) + swhere);
            strSql.Append(StringTable.GetString(2410727) + pwhere + swhereh + awhere);
            strSql.Append(StringTable.GetString(2410997) + ptype + StringTable.GetString(1287715) + j + StringTable.GetString(2411076) + ptype + StringTable.GetString(1287715) + j + StringTable.GetString(1380503));
            kdt = DbHelperSQLite.Query(DESEncrypt.Decrypt(DbName), strSql.ToString()).Tables[0];

            strSql = new StringBuilder();
            strSql.Append(StringTable.GetString(2247116));
            strSql.Append(StringTable.GetString(2411197) + ptype + StringTable.GetString(1287715) + j + StringTable.GetString(2247365));
            strSql.Append(StringTable.GetString(2247513));
            strSql.Append(StringTable.GetString(2246530));
            strSql.Append(StringTable.GetString(2246645) + swhere);
            strSql.Append(StringTable.GetString(2247564));
            strSql.Append(StringTable.GetString(2411268) + pwhere + swhereh + awhere);
            strSql.Append(StringTable.GetString(2411570) + ptype + StringTable.GetString(1287715) + j + StringTable.GetString(2248083));
            strSql.Append(StringTable.GetString(2411643));
            // The third query reuses the same filter fragments as the first two, and its first
            // table is the method's return value.
            return DbHelperSQLite.Query(DESEncrypt.Decrypt(DbName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubling each single quote lets the value sit inside a quoted SQL literal, so "O'Neil"
        /// becomes "O''Neil". A null value is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
