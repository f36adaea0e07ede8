/*
 * Builds and runs two operations against the database that DBName selects through
 * DbHelperSQL.getDataBase. GetWLTBankRights first derives a filter fragment from typeId and a
 * setting read from that database, then picks one of three command layouts based on UserId and a
 * scalar lookup, and returns one table of the query result. UpdateWLTBankRights passes its
 * arguments as named parameters to a stored procedure and turns the helper's return value into one
 * of two integer codes. Every SQL fragment, array size, slot and column position comes from
 * StringTable.GetString or IntConstants.GetIndex, so those tables fix the command text.
 */
using System.Linq;
using System.Text;
using System.Data;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // Every path of the UserId test below assigns cmdText, so the final query never runs
            // with this empty initial value.
            string cmdText = "";
            string strdacrwhere = "";
            string searchTables = "";
            string strsql = "";
            string strMY2 = "";
            string strMY3 = "";
            // A new, empty DataTable is passed here and no reference to it is kept; this runs
            // before any query.
            DataAccessInitializer.Initialize(new DataTable());
            // These two tests cover the empty and non-empty cases, so exactly one of them sets the
            // base filter. A null typeId counts as non-empty here, and string.Concat treats it as
            // empty text, but the later typeId.Length checks would throw on null, so callers must
            // pass a string.
            if (typeId != "")
            {
                strdacrwhere = string.Concat(StringTable.GetString(42143), typeId, StringTable.GetString(75));
            }
            if (typeId == "")
            {
                strdacrwhere = StringTable.GetString(42172);
            }
            // This setting query runs on every call, before the filter is finalised, so each call
            // makes at least two round trips to the database.
            string strsqlMY = StringTable.GetString(399676);
            DataTable dtMY = DbHelperSQL.getDataBase(DBName).Query(strsqlMY).Tables[IntConstants.GetIndex(26624)];
            // If the setting table has too few rows, control skips to the trailing else-if pair.
            // If the cell below is empty, none of the branches run and the base filter stays as it
            // is.
            if (dtMY.Rows.Count > IntConstants.GetIndex(26628))
            {
                if (!(dtMY.Rows[IntConstants.GetIndex(26632)][IntConstants.GetIndex(26636)].ToString() == ""))
                {
                    // The setting value chooses among three cases that share one pattern. When
                    // typeId equals a fixed value, a common fragment is appended to the base
                    // filter. When typeId is long enough, the filter is rebuilt around typeId and
                    // a case-specific suffix is added. Otherwise the filter is left unchanged.
                    if (dtMY.Rows[IntConstants.GetIndex(26640)][IntConstants.GetIndex(26644)].ToString() == StringTable.GetString(399816))
                    {
                        if (typeId == StringTable.GetString(28256))
                            strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(399829));
                        else if (typeId.Length >= IntConstants.GetIndex(26648))
                        {
                            // This assignment replaces the base filter from the typeId test above
                            // instead of extending it; only the appended suffix differs between
                            // the cases.
                            strdacrwhere = string.Concat(StringTable.GetString(399886), typeId, StringTable.GetString(399919));
                            strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(399966));
                        }
                    }
                    else if (dtMY.Rows[IntConstants.GetIndex(26652)][IntConstants.GetIndex(26656)].ToString() == StringTable.GetString(400288))
                    {
                        if (typeId == StringTable.GetString(28256))
                            strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(399829));
                        else if (typeId.Length >= IntConstants.GetIndex(26660))
                        {
                            strdacrwhere = string.Concat(StringTable.GetString(399886), typeId, StringTable.GetString(399919));
                            strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(400301));
                        }
                    }
                    else if (typeId == StringTable.GetString(28256))
                        strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(399829));
                    else if (typeId.Length >= IntConstants.GetIndex(26664))
                    {
                        strdacrwhere = string.Concat(StringTable.GetString(399886), typeId, StringTable.GetString(399919));
                        strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(400623));
                    }
                }
            }
            else if (typeId == StringTable.GetString(28256))
                strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(399829));
            else if (typeId.Length >= IntConstants.GetIndex(26668))
            {
                strdacrwhere = string.Concat(StringTable.GetString(399886), typeId, StringTable.GetString(399919));
                strdacrwhere = StringConcatenator3.Concat(strdacrwhere, StringTable.GetString(400947));
            }
            // These four fragments are shared by all three command layouts. searchTables appears
            // in several slots of each layout.
            searchTables = StringTable.GetString(401463);
            strsql = StringTable.GetString(42263);
            strMY2 = StringTable.GetString(38768);
            strMY3 = StringTable.GetString(38787);
            // A UserId equal to this fixed value picks its layout directly, with no per-user
            // lookup. This layout embeds UserId and ends with the filter.
            if (UserId == StringTable.GetString(38804))
            {
                // string.Concat joins the array in slot order and turns null slots into empty
                // text. The order of the final command therefore depends on the IntConstants slot
                // values, not on the order of these assignments.
                string[] pieces = new string[IntConstants.GetIndex(26672)];
                pieces[IntConstants.GetIndex(26676)] = StringTable.GetString(401484);
                pieces[IntConstants.GetIndex(26680)] = strsql;
                pieces[IntConstants.GetIndex(26684)] = StringTable.GetString(401519);
                pieces[IntConstants.GetIndex(26688)] = strMY3;
                pieces[IntConstants.GetIndex(26692)] = StringTable.GetString(44987);
                pieces[IntConstants.GetIndex(26696)] = searchTables;
                pieces[IntConstants.GetIndex(26700)] = StringTable.GetString(401552);
                pieces[IntConstants.GetIndex(26704)] = searchTables;
                pieces[IntConstants.GetIndex(26708)] = StringTable.GetString(401569);
                pieces[IntConstants.GetIndex(26712)] = strMY2;
                pieces[IntConstants.GetIndex(26716)] = StringTable.GetString(401584);
                pieces[IntConstants.GetIndex(26720)] = searchTables;
                pieces[IntConstants.GetIndex(26724)] = StringTable.GetString(41440);
                pieces[IntConstants.GetIndex(26728)] = UserId;
                pieces[IntConstants.GetIndex(26732)] = StringTable.GetString(401742);
                pieces[IntConstants.GetIndex(26736)] = strdacrwhere;
                cmdText = string.Concat(pieces);
            }
            else
            {
                // The scalar lookup is keyed on UserId, and its result picks one of the three
                // remaining layouts.
                string sql = string.Concat(StringTable.GetString(45234), UserId, StringTable.GetString(39298));
                // Convert.ToString turns a null or DBNull result into an empty string. A missing
                // row therefore falls to the last branch, unless one of the two compared values is
                // itself empty.
                string str = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sql, IntConstants.GetIndex(26740)));

                if (str == StringTable.GetString(14008))
                {
                    // This layout and the next one are built the same way except for one fragment
                    // before the filter. Neither embeds UserId.
                    string[] pieces = new string[IntConstants.GetIndex(26744)];
                    pieces[IntConstants.GetIndex(26748)] = StringTable.GetString(51238);
                    pieces[IntConstants.GetIndex(26752)] = strsql;
                    pieces[IntConstants.GetIndex(26756)] = StringTable.GetString(401519);
                    pieces[IntConstants.GetIndex(26760)] = strMY3;
                    pieces[IntConstants.GetIndex(26764)] = StringTable.GetString(401789);
                    pieces[IntConstants.GetIndex(26768)] = searchTables;
                    pieces[IntConstants.GetIndex(26772)] = StringTable.GetString(401552);
                    pieces[IntConstants.GetIndex(26776)] = searchTables;
                    pieces[IntConstants.GetIndex(26780)] = StringTable.GetString(401569);
                    pieces[IntConstants.GetIndex(26784)] = strMY2;
                    pieces[IntConstants.GetIndex(26788)] = StringTable.GetString(401814);
                    pieces[IntConstants.GetIndex(26792)] = strdacrwhere;
                    cmdText = string.Concat(pieces);
                }
                else if (str == StringTable.GetString(39499))
                {
                    string[] pieces = new string[IntConstants.GetIndex(26796)];
                    pieces[IntConstants.GetIndex(26800)] = StringTable.GetString(51238);
                    pieces[IntConstants.GetIndex(26804)] = strsql;
                    pieces[IntConstants.GetIndex(26808)] = StringTable.GetString(401519);
                    pieces[IntConstants.GetIndex(26812)] = strMY3;
                    pieces[IntConstants.GetIndex(26816)] = StringTable.GetString(401789);
                    pieces[IntConstants.GetIndex(26820)] = searchTables;
                    pieces[IntConstants.GetIndex(26824)] = StringTable.GetString(401552);
                    pieces[IntConstants.GetIndex(26828)] = searchTables;
                    pieces[IntConstants.GetIndex(26832)] = StringTable.GetString(401569);
                    pieces[IntConstants.GetIndex(26836)] = strMY2;
                    pieces[IntConstants.GetIndex(26840)] = StringTable.GetString(401927);
                    pieces[IntConstants.GetIndex(26844)] = strdacrwhere;
                    cmdText = string.Concat(pieces);
                }
                else
                {
                    // This last layout follows the fixed-user layout, with two different
                    // fragments, and again embeds UserId before the filter.
                    string[] pieces = new string[IntConstants.GetIndex(26848)];
                    pieces[IntConstants.GetIndex(26852)] = StringTable.GetString(51238);
                    pieces[IntConstants.GetIndex(26856)] = strsql;
                    pieces[IntConstants.GetIndex(26860)] = StringTable.GetString(401519);
                    pieces[IntConstants.GetIndex(26864)] = strMY3;
                    pieces[IntConstants.GetIndex(26868)] = StringTable.GetString(402040);
                    pieces[IntConstants.GetIndex(26872)] = searchTables;
                    pieces[IntConstants.GetIndex(26876)] = StringTable.GetString(401552);
                    pieces[IntConstants.GetIndex(26880)] = searchTables;
                    pieces[IntConstants.GetIndex(26884)] = StringTable.GetString(401569);
                    pieces[IntConstants.GetIndex(26888)] = strMY2;
                    pieces[IntConstants.GetIndex(26892)] = StringTable.GetString(402071);
                    pieces[IntConstants.GetIndex(26896)] = searchTables;
                    pieces[IntConstants.GetIndex(26900)] = StringTable.GetString(41440);
                    pieces[IntConstants.GetIndex(26904)] = UserId;
                    pieces[IntConstants.GetIndex(26908)] = StringTable.GetString(401742);
                    pieces[IntConstants.GetIndex(26912)] = strdacrwhere;
                    cmdText = string.Concat(pieces);
                }
            }
            // The built text runs against the same database, and only the table at the
            // IntConstants index is returned.
            return DbHelperSQL.getDataBase(DBName).Query(cmdText).Tables[IntConstants.GetIndex(26916)];
        }

        /// <summary>
        /// Runs a stored procedure with five named parameters and reports the outcome as one of two
        /// integer codes.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // This StringTable text is not executed here. It becomes the value of the first
            // parameter, while the procedure name comes from a separate StringTable entry.
            string cmdText = StringTable.GetString(7942);
            // The array size and slots come from IntConstants, so any slot left unassigned is
            // passed to the helper as null.
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(26920)];
            parameters[IntConstants.GetIndex(26924)] = ParameterFactory.Create(StringTable.GetString(39971), cmdText);
            parameters[IntConstants.GetIndex(26928)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(26932)] = ParameterFactory.Create(StringTable.GetString(40009), AtypeId);
            parameters[IntConstants.GetIndex(26936)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(26940)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // Any nonzero result from NonQuery, including a negative one, maps to the first code.
            // Only an exact zero maps to the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
                return IntConstants.GetIndex(26944);
            else
                return IntConstants.GetIndex(26948);
        }
    }
}
