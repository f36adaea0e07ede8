/*
 * Four overrides of the ERPA8Top95 list queries, each assembling query text from StringTable
 * fragments, splicing in a second StringTable value and the caller's filter, then running it
 * against the database named by DbName. Every call builds a fresh StringBuilder and DataTable, so
 * calls share no state. The fragments are appended in sequence with no separators added by this
 * code, and strWhere always comes last.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95
    {
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            // QueryDataTable receives this empty table with the query text; the method returns
            // whatever that call returns.
            DataTable sourceTable = new DataTable();
            StringBuilder jsonStr = new StringBuilder();
            string accSet = "";
            // Each method reads a different StringTable entry here and splices it between fixed
            // fragments.
            accSet = StringTable.GetString(1498210);

            jsonStr.Append(StringTable.GetString(1252790));
            jsonStr.Append(StringTable.GetString(1253036));
            // strWhere is appended verbatim, so any keyword or spacing it needs must come from the
            // caller or the preceding fragment.
            jsonStr.Append(string.Concat(StringTable.GetString(1253332), accSet, StringTable.GetString(1253480), strWhere));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = new DataTable();
            StringBuilder jsonStr = new StringBuilder();
            string accSet = "";
            accSet = StringTable.GetString(1498247);

            jsonStr.Append(StringTable.GetString(1253707));
            jsonStr.Append(StringTable.GetString(1253973));
            // StringConcatenator3.Concat joins the pieces here; this query is spread over six
            // appends rather than one to three.
            jsonStr.Append(StringConcatenator3.Concat(StringTable.GetString(1254219), accSet));
            jsonStr.Append(StringTable.GetString(1254821));
            jsonStr.Append(StringTable.GetString(1254868));
            jsonStr.Append(StringConcatenator3.Concat(StringTable.GetString(1255082), strWhere));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = new DataTable();
            StringBuilder jsonStr = new StringBuilder();
            string accSet = "";
            accSet = StringTable.GetString(1498311);

            // The whole query is built in one concatenation: fixed text, accSet, fixed text, then
            // the filter.
            jsonStr.Append(string.Concat(StringTable.GetString(1256231), accSet, StringTable.GetString(1256495), strWhere));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(jsonStr), sourceTable);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable sourceTable = new DataTable();
            StringBuilder jsonStr = new StringBuilder();
            string accSet = "";
            accSet = StringTable.GetString(1498278);

            jsonStr.Append(StringTable.GetString(1255639));
            // accSet sits between two fixed fragments, and the filter follows in a separate
            // append.
            jsonStr.Append(string.Concat(StringTable.GetString(1255819), accSet, StringTable.GetString(1256087)));
            jsonStr.Append(StringConcatenator3.Concat(StringTable.GetString(1256116), strWhere));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(jsonStr), sourceTable);
        }
    }
}
