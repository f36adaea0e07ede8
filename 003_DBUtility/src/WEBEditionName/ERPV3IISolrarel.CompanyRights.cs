/*
 * Builds and runs permission queries against the database named by DBName for the ERPV3IISolrarel
 * edition class. GetWTCompaniesRights assembles a SQL statement from fixed text fragments plus the
 * edition, audit-type and object-name fragments, and returns one table from the result. It picks
 * among four templates: one for a single fixed user id, and three others chosen by a value it
 * first looks up for the user. UpdateWLTCompaniesRights sends its values as parameters to a stored
 * procedure and reports whether any rows were affected.
 */
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 顶级版本
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 获取当前版本用户的权限信息
        /// <summary>
        /// 获取当前版本用户的权限信息
        /// </summary>
        public override DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // These locals are filled in order below and then spliced into whichever template the
            // user branch picks; the same fragment values serve all four branches.
            string sql = "";
            string sql_ParId = "";
            string sql_EditionName = "";
            string sql_AuditType = "";
            string obj_WTMonitorObjSet = "";
            string obj_WTMComRights = "";
            // A null ParId also enters this branch, because null differs from the empty string;
            // string.Concat then treats the null as empty text.
            if (ParId != "")
            {
                sql_ParId = string.Concat(StringTable.GetString(40111), ParId, StringTable.GetString(75));
            }
            // The two tests together cover every case, so sql_ParId always holds exactly one of
            // the two fragments before any template is built.
            if (ParId == "")
            {
                sql_ParId = StringTable.GetString(40140);
            }
            sql_EditionName = StringTable.GetString(40177);
            sql_AuditType = StringTable.GetString(40198);
            obj_WTMonitorObjSet = StringTable.GetString(38768);
            obj_WTMComRights = StringTable.GetString(38787);
            // One fixed user id skips the lookup query entirely and gets its own template, which
            // places the raw UserId into the statement.
            if (UserId == StringTable.GetString(38804))
            {
                // The array length and every slot position come from IntConstants, so adding a
                // fragment means changing the length and adding a matching index entry together.
                string[] strs = new string[IntConstants.GetIndex(41936)];
                strs[IntConstants.GetIndex(41940)] = StringTable.GetString(40217);
                strs[IntConstants.GetIndex(41944)] = sql_EditionName;
                strs[IntConstants.GetIndex(41948)] = StringTable.GetString(40266);
                strs[IntConstants.GetIndex(41952)] = sql_AuditType;
                strs[IntConstants.GetIndex(41956)] = StringTable.GetString(38866);
                strs[IntConstants.GetIndex(41960)] = obj_WTMComRights;
                strs[IntConstants.GetIndex(41964)] = StringTable.GetString(38885);
                strs[IntConstants.GetIndex(41968)] = sql_EditionName;
                strs[IntConstants.GetIndex(41972)] = StringTable.GetString(38908);
                strs[IntConstants.GetIndex(41976)] = obj_WTMonitorObjSet;
                strs[IntConstants.GetIndex(41980)] = StringTable.GetString(40285);
                strs[IntConstants.GetIndex(41984)] = sql_EditionName;
                strs[IntConstants.GetIndex(41988)] = StringTable.GetString(40433);
                strs[IntConstants.GetIndex(41992)] = UserId;
                strs[IntConstants.GetIndex(41996)] = StringTable.GetString(40470);
                strs[IntConstants.GetIndex(42000)] = sql_ParId;
                strs[IntConstants.GetIndex(42004)] = StringTable.GetString(39176);
                strs[IntConstants.GetIndex(42008)] = obj_WTMComRights;
                // string.Format needs the joined text to be valid format syntax. The argument
                // array is freshly allocated, so its entries are null and any placeholder formats
                // as empty text.
                sql = string.Format(string.Concat(strs), new object[IntConstants.GetIndex(42012)]);
            }
            else
            {
                // This builds a lookup statement for the user with the id escaped, and the scalar
                // it returns decides which of the three remaining templates is used.
                string sql_P25 = string.Concat(StringTable.GetString(40517), EscapeSqlLiteral(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null scalar into an empty string, so a user with no
                // matching row still goes through the comparisons below and normally ends in the
                // final else.
                string sqlTL = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sql_P25, IntConstants.GetIndex(42016)));
                // The first two branches share the same fragments except for the text placed
                // before sql_ParId. Neither inserts the user id, so their queries are not narrowed
                // by user.
                if (sqlTL == StringTable.GetString(14008))
                {
                    string[] strs = new string[IntConstants.GetIndex(42020)];
                    strs[IntConstants.GetIndex(42024)] = StringTable.GetString(40618);
                    strs[IntConstants.GetIndex(42028)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42032)] = StringTable.GetString(40266);
                    strs[IntConstants.GetIndex(42036)] = sql_AuditType;
                    strs[IntConstants.GetIndex(42040)] = StringTable.GetString(38866);
                    strs[IntConstants.GetIndex(42044)] = obj_WTMComRights;
                    strs[IntConstants.GetIndex(42048)] = StringTable.GetString(38885);
                    strs[IntConstants.GetIndex(42052)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42056)] = StringTable.GetString(38908);
                    strs[IntConstants.GetIndex(42060)] = obj_WTMonitorObjSet;
                    strs[IntConstants.GetIndex(42064)] = StringTable.GetString(40669);
                    strs[IntConstants.GetIndex(42068)] = sql_ParId;
                    strs[IntConstants.GetIndex(42072)] = StringTable.GetString(39176);
                    strs[IntConstants.GetIndex(42076)] = obj_WTMComRights;
                    sql = string.Format(string.Concat(strs), new object[IntConstants.GetIndex(42080)]);
                }
                else if (sqlTL == StringTable.GetString(39499))
                {
                    // Apart from the fragment in the slot before sql_ParId, this branch matches
                    // the previous one slot for slot.
                    string[] strs = new string[IntConstants.GetIndex(42084)];
                    strs[IntConstants.GetIndex(42088)] = StringTable.GetString(40618);
                    strs[IntConstants.GetIndex(42092)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42096)] = StringTable.GetString(40266);
                    strs[IntConstants.GetIndex(42100)] = sql_AuditType;
                    strs[IntConstants.GetIndex(42104)] = StringTable.GetString(38866);
                    strs[IntConstants.GetIndex(42108)] = obj_WTMComRights;
                    strs[IntConstants.GetIndex(42112)] = StringTable.GetString(38885);
                    strs[IntConstants.GetIndex(42116)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42120)] = StringTable.GetString(38908);
                    strs[IntConstants.GetIndex(42124)] = obj_WTMonitorObjSet;
                    strs[IntConstants.GetIndex(42128)] = StringTable.GetString(40776);
                    strs[IntConstants.GetIndex(42132)] = sql_ParId;
                    strs[IntConstants.GetIndex(42136)] = StringTable.GetString(39176);
                    strs[IntConstants.GetIndex(42140)] = obj_WTMComRights;
                    sql = string.Format(string.Concat(strs), new object[IntConstants.GetIndex(42144)]);
                }
                else
                {
                    // The fallback template is the only lookup branch that filters by the escaped
                    // UserId, placed between an extra edition fragment and the ParId fragment.
                    string[] strs = new string[IntConstants.GetIndex(42148)];
                    strs[IntConstants.GetIndex(42152)] = StringTable.GetString(40881);
                    strs[IntConstants.GetIndex(42156)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42160)] = StringTable.GetString(40266);
                    strs[IntConstants.GetIndex(42164)] = sql_AuditType;
                    strs[IntConstants.GetIndex(42168)] = StringTable.GetString(38866);
                    strs[IntConstants.GetIndex(42172)] = obj_WTMComRights;
                    strs[IntConstants.GetIndex(42176)] = StringTable.GetString(38885);
                    strs[IntConstants.GetIndex(42180)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42184)] = StringTable.GetString(38908);
                    strs[IntConstants.GetIndex(42188)] = obj_WTMonitorObjSet;
                    strs[IntConstants.GetIndex(42192)] = StringTable.GetString(40932);
                    strs[IntConstants.GetIndex(42196)] = sql_EditionName;
                    strs[IntConstants.GetIndex(42200)] = StringTable.GetString(39094);
                    strs[IntConstants.GetIndex(42204)] = EscapeSqlLiteral(UserId);
                    strs[IntConstants.GetIndex(42208)] = StringTable.GetString(40470);
                    strs[IntConstants.GetIndex(42212)] = sql_ParId;
                    strs[IntConstants.GetIndex(42216)] = StringTable.GetString(39176);
                    strs[IntConstants.GetIndex(42220)] = obj_WTMComRights;
                    sql = string.Format(string.Concat(strs), new object[IntConstants.GetIndex(42224)]);
                }
            }
            // The query runs on the same database that was chosen by DBName for the lookup, and a
            // single table is taken from the resulting DataSet by index.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(42228)];
        }
        #endregion

        #region 修改顶级版本的账套权限
        /// <summary>
        /// 修改顶级版本的账套权限
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // This text is sent as the value of the first procedure parameter, not as the command
            // to run; the procedure name is passed separately to NonQuery.
            string strSql = StringTable.GetString(41090);
            // The parameter count and slot positions come from IntConstants, so the array size
            // must match the five assignments that follow.
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(42232)];
            parameters[IntConstants.GetIndex(42236)] = ParameterFactory.Create(StringTable.GetString(39971), strSql);
            parameters[IntConstants.GetIndex(42240)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(42244)] = ParameterFactory.Create(StringTable.GetString(40009), BCode);
            parameters[IntConstants.GetIndex(42248)] = ParameterFactory.Create(StringTable.GetString(40028), BZT);
            parameters[IntConstants.GetIndex(42252)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The stored procedure runs over the connection string of the database named by
            // DBName. Any nonzero count from NonQuery takes the first return, and a count of zero
            // falls through to the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(42256);
            }
            return IntConstants.GetIndex(42260);
        }
        #endregion
    }
}
