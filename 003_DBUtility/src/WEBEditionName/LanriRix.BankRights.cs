/*
 * Two overrides on the partial LanriRix class work against the database named by DBName through
 * DbHelperSQL. The first builds a complete query text by joining StringTable fragments with the
 * caller's typeId and UserId and four fixed status fragments. It picks the template from whether
 * UserId equals a particular table string, then from a scalar looked up for the user, and then
 * from typeId. It runs that text and returns one table of the result. The second passes five
 * parameters to a stored procedure and turns the outcome into one of two constant codes.
 */
using System.Data;
using Model;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one table from the query assembled below. The query text is built fresh on every
        /// call from the arguments, and no field is read or written, so calls share no state.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            string strRemindWhere = "";
            string cw_fk_Status = "";

            string cw_HK_Status = "";
            string cw_TK_Status = "";
            string cw_YZJJ_Status = "";
            string cw_HDJJ_Status = "";



            #region  生成sql

            DataAccessInitializer.Initialize(new DataTable());
            if (typeId != "CW_BA")
            {
                cw_fk_Status = string.Concat(StringTable.GetString(42143), typeId, StringTable.GetString(75));
            }
            if (typeId == "CW_BAAPPLY")
            {
                cw_fk_Status = StringTable.GetString(42172);
            }

            // Each of the three arms of this chain assigns cw_fk_Status, so its value after the
            // chain is fixed here. Either of the two listed typeIds gets a fixed two-part
            // fragment. A typeId no longer than the constant limit depends on type. Any longer
            // typeId is placed inside a different template.
            if ((typeId == "CW_ENTERPRISEPAPERLESS") || (typeId == StringTable.GetString(28256)))
            {
                cw_fk_Status = StringTable.GetString(900026);
                cw_fk_Status = StringConcatenator3.Concat(cw_fk_Status, StringTable.GetString(900067));
            }
            else if (typeId.Length <= IntConstants.GetIndex(85552))
            {
                // For a short typeId, a type equal to this table string gives the same fixed
                // fragment as the special typeIds. Any other type gets typeId placed inside a
                // template.
                if (type == StringTable.GetString(12982))
                {
                    cw_fk_Status = StringTable.GetString(900026);
                    cw_fk_Status = StringConcatenator3.Concat(cw_fk_Status, StringTable.GetString(900067));
                }
                else
                {
                    // typeId sits between two fragments, and a third fragment is then added
                    // through StringConcatenator3.
                    cw_fk_Status = string.Concat(StringTable.GetString(900405), typeId, StringTable.GetString(544226));
                    cw_fk_Status = StringConcatenator3.Concat(cw_fk_Status, StringTable.GetString(900436));
                }
            }
            else
            {
                // A longer typeId uses a single three-part template and gets no appended fragment.
                cw_fk_Status = string.Concat(StringTable.GetString(900405), typeId, StringTable.GetString(395167));
            }




            // These four fragments are the same on every path. Each template below puts them
            // between the same connecting strings, so only the opening and closing pieces vary.
            cw_HK_Status = StringTable.GetString(900752);
            cw_TK_Status = StringTable.GetString(900775);
            cw_YZJJ_Status = StringTable.GetString(900796);
            cw_HDJJ_Status = StringTable.GetString(900821);

            // When UserId equals this table string, no lookup is made. The template embeds UserId
            // and cw_fk_Status directly.
            if (UserId == StringTable.GetString(28256))
            {
                // The pieces are joined in index order. String.Concat on a string array treats
                // null slots as empty, so extra unfilled slots add nothing. An index past the
                // array length would throw IndexOutOfRangeException.
                string[] nzd = new string[IntConstants.GetIndex(85556)];
                nzd[IntConstants.GetIndex(85560)] = StringTable.GetString(900840);
                nzd[IntConstants.GetIndex(85564)] = cw_TK_Status;
                nzd[IntConstants.GetIndex(85568)] = StringTable.GetString(44968);
                nzd[IntConstants.GetIndex(85572)] = cw_HDJJ_Status;
                nzd[IntConstants.GetIndex(85576)] = StringTable.GetString(44987);
                nzd[IntConstants.GetIndex(85580)] = cw_HK_Status;
                nzd[IntConstants.GetIndex(85584)] = StringTable.GetString(44949);
                nzd[IntConstants.GetIndex(85588)] = cw_YZJJ_Status;
                nzd[IntConstants.GetIndex(85592)] = StringTable.GetString(900871);
                nzd[IntConstants.GetIndex(85596)] = cw_HK_Status;
                nzd[IntConstants.GetIndex(85600)] = StringTable.GetString(45564);
                nzd[IntConstants.GetIndex(85604)] = UserId;
                nzd[IntConstants.GetIndex(85608)] = StringTable.GetString(45182);
                nzd[IntConstants.GetIndex(85612)] = cw_fk_Status;
                strRemindWhere = string.Concat(nzd);
            }
            else
            {
                // Any other user needs a scalar lookup first. UserId is embedded in the lookup
                // text, and the second GetSingle argument is a constant.
                string sql = string.Concat(StringTable.GetString(45234), UserId, StringTable.GetString(39298));
                // Convert.ToString turns a null result into an empty string instead of throwing. A
                // value that matches neither comparison below takes the final branch.
                string dt = System.Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sql, IntConstants.GetIndex(85616)));
                if (dt == StringTable.GetString(14008))
                {
                    // Within this dt case, a typeId equal to the same table string used for UserId
                    // picks a template that leaves out cw_fk_Status. Any other typeId appends it
                    // last.
                    if (typeId == StringTable.GetString(28256))
                    {
                        string[] nzd = new string[IntConstants.GetIndex(85620)];
                        nzd[IntConstants.GetIndex(85624)] = StringTable.GetString(901027);
                        nzd[IntConstants.GetIndex(85628)] = cw_TK_Status;
                        nzd[IntConstants.GetIndex(85632)] = StringTable.GetString(44968);
                        nzd[IntConstants.GetIndex(85636)] = cw_HDJJ_Status;
                        nzd[IntConstants.GetIndex(85640)] = StringTable.GetString(44987);
                        nzd[IntConstants.GetIndex(85644)] = cw_HK_Status;
                        nzd[IntConstants.GetIndex(85648)] = StringTable.GetString(44949);
                        nzd[IntConstants.GetIndex(85652)] = cw_YZJJ_Status;
                        nzd[IntConstants.GetIndex(85656)] = StringTable.GetString(901054);
                        strRemindWhere = string.Concat(nzd);
                    }
                    else
                    {
                        // This is the same layout as the previous template, but with different
                        // closing text followed by cw_fk_Status as the last piece.
                        string[] nzd = new string[IntConstants.GetIndex(85660)];
                        nzd[IntConstants.GetIndex(85664)] = StringTable.GetString(901252);
                        nzd[IntConstants.GetIndex(85668)] = cw_TK_Status;
                        nzd[IntConstants.GetIndex(85672)] = StringTable.GetString(44968);
                        nzd[IntConstants.GetIndex(85676)] = cw_HDJJ_Status;
                        nzd[IntConstants.GetIndex(85680)] = StringTable.GetString(44987);
                        nzd[IntConstants.GetIndex(85684)] = cw_HK_Status;
                        nzd[IntConstants.GetIndex(85688)] = StringTable.GetString(44949);
                        nzd[IntConstants.GetIndex(85692)] = cw_YZJJ_Status;
                        nzd[IntConstants.GetIndex(85696)] = StringTable.GetString(901281);
                        nzd[IntConstants.GetIndex(85700)] = cw_fk_Status;
                        strRemindWhere = string.Concat(nzd);
                    }
                }
                else if (dt == StringTable.GetString(39499))
                {
                    if (typeId == StringTable.GetString(28256))
                    {
                        string[] nzd = new string[IntConstants.GetIndex(85704)];
                        nzd[IntConstants.GetIndex(85708)] = StringTable.GetString(901027);
                        nzd[IntConstants.GetIndex(85712)] = cw_TK_Status;
                        nzd[IntConstants.GetIndex(85716)] = StringTable.GetString(44968);
                        nzd[IntConstants.GetIndex(85720)] = cw_HDJJ_Status;
                        nzd[IntConstants.GetIndex(85724)] = StringTable.GetString(44987);
                        nzd[IntConstants.GetIndex(85728)] = cw_HK_Status;
                        nzd[IntConstants.GetIndex(85732)] = StringTable.GetString(44949);
                        nzd[IntConstants.GetIndex(85736)] = cw_YZJJ_Status;
                        nzd[IntConstants.GetIndex(85740)] = StringTable.GetString(901390);
                        strRemindWhere = string.Concat(nzd);
                    }
                    else
                    {
                        string[] nzd = new string[IntConstants.GetIndex(85744)];
                        nzd[IntConstants.GetIndex(85748)] = StringTable.GetString(901252);
                        nzd[IntConstants.GetIndex(85752)] = cw_TK_Status;
                        nzd[IntConstants.GetIndex(85756)] = StringTable.GetString(44968);
                        nzd[IntConstants.GetIndex(85760)] = cw_HDJJ_Status;
                        nzd[IntConstants.GetIndex(85764)] = StringTable.GetString(44987);
                        nzd[IntConstants.GetIndex(85768)] = cw_HK_Status;
                        nzd[IntConstants.GetIndex(85772)] = StringTable.GetString(44949);
                        nzd[IntConstants.GetIndex(85776)] = cw_YZJJ_Status;
                        nzd[IntConstants.GetIndex(85780)] = StringTable.GetString(901586);
                        nzd[IntConstants.GetIndex(85784)] = cw_fk_Status;
                        strRemindWhere = string.Concat(nzd);
                    }
                }
                else
                {
                    // This is the fallback for any other dt, including an empty one. UserId and
                    // cw_fk_Status are embedded after the shared status pieces, and the text ends
                    // with a trailing fragment.
                    string[] nzd = new string[IntConstants.GetIndex(85788)];
                    nzd[IntConstants.GetIndex(85792)] = StringTable.GetString(901027);
                    nzd[IntConstants.GetIndex(85796)] = cw_TK_Status;
                    nzd[IntConstants.GetIndex(85800)] = StringTable.GetString(44968);
                    nzd[IntConstants.GetIndex(85804)] = cw_HDJJ_Status;
                    nzd[IntConstants.GetIndex(85808)] = StringTable.GetString(44987);
                    nzd[IntConstants.GetIndex(85812)] = cw_HK_Status;
                    nzd[IntConstants.GetIndex(85816)] = StringTable.GetString(44949);
                    nzd[IntConstants.GetIndex(85820)] = cw_YZJJ_Status;
                    nzd[IntConstants.GetIndex(85824)] = StringTable.GetString(901691);
                    nzd[IntConstants.GetIndex(85828)] = cw_HK_Status;
                    nzd[IntConstants.GetIndex(85832)] = StringTable.GetString(41440);
                    nzd[IntConstants.GetIndex(85836)] = UserId;
                    nzd[IntConstants.GetIndex(85840)] = StringTable.GetString(901851);
                    nzd[IntConstants.GetIndex(85844)] = cw_fk_Status;
                    nzd[IntConstants.GetIndex(85848)] = StringTable.GetString(45231);
                    strRemindWhere = string.Concat(nzd);
                }
            }

            // Query returns a DataSet, and the constant picks one of its tables. An index beyond
            // the number of tables returned throws instead of yielding null.
            return DbHelperSQL.getDataBase(DBName).Query(strRemindWhere).Tables[IntConstants.GetIndex(85852)];
            #endregion
        }

        /// <summary>
        /// Calls a stored procedure with five parameters and reports success as one of two constant
        /// codes. The actual count from the call is not returned.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            string strSql = "";
            // This StringTable text is not run as command text. It becomes the value of the first
            // parameter.
            strSql = StringTable.GetString(7942);
            // The array length and slot indices come from constants, and each parameter name is a
            // StringTable entry. The arguments are bound in the slots listed here.
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(85856)];
            parameters[IntConstants.GetIndex(85860)] = ParameterFactory.Create(StringTable.GetString(39971), strSql);
            parameters[IntConstants.GetIndex(85864)] = ParameterFactory.Create(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(85868)] = ParameterFactory.Create(StringTable.GetString(40009), AtypeId);
            parameters[IntConstants.GetIndex(85872)] = ParameterFactory.Create(StringTable.GetString(40028), PZT);
            parameters[IntConstants.GetIndex(85876)] = ParameterFactory.Create(StringTable.GetString(40043), EditionName);
            int rowsAffected;
            // Runs the procedure named by the table string on the connection string of the
            // database chosen by DBName. Any non-zero result, including a negative one, counts as
            // the first outcome.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                // Despite its name, rowsAffected holds one of two fixed codes, not the number
                // returned by NonQuery.
                rowsAffected = IntConstants.GetIndex(85880);
            }
            else
            {
                // A zero result from NonQuery maps to the second constant code.
                rowsAffected = IntConstants.GetIndex(85884);
            }
            return rowsAffected;
        }
    }
}
