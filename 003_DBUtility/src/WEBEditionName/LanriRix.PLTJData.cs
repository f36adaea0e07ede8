/*
 * Overrides PLTJData for LanriRix. It reads a set of rows from the database named by DBName,
 * selected by the escaped typeid. For each row it runs a chain of SQL statements, each built by
 * joining fixed StringTable fragments with that row's column values. Every row goes through the
 * same order: a first write whose affected-row count sets the return flag, then a count lookup
 * that picks one of two timestamped statements, then an existence lookup that picks one of two
 * further statements or neither. Array sizes, slot positions, loop bounds and comparison
 * thresholds all come from IntConstants.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the flag set by the last processed row's first write, because each iteration
        /// overwrites it. Results of the later statements for a row never reach it. If the first
        /// query yields too few rows to enter the loop, the initial value is returned; if anything
        /// throws, the value set in the catch is returned.
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            Dictionary<string, object> WEBCodelist = new Dictionary<string, object>();
            // Initial result, kept only when the row loop never runs.
            bool Succflag = IntConstants.GetIndex(87604) != 0;
            try
            {
                // typeid passes through EscapeSqlText before it is placed between the two
                // fragments. Row values used further down are concatenated without that call.
                string Entityname = string.Concat(StringTable.GetString(930240), EscapeSqlText(typeid), StringTable.GetString(3626));
                // Only one table of the result set is used, at the index read from IntConstants.
                DataTable DTS = DbHelperSQL.getDataBase(DBName).Query(Entityname).Tables[IntConstants.GetIndex(87608)];
                if (DTS.Rows.Count > IntConstants.GetIndex(87612))
                {
                    // Start index and step both come from IntConstants. Each row's statements run
                    // one after another, so the lookups for a row can see the writes just made for
                    // that same row.
                    for (int i = IntConstants.GetIndex(87616); i < DTS.Rows.Count; i += IntConstants.GetIndex(87920))
                    {
                        var row = DTS.Rows[i];

                        // Slots are assigned by index, and string.Concat joins them in array
                        // order, not in assignment order. If a slot index falls outside the array
                        // length, IndexOutOfRangeException sends control to the catch.
                        string[] sy = new string[IntConstants.GetIndex(87620)];
                        sy[IntConstants.GetIndex(87624)] = StringTable.GetString(931270);
                        sy[IntConstants.GetIndex(87628)] = row[StringTable.GetString(692525)].ToString();
                        sy[IntConstants.GetIndex(87632)] = StringTable.GetString(931329);
                        sy[IntConstants.GetIndex(87636)] = row[StringTable.GetString(96147)].ToString();
                        sy[IntConstants.GetIndex(87640)] = StringTable.GetString(931364);
                        sy[IntConstants.GetIndex(87644)] = row[StringTable.GetString(96197)].ToString();
                        sy[IntConstants.GetIndex(87648)] = StringTable.GetString(931383);
                        sy[IntConstants.GetIndex(87652)] = row[StringTable.GetString(96245)].ToString();
                        sy[IntConstants.GetIndex(87656)] = StringTable.GetString(931408);
                        sy[IntConstants.GetIndex(87660)] = row[StringTable.GetString(96117)].ToString();
                        sy[IntConstants.GetIndex(87664)] = StringTable.GetString(931431);
                        sy[IntConstants.GetIndex(87668)] = row[StringTable.GetString(96339)].ToString();
                        sy[IntConstants.GetIndex(87672)] = StringTable.GetString(3626);
                        string json = string.Concat(sy);

                        string[] fg = new string[IntConstants.GetIndex(87676)];
                        fg[IntConstants.GetIndex(87680)] = json;
                        fg[IntConstants.GetIndex(87684)] = StringTable.GetString(96354);
                        int Lj = IntConstants.GetIndex(87688);
                        // Dt is refreshed from DateTime.Now before each FormatDate call, so every
                        // statement carries the time at which it was built. FormatDate receives it
                        // by ref.
                        DateTime Dt = DateTime.Now;
                        fg[Lj] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                        fg[IntConstants.GetIndex(87692)] = StringTable.GetString(931468);
                        fg[IntConstants.GetIndex(87696)] = row[StringTable.GetString(96339)].ToString();
                        fg[IntConstants.GetIndex(87700)] = StringTable.GetString(3626);
                        json = string.Concat(fg);
                        // The affected-row count is compared with a threshold, and one of two
                        // constants is chosen. Comparing that constant with zero yields the bool.
                        Succflag = (DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(json) > IntConstants.GetIndex(87704) ? IntConstants.GetIndex(87712) : IntConstants.GetIndex(87708)) != 0;

                        // Lookup keyed on one column of the current row. Its first cell is read as
                        // a number just below.
                        DataTable DTDR = DbHelperSQL.getDataBase(DBName).Query(string.Concat(StringTable.GetString(931505), row[StringTable.GetString(96339)].ToString(), StringTable.GetString(151464))).Tables[IntConstants.GetIndex(87716)];
                        string DRSql = "";
                        if (DTDR.Rows.Count > IntConstants.GetIndex(87720))
                        {
                            // int.Parse reads the first cell's text. A DBNull cell gives "", which
                            // makes int.Parse throw FormatException. That ends the whole run
                            // through the catch, including the remaining rows.
                            if (int.Parse(DTDR.Rows[IntConstants.GetIndex(87724)][IntConstants.GetIndex(87728)].ToString()) > IntConstants.GetIndex(87732))
                            {
                                // Branch taken when the count exceeds the threshold. It combines
                                // two row columns, a fresh timestamp and the key column into one
                                // statement.
                                string[] Pb = new string[IntConstants.GetIndex(87736)];
                                Pb[IntConstants.GetIndex(87740)] = StringTable.GetString(96465);
                                Pb[IntConstants.GetIndex(87744)] = row[StringTable.GetString(96548)].ToString();
                                Pb[IntConstants.GetIndex(87748)] = StringTable.GetString(96567);
                                Pb[IntConstants.GetIndex(87752)] = row[StringTable.GetString(96592)].ToString();
                                Pb[IntConstants.GetIndex(87756)] = StringTable.GetString(21703);
                                int Fw = IntConstants.GetIndex(87760);
                                Dt = DateTime.Now;
                                Pb[Fw] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                                Pb[IntConstants.GetIndex(87764)] = StringTable.GetString(931468);
                                Pb[IntConstants.GetIndex(87768)] = row[StringTable.GetString(96339)].ToString();
                                Pb[IntConstants.GetIndex(87772)] = StringTable.GetString(3626);
                                DRSql = string.Concat(Pb);
                            }
                            else
                            {
                                // Branch taken otherwise. It lists three row columns and a
                                // timestamp between separator fragments.
                                string[] wx = new string[IntConstants.GetIndex(87776)];
                                wx[IntConstants.GetIndex(87780)] = StringTable.GetString(931616);
                                wx[IntConstants.GetIndex(87784)] = row[StringTable.GetString(96548)].ToString();
                                wx[IntConstants.GetIndex(87788)] = StringTable.GetString(13738);
                                wx[IntConstants.GetIndex(87792)] = row[StringTable.GetString(96592)].ToString();
                                wx[IntConstants.GetIndex(87796)] = StringTable.GetString(13738);
                                wx[IntConstants.GetIndex(87800)] = row[StringTable.GetString(96339)].ToString();
                                wx[IntConstants.GetIndex(87804)] = StringTable.GetString(13738);
                                int Hp = IntConstants.GetIndex(87808);
                                Dt = DateTime.Now;
                                wx[Hp] = ScopedHolder101.FormatDate(ref Dt, StringTable.GetString(94773));
                                wx[IntConstants.GetIndex(87812)] = StringTable.GetString(97044);
                                DRSql = string.Concat(wx);
                            }
                        }
                        // Runs whichever statement was chosen. Its affected-row count is discarded
                        // and does not touch Succflag.
                        DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(DRSql);

                        // Builds a lookup keyed on two columns of the current row.
                        string[] Kj = new string[IntConstants.GetIndex(87816)];
                        Kj[IntConstants.GetIndex(87820)] = StringTable.GetString(931780);
                        Kj[IntConstants.GetIndex(87824)] = row[StringTable.GetString(96339)].ToString();
                        Kj[IntConstants.GetIndex(87828)] = StringTable.GetString(96724);
                        Kj[IntConstants.GetIndex(87832)] = row[StringTable.GetString(96755)].ToString();
                        Kj[IntConstants.GetIndex(87836)] = StringTable.GetString(3626);
                        string Querysql = string.Concat(Kj);
                        // The table taken from this result decides which of the two statements
                        // below, if any, runs.
                        DataTable DT = DbHelperSQL.getDataBase(DBName).Query(Querysql).Tables[IntConstants.GetIndex(87840)];

                        string Savesql = "";
                        // When the lookup finds rows, the statement built here combines two value
                        // columns with the same two key columns used in the lookup.
                        if (DT.Rows.Count > IntConstants.GetIndex(87844))
                        {
                            string[] Ma = new string[IntConstants.GetIndex(87848)];
                            Ma[IntConstants.GetIndex(87852)] = StringTable.GetString(96770);
                            Ma[IntConstants.GetIndex(87856)] = row[StringTable.GetString(96855)].ToString();
                            Ma[IntConstants.GetIndex(87860)] = StringTable.GetString(96868);
                            Ma[IntConstants.GetIndex(87864)] = row[StringTable.GetString(96891)].ToString();
                            Ma[IntConstants.GetIndex(87868)] = StringTable.GetString(22434);
                            Ma[IntConstants.GetIndex(87872)] = row[StringTable.GetString(96339)].ToString();
                            Ma[IntConstants.GetIndex(87876)] = StringTable.GetString(96724);
                            Ma[IntConstants.GetIndex(87880)] = row[StringTable.GetString(96755)].ToString();
                            Ma[IntConstants.GetIndex(87884)] = StringTable.GetString(3626);
                            Savesql = string.Concat(Ma);
                            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(Savesql);
                        }
                        else if (row[StringTable.GetString(96855)].ToString() != "")
                        {
                            // Reached only when the lookup found nothing and the column is
                            // non-empty. DBNull.ToString() returns "", so a null column also skips
                            // this write.
                            string[] yv = new string[IntConstants.GetIndex(87888)];
                            yv[IntConstants.GetIndex(87892)] = StringTable.GetString(96906);
                            yv[IntConstants.GetIndex(87896)] = row[StringTable.GetString(96339)].ToString();
                            yv[IntConstants.GetIndex(87900)] = StringTable.GetString(13738);
                            yv[IntConstants.GetIndex(87904)] = row[StringTable.GetString(96855)].ToString();
                            yv[IntConstants.GetIndex(87908)] = StringTable.GetString(13738);
                            yv[IntConstants.GetIndex(87912)] = row[StringTable.GetString(96755)].ToString();
                            yv[IntConstants.GetIndex(87916)] = StringTable.GetString(97044);
                            Savesql = string.Concat(yv);
                            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(Savesql);
                        }
                    }
                }
            }
            catch
            {
                // Any exception from a query, a parse or an execute is swallowed here. The flag
                // becomes the constant-derived value and the method returns normally. Writes
                // already executed for earlier rows remain.
                Succflag = IntConstants.GetIndex(87924) != 0;
            }
            // Single exit point, reached both after the loop and after the catch.
            return Succflag;
        }
    }
}
