/*
 * Builds and runs SQL for bank rights, and saves rights through a stored procedure. Every SQL
 * fragment, parameter name and numeric constant comes from DataAccessHelpers lookups by integer
 * id. GetWLTBankRights first works out a filter clause from typeId. It then joins that clause onto
 * one of several fragment layouts, chosen by UserId and, for other users, by a scalar lookup.
 * UpdateWLTBankRights sends five named parameters to a procedure and maps the affected-row count
 * to one of two constants.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader:BaseWEBEditionName
    {
        /// <summary>
        /// The statement is assembled as plain text, so caller values go in only through
        /// EscapeSqlValue. Both the scalar lookup and the final query open their own DbHelperSQL on
        /// DBName. The result is the table at a fixed index of the returned set.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId,string UserId,string aparidd,string type,string DBName)
        {
            string sql = "";
            string createby = "";
            string type1 = "";
            string typeIds = "";
            string gx = "";
            string aparType = "";
            // This formatted clause survives only when no later branch replaces it. That happens
            // for a typeId whose length is within the limit but matches none of the three special
            // values.
            if (typeId != "")
            {
                createby = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), EscapeSqlValue(typeId), DataAccessHelpers.ResourceStrings.GetString(75));
            }

            // This condition and the next one are the same. An empty typeId, or the special value,
            // ends up as fragment 660516 followed by fragment 660555.
            if (typeId == "" || typeId == DataAccessHelpers.ResourceStrings.GetString(28256))
            {
                createby = DataAccessHelpers.ResourceStrings.GetString(660516);
            }

            if (typeId == "" || typeId == DataAccessHelpers.ResourceStrings.GetString(28256))
            {
                createby = string.Concat(createby, DataAccessHelpers.ResourceStrings.GetString(660555));
            }
            else if (typeId.Length <= DataAccessHelpers.IntConstants.GetIndex(101740))
            {
                // Each of these three fixed values swaps the escaped-typeId clause for a
                // ready-made clause. A null typeId cannot get this far, because the Length check
                // above would throw.
                if (typeId == DataAccessHelpers.ResourceStrings.GetString(38804))
                {
                    createby = DataAccessHelpers.ResourceStrings.GetString(660723);
                }
                else if (typeId == DataAccessHelpers.ResourceStrings.GetString(660909))
                {
                    createby = DataAccessHelpers.ResourceStrings.GetString(660920);
                }
                else if (typeId == DataAccessHelpers.ResourceStrings.GetString(661033))
                {
                    createby = DataAccessHelpers.ResourceStrings.GetString(661044);
                }
            }
            else
            {
                // Longer typeIds use the same format as the first clause, but with fragment 3626
                // as the suffix instead of fragment 75.
                createby = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), EscapeSqlValue(typeId), DataAccessHelpers.ResourceStrings.GetString(3626));
            }

            // These four fragments are shared by every layout below. In the fourteen-part layouts,
            // type1 appears twice.
            type1 = DataAccessHelpers.ResourceStrings.GetString(401463);
            typeIds = DataAccessHelpers.ResourceStrings.GetString(42263);
            gx = DataAccessHelpers.ResourceStrings.GetString(38768);
            aparType = DataAccessHelpers.ResourceStrings.GetString(38787);
            // When UserId equals the special value, the query takes the fourteen-part layout at
            // once and needs no database round trip. The escaped UserId sits between fragments
            // 41440 and 401742, and createby comes last.
            if (UserId == DataAccessHelpers.ResourceStrings.GetString(28256))
            {
                string[] fcc = new string[14];
                fcc[0] = DataAccessHelpers.ResourceStrings.GetString(401484);
                fcc[1] = typeIds;
                fcc[2] = DataAccessHelpers.ResourceStrings.GetString(401519);
                fcc[3] = aparType;
                fcc[4] = DataAccessHelpers.ResourceStrings.GetString(44987);
                fcc[5] = type1;
                fcc[6] = DataAccessHelpers.ResourceStrings.GetString(44949);
                fcc[7] = gx;
                fcc[8] = DataAccessHelpers.ResourceStrings.GetString(661161);
                fcc[9] = type1;
                fcc[10] = DataAccessHelpers.ResourceStrings.GetString(41440);
                fcc[11] = EscapeSqlValue(UserId);
                fcc[12] = DataAccessHelpers.ResourceStrings.GetString(401742);
                fcc[13] = createby;
                sql = string.Concat(fcc);
            }
            else
            {
                // Scalar lookup keyed on the escaped UserId. Its text result selects which of the
                // three layouts below is used.
                string s = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(45234), EscapeSqlValue(UserId), DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null result into an empty string. That empty string is
                // then compared like any other value, so it falls into the final branch unless it
                // matches one of the two fragments.
                string sqlf = Convert.ToString(new DbHelperSQL(DBName).GetSingle(s, DataAccessHelpers.IntConstants.GetIndex(101804)));

                // The first two layouts differ only in fragment 8. They leave UserId out of the
                // statement, so only createby narrows the rows.
                if (sqlf == DataAccessHelpers.ResourceStrings.GetString(14008))
                {
                    string[] fcc = new string[10];
                    fcc[0] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    fcc[1] = typeIds;
                    fcc[2] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    fcc[3] = aparType;
                    fcc[4] = DataAccessHelpers.ResourceStrings.GetString(401789);
                    fcc[5] = type1;
                    fcc[6] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    fcc[7] = gx;
                    fcc[8] = DataAccessHelpers.ResourceStrings.GetString(661315);
                    fcc[9] = createby;
                    sql = string.Concat(fcc);
                }
                else if (sqlf == DataAccessHelpers.ResourceStrings.GetString(39499))
                {
                    string[] fcc = new string[10];
                    fcc[0] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    fcc[1] = typeIds;
                    fcc[2] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    fcc[3] = aparType;
                    fcc[4] = DataAccessHelpers.ResourceStrings.GetString(401789);
                    fcc[5] = type1;
                    fcc[6] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    fcc[7] = gx;
                    fcc[8] = DataAccessHelpers.ResourceStrings.GetString(661424);
                    fcc[9] = createby;
                    sql = string.Concat(fcc);
                }
                else
                {
                    // The fallback layout repeats the structure of the special-user case and
                    // embeds UserId again. Its fragments at 0, 4 and 8 are different ones.
                    string[] fcc = new string[14];
                    fcc[0] = DataAccessHelpers.ResourceStrings.GetString(51238);
                    fcc[1] = typeIds;
                    fcc[2] = DataAccessHelpers.ResourceStrings.GetString(401519);
                    fcc[3] = aparType;
                    fcc[4] = DataAccessHelpers.ResourceStrings.GetString(402040);
                    fcc[5] = type1;
                    fcc[6] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    fcc[7] = gx;
                    fcc[8] = DataAccessHelpers.ResourceStrings.GetString(661533);
                    fcc[9] = type1;
                    fcc[10] = DataAccessHelpers.ResourceStrings.GetString(41440);
                    fcc[11] = EscapeSqlValue(UserId);
                    fcc[12] = DataAccessHelpers.ResourceStrings.GetString(401742);
                    fcc[13] = createby;
                    sql = string.Concat(fcc);
                }
            }
            // Query runs the text exactly as assembled. If no branch above set sql, it is still
            // the empty string.
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(101956)];
        }

        /// <summary>
        /// Saves rights by calling a stored procedure with five parameters. The caller gets one of
        /// two integer constants, not the raw affected-row count.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName,string AtypeId,string PZT,string UserId,string DBName)
        {
            // This resource text is not run as a command. It is sent as the value of the first
            // procedure parameter.
            string sql = DataAccessHelpers.ResourceStrings.GetString(7942);

            IDataParameter[] paraf2 = new IDataParameter[5];
            paraf2[0] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39971), sql);
            paraf2[1] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(39992), UserId);
            paraf2[2] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40009), AtypeId);
            paraf2[3] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40028), PZT);
            paraf2[4] = Support.ParameterFactory.Create(DataAccessHelpers.ResourceStrings.GetString(40043), EditionName);
            // Any non-zero count from NonQuery gives the first constant. A zero count falls
            // through to the second.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, DataAccessHelpers.ResourceStrings.GetString(40068), paraf2) != 0)
            {
                return DataAccessHelpers.IntConstants.GetIndex(101984);
            }
            return DataAccessHelpers.IntConstants.GetIndex(101988);
        }
    }
}
