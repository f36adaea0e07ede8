/*
 * Builds and runs the warehouse-rights queries for this part of ERPA8Solrarel, overriding two
 * members of BaseWEBEditionName. GetWLTWarehousesRights assembles SQL text from StringTable
 * fragments and the escaped department and user ids. It picks one of four layouts, first by
 * comparing the user id with a fixed string and then by a value read from the database for that
 * user, and returns one table from the query result. UpdateWLTWarehousesRights passes its
 * arguments and a stored SQL text as parameters to a stored procedure, then maps the call's result
 * to one of two IntConstants values. Both methods choose their database through
 * DbHelperSQL.getDataBase(DBName) and share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取入库用户权限
        /// </summary>
        /// <param name="sqlWhere">搜索限制条件</param>
        /// <param name="order">排序规则</param>
        /// <param name="ParId">部门Id</param>
        /// <param name="UserId">用户Id</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>返回入库仓库人员列表</returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";

            #region 验证分支

            string strPamid = "";
            // Sets the department filter fragment. A non-empty ParId is escaped and wrapped
            // between two fixed fragments. An empty ParId gets a fixed fragment that holds no id.
            // The two checks exclude each other, so exactly one of them assigns strPamid.
            if (ParId != "")
            {
                strPamid = string.Concat(StringTable.GetString(41093), EscapeSqlValue(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                strPamid = StringTable.GetString(41122);
            }
            #endregion
            // These four fragments are used by every layout below, so they are read once here.
            // tlength appears two or three times per layout.
            string tlength, PDA_ID, p_pda_id, p_pda_user;
            tlength = StringTable.GetString(41159);
            PDA_ID = StringTable.GetString(41180);
            p_pda_id = StringTable.GetString(38768);
            p_pda_user = StringTable.GetString(38787);

            // A UserId equal to this fixed string skips the database lookup. Its layout filters by
            // both the escaped user id and the department fragment.
            if (UserId == StringTable.GetString(38804))
            {
                //获取SQL
                string[] sqlArray = new string[IntConstants.GetIndex(8584)];
                // Each slot index comes from IntConstants, so the order in which fragments are
                // joined is set by those indices, not by the order of these statements. Every
                // layout contains PDA_ID, p_pda_user, p_pda_id and strPamid.
                sqlArray[IntConstants.GetIndex(8588)] = StringTable.GetString(41199);
                sqlArray[IntConstants.GetIndex(8592)] = tlength;
                sqlArray[IntConstants.GetIndex(8596)] = StringTable.GetString(41250);
                sqlArray[IntConstants.GetIndex(8600)] = PDA_ID;
                sqlArray[IntConstants.GetIndex(8604)] = StringTable.GetString(41269);
                sqlArray[IntConstants.GetIndex(8608)] = p_pda_user;
                sqlArray[IntConstants.GetIndex(8612)] = StringTable.GetString(38885);
                sqlArray[IntConstants.GetIndex(8616)] = tlength;
                sqlArray[IntConstants.GetIndex(8620)] = StringTable.GetString(38908);
                sqlArray[IntConstants.GetIndex(8624)] = p_pda_id;
                sqlArray[IntConstants.GetIndex(8628)] = StringTable.GetString(41288);
                sqlArray[IntConstants.GetIndex(8632)] = tlength;
                sqlArray[IntConstants.GetIndex(8636)] = StringTable.GetString(41440);
                sqlArray[IntConstants.GetIndex(8640)] = EscapeSqlValue(UserId);
                sqlArray[IntConstants.GetIndex(8644)] = StringTable.GetString(41477);
                sqlArray[IntConstants.GetIndex(8648)] = strPamid;
                sqlArray[IntConstants.GetIndex(8652)] = StringTable.GetString(39176);
                sqlArray[IntConstants.GetIndex(8656)] = p_pda_user;
                // The joined text is passed through string.Format with an array of null arguments.
                // Any format item in it therefore becomes empty text, and a literal brace in a
                // fragment would have to be doubled.
                strSql = string.Format(string.Concat(sqlArray), new object[IntConstants.GetIndex(8660)]);
            }
            else
            {
                //获取参数
                string strid = string.Concat(StringTable.GetString(41524), EscapeSqlValue(UserId), StringTable.GetString(39298));
                // Looks up a single value for this user, using a query built from the escaped
                // UserId. Convert.ToString turns a null or DBNull result into an empty string, and
                // that string goes through the same comparisons as any other value.
                string table = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strid, IntConstants.GetIndex(8664)));

                //验证系统
                if (table == StringTable.GetString(14008))
                {
                    //获取SQL
                    string[] tarr = new string[IntConstants.GetIndex(8668)];
                    // This layout and the next leave out the UserId fragments and filter only
                    // through strPamid. They differ from each other only in their leading fragment
                    // and in the fragment just before strPamid.
                    tarr[IntConstants.GetIndex(8672)] = StringTable.GetString(41625);
                    tarr[IntConstants.GetIndex(8676)] = tlength;
                    tarr[IntConstants.GetIndex(8680)] = StringTable.GetString(41250);
                    tarr[IntConstants.GetIndex(8684)] = PDA_ID;
                    tarr[IntConstants.GetIndex(8688)] = StringTable.GetString(41269);
                    tarr[IntConstants.GetIndex(8692)] = p_pda_user;
                    tarr[IntConstants.GetIndex(8696)] = StringTable.GetString(38885);
                    tarr[IntConstants.GetIndex(8700)] = tlength;
                    tarr[IntConstants.GetIndex(8704)] = StringTable.GetString(38908);
                    tarr[IntConstants.GetIndex(8708)] = p_pda_id;
                    tarr[IntConstants.GetIndex(8712)] = StringTable.GetString(41672);
                    tarr[IntConstants.GetIndex(8716)] = strPamid;
                    tarr[IntConstants.GetIndex(8720)] = StringTable.GetString(39176);
                    tarr[IntConstants.GetIndex(8724)] = p_pda_user;
                    strSql = string.Format(string.Concat(tarr), new object[IntConstants.GetIndex(8728)]);
                }
                else if (table == StringTable.GetString(39499))
                {
                    string[] tarr = new string[IntConstants.GetIndex(8732)];
                    tarr[IntConstants.GetIndex(8736)] = StringTable.GetString(41779);
                    tarr[IntConstants.GetIndex(8740)] = tlength;
                    tarr[IntConstants.GetIndex(8744)] = StringTable.GetString(41250);
                    tarr[IntConstants.GetIndex(8748)] = PDA_ID;
                    tarr[IntConstants.GetIndex(8752)] = StringTable.GetString(41269);
                    tarr[IntConstants.GetIndex(8756)] = p_pda_user;
                    tarr[IntConstants.GetIndex(8760)] = StringTable.GetString(38885);
                    tarr[IntConstants.GetIndex(8764)] = tlength;
                    tarr[IntConstants.GetIndex(8768)] = StringTable.GetString(38908);
                    tarr[IntConstants.GetIndex(8772)] = p_pda_id;
                    tarr[IntConstants.GetIndex(8776)] = StringTable.GetString(41826);
                    tarr[IntConstants.GetIndex(8780)] = strPamid;
                    tarr[IntConstants.GetIndex(8784)] = StringTable.GetString(39176);
                    tarr[IntConstants.GetIndex(8788)] = p_pda_user;
                    strSql = string.Format(string.Concat(tarr), new object[IntConstants.GetIndex(8792)]);
                }
                else
                {
                    // Any other lookup value, including an empty result, falls back to this
                    // layout. Its fragments match the fixed-user layout except for the leading
                    // fragment and the fragment after p_pda_id, so it also filters by the escaped
                    // user id.
                    string[] tarr = new string[IntConstants.GetIndex(8796)];
                    tarr[IntConstants.GetIndex(8800)] = StringTable.GetString(41931);
                    tarr[IntConstants.GetIndex(8804)] = tlength;
                    tarr[IntConstants.GetIndex(8808)] = StringTable.GetString(41250);
                    tarr[IntConstants.GetIndex(8812)] = PDA_ID;
                    tarr[IntConstants.GetIndex(8816)] = StringTable.GetString(41269);
                    tarr[IntConstants.GetIndex(8820)] = p_pda_user;
                    tarr[IntConstants.GetIndex(8824)] = StringTable.GetString(38885);
                    tarr[IntConstants.GetIndex(8828)] = tlength;
                    tarr[IntConstants.GetIndex(8832)] = StringTable.GetString(38908);
                    tarr[IntConstants.GetIndex(8836)] = p_pda_id;
                    tarr[IntConstants.GetIndex(8840)] = StringTable.GetString(41980);
                    tarr[IntConstants.GetIndex(8844)] = tlength;
                    tarr[IntConstants.GetIndex(8848)] = StringTable.GetString(41440);
                    tarr[IntConstants.GetIndex(8852)] = EscapeSqlValue(UserId);
                    tarr[IntConstants.GetIndex(8856)] = StringTable.GetString(41477);
                    tarr[IntConstants.GetIndex(8860)] = strPamid;
                    tarr[IntConstants.GetIndex(8864)] = StringTable.GetString(39176);
                    tarr[IntConstants.GetIndex(8868)] = p_pda_user;
                    strSql = string.Format(string.Concat(tarr), new object[IntConstants.GetIndex(8872)]);
                }
            }
            // Runs the finished text on the database chosen by DBName, the same one used for the
            // lookup. It returns the table at the IntConstants index of the resulting DataSet.
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(8876)];
        }

        /// <summary>
        /// 设置入库用户权限
        /// </summary>
        /// <param name="EditionName">设置入库用户权限</param>
        /// <param name="SCode">条码</param>
        /// <param name="SZT">状态</param>
        /// <param name="UserId">用户Id</param>
        /// <param name="DBName">数据库连接</param>
        /// <returns>返回成功标识</returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // This SQL text is not run here. It is passed to the stored procedure as the value of
            // the first parameter.
            string strSql = StringTable.GetString(42140);

            IDataParameter[] parmam = new IDataParameter[IntConstants.GetIndex(8880)];
            // All parameter names, and the procedure name below, come from StringTable. UserId,
            // SCode, SZT and EditionName are passed as given, with no escaping, because they
            // travel as parameter values rather than as part of a SQL string.
            parmam[IntConstants.GetIndex(8884)] = ParameterFactory.Create(StringTable.GetString(39971), strSql);
            parmam[IntConstants.GetIndex(8888)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parmam[IntConstants.GetIndex(8892)] = ParameterFactory.Create(StringTable.GetString(40009), SCode);
            parmam[IntConstants.GetIndex(8896)] = ParameterFactory.Create(StringTable.GetString(40028), SZT);
            parmam[IntConstants.GetIndex(8900)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);

            // Runs the named stored procedure on the connection string of the database chosen by
            // DBName. Any nonzero value from NonQuery returns the first constant, and zero returns
            // the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parmam) != 0)
            {
                return IntConstants.GetIndex(8904);
            }
            return IntConstants.GetIndex(8908);
        }
    }
}
