/*
 * Builds and runs the query that lists the companies a user may view, and updates those rights
 * through a stored procedure. GetWTCompaniesRights assembles one SQL text from fixed table
 * fragments, the escaped UserId and a filter that depends on ParId. It picks one of six layouts:
 * first by comparing UserId with a fixed table string, then by a per-user value read from the
 * database, then by ParId. It runs the text against the database named by DBName and returns one
 * table of the result. UpdateWLTCompaniesRights passes its arguments to a stored procedure and
 * maps the procedure's count to one of two constants, with no state shared between the methods.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 可查看的公司权限
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 可查看的公司权限 SQL
        /// </summary>
        public override System.Data.DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            #region ======用户列表查询权限=========
            // Holds the final SQL text; each branch below assigns it once, and the text is run
            // only after the branching ends.
            string strWTListRightsSql = "";

            // These fragments are filled once and then reused in every layout, so a change to one
            // of them reaches all six queries built below.
            string strFZR = "";
            string strEditionName = "";
            string strUserID = "";
            string strZTCompanyId = "";
            string strZTUpIds = "";

            // A non-empty ParId is escaped and wrapped between two fixed fragments to form the
            // filter; for example, a ParId of "7" becomes the 40111 fragment, then the escaped
            // "7", then the 75 fragment.
            if (ParId != "")
            {
                strFZR = string.Concat(StringTable.GetString(40111), EscapeSql(ParId), StringTable.GetString(75));
            }
            // The empty case uses a fixed filter instead; between the two checks, strFZR is set
            // for any non-null ParId.
            if (ParId == "")
            {
                strFZR = StringTable.GetString(40140);
            }

            // These four fragments are spliced repeatedly into the layouts; strEditionName appears
            // two or three times per query and strZTUpIds twice.
            strEditionName = StringTable.GetString(898567);
            strUserID = StringTable.GetString(898590);
            strZTCompanyId = StringTable.GetString(898611);
            strZTUpIds = StringTable.GetString(898632);

            // When UserId equals this fixed table string, the per-user database lookup below is
            // skipped and the query is built directly.
            if (UserId == StringTable.GetString(28256))
            {
                // Slots are filled by index and joined in index order by string.Concat, so a
                // slot's index, not the order of the statements, decides where its text lands in
                // the SQL.
                string[] Params = new string[IntConstants.GetIndex(84744)];
                Params[IntConstants.GetIndex(84748)] = StringTable.GetString(898651);
                Params[IntConstants.GetIndex(84752)] = strUserID;
                Params[IntConstants.GetIndex(84756)] = StringTable.GetString(38866);
                Params[IntConstants.GetIndex(84760)] = strZTUpIds;
                Params[IntConstants.GetIndex(84764)] = StringTable.GetString(38885);
                Params[IntConstants.GetIndex(84768)] = strEditionName;
                Params[IntConstants.GetIndex(84772)] = StringTable.GetString(41250);
                Params[IntConstants.GetIndex(84776)] = strEditionName;
                Params[IntConstants.GetIndex(84780)] = StringTable.GetString(38908);
                Params[IntConstants.GetIndex(84784)] = strZTCompanyId;
                Params[IntConstants.GetIndex(84788)] = StringTable.GetString(40285);
                Params[IntConstants.GetIndex(84792)] = strEditionName;
                Params[IntConstants.GetIndex(84796)] = StringTable.GetString(40433);
                // The caller's UserId enters the SQL only after passing through EscapeSql, as does
                // ParId inside strFZR.
                Params[IntConstants.GetIndex(84800)] = EscapeSql(UserId);
                Params[IntConstants.GetIndex(84804)] = StringTable.GetString(40470);
                // The ParId filter is placed near the end, just before the closing fragment and
                // the second copy of strZTUpIds.
                Params[IntConstants.GetIndex(84808)] = strFZR;
                Params[IntConstants.GetIndex(84812)] = StringTable.GetString(898702);
                Params[IntConstants.GetIndex(84816)] = strZTUpIds;
                strWTListRightsSql = string.Concat(Params);
            }
            else
            {
                // Reads one value for this user from the selected database; its result chooses
                // which of the layouts below is used.
                string strDocumentarySql = string.Concat(StringTable.GetString(40517), EscapeSql(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null or DBNull result into a string, so a missing row
                // falls through to the final else layout instead of failing here.
                string strDocumentary = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strDocumentarySql, IntConstants.GetIndex(84820)));

                // The first recognised value leads to two layouts, chosen by whether ParId equals
                // the same fixed string that UserId was compared with above.
                if (strDocumentary == StringTable.GetString(14008))
                {
                    if (ParId == StringTable.GetString(28256))
                    {
                        // This layout has no strFZR and no UserId slot, so with this ParId the
                        // rows are not narrowed by the ParId filter or by user.
                        string[] strCompanieRightsParams = new string[IntConstants.GetIndex(84824)];
                        strCompanieRightsParams[IntConstants.GetIndex(84828)] = StringTable.GetString(898761);
                        strCompanieRightsParams[IntConstants.GetIndex(84832)] = strUserID;
                        strCompanieRightsParams[IntConstants.GetIndex(84836)] = StringTable.GetString(38866);
                        strCompanieRightsParams[IntConstants.GetIndex(84840)] = strZTUpIds;
                        strCompanieRightsParams[IntConstants.GetIndex(84844)] = StringTable.GetString(38885);
                        strCompanieRightsParams[IntConstants.GetIndex(84848)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84852)] = StringTable.GetString(41250);
                        strCompanieRightsParams[IntConstants.GetIndex(84856)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84860)] = StringTable.GetString(38908);
                        strCompanieRightsParams[IntConstants.GetIndex(84864)] = strZTCompanyId;
                        strCompanieRightsParams[IntConstants.GetIndex(84868)] = StringTable.GetString(898814);
                        strCompanieRightsParams[IntConstants.GetIndex(84872)] = strZTUpIds;

                        strWTListRightsSql = string.Concat(strCompanieRightsParams);
                    }
                    else
                    {
                        // This layout matches the opening of the first query but joins strFZR
                        // through a different fragment and ends with its own closing fragment.
                        string[] strCompanieRightsParams = new string[IntConstants.GetIndex(84876)];
                        strCompanieRightsParams[IntConstants.GetIndex(84880)] = StringTable.GetString(898651);
                        strCompanieRightsParams[IntConstants.GetIndex(84884)] = strUserID;
                        strCompanieRightsParams[IntConstants.GetIndex(84888)] = StringTable.GetString(38866);
                        strCompanieRightsParams[IntConstants.GetIndex(84892)] = strZTUpIds;
                        strCompanieRightsParams[IntConstants.GetIndex(84896)] = StringTable.GetString(38885);
                        strCompanieRightsParams[IntConstants.GetIndex(84900)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84904)] = StringTable.GetString(41250);
                        strCompanieRightsParams[IntConstants.GetIndex(84908)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84912)] = StringTable.GetString(38908);
                        strCompanieRightsParams[IntConstants.GetIndex(84916)] = strZTCompanyId;
                        strCompanieRightsParams[IntConstants.GetIndex(84920)] = StringTable.GetString(40669);
                        strCompanieRightsParams[IntConstants.GetIndex(84924)] = strFZR;
                        strCompanieRightsParams[IntConstants.GetIndex(84928)] = StringTable.GetString(899010);
                        strCompanieRightsParams[IntConstants.GetIndex(84932)] = strZTUpIds;

                        strWTListRightsSql = string.Concat(strCompanieRightsParams);
                    }

                }
                else if (strDocumentary == StringTable.GetString(39499))
                {
                    // The second recognised value again splits on ParId, with the same fixed
                    // comparison string.
                    if (ParId == StringTable.GetString(28256))
                    {
                        // This layout uses its own opening and closing fragments and, like the
                        // other matching-ParId case, leaves out both strFZR and UserId.
                        string[] strCompanieRightsParams = new string[IntConstants.GetIndex(84936)];
                        strCompanieRightsParams[IntConstants.GetIndex(84940)] = StringTable.GetString(899067);
                        strCompanieRightsParams[IntConstants.GetIndex(84944)] = strUserID;
                        strCompanieRightsParams[IntConstants.GetIndex(84948)] = StringTable.GetString(38866);
                        strCompanieRightsParams[IntConstants.GetIndex(84952)] = strZTUpIds;
                        strCompanieRightsParams[IntConstants.GetIndex(84956)] = StringTable.GetString(38885);
                        strCompanieRightsParams[IntConstants.GetIndex(84960)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84964)] = StringTable.GetString(41250);
                        strCompanieRightsParams[IntConstants.GetIndex(84968)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(84972)] = StringTable.GetString(38908);
                        strCompanieRightsParams[IntConstants.GetIndex(84976)] = strZTCompanyId;
                        strCompanieRightsParams[IntConstants.GetIndex(84980)] = StringTable.GetString(899118);
                        strCompanieRightsParams[IntConstants.GetIndex(84984)] = strZTUpIds;

                        strWTListRightsSql = string.Concat(strCompanieRightsParams);
                    }
                    else
                    {
                        // This layout reuses the opening used at 76 and the closing used at 62 and
                        // 148, but joins strFZR through its own fragment.
                        string[] strCompanieRightsParams = new string[IntConstants.GetIndex(84988)];
                        strCompanieRightsParams[IntConstants.GetIndex(84992)] = StringTable.GetString(898761);
                        strCompanieRightsParams[IntConstants.GetIndex(84996)] = strUserID;
                        strCompanieRightsParams[IntConstants.GetIndex(85000)] = StringTable.GetString(38866);
                        strCompanieRightsParams[IntConstants.GetIndex(85004)] = strZTUpIds;
                        strCompanieRightsParams[IntConstants.GetIndex(85008)] = StringTable.GetString(38885);
                        strCompanieRightsParams[IntConstants.GetIndex(85012)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(85016)] = StringTable.GetString(41250);
                        strCompanieRightsParams[IntConstants.GetIndex(85020)] = strEditionName;
                        strCompanieRightsParams[IntConstants.GetIndex(85024)] = StringTable.GetString(38908);
                        strCompanieRightsParams[IntConstants.GetIndex(85028)] = strZTCompanyId;
                        strCompanieRightsParams[IntConstants.GetIndex(85032)] = StringTable.GetString(40776);
                        strCompanieRightsParams[IntConstants.GetIndex(85036)] = strFZR;
                        strCompanieRightsParams[IntConstants.GetIndex(85040)] = StringTable.GetString(898702);
                        strCompanieRightsParams[IntConstants.GetIndex(85044)] = strZTUpIds;

                        strWTListRightsSql = string.Concat(strCompanieRightsParams);
                    }
                }
                else
                {
                    // Any other per-user value, including an empty one, uses a layout close to the
                    // first query's. It differs in the fragments around the second strEditionName
                    // and before UserId.
                    string[] Params = new string[IntConstants.GetIndex(85048)];
                    Params[IntConstants.GetIndex(85052)] = StringTable.GetString(898651);
                    Params[IntConstants.GetIndex(85056)] = strUserID;
                    Params[IntConstants.GetIndex(85060)] = StringTable.GetString(38866);
                    Params[IntConstants.GetIndex(85064)] = strZTUpIds;
                    Params[IntConstants.GetIndex(85068)] = StringTable.GetString(38885);
                    Params[IntConstants.GetIndex(85072)] = strEditionName;
                    Params[IntConstants.GetIndex(85076)] = StringTable.GetString(41250);
                    Params[IntConstants.GetIndex(85080)] = strEditionName;
                    Params[IntConstants.GetIndex(85084)] = StringTable.GetString(38908);
                    Params[IntConstants.GetIndex(85088)] = strZTCompanyId;
                    Params[IntConstants.GetIndex(85092)] = StringTable.GetString(40932);
                    Params[IntConstants.GetIndex(85096)] = strEditionName;
                    Params[IntConstants.GetIndex(85100)] = StringTable.GetString(39094);
                    Params[IntConstants.GetIndex(85104)] = EscapeSql(UserId);
                    Params[IntConstants.GetIndex(85108)] = StringTable.GetString(40470);
                    Params[IntConstants.GetIndex(85112)] = strFZR;
                    Params[IntConstants.GetIndex(85116)] = StringTable.GetString(898702);
                    Params[IntConstants.GetIndex(85120)] = strZTUpIds;

                    strWTListRightsSql = string.Concat(Params);
                }

            }

            #endregion 用户列表查询权限 结束
            // Runs the assembled text on the DBName database and returns one table, chosen by a
            // constant index, from the resulting DataSet.
            return DbHelperSQL.getDataBase(DBName).Query(strWTListRightsSql).Tables[IntConstants.GetIndex(85124)];
        }

        /// <summary>
        /// 更新公司权限
        /// </summary>
        public override int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            // The business value sent to the procedure is fixed; only the other four parameters
            // come from the caller.
            string strBusiness = StringTable.GetString(41090);

            // Each parameter is built by name through ParameterFactory and stored by index; the
            // names must match the procedure's parameters, since the values are passed by name.
            IDataParameter[] ParamsParts = new IDataParameter[IntConstants.GetIndex(85128)];
            ParamsParts[IntConstants.GetIndex(85132)] = ParameterFactory.Create(StringTable.GetString(39971), strBusiness);
            ParamsParts[IntConstants.GetIndex(85136)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            ParamsParts[IntConstants.GetIndex(85140)] = ParameterFactory.Create(StringTable.GetString(40009), BCode);
            ParamsParts[IntConstants.GetIndex(85144)] = ParameterFactory.Create(StringTable.GetString(40028), BZT);
            ParamsParts[IntConstants.GetIndex(85148)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The stored procedure runs on the connection string of the DBName database; any
            // non-zero count it reports is treated as success.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), ParamsParts) != 0)
            {
                return IntConstants.GetIndex(85152);
            }

            // Reached only when NonQuery returns zero, so a procedure that changes no rows yields
            // this second constant.
            return IntConstants.GetIndex(85156);
        }
    }
}
