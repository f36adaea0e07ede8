/*
 * Builds and runs SQL for commodity rights: it reads a rights list, reads the commodities under a
 * category code, and changes the rights on one commodity. Query text is joined from fragments
 * fetched by numeric id from DataAccessHelpers.ResourceStrings. Array sizes and slot positions
 * come from DataAccessHelpers.IntConstants. Caller values are put into the text only after passing
 * through EscapeSqlLiteral. The list method chooses one of four query shapes from the user id and,
 * for other users, from a value read out of the user's database. Each method creates its own
 * DbHelperSQL from DBName, so the calls share no state.
 */
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 得到商品列表数据
        /// </summary>
        /// <param name="sqlWhere">查询条件</param>
        /// <param name="order">排序</param>
        /// <param name="ParId">商品ID</param>
        /// <param name="UserId">用户</param>
        ///<param name="DBName">用户数据库名称</param>
        /// <returns></returns>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Holds the final SQL text; every branch below assigns it before the single query at
            // the end runs.
            string _strsql = "";
            // Filter fragment chosen from ParId; each of the four query shapes splices it in just
            // before its closing fragment.
            string _where = "";
            string _hspm = "";
            string _jydj = "";
            string _gmmc = "";
            string _pplxs = "";
            // A ParId that is not exactly the empty string builds the filter from the escaped id
            // between two fixed fragments; a null ParId also enters here, because null != "" is
            // true.
            if (ParId != "")
            {
                _where = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(38662), EscapeSqlLiteral(ParId), DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // Only an exact empty string reaches this branch, which replaces the filter with a
            // fixed fragment that carries no id; the two conditions can never both hold.
            if (string.Equals(ParId, ""))
            {
                _where = DataAccessHelpers.ResourceStrings.GetString(38691);
            }

            // These four fragments are loaded once and reused across several slots of every shape,
            // some of them twice in one query, so changing one of these resources changes every
            // shape.
            _hspm = DataAccessHelpers.ResourceStrings.GetString(38728);
            _jydj = DataAccessHelpers.ResourceStrings.GetString(38749);
            _gmmc = DataAccessHelpers.ResourceStrings.GetString(38768);
            _pplxs = DataAccessHelpers.ResourceStrings.GetString(38787);

            // A UserId equal to this fixed resource value takes the first shape directly, without
            // the lookup in the user's database that the other path needs.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(38804)))
            {
                // Each slot is addressed through an IntConstants index rather than a literal
                // position, so the order of the fragments in the final text is set by those
                // constants and not by the order of these lines.
                string[] _parts = new string[DataAccessHelpers.IntConstants.GetIndex(41604)];
                _parts[DataAccessHelpers.IntConstants.GetIndex(41608)] = DataAccessHelpers.ResourceStrings.GetString(38815);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41612)] = _jydj;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41616)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41620)] = _pplxs;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41624)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41628)] = _hspm;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41632)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41636)] = _hspm;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41640)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41644)] = _gmmc;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41648)] = DataAccessHelpers.ResourceStrings.GetString(38944);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41652)] = _hspm;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41656)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                // The user id is concatenated into the text rather than bound as a parameter, so
                // it is escaped first.
                _parts[DataAccessHelpers.IntConstants.GetIndex(41660)] = EscapeSqlLiteral(UserId);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41664)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41668)] = _where;
                _parts[DataAccessHelpers.IntConstants.GetIndex(41672)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                _parts[DataAccessHelpers.IntConstants.GetIndex(41676)] = _pplxs;
                // The pieces are joined and then passed through string.Format with an argument
                // array whose elements are all null, so any in-range index placeholder in the
                // joined text formats as empty.
                _strsql = string.Format(string.Concat(_parts), new object[DataAccessHelpers.IntConstants.GetIndex(41680)]);
            }
            else
            {
                // For any other user, a lookup query is built from the escaped user id and run
                // against the user's own database; its single value selects the query shape below.
                string _userSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(39197), EscapeSqlLiteral(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null result into an empty string, so a missing row
                // still gives a string and the comparisons below do not throw.
                string _dbType = System.Convert.ToString(new DbHelperSQL(DBName).GetSingle(_userSql, DataAccessHelpers.IntConstants.GetIndex(41684)));

                // First named value: this shape does not embed the user id and uses the same
                // reused fragments as the next shape, in the same order.
                if (string.Equals(_dbType, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    string[] _parts = new string[DataAccessHelpers.IntConstants.GetIndex(41688)];
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41692)] = DataAccessHelpers.ResourceStrings.GetString(39341);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41696)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41700)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41704)] = _jydj;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41708)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41712)] = _pplxs;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41716)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41720)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41724)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41728)] = _gmmc;
                    // Besides the opening fragment, this piece ahead of the filter is the only
                    // slot that makes this shape differ from the next one.
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41732)] = DataAccessHelpers.ResourceStrings.GetString(39392);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41736)] = _where;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41740)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41744)] = _pplxs;
                    // This is the same join-and-format step as in the first shape; each shape
                    // sizes its own array and argument array from a separate IntConstants index.
                    _strsql = string.Format(string.Concat(_parts), new object[DataAccessHelpers.IntConstants.GetIndex(41748)]);
                }
                else if (string.Equals(_dbType, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    // Second named value: the layout matches the branch above, except for the
                    // opening fragment and the fragment placed before the filter.
                    string[] _parts = new string[DataAccessHelpers.IntConstants.GetIndex(41752)];
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41756)] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41760)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41764)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41768)] = _jydj;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41772)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41776)] = _pplxs;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41780)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41784)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41788)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41792)] = _gmmc;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41796)] = DataAccessHelpers.ResourceStrings.GetString(39555);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41800)] = _where;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41804)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41808)] = _pplxs;
                    _strsql = string.Format(string.Concat(_parts), new object[DataAccessHelpers.IntConstants.GetIndex(41812)]);
                }
                else
                {
                    // Any value that matches neither name ends up here. This shape starts like the
                    // second one, then, as in the first shape, adds the escaped user id between
                    // the same two fixed fragments.
                    string[] _parts = new string[DataAccessHelpers.IntConstants.GetIndex(41816)];
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41820)] = DataAccessHelpers.ResourceStrings.GetString(39502);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41824)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41828)] = DataAccessHelpers.ResourceStrings.GetString(38923);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41832)] = _jydj;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41836)] = DataAccessHelpers.ResourceStrings.GetString(38866);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41840)] = _pplxs;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41844)] = DataAccessHelpers.ResourceStrings.GetString(38885);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41848)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41852)] = DataAccessHelpers.ResourceStrings.GetString(38908);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41856)] = _gmmc;
                    // This fragment differs from the ones placed at this point in the two named
                    // shapes; after it, the user-id section follows exactly as in the first shape.
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41860)] = DataAccessHelpers.ResourceStrings.GetString(39660);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41864)] = _hspm;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41868)] = DataAccessHelpers.ResourceStrings.GetString(39094);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41872)] = EscapeSqlLiteral(UserId);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41876)] = DataAccessHelpers.ResourceStrings.GetString(39129);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41880)] = _where;
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41884)] = DataAccessHelpers.ResourceStrings.GetString(39176);
                    _parts[DataAccessHelpers.IntConstants.GetIndex(41888)] = _pplxs;
                    _strsql = string.Format(string.Concat(_parts), new object[DataAccessHelpers.IntConstants.GetIndex(41892)]);
                }
            }

            // Query returns a data set, and only the table at the IntConstants index is returned;
            // the helper is created for this one call.
            return new DbHelperSQL(DBName).Query(_strsql).Tables[DataAccessHelpers.IntConstants.GetIndex(41896)];
        }

        /// <summary>
        /// 得到商品
        /// </summary>
        /// <param name="PtypeCode">分类</param>
        ///<param name="DBName">用户数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder _StringBuilder = new StringBuilder();
            // The category code is escaped and formatted into a single fixed fragment, and that
            // one appended piece is the whole query.
            _StringBuilder = DataAccessHelpers.StringBuilderAppender.Append(_StringBuilder, SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(39818), EscapeSqlLiteral(PtypeCode)));

            // The builder is turned into text through SingletonHolder116.ToText, and that text is
            // run against DBName; one table of the result is returned.
            return new DbHelperSQL(DBName).Query(SingletonHolder116.ToText(_StringBuilder)).Tables[DataAccessHelpers.IntConstants.GetIndex(41900)];
        }

        /// <summary>
        /// 修改商品权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // This resource text is not run as SQL; it is passed as the value of the first
            // stored-procedure parameter.
            string _strSql = DataAccessHelpers.ResourceStrings.GetString(39968);
            // The caller's values here are bound as parameters instead of being concatenated, so
            // none of them go through EscapeSqlLiteral.
            IDataParameter[] parameters = new IDataParameter[DataAccessHelpers.IntConstants.GetIndex(41904)];
            parameters[DataAccessHelpers.IntConstants.GetIndex(41908)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), _strSql);
            parameters[DataAccessHelpers.IntConstants.GetIndex(41912)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            parameters[DataAccessHelpers.IntConstants.GetIndex(41916)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), PCode);
            parameters[DataAccessHelpers.IntConstants.GetIndex(41920)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT);
            // The slot each parameter fills is set by IntConstants, and each name comes from a
            // resource string, so the names must match what the procedure declares.
            parameters[DataAccessHelpers.IntConstants.GetIndex(41924)] = ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);

            // The procedure name is also a resource string; it runs with the connection string of
            // a new DbHelperSQL for DBName, and any nonzero result, negative ones included, takes
            // the first return value.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), parameters) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(41928);
            }
            else
            {
                // A result of exactly zero returns the other IntConstants value, so a caller can
                // tell the two outcomes apart only by comparing against these constants.
                return DataAccessHelpers.IntConstants.GetIndex(41932);
            }
        }
    }
}
