/*
 * Builds and runs queries against the database chosen by DBName for branch lists and account-set
 * rights, with every SQL fragment and column name taken from StringTable and caller values spliced
 * between them. The read methods pass their text to DbHelperOut.Query and return its first table.
 * The update sends its values as parameters, and the delete sends two statements as one text. Each
 * call resolves its own connection string through GetConnectionStr, so the methods share no state.
 */
using System;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string st = "";
            string copyright_id = "";
            string copyright_code = "";
            string branch_code = "";
            string branch_id = "";
            string branch_fullname = "";

            if (String.Compare(ParId, "Y") == 0)
            {
                copyright_id = StringTable.GetString(38662) + ParId + StringTable.GetString(75);
            }

            if (String.Compare(ParId, "Y1") == 0)
            {
                copyright_id = StringTable.GetString(38691);
            }

           copyright_code = StringTable.GetString(38728);
           branch_code = StringTable.GetString(38749);
           branch_id = StringTable.GetString(38768);
           branch_fullname = StringTable.GetString(38787);

           // A UserId equal to this entry skips the lookup below and gets its own query form.
           if (String.Compare(UserId, StringTable.GetString(38804)) == 0)
            {
                string farsql = StringTable.GetString(38815) + branch_code + StringTable.GetString(38866) + branch_fullname + StringTable.GetString(38885) + copyright_code + StringTable.GetString(38908) + copyright_code + StringTable.GetString(38923) + branch_id + StringTable.GetString(52140) + copyright_code + StringTable.GetString(39094) + UserId + StringTable.GetString(39129) + copyright_id;
                // string.Format with no arguments returns the text as is, but a brace in any
                // fragment would make it throw FormatException.
                st = string.Format(farsql);
            }
            else
            {
                string pzh = StringTable.GetString(52290) + EscapeSqlLiteral(UserId) + StringTable.GetString(39298);
                // Convert.ToString turns a null scalar result into an empty string rather than
                // null.
                string copyright_id2 = Convert.ToString(DbHelperSQL.GetSingle(GetConnectionStr(DBName), pzh, IntConstants.GetIndex(9852)));


                if (String.Compare(copyright_id2, StringTable.GetString(14008)) == 0)
                {
                    string farsql = StringTable.GetString(39502) + copyright_code + StringTable.GetString(38923) + branch_code + StringTable.GetString(38866) + branch_fullname + StringTable.GetString(38885) + copyright_code + StringTable.GetString(38908) + branch_id + StringTable.GetString(52391) + copyright_id;
                    st = string.Format(farsql);
                }
                else if (String.Compare(copyright_id2, StringTable.GetString(39499)) == 0)
                {
                    string farsql = StringTable.GetString(39502) + copyright_code + StringTable.GetString(38923) + branch_code + StringTable.GetString(38866) + branch_fullname + StringTable.GetString(38885) + copyright_code + StringTable.GetString(38908) + branch_id + StringTable.GetString(52498) + copyright_id;
                    st = string.Format(farsql);
                }
                else
                {
                    string farsql = StringTable.GetString(39502) + copyright_code + StringTable.GetString(38923) + branch_code + StringTable.GetString(38866) + branch_fullname + StringTable.GetString(38885) + copyright_code + StringTable.GetString(38908) + branch_id + StringTable.GetString(52603) + copyright_code + StringTable.GetString(39094) + EscapeSqlLiteral(UserId) + StringTable.GetString(39129) + copyright_id;
                    st = string.Format(farsql);
                }
            }


            // Only the first result table is returned.
            return DbHelperOut.Query(GetConnectionStr(DBName), st).Tables[0];
        }



        /// <summary>
        /// 修改用户网络版权限
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // This entry travels as the value of the first parameter, next to UserId, PCode, PZT
            // and EditionName; the command text is the entry passed to ExecuteSql below.
            string sql = StringTable.GetString(52761);
            IDataParameter[] parameters = new IDataParameter[5];
            parameters[0] = ParameterFactory.Create(StringTable.GetString(39971), sql);
            parameters[1] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[2] = ParameterFactory.Create(StringTable.GetString(40009), PCode);
            parameters[3] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[4] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);

            // A true result maps to 1, anything else to -1.
            if (DbHelperOut.ExecuteSql(GetConnectionStr(DBName), StringTable.GetString(40068), parameters) == true)
            {
                return 1;
            }
            return -1;
        }





        /// <summary>
        /// 获取帐套权限
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The where text is inserted as given between the two fragments.
            sb.Append(StringTable.GetString(52764) + where + StringTable.GetString(53330));
            string sql = sb.ToString();
            return DbHelperOut.Query(GetConnectionStr(DBName), sql).Tables[0];
        }

        /// <summary>
        /// 删除用户的网络版
        /// </summary>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(StringTable.GetString(53361) + EscapeSqlLiteral(_LoginID) + StringTable.GetString(16124));
            StringBuilder sql2;
            // sql2 refers to the same StringBuilder as sb, so appending to sql2 extends sb and
            // both statements reach ExecuteSql in a single text.
            sql2 = sb;

            string strSql2 = StringTable.GetString(53456) + EscapeSqlLiteral(_LoginID) + StringTable.GetString(53738) + EscapeSqlLiteral(FromID) + StringTable.GetString(75);
            
            sql2.Append(strSql2);
            return DbHelperOut.ExecuteSql(GetConnectionStr(DBName), sb.ToString());
        }



    }
}
