/*
 * Builds and runs a cost report query against one named database. It first loads per-login values
 * into the instance, then picks filter fragments based on the login, account and employee
 * arguments. A preliminary query fetches one value, and a single SQL text is then assembled from
 * table strings and the caller's inputs. Caller text goes through EscapeSqlLiteral before being
 * spliced in, and the final query's result table is returned. Fuchsia.Load must run first because
 * it can change ANum, which the second branch tests.
 */
namespace DBUtility.PhoneInterface
{
    using Support;
    using System;
    using System.Data;
    using System.Text;

    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            StringBuilder sb = new StringBuilder();
            // ANum is passed by reference, so the value tested below is whatever Load leaves in
            // it, not necessarily the caller's argument.
            Fuchsia.Load(this, DbName, loginid, ref this.PNum, ref this.BNum, ref this.KNum, ref ANum, ref this.SNum, ref this.ENum);
            string conditions = "";
            string str3 = "";
            string str4 = "";
            DataTable table;
            string sql = "";
            string str5 = "";
            // Three-way choice of filter: the first two cases set a fixed condition and leave str3
            // empty; only the last wraps the escaped login id into str3, which is spliced into the
            // final fragment group.
            if (loginid == StringTable.GetString(28256))
            {
                conditions = StringTable.GetString(3600);
                str3 = "";
            }
            else if (ANum == StringTable.GetString(12982))
            {
                conditions = StringTable.GetString(6021);
                str3 = "";
            }
            else
            {
                conditions = StringTable.GetString(1228498);
                str3 = string.Concat(StringTable.GetString(1228597), EscapeSqlLiteral(loginid), StringTable.GetString(4546));
            }
            // An empty account type is replaced by a fixed table string that is not escaped; a
            // non-empty one is escaped. Either way, the result is reused in several fragments
            // below.
            if (ATypeID_ == "")
            {
                ATypeID_ = StringTable.GetString(661033);
            }
            else
            {
                ATypeID_ = EscapeSqlLiteral(ATypeID_);
            }
            str4 = "";
            str5 = "";
            table = new DataTable();
            sql = StringTable.GetString(1228798);
            // If the row count does not exceed the threshold, str5 stays empty and is still
            // concatenated into the main query below.
            table = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(198196)];
            if (table.Rows.Count > IntConstants.GetIndex(198200))
            {
                str5 = table.Rows[IntConstants.GetIndex(198204)][IntConstants.GetIndex(198208)].ToString();
            }
            // An empty employee id selects a fixed fragment; otherwise the escaped id is wrapped
            // between two table strings.
            if (Etypeid_ == "")
            {
                str4 = StringTable.GetString(1993376);
            }
            else
            {
                str4 = string.Concat(StringTable.GetString(1993435), EscapeSqlLiteral(Etypeid_), StringTable.GetString(1229186));
            }
            sb.Append(StringTable.GetString(1229275));
            sb.Append(StringTable.GetString(1229699));
            sb.Append(StringTable.GetString(1993565));
            // Concatenating the array preserves slot order, so reordering the assignments changes
            // the generated SQL.
            string[] strArray = new string[IntConstants.GetIndex(198212)];
            strArray[IntConstants.GetIndex(198216)] = StringTable.GetString(1230082);
            strArray[IntConstants.GetIndex(198220)] = ATypeID_;
            strArray[IntConstants.GetIndex(198224)] = StringTable.GetString(1230113);
            strArray[IntConstants.GetIndex(198228)] = ATypeID_;
            strArray[IntConstants.GetIndex(198232)] = StringTable.GetString(1230156);
            sb.Append(string.Concat(strArray));
            sb.Append(StringTable.GetString(1230229));
            sb.Append(string.Concat(StringTable.GetString(1230254), ATypeID_, StringTable.GetString(1230327)));
            sb.Append(StringTable.GetString(1230366));
            sb.Append(string.Concat(StringTable.GetString(1230379), str5, StringTable.GetString(1230430)));
            // StartTime and EndTime are only escaped, not parsed or validated, so their format
            // must already suit the database.
            string[] strArray2 = new string[IntConstants.GetIndex(198236)];
            strArray2[IntConstants.GetIndex(198240)] = StringTable.GetString(1901721);
            strArray2[IntConstants.GetIndex(198244)] = EscapeSqlLiteral(StartTime);
            strArray2[IntConstants.GetIndex(198248)] = StringTable.GetString(1231741);
            strArray2[IntConstants.GetIndex(198252)] = EscapeSqlLiteral(EndTime);
            strArray2[IntConstants.GetIndex(198256)] = StringTable.GetString(1230707);
            sb.Append(string.Concat(strArray2));
            sb.Append(StringTable.GetString(1230738));
            sb.Append(StringTable.GetString(1230837));
            sb.Append(StringConcatenator3.Concat(StringTable.GetString(1901828), conditions));
            sb.Append(string.Concat(StringTable.GetString(1230971), str4, StringTable.GetString(1230998)));
            sb.Append(StringTable.GetString(1993620));
            sb.Append(string.Concat(StringTable.GetString(1231219), ATypeID_, StringTable.GetString(1231282)));
            sb.Append(StringTable.GetString(1993721));
            sb.Append(StringTable.GetString(1902201));
            // This group combines the login clause (empty in the first two branches), the escaped
            // date range and the account type.
            string[] strArray3 = new string[IntConstants.GetIndex(198260)];
            strArray3[IntConstants.GetIndex(198264)] = StringTable.GetString(1902339);
            strArray3[IntConstants.GetIndex(198268)] = str3;
            strArray3[IntConstants.GetIndex(198272)] = StringTable.GetString(1902380);
            strArray3[IntConstants.GetIndex(198276)] = EscapeSqlLiteral(StartTime);
            strArray3[IntConstants.GetIndex(198280)] = StringTable.GetString(1231741);
            strArray3[IntConstants.GetIndex(198284)] = EscapeSqlLiteral(EndTime);
            strArray3[IntConstants.GetIndex(198288)] = StringTable.GetString(1902473);
            strArray3[IntConstants.GetIndex(198292)] = ATypeID_;
            strArray3[IntConstants.GetIndex(198296)] = StringTable.GetString(1231907);
            sb.Append(string.Concat(strArray3));
            sb.Append(StringTable.GetString(1231922));
            DataTable table2 = new DataTable();
            // The assembled text runs against the same named database as the preliminary query and
            // fills a new empty table.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sb), table2);
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null returns null, which string.Concat treats as an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
