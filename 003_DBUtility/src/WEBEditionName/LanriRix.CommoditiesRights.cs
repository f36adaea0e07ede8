/*
 * Builds and runs SQL against the database selected by DBName, which each method resolves through
 * DbHelperSQL.getDataBase. The first method assembles a statement from string-table fragments and
 * column names, choosing its shape by the user id, a per-user lookup and ParId. The second fills
 * one format fragment with a type code and returns the matching rows. The third calls a stored
 * procedure with five parameters and turns its result into a 1 or 0 flag.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {

        /// <summary>
        ///   获取权限下的成分股
        /// </summary>
        public override DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string sql = "";
            string depName = "";
            //字段
            string ptype = "";
            string file5 = "";
            string file6 = "";
            string fileID = "";
            // Doubling each single quote lets the value sit inside a quoted SQL literal, so O'Neil
            // becomes O''Neil. A null id stays null, and string.Concat treats null as an empty
            // string.
            string safeUserId = UserId == null ? null : UserId.Replace("'", "''");
            string quotedParId = ParId == null ? null : ParId.Replace("'", "''");

            // A null ParId is not equal to "", so it also takes this branch and is concatenated as
            // nothing between the two fragments.
            if (ParId != "")
            {
                depName = string.Concat(StringTable.GetString(38662), quotedParId, StringTable.GetString(75));
            }
            // Only an exactly empty ParId gets this fixed fragment instead of a wrapped id.
            if (ParId == "")
            {
                depName = StringTable.GetString(38691);
            }

            // These four column fragments are reused by every branch below. ptype appears three
            // times in the two user-filtered statements and twice in the others.
            ptype = StringTable.GetString(897425);
            file5 = StringTable.GetString(897448);
            file6 = StringTable.GetString(897469);
            fileID = StringTable.GetString(897490);

            // A UserId equal to this fixed string skips the per-user lookup entirely. Its
            // statement filters by both the escaped user id and depName.
            if (UserId == StringTable.GetString(28256))
            {
                string[] array = new string[] {
                    StringTable.GetString(897509), file5,
                    StringTable.GetString(38866), fileID,
                    StringTable.GetString(897564), ptype,
                    StringTable.GetString(41250), ptype,
                    StringTable.GetString(38908), file6,
                    StringTable.GetString(38944), ptype,
                    StringTable.GetString(39094), safeUserId,
                    StringTable.GetString(39129), depName,
                    StringTable.GetString(897589)
                };
                sql = string.Concat(array);
            }
            else
            {
                // Any other user needs this scalar lookup, keyed by the escaped user id. Its
                // result decides which of the statement shapes below is built.
                string rightsSql = string.Concat(StringTable.GetString(39197), safeUserId, StringTable.GetString(39298));
                // Convert.ToString maps a null or DBNull scalar to an empty string, so a missing
                // row gives a string to compare rather than an exception.
                string unionUserStr = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(rightsSql, IntConstants.GetIndex(84420)));
                // Each of the two recognised lookup values branches again on ParId. A ParId equal
                // to the same fixed string tested against UserId builds a statement without
                // depName. Any other ParId has depName spliced in before the closing fragment.
                if (unionUserStr == StringTable.GetString(14008))
                {
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] array = new string[] {
                            StringTable.GetString(897509), file5,
                            StringTable.GetString(38866), fileID,
                            StringTable.GetString(38885), ptype,
                            StringTable.GetString(41250), ptype,
                            StringTable.GetString(38908), file6,
                            StringTable.GetString(897666)
                        };
                        sql = string.Concat(array);
                    }
                    else
                    {
                        string[] array = new string[] {
                            StringTable.GetString(897882), file5,
                            StringTable.GetString(38866), fileID,
                            StringTable.GetString(38885), ptype,
                            StringTable.GetString(41250), ptype,
                            StringTable.GetString(38908), file6,
                            StringTable.GetString(897935), depName,
                            StringTable.GetString(898044)
                        };
                        sql = string.Concat(array);
                    }
                }
                else if (unionUserStr == StringTable.GetString(39499))
                {
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] array = new string[] {
                            StringTable.GetString(897509), file5,
                            StringTable.GetString(38866), fileID,
                            StringTable.GetString(38885), ptype,
                            StringTable.GetString(41250), ptype,
                            StringTable.GetString(38908), file6,
                            StringTable.GetString(898121)
                        };
                        sql = string.Concat(array);
                    }
                    else
                    {
                        string[] array = new string[] {
                            StringTable.GetString(897509), file5,
                            StringTable.GetString(38866), fileID,
                            StringTable.GetString(38885), ptype,
                            StringTable.GetString(41250), ptype,
                            StringTable.GetString(38908), file6,
                            StringTable.GetString(898335), depName,
                            StringTable.GetString(898477)
                        };
                        sql = string.Concat(array);
                    }
                }
                else
                {
                    // Any other lookup result builds a statement filtered by the user id and
                    // depName. It is like the first branch but uses different joining fragments.
                    string[] array = new string[] {
                        StringTable.GetString(897509), file5,
                        StringTable.GetString(38866), fileID,
                        StringTable.GetString(38885), ptype,
                        StringTable.GetString(41250), ptype,
                        StringTable.GetString(38908), file6,
                        StringTable.GetString(39660), ptype,
                        StringTable.GetString(39094), safeUserId,
                        StringTable.GetString(898518), depName,
                        StringTable.GetString(898044)
                    };
                    sql = string.Concat(array);
                }
            }
            // Only the first table of the returned DataSet is handed back. Tables[0] throws if the
            // statement produced no result set.
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 根据PType获取主题成分股对应的那一组
        /// </summary>
        /// <param name="PtypeCode">PType类型</param>
        public override DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            // Quotes are doubled as above before the code is substituted into the format fragment.
            // A null code stays null.
            string safePtypeCode = PtypeCode == null ? null : PtypeCode.Replace("'", "''");
            StringBuilder sb = new StringBuilder();
            sb = sb.Append(SharedSlot088.FormatParam(StringTable.GetString(39818), safePtypeCode));
            string array = sb.ToString();

            // As in the list method, only the first result table is returned.
            return DbHelperSQL.getDataBase(DBName).Query(array).Tables[0];
        }

        /// <summary>
        /// 修改权限
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="PCode">版块代码</param>
        /// <param name="PZT">类型 0母 1子  </param>
        /// <param name="UserId">权限用户ID</param>
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            int result = 0;
            // csp travels as the first of five stored procedure parameters. The other four carry,
            // in order, the user id, PCode, PZT and EditionName, with their names taken from the
            // string table.
            string csp = StringTable.GetString(39968);
            IDataParameter[] sqlParameter = new IDataParameter[5];
            sqlParameter[0] = ParameterFactory.Create(StringTable.GetString(39971), csp);
            sqlParameter[1] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            sqlParameter[2] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            sqlParameter[3] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            sqlParameter[4] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The procedure runs against the resolved database's connection string. Any nonzero
            // value from NonQuery, negative included, becomes 1, so callers receive a success flag
            // rather than a row count.
            if ((DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), sqlParameter) != 0) == true)
            {
                result = 1;
            }
            else
            {
                // A zero result from NonQuery ends here as 0.
                result = 0;
            }
            return result;
        }
    }
}
