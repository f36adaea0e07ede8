/*
 * Runs batch processing over the rows selected by a type id, and returns a plain listing, for this
 * edition's data layer. PLTJData reads the matching rows once. For each row it assembles several
 * SQL statements from resource-string fragments and row values, then runs them one after another
 * against the named database and reports success through a flag. Each statement goes through its
 * own DbHelperSQL instance, so the steps share no connection or transaction. GetLoginUserList runs
 * one fixed query and returns its first result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model;
using System.Web;
using zlib;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// SyraNix Ver8.1 DB处理方法类
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns true only when the first statement built for the last processed row affected at
        /// least one row. An empty selection leaves it false. Any exception, at any step, also
        /// yields false, and statements already run stay applied.
        /// </summary>
        public override bool PLTJData(string typeid,string DBName)
        {
            bool Flag = false;
            try
            {
                // The type id is escaped before being spliced between fixed fragments, and every
                // row value spliced in below is escaped the same way.
                string SqlHZ = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(95294), EscapeSql(typeid), DataAccessHelpers.ResourceStrings.GetString(3626));
                DataTable MinfoHZ = new DbHelperSQL(DBName).Query(SqlHZ).Tables[0];
                int MirowsHZ = Convert.ToInt32(MinfoHZ.Rows.Count);
                if (MirowsHZ > 0)
                {
                    // Rows are handled in table order. An exception on one row ends the loop, and
                    // the statements already run for earlier rows remain in place.
                    for (int I = 0; I < (MirowsHZ); I++)
                    {
                        DataRow row = MinfoHZ.Rows[I];
                        string[] cols = new string[13];
                        cols[0] = DataAccessHelpers.ResourceStrings.GetString(692325);
                        cols[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(692525)].ToString());
                        cols[2] = DataAccessHelpers.ResourceStrings.GetString(692544);
                        cols[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96117)].ToString());
                        cols[4] = DataAccessHelpers.ResourceStrings.GetString(692569);
                        cols[5] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96245)].ToString());
                        cols[6] = DataAccessHelpers.ResourceStrings.GetString(692598);
                        cols[7] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96147)].ToString());
                        cols[8] = DataAccessHelpers.ResourceStrings.GetString(692613);
                        cols[9] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96197)].ToString());
                        cols[10] = DataAccessHelpers.ResourceStrings.GetString(430504);
                        cols[11] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                        cols[12] = DataAccessHelpers.ResourceStrings.GetString(3626);
                        // The first statement is built in two passes: these alternating fragments
                        // and five row values, then more text appended below. That text includes
                        // the current local time, formatted by a resource pattern, and the same
                        // row value used at cols[11].
                        string GJ = string.Concat(cols);

                        string[] cols1 = new string[6];
                        cols1[0] = GJ;
                        cols1[1] = DataAccessHelpers.ResourceStrings.GetString(96354);
                        cols1[2] = DateTime.Now.ToString(DataAccessHelpers.ResourceStrings.GetString(94773));
                        cols1[3] = DataAccessHelpers.ResourceStrings.GetString(22434);
                        cols1[4] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                        cols1[5] = DataAccessHelpers.ResourceStrings.GetString(3626);
                        GJ = string.Concat(cols1);
                        // Flag is overwritten on every iteration, so only the last row's result
                        // reaches the return value. For example, with three rows where only the
                        // first affects anything, the method returns false.
                        Flag = new DbHelperSQL(DBName).ExecuteSql(GJ) > 0;

                        string[] cols2 = new string[7];
                        cols2[0] = DataAccessHelpers.ResourceStrings.GetString(96465);
                        cols2[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96548)].ToString());
                        cols2[2] = DataAccessHelpers.ResourceStrings.GetString(96567);
                        cols2[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96592)].ToString());
                        cols2[4] = DataAccessHelpers.ResourceStrings.GetString(22434);
                        cols2[5] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                        cols2[6] = DataAccessHelpers.ResourceStrings.GetString(3626);
                        string SqlUp = string.Concat(cols2);
                        // The affected-row count of this second statement is ignored, so it never
                        // changes Flag.
                        new DbHelperSQL(DBName).ExecuteSql(SqlUp);

                        string[] cols3 = new string[5];
                        cols3[0] = DataAccessHelpers.ResourceStrings.GetString(96609);
                        cols3[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                        cols3[2] = DataAccessHelpers.ResourceStrings.GetString(96724);
                        cols3[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96755)].ToString());
                        cols3[4] = DataAccessHelpers.ResourceStrings.GetString(3626);
                        string SqlCheck = string.Concat(cols3);
                        // This lookup picks the next step. If it returns any rows, the cols4
                        // statement runs. Otherwise the cols5 statement runs only when the row's
                        // value in the column read at cols4[1] is an empty string. If neither test
                        // passes, nothing more happens for that row.
                        DataTable MinfoCheck = new DbHelperSQL(DBName).Query(SqlCheck).Tables[0];
                        string SqlIn = "";
                        if (MinfoCheck.Rows.Count > 0)
                        {
                            string[] cols4 = new string[9];
                            cols4[0] = DataAccessHelpers.ResourceStrings.GetString(96770);
                            cols4[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96855)].ToString());
                            cols4[2] = DataAccessHelpers.ResourceStrings.GetString(96868);
                            cols4[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96891)].ToString());
                            cols4[4] = DataAccessHelpers.ResourceStrings.GetString(22434);
                            cols4[5] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                            cols4[6] = DataAccessHelpers.ResourceStrings.GetString(96724);
                            cols4[7] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96755)].ToString());
                            cols4[8] = DataAccessHelpers.ResourceStrings.GetString(3626);
                            SqlIn = string.Concat(cols4);
                            new DbHelperSQL(DBName).ExecuteSql(SqlIn);
                        }
                        else if (row[DataAccessHelpers.ResourceStrings.GetString(96855)].ToString() == "")
                        {
                            // Unlike the other statements, this one repeats the same separator
                            // fragment between its three values and ends with its own closing
                            // fragment.
                            string[] cols5 = new string[7];
                            cols5[0] = DataAccessHelpers.ResourceStrings.GetString(96906);
                            cols5[1] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96339)].ToString());
                            cols5[2] = DataAccessHelpers.ResourceStrings.GetString(13738);
                            cols5[3] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96855)].ToString());
                            cols5[4] = DataAccessHelpers.ResourceStrings.GetString(13738);
                            cols5[5] = EscapeSql(row[DataAccessHelpers.ResourceStrings.GetString(96755)].ToString());
                            cols5[6] = DataAccessHelpers.ResourceStrings.GetString(97044);
                            SqlIn = string.Concat(cols5);
                            new DbHelperSQL(DBName).ExecuteSql(SqlIn);
                        }
                    }
                }
            }
            catch
            {
                // Callers get false with no detail about which row or statement raised the
                // exception.
                Flag = false;
            }
            return Flag;
        }

        /// <summary>
        /// No caller input enters the query text. DbName only selects the database, and the caller
        /// receives the first table of the result, which may have no rows.
        /// </summary>
        public override DataTable GetLoginUserList(string DbName)
        {
            string Sql = DataAccessHelpers.ResourceStrings.GetString(570490);
            return new DbHelperSQL(DbName).Query(Sql).Tables[0];
        }
    }
}
