/*
 * Builds SQL text from fragments in StringTable, runs it against the database chosen by DBName,
 * and returns a DataTable of commodity rights or of the commodities in one group; it also calls a
 * stored procedure to update rights. GetWLTCommoditiesRightsList first sets the table text and the
 * four column fragments, then picks one of four query shapes from UserId and a per-user lookup.
 * Caller values put into the SQL text pass through EscapeSqlValue, while
 * UpdateWLTCommoditiesRights passes its values as stored-procedure parameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8前90名类
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取品种品名权限列表
        /// </summary>
        /// <param name="sqlWhere">品类和品名筛选条件</param>
        /// <param name="order">排序</param>
        /// <param name="ParId">服务Id</param>
        /// <param name="UserId">用户ID</param>
        /// <param name="DBName">主库名</param>
        public override System.Data.DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";

            string strTableName = "";

            string strColumnAs = "";

            string strColumnNameAs = "";

            string strColumnMax = "";

            string strColumnSqlMax = "";

            // A non-empty ParId is escaped and placed between two fixed fragments; a null ParId
            // also enters here, and because EscapeSqlValue returns null and string.Concat treats
            // null as empty, it yields the two fragments joined with nothing between them.
            if (ParId != "")
            {
                strTableName = string.Concat(StringTable.GetString(38662), EscapeSqlValue(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                strTableName = StringTable.GetString(38691);
            }

            // These four column fragments are shared by every branch below and appended at
            // different positions in each query shape.
            strColumnMax = StringTable.GetString(38728);
            strColumnSqlMax = StringTable.GetString(38749);
            strColumnAs = StringTable.GetString(38768);
            strColumnNameAs = StringTable.GetString(38787);

            // A UserId equal to this fixed string skips the per-user lookup and builds its query
            // directly.
            if (UserId == StringTable.GetString(38804))
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(StringTable.GetString(38815));
                builder.Append(strColumnSqlMax);
                builder.Append(StringTable.GetString(38866));
                builder.Append(strColumnNameAs);
                builder.Append(StringTable.GetString(38885));
                builder.Append(strColumnMax);
                builder.Append(StringTable.GetString(38908));
                builder.Append(strColumnMax);
                builder.Append(StringTable.GetString(38923));
                builder.Append(strColumnAs);
                builder.Append(StringTable.GetString(38944));
                builder.Append(strColumnMax);
                builder.Append(StringTable.GetString(39094));
                // Here UserId equals the fixed string matched above, so the appended text is
                // known.
                builder.Append(UserId);
                builder.Append(StringTable.GetString(39129));
                builder.Append(strTableName);
                builder.Append(StringTable.GetString(39176));
                builder.Append(strColumnNameAs);
                // The format arguments are an array of nulls whose length comes from IntConstants,
                // so every placeholder formats as empty; a placeholder index beyond that length,
                // or an unpaired brace in the fragments, throws FormatException.
                strSql = string.Format(builder.ToString(), new object[IntConstants.GetIndex(8000)]);
            }
            else
            {
                // Escaped once and reused in both the lookup query and the last branch, e.g. a'b
                // becomes a''b.
                string safeUserId = EscapeSqlValue(UserId);

                string sck = string.Concat(StringTable.GetString(39197), safeUserId, StringTable.GetString(39298));

                // Convert.ToString turns a null scalar into an empty string, and that string is
                // compared against the two fixed values below.
                string SJCPeZhi = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sck, IntConstants.GetIndex(8004)));
                // The three branches differ in their opening fragment and in the fragment placed
                // before the table text.
                if (SJCPeZhi == StringTable.GetString(14008))
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(StringTable.GetString(39341));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38923));
                    builder.Append(strColumnSqlMax);
                    builder.Append(StringTable.GetString(38866));
                    builder.Append(strColumnNameAs);
                    builder.Append(StringTable.GetString(38885));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38908));
                    builder.Append(strColumnAs);
                    builder.Append(StringTable.GetString(39392));
                    builder.Append(strTableName);
                    builder.Append(StringTable.GetString(39176));
                    builder.Append(strColumnNameAs);
                    strSql = string.Format(builder.ToString(), new object[IntConstants.GetIndex(8068)]);
                }
                else if (SJCPeZhi == StringTable.GetString(39499))
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(StringTable.GetString(39502));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38923));
                    builder.Append(strColumnSqlMax);
                    builder.Append(StringTable.GetString(38866));
                    builder.Append(strColumnNameAs);
                    builder.Append(StringTable.GetString(38885));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38908));
                    builder.Append(strColumnAs);
                    builder.Append(StringTable.GetString(39555));
                    builder.Append(strTableName);
                    builder.Append(StringTable.GetString(39176));
                    builder.Append(strColumnNameAs);
                    strSql = string.Format(builder.ToString(), new object[IntConstants.GetIndex(8132)]);
                }
                else
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append(StringTable.GetString(39502));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38923));
                    builder.Append(strColumnSqlMax);
                    builder.Append(StringTable.GetString(38866));
                    builder.Append(strColumnNameAs);
                    builder.Append(StringTable.GetString(38885));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(38908));
                    builder.Append(strColumnAs);
                    builder.Append(StringTable.GetString(39660));
                    builder.Append(strColumnMax);
                    builder.Append(StringTable.GetString(39094));
                    builder.Append(safeUserId);
                    builder.Append(StringTable.GetString(39129));
                    builder.Append(strTableName);
                    builder.Append(StringTable.GetString(39176));
                    builder.Append(strColumnNameAs);
                    strSql = string.Format(builder.ToString(), new object[IntConstants.GetIndex(8212)]);
                }
            }

            // Query returns a DataSet, and the table at the index from IntConstants is returned as
            // is.
            DataTable dtresult = DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(8216)];
            return dtresult;

        }

        /// <summary>
        /// 根据品种品名分类获取品名
        /// </summary>
        /// <param name="PtypeCode">品类分类</param>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // PtypeCode is escaped before FormatParam puts it into the fixed query text.
            strSql.Append(SharedSlot088.FormatParam(StringTable.GetString(39818), EscapeSqlValue(PtypeCode)));
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[IntConstants.GetIndex(8220)];
        }


        /// <summary>
        /// Sends five parameters to a stored procedure and maps the reply to one of two constant
        /// codes.
        /// </summary>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string sck = StringTable.GetString(39968);
            // The array length comes from IntConstants and must be at least five, or the
            // assignment to p[4] throws IndexOutOfRangeException; any extra slots stay null.
            IDataParameter[] p = new IDataParameter[IntConstants.GetIndex(8224)];
            // The first parameter carries fixed text, not a caller value.
            p[0] = ParameterFactory.Create(StringTable.GetString(39971), sck);
            p[1] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            p[2] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            p[3] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            p[4] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // Any nonzero return from NonQuery counts as success, negative values included; only
            // zero selects the second code.
            bool res = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), p) != 0;
            if (res)
            {
                return IntConstants.GetIndex(8248);
            }
            else
            {
                return IntConstants.GetIndex(8252);
            }
        }

        /// <summary>
        /// Doubles each single quote so that a value placed inside a quoted SQL literal cannot end
        /// that literal early, and returns null for null input.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
