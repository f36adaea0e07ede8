/*
 * Checks bill data in a database chosen by DbName by running queries whose text comes from
 * StringTable, with caller values escaped and spliced in. GetBillcode turns a bill number id into
 * a bill code, and ifDataTrue uses that code to run a list query followed by one check query per
 * row. IfEXistsBillcode does a separate two-step lookup from the bill number id. Every query goes
 * through DbHelperSQL.Query with the connection type from getSqlType(DbName), and only the first
 * result table is read.
 */
using System;
using System.Text;
using System.Data;

using System.Web;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 远程接口类
    /// </summary>
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns true only if each row found for the bill code has a matching row in the per-row
        /// check query. An empty bill code from GetBillcode counts as passing. A list query that
        /// returns no rows fails. The four branches differ only in the StringTable entries used for
        /// the list and check query text. All four read the same two columns from each row.
        /// </summary>
        public override bool ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            bool blMark = true;
            string BillCode = GetBillcode(DbName, billnumberid);
            // GetBillcode returns "" when no row matches, so an unknown bill number id passes here
            // without running any list query.
            if (BillCode == "") { blMark = true; return blMark; }
            string sql = "";
            DataTable dt;
            // BillTypeID selects the query pair. Entry 665, entries 601 or 695, and entry 753 each
            // have their own branch, and any other value falls to the last branch.
            if (BillTypeID == StringTable.GetString(665))
            {
                sql = StringTable.GetString(2085734) + EscapeSqlValue(BillCode) + StringTable.GetString(2085853);
                 dt = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0];
                 if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The check query is assembled from five parts, with two escaped column
                        // values from the current row placed between fixed text fragments.
                        string[] strArrSql = new string[5];
                        strArrSql[0] = StringTable.GetString(2085890);
                        strArrSql[1] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086028)].ToString());
                        strArrSql[2] = StringTable.GetString(2086041);
                        strArrSql[3] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086074)].ToString());
                        strArrSql[4] = StringTable.GetString(2086091);
                        sql = string.Concat(strArrSql);
                        // The first row whose check query returns nothing ends the method with
                        // false, so later rows are not queried.
                        if (DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0].Rows.Count <= 0)
                        {
                            blMark = false;
                            return blMark;
                        }
                    }
                }
                else 
                {
                     // An empty list result counts as a failure, which differs from an empty bill
                     // code at the top.
                     blMark = false;return blMark;
                }
            }
            else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
            {
                // This branch serves two bill type ids and uses its own list and check query text.
                sql = StringTable.GetString(2086098) + EscapeSqlValue(BillCode) + StringTable.GetString(2085853);
                dt = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string[] strArrSql = new string[5];
                        strArrSql[0] = StringTable.GetString(2086219);
                        strArrSql[1] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086028)].ToString());
                        strArrSql[2] = StringTable.GetString(2086041);
                        strArrSql[3] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086074)].ToString());
                        strArrSql[4] = StringTable.GetString(2086091);

                        sql = string.Concat(strArrSql);
                        if (DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0].Rows.Count <= 0)
                        {
                            blMark = false;
                            return blMark;
                        }
                    }
                }
                else 
                {
                     blMark = false;return blMark;
                }
            }
            else if (BillTypeID == StringTable.GetString(753))
            {
                // Same pattern as the branches above, using another pair of query texts.
                sql = StringTable.GetString(2086359) + EscapeSqlValue(BillCode) + StringTable.GetString(2085853);
                dt = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string[] strArrSql = new string[5];
                        strArrSql[0] = StringTable.GetString(2086482);
                        strArrSql[1] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086028)].ToString());
                        strArrSql[2] = StringTable.GetString(2086041);
                        strArrSql[3] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086074)].ToString());
                        strArrSql[4] = StringTable.GetString(2086091);
                        sql = string.Concat(strArrSql);
                        if (DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0].Rows.Count <= 0)
                        {
                            blMark = false;
                            return blMark;
                        }
                    }
                }
                else 
                {
                     blMark = false;return blMark;
                }
            }
            else
            {
                // The fallback for every other BillTypeID, including null or unexpected values.
                sql = StringTable.GetString(2086620) + EscapeSqlValue(BillCode) + StringTable.GetString(2085853);
                dt = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string[] strArrSql = new string[5];
                        strArrSql[0] = StringTable.GetString(2086745);
                        strArrSql[1] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086028)].ToString());
                        strArrSql[2] = StringTable.GetString(2086041);
                        strArrSql[3] = EscapeSqlValue(dt.Rows[i][StringTable.GetString(2086074)].ToString());
                        strArrSql[4] = StringTable.GetString(2086091);
                        sql = string.Concat(strArrSql);
                        if (DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), sql).Tables[0].Rows.Count <= 0)
                        {
                            blMark = false;
                            return blMark;
                        }
                    }
                }
                else
                {
                    blMark = false; return blMark;
                }
            }
            // Reached only when the list query returned rows and every per-row check found a
            // match.
            return blMark;
        }

        /// <summary>
        /// Runs one query keyed on the escaped bill number id and returns the first column of the
        /// first row as a string. It returns "" when the query yields no rows, and extra rows are
        /// ignored.
        /// </summary>
        public string GetBillcode(string DbName , string billnumberid)
        {
            string strTemp = "";
             strTemp = StringTable.GetString(2086889) + EscapeSqlValue(billnumberid) + StringTable.GetString(2087025);
             DataTable dtBill = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), strTemp).Tables[0];
             if (dtBill.Rows.Count <= 0)
             {
                 return "";
             }
             return dtBill.Rows[0][0].ToString();
         }

        /// <summary>
        /// Returns true only when the first lookup by bill number id returns a row and the second
        /// query, keyed on that row's first column, also returns rows. If the first lookup is
        /// empty, the second query is never run and the result is false.
        /// </summary>
        public override bool IfEXistsBillcode(string DbName, string billnumberid, string billtypeid)
        {
           bool IfEXist = false;
            string strCode = "", strInput = "";
            strCode = StringTable.GetString(2087068) + EscapeSqlValue(billnumberid) + StringTable.GetString(2087025);
            DataTable dtCode = DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), strCode).Tables[0];
            if (dtCode.Rows.Count > 0)
            {
                strInput = StringTable.GetString(2087206) + EscapeSqlValue(dtCode.Rows[0][0].ToString()) + StringTable.GetString(2087291);
            }
            // strInput stays empty when the first lookup found nothing, and that skips the second
            // query.
            if (strInput != "")
            {
                if (DbHelperSQL.Query(BaseLib.ImportFromOtherDB.getSqlType(DbName), strInput).Tables[0].Rows.Count > 0)
                {
                    IfEXist = true;
                }
            }
           return IfEXist;

         }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// ab'c becomes ab''c. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
