/*
 * Reads two sets of records for one date from a named database, optionally narrowed to one name,
 * and returns them as DataTables. Each query is assembled by concatenating SQL fragments from
 * StringTable with the escaped name and date. GetXuyifang runs one query. GetWeifang first runs a
 * lookup query and uses its first row to choose between three query shapes before running the
 * final one.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Builds a query with two date-bound parts, each followed by an optional name condition,
        /// and returns the rows that DbHelperSQL produces for the database named by DbName.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable res = new DataTable();
            string sqtext = "";

            string WorkContentWhere = "";
            string WorkOperationWhere = "";
            // Both inputs are escaped before any fragment is built, so every later concatenation
            // uses only the escaped forms.
            string safeName = EscapeSql(ename);
            string safeDate = EscapeSql(edate);
            // ename must not be null, because Trim is called on it. A blank or whitespace-only
            // name such as "   " trims to "", so both conditions stay empty and the query is not
            // narrowed by name.
            if (ename.Trim() != "")
            {
                WorkContentWhere = string.Concat(StringTable.GetString(1308763), safeName, StringTable.GetString(4546));
                WorkOperationWhere = string.Concat(StringTable.GetString(1308796), safeName, StringTable.GetString(3626));
            }
        
            // Slot positions and the array length come from IntConstants, so adding or moving a
            // fragment means changing these indices and the length together.
            string[] Sqls = new string[IntConstants.GetIndex(195196)];
            Sqls[IntConstants.GetIndex(195200)] = StringTable.GetString(1308835);
            Sqls[IntConstants.GetIndex(195204)] = safeDate;
            Sqls[IntConstants.GetIndex(195208)] = StringTable.GetString(3626);
            Sqls[IntConstants.GetIndex(195212)] = WorkContentWhere;
            Sqls[IntConstants.GetIndex(195216)] = StringTable.GetString(1309467);
            Sqls[IntConstants.GetIndex(195220)] = safeDate;
            Sqls[IntConstants.GetIndex(195224)] = StringTable.GetString(3626);
            Sqls[IntConstants.GetIndex(195228)] = WorkOperationWhere;
            Sqls[IntConstants.GetIndex(195232)] = StringTable.GetString(1309761);
            // The fragments are joined in slot order with no separators, so any spacing or
            // punctuation the SQL needs must already be inside the fragments.
            sqtext = string.Concat(Sqls);
            // The joined text passes through SingletonHolder116.ToText before execution, and res
            // is handed to QueryDataTable, which supplies the returned table.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqtext), res);
        }
        
        /// <summary>
        /// Runs the same kind of date and name query as GetXuyifang, but picks its final SQL from
        /// the result of a preliminary lookup on the same database.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable res = new DataTable();
            string sqtext = "";

            string WorkContentWhere = "";
            string WorkOperationWhere = "";
            string LookupWhere = "";
            string safeName = EscapeSql(ename);
            string safeDate = EscapeSql(edate);
            // This builds three name conditions instead of two, because the lookup query is
            // filtered by name too.
            if (ename.Trim() != "")
            {
                WorkContentWhere = string.Concat(StringTable.GetString(1310227), safeName, StringTable.GetString(3626));
                LookupWhere = string.Concat(StringTable.GetString(1310264), safeName, StringTable.GetString(3626));
                WorkOperationWhere = string.Concat(StringTable.GetString(1308796), safeName, StringTable.GetString(3626));
            }

            string[] LookupStrs = new string[IntConstants.GetIndex(195236)];
            LookupStrs[IntConstants.GetIndex(195240)] = StringTable.GetString(1310301);
            LookupStrs[IntConstants.GetIndex(195244)] = safeDate;
            LookupStrs[IntConstants.GetIndex(195248)] = StringTable.GetString(4546);
            LookupStrs[IntConstants.GetIndex(195252)] = LookupWhere;
            LookupStrs[IntConstants.GetIndex(195256)] = StringTable.GetString(1310439);
            string lookupSql = string.Concat(LookupStrs);
            DataTable lookup = new DataTable();
            // The lookup hits the database before the main query, so each call makes two round
            // trips.
            lookup = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(lookupSql), lookup);

            // The lookup's row count decides the branch. Above the threshold, the first row's
            // value is inspected; otherwise the fallback query built near the end is used.
            if (lookup.Rows.Count > IntConstants.GetIndex(195260))
            {
                // If the first row's selected column is non-empty, the query with both name
                // conditions and three date slots is built. If it is empty, the shorter query with
                // only the content condition is built.
                if (lookup.Rows[IntConstants.GetIndex(195264)][IntConstants.GetIndex(195268)].ToString() != "")
                {
                    string[] SqlStrs = new string[IntConstants.GetIndex(195272)];
                    SqlStrs[IntConstants.GetIndex(195276)] = StringTable.GetString(1310476);
                    SqlStrs[IntConstants.GetIndex(195280)] = WorkContentWhere;
                    SqlStrs[IntConstants.GetIndex(195284)] = StringTable.GetString(1310932);
                    SqlStrs[IntConstants.GetIndex(195288)] = safeDate;
                    SqlStrs[IntConstants.GetIndex(195292)] = StringTable.GetString(1310971);
                    SqlStrs[IntConstants.GetIndex(195296)] = safeDate;
                    SqlStrs[IntConstants.GetIndex(195300)] = StringTable.GetString(4546);
                    SqlStrs[IntConstants.GetIndex(195304)] = WorkOperationWhere;
                    SqlStrs[IntConstants.GetIndex(195308)] = StringTable.GetString(1311165);
                    SqlStrs[IntConstants.GetIndex(195312)] = safeDate;
                    SqlStrs[IntConstants.GetIndex(195316)] = StringTable.GetString(1311541);
                    sqtext = string.Concat(SqlStrs);
                }
                else
                {
                    string[] SqlStrs = new string[IntConstants.GetIndex(195320)];
                    SqlStrs[IntConstants.GetIndex(195324)] = StringTable.GetString(1310476);
                    SqlStrs[IntConstants.GetIndex(195328)] = WorkContentWhere;
                    SqlStrs[IntConstants.GetIndex(195332)] = StringTable.GetString(1311703);
                    SqlStrs[IntConstants.GetIndex(195336)] = safeDate;
                    SqlStrs[IntConstants.GetIndex(195340)] = StringTable.GetString(1311740);
                    sqtext = string.Concat(SqlStrs);
                }
            }
            else
            {
                // This path uses a different leading fragment and leaves out WorkOperationWhere,
                // so only the content condition can narrow it by name.
                string[] SqlStrs = new string[IntConstants.GetIndex(195344)];
                SqlStrs[IntConstants.GetIndex(195348)] = StringTable.GetString(1312068);
                SqlStrs[IntConstants.GetIndex(195352)] = WorkContentWhere;
                SqlStrs[IntConstants.GetIndex(195356)] = StringTable.GetString(1311703);
                SqlStrs[IntConstants.GetIndex(195360)] = safeDate;
                SqlStrs[IntConstants.GetIndex(195364)] = StringTable.GetString(1312526);
                sqtext = string.Concat(SqlStrs);
            }
            
            // Only the SQL from the chosen branch is executed here. The lookup table is used only
            // to make that choice and is not returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sqtext), res);
        }
        
    }
}
