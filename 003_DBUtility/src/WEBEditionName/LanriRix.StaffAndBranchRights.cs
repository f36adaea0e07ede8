/*
 * Builds SQL for web rights on staff members and branches and for a list of accounts to copy
 * rights from, and runs it against the database named by DBName. The read methods join fragments
 * from StringTable with table names, field names and caller values into one query string. They run
 * it through DbHelperSQL.getDataBase(DBName).Query and return one table, chosen by index, from the
 * result set. The two update methods pass five parameters to one stored procedure through
 * DbHelperSQL.NonQuery and turn a nonzero or zero result into one of two return codes. No state is
 * kept between calls, and every call opens its database from DBName.
 */
using System.Text;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Chooses one of five query shapes. If UserId equals the StringTable value 28256, the
        /// group lookup is skipped. Otherwise a scalar query reads a group value for the user, and
        /// the shape depends on that value and, for two of the group values, on whether ParId
        /// equals that same StringTable value.
        /// </summary>
        public override System.Data.DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            string strSql = string.Empty;
            string tblName = "";
            string idfld = "";
            string namefld = StringTable.GetString(45231);
            string cmfld = "";

            if (string.IsNullOrEmpty(ParId))
            {
                ParId = StringTable.GetString(28256);
            }
            // Single quotes in ParId are doubled before it is embedded: for example O'Neil becomes
            // O''Neil, so the quote stays inside the SQL string literal that the surrounding
            // fragments form.
            string priFlds = string.Concat(StringTable.GetString(51129), ParId.Replace("'", "''"), StringTable.GetString(3626));

            // These table and field names are shared by every branch below, so changing them here
            // changes all five query shapes at once.
            tblName = StringTable.GetString(901904);
            idfld = StringTable.GetString(901927);
            namefld = StringTable.GetString(901948);
            cmfld = StringTable.GetString(901969);

            if (UserId == StringTable.GetString(28256))
            {
                // Each branch sizes its array and places every piece at a slot taken from
                // IntConstants, and string.Concat joins the slots in index order, not in the order
                // the statements appear. Any slot left unassigned stays null and adds nothing to
                // the joined text.
                string[] keyVals = new string[IntConstants.GetIndex(85888)];
                keyVals[IntConstants.GetIndex(85892)] = StringTable.GetString(901988);
                keyVals[IntConstants.GetIndex(85896)] = idfld;
                keyVals[IntConstants.GetIndex(85900)] = StringTable.GetString(38866);
                keyVals[IntConstants.GetIndex(85904)] = cmfld;
                keyVals[IntConstants.GetIndex(85908)] = StringTable.GetString(897564);
                keyVals[IntConstants.GetIndex(85912)] = tblName;
                keyVals[IntConstants.GetIndex(85916)] = StringTable.GetString(38908);
                keyVals[IntConstants.GetIndex(85920)] = namefld;
                keyVals[IntConstants.GetIndex(85924)] = StringTable.GetString(902019);
                keyVals[IntConstants.GetIndex(85928)] = tblName;
                keyVals[IntConstants.GetIndex(85932)] = StringTable.GetString(39094);
                keyVals[IntConstants.GetIndex(85936)] = UserId;
                keyVals[IntConstants.GetIndex(85940)] = StringTable.GetString(902175);
                keyVals[IntConstants.GetIndex(85944)] = priFlds;
                strSql = string.Concat(keyVals);
            }
            else
            {
                // The group value is read with a separate scalar query built from UserId, using
                // the same DBName database as the main query.
                string strSql_ckgl = string.Concat(StringTable.GetString(51469), UserId, StringTable.GetString(39298));
                // Convert.ToString turns a null result into an empty string, so a missing row
                // still gives a string. A value equal to neither lookup value goes to the final
                // branch.
                string grpcfld = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(strSql_ckgl, IntConstants.GetIndex(85948)));
                if (grpcfld == StringTable.GetString(14008))
                {
                    // Both group values split on ParId in the same way. Each of the four resulting
                    // queries has the same pieces and differs only in the fragment placed just
                    // before priFlds.
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] keyVals = new string[IntConstants.GetIndex(85952)];
                        keyVals[IntConstants.GetIndex(85956)] = StringTable.GetString(901988);
                        keyVals[IntConstants.GetIndex(85960)] = idfld;
                        keyVals[IntConstants.GetIndex(85964)] = StringTable.GetString(38866);
                        keyVals[IntConstants.GetIndex(85968)] = cmfld;
                        keyVals[IntConstants.GetIndex(85972)] = StringTable.GetString(38885);
                        keyVals[IntConstants.GetIndex(85976)] = tblName;
                        keyVals[IntConstants.GetIndex(85980)] = StringTable.GetString(38908);
                        keyVals[IntConstants.GetIndex(85984)] = tblName;
                        keyVals[IntConstants.GetIndex(85988)] = StringTable.GetString(41250);
                        keyVals[IntConstants.GetIndex(85992)] = namefld;
                        keyVals[IntConstants.GetIndex(85996)] = StringTable.GetString(902258);
                        keyVals[IntConstants.GetIndex(86000)] = priFlds;
                        strSql = string.Concat(keyVals);
                    }
                    else
                    {
                        string[] keyVals = new string[IntConstants.GetIndex(86004)];
                        keyVals[IntConstants.GetIndex(86008)] = StringTable.GetString(901988);
                        keyVals[IntConstants.GetIndex(86012)] = idfld;
                        keyVals[IntConstants.GetIndex(86016)] = StringTable.GetString(38866);
                        keyVals[IntConstants.GetIndex(86020)] = cmfld;
                        keyVals[IntConstants.GetIndex(86024)] = StringTable.GetString(38885);
                        keyVals[IntConstants.GetIndex(86028)] = tblName;
                        keyVals[IntConstants.GetIndex(86032)] = StringTable.GetString(38908);
                        keyVals[IntConstants.GetIndex(86036)] = tblName;
                        keyVals[IntConstants.GetIndex(86040)] = StringTable.GetString(41250);
                        keyVals[IntConstants.GetIndex(86044)] = namefld;
                        keyVals[IntConstants.GetIndex(86048)] = StringTable.GetString(902442);
                        keyVals[IntConstants.GetIndex(86052)] = priFlds;
                        strSql = string.Concat(keyVals);
                    }
                }
                else if (grpcfld == StringTable.GetString(39499))
                {
                    if (ParId == StringTable.GetString(28256))
                    {
                        string[] keyVals = new string[IntConstants.GetIndex(86056)];
                        keyVals[IntConstants.GetIndex(86060)] = StringTable.GetString(901988);
                        keyVals[IntConstants.GetIndex(86064)] = idfld;
                        keyVals[IntConstants.GetIndex(86068)] = StringTable.GetString(38866);
                        keyVals[IntConstants.GetIndex(86072)] = cmfld;
                        keyVals[IntConstants.GetIndex(86076)] = StringTable.GetString(38885);
                        keyVals[IntConstants.GetIndex(86080)] = tblName;
                        keyVals[IntConstants.GetIndex(86084)] = StringTable.GetString(38908);
                        keyVals[IntConstants.GetIndex(86088)] = tblName;
                        keyVals[IntConstants.GetIndex(86092)] = StringTable.GetString(41250);
                        keyVals[IntConstants.GetIndex(86096)] = namefld;
                        keyVals[IntConstants.GetIndex(86100)] = StringTable.GetString(902592);
                        keyVals[IntConstants.GetIndex(86104)] = priFlds;
                        strSql = string.Concat(keyVals);
                    }
                    else
                    {
                        string[] keyVals = new string[IntConstants.GetIndex(86108)];
                        keyVals[IntConstants.GetIndex(86112)] = StringTable.GetString(901988);
                        keyVals[IntConstants.GetIndex(86116)] = idfld;
                        keyVals[IntConstants.GetIndex(86120)] = StringTable.GetString(38866);
                        keyVals[IntConstants.GetIndex(86124)] = cmfld;
                        keyVals[IntConstants.GetIndex(86128)] = StringTable.GetString(38885);
                        keyVals[IntConstants.GetIndex(86132)] = tblName;
                        keyVals[IntConstants.GetIndex(86136)] = StringTable.GetString(38908);
                        keyVals[IntConstants.GetIndex(86140)] = tblName;
                        keyVals[IntConstants.GetIndex(86144)] = StringTable.GetString(41250);
                        keyVals[IntConstants.GetIndex(86148)] = namefld;
                        keyVals[IntConstants.GetIndex(86152)] = StringTable.GetString(902774);
                        keyVals[IntConstants.GetIndex(86156)] = priFlds;
                        strSql = string.Concat(keyVals);
                    }
                }
                else
                {
                    // The fallback uses the same tail as the first branch: tblName, UserId, then
                    // priFlds. It differs from the first branch in the fragment after cmfld and in
                    // the order of the tblName and namefld pieces.
                    string[] keyVals = new string[IntConstants.GetIndex(86160)];
                    keyVals[IntConstants.GetIndex(86164)] = StringTable.GetString(901988);
                    keyVals[IntConstants.GetIndex(86168)] = idfld;
                    keyVals[IntConstants.GetIndex(86172)] = StringTable.GetString(38866);
                    keyVals[IntConstants.GetIndex(86176)] = cmfld;
                    keyVals[IntConstants.GetIndex(86180)] = StringTable.GetString(38885);
                    keyVals[IntConstants.GetIndex(86184)] = tblName;
                    keyVals[IntConstants.GetIndex(86188)] = StringTable.GetString(38908);
                    keyVals[IntConstants.GetIndex(86192)] = tblName;
                    keyVals[IntConstants.GetIndex(86196)] = StringTable.GetString(41250);
                    keyVals[IntConstants.GetIndex(86200)] = namefld;
                    keyVals[IntConstants.GetIndex(86204)] = StringTable.GetString(902922);
                    keyVals[IntConstants.GetIndex(86208)] = tblName;
                    keyVals[IntConstants.GetIndex(86212)] = StringTable.GetString(39094);
                    keyVals[IntConstants.GetIndex(86216)] = UserId;
                    keyVals[IntConstants.GetIndex(86220)] = StringTable.GetString(902175);
                    keyVals[IntConstants.GetIndex(86224)] = priFlds;
                    strSql = string.Concat(keyVals);
                }
            }

            // Whichever branch ran, one query is executed, and only the table at the index from
            // IntConstants is returned. Any other result sets are dropped.
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[IntConstants.GetIndex(86228)];
        }

        /// <summary>
        /// AtypeId, PZT, EditionName, UserId and a text fragment from StringTable are passed as
        /// named parameters to the stored procedure named by StringTable 40068.
        /// UpdateWLTBranchRights calls the same procedure with the same parameter names, and only
        /// the fragment and the third value differ.
        /// </summary>
        public override int UpdateWLTStaffMemberRights(string EditionName,string AtypeId, string PZT, string UserId, string DBName)
        {
            string SqlStr = StringTable.GetString(8495);
            // Five parameters are filled by index. Their order in the array follows the
            // IntConstants slots, and the procedure matches them by name.
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[IntConstants.GetIndex(86232)];
            parameters[IntConstants.GetIndex(86236)] = ParameterFactory.Create(StringTable.GetString(39971), SqlStr);
            parameters[IntConstants.GetIndex(86240)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(86244)] = ParameterFactory.Create(StringTable.GetString(40009), AtypeId);
            parameters[IntConstants.GetIndex(86248)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(86252)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, System.Data.CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(86256);
            }
            return IntConstants.GetIndex(86260);
        }
        /// <summary>
        /// 获取部门列表
        /// </summary>
        public override System.Data.DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            return new System.Data.DataTable();
        }
        /// <summary>
        /// 更新网络通"部门"模块权限
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName,string PCode, string PZT, string UserId, string DBName)
        {
            // The fragment passed as the first parameter (52761) is what separates a branch rights
            // update from a staff member update in the shared procedure.
            string SqlStr = StringTable.GetString(52761);
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[IntConstants.GetIndex(86264)];
            parameters[IntConstants.GetIndex(86268)] = ParameterFactory.Create(StringTable.GetString(39971), SqlStr);
            parameters[IntConstants.GetIndex(86272)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            // PCode takes the parameter slot and name that AtypeId uses in
            // UpdateWLTStaffMemberRights.
            parameters[IntConstants.GetIndex(86276)] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            parameters[IntConstants.GetIndex(86280)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(86284)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            // The result is mapped to a code in the same way as in UpdateWLTStaffMemberRights:
            // nonzero gives one code and zero gives the other.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, System.Data.CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(86288);
            }
            return IntConstants.GetIndex(86292);
        }
        /// <summary>
        /// WEB复制权限帐户列表
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        public override System.Data.DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            // The where text is inserted unchanged between two fixed fragments, so the caller must
            // pass text that completes the SQL between them. An empty where leaves the two
            // fragments joined directly.
            sb.Append(string.Concat(StringTable.GetString(903086), where, StringTable.GetString(53330)));

            // The builder's text is run as one query against the DBName database, and the table at
            // the IntConstants index is returned.
            return DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sb)).Tables[IntConstants.GetIndex(86296)];
        }
   }
}
