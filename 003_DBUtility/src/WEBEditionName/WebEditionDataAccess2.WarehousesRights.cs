/*
 * Builds and runs a warehouse query whose text depends on the caller's user id, and updates
 * warehouse rights through a stored procedure. GetWLTWarehousesRights assembles its SQL from fixed
 * fragments read from StringTable, interleaved with shared pieces computed once at the top. For
 * one user id matched directly, and for every other user after a scalar lookup of an authorization
 * value, it picks one of four fragment sequences. UpdateWLTWarehousesRights passes its arguments
 * as named input parameters and maps the affected-row count to one of two constants. The sqlWhere
 * and order arguments are not read by the query building.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
  public partial class WebEditionDataAccess2:BaseWEBEditionName
    {
        /// <summary>
        /// 根据权限获取当前仓库
        /// </summary>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strWhere =  "";
            string JYXM = "";
            string pt_BM = "";
            string ContantsDP = "";
            string ziduan = "";
            // Only the exact empty string takes the fixed fragment below, so a null ParId also
            // comes here. A non-empty ParId is escaped and placed between two fixed fragments.
            if (ParId != "")
            {
                JYXM = string.Concat(StringTable.GetString(41093), EscapeSqlLiteral(ParId), StringTable.GetString(75));
            }

            if (ParId == "")
            {
                JYXM = StringTable.GetString(41122);
            }

            // These pieces are shared by all four branches, which reuse pt_BM and ziduan more than
            // once in the same statement.
            pt_BM = StringTable.GetString(41159);
            ContantsDP = StringTable.GetString(41180);
            string SZT = StringTable.GetString(38768);
            ziduan = StringTable.GetString(38787);
            // A user id equal to this looked-up string skips the authorization lookup and always
            // gets the user-filtered sequence.
            if (UserId == StringTable.GetString(38804))
            {
                // The array length and every slot index come from IntConstants, so adding or
                // removing a fragment means changing those constants consistently. The sequence
                // alternates fixed fragments with the shared pieces.
                string[] PowerSql = new string[IntConstants.GetIndex(74396)];

                PowerSql[IntConstants.GetIndex(74400)] = StringTable.GetString(41199);
                PowerSql[IntConstants.GetIndex(74404)] = pt_BM;
                PowerSql[IntConstants.GetIndex(74408)] = StringTable.GetString(41250);
                PowerSql[IntConstants.GetIndex(74412)] = ContantsDP;
                PowerSql[IntConstants.GetIndex(74416)] = StringTable.GetString(41269);
                PowerSql[IntConstants.GetIndex(74420)] = ziduan;
                PowerSql[IntConstants.GetIndex(74424)] = StringTable.GetString(38885);
                PowerSql[IntConstants.GetIndex(74428)] = pt_BM;
                PowerSql[IntConstants.GetIndex(74432)] = StringTable.GetString(38908);
                PowerSql[IntConstants.GetIndex(74436)] = SZT;
                PowerSql[IntConstants.GetIndex(74440)] = StringTable.GetString(41288);
                PowerSql[IntConstants.GetIndex(74444)] = pt_BM;
                PowerSql[IntConstants.GetIndex(74448)] = StringTable.GetString(41440);
                // The user id is escaped before being embedded in the SQL text. This is the only
                // slot in this sequence that carries caller input apart from JYXM.
                PowerSql[IntConstants.GetIndex(74452)] = EscapeSqlLiteral(UserId);
                PowerSql[IntConstants.GetIndex(74456)] = StringTable.GetString(41477);
                PowerSql[IntConstants.GetIndex(74460)] = JYXM;
                PowerSql[IntConstants.GetIndex(74464)] = StringTable.GetString(39176);
                PowerSql[IntConstants.GetIndex(74468)] = ziduan;

                // The fragments are joined in slot order, then passed to string.Format with a new
                // object array whose elements are never set.
                strWhere = string.Format(string.Concat(PowerSql), new object[IntConstants.GetIndex(74472)]);
            }
            else
            {
                // The user id, escaped, sits between two fixed fragments. The result is run as a
                // single-value query that yields the authorization value.
                string sql = string.Concat(StringTable.GetString(41524), EscapeSqlLiteral(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null result into an empty string, which is then
                // compared like any other value against the two expected strings below.
                string Authorization = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sql, IntConstants.GetIndex(74476)));
                if (Authorization == StringTable.GetString(14008))
                {
                    // This sequence has no user-id slot. Only its opening fragment and the
                    // fragment before JYXM differ from the next branch, so the two produce the
                    // same shape of query.
                    string[] PowerSql = new string[IntConstants.GetIndex(74480)];

                    PowerSql[IntConstants.GetIndex(74484)] = StringTable.GetString(41625);
                    PowerSql[IntConstants.GetIndex(74488)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74492)] = StringTable.GetString(41250);
                    PowerSql[IntConstants.GetIndex(74496)] = ContantsDP;
                    PowerSql[IntConstants.GetIndex(74500)] = StringTable.GetString(41269);
                    PowerSql[IntConstants.GetIndex(74504)] = ziduan;
                    PowerSql[IntConstants.GetIndex(74508)] = StringTable.GetString(38885);
                    PowerSql[IntConstants.GetIndex(74512)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74516)] = StringTable.GetString(38908);
                    PowerSql[IntConstants.GetIndex(74520)] = SZT;
                    PowerSql[IntConstants.GetIndex(74524)] = StringTable.GetString(41672);
                    PowerSql[IntConstants.GetIndex(74528)] = JYXM;
                    PowerSql[IntConstants.GetIndex(74532)] = StringTable.GetString(39176);
                    PowerSql[IntConstants.GetIndex(74536)] = ziduan;
                    strWhere = string.Format(string.Concat(PowerSql), new object[IntConstants.GetIndex(74540)]);
                }
                else if (Authorization == StringTable.GetString(39499))
                {
                    // The second matching authorization value gives this sequence. It mirrors the
                    // previous one and uses different fixed fragments for the opening and the part
                    // before JYXM.
                    string[] PowerSql = new string[IntConstants.GetIndex(74544)];

                    PowerSql[IntConstants.GetIndex(74548)] = StringTable.GetString(41779);
                    PowerSql[IntConstants.GetIndex(74552)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74556)] = StringTable.GetString(41250);
                    PowerSql[IntConstants.GetIndex(74560)] = ContantsDP;
                    PowerSql[IntConstants.GetIndex(74564)] = StringTable.GetString(41269);
                    PowerSql[IntConstants.GetIndex(74568)] = ziduan;
                    PowerSql[IntConstants.GetIndex(74572)] = StringTable.GetString(38885);
                    PowerSql[IntConstants.GetIndex(74576)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74580)] = StringTable.GetString(38908);
                    PowerSql[IntConstants.GetIndex(74584)] = SZT;
                    PowerSql[IntConstants.GetIndex(74588)] = StringTable.GetString(41826);
                    PowerSql[IntConstants.GetIndex(74592)] = JYXM;
                    PowerSql[IntConstants.GetIndex(74596)] = StringTable.GetString(39176);
                    PowerSql[IntConstants.GetIndex(74600)] = ziduan;
                    strWhere = string.Format(string.Concat(PowerSql), new object[IntConstants.GetIndex(74604)]);
                }
                else
                {
                    // Any other authorization value, including an empty one, falls back to the
                    // user-filtered sequence. It is laid out like the first branch but begins with
                    // a different fragment.
                    string[] PowerSql = new string[IntConstants.GetIndex(74608)];

                    PowerSql[IntConstants.GetIndex(74612)] = StringTable.GetString(41931);
                    PowerSql[IntConstants.GetIndex(74616)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74620)] = StringTable.GetString(41250);
                    PowerSql[IntConstants.GetIndex(74624)] = ContantsDP;
                    PowerSql[IntConstants.GetIndex(74628)] = StringTable.GetString(41269);
                    PowerSql[IntConstants.GetIndex(74632)] = ziduan;
                    PowerSql[IntConstants.GetIndex(74636)] = StringTable.GetString(38885);
                    PowerSql[IntConstants.GetIndex(74640)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74644)] = StringTable.GetString(38908);
                    PowerSql[IntConstants.GetIndex(74648)] = SZT;
                    PowerSql[IntConstants.GetIndex(74652)] = StringTable.GetString(41980);
                    PowerSql[IntConstants.GetIndex(74656)] = pt_BM;
                    PowerSql[IntConstants.GetIndex(74660)] = StringTable.GetString(41440);
                    PowerSql[IntConstants.GetIndex(74664)] = EscapeSqlLiteral(UserId);
                    PowerSql[IntConstants.GetIndex(74668)] = StringTable.GetString(41477);
                    PowerSql[IntConstants.GetIndex(74672)] = JYXM;
                    PowerSql[IntConstants.GetIndex(74676)] = StringTable.GetString(39176);
                    PowerSql[IntConstants.GetIndex(74680)] = ziduan;
                    strWhere = string.Format(string.Concat(PowerSql), new object[IntConstants.GetIndex(74684)]);
                }
            }
            // The statement is run against the database chosen by DBName, and one table of the
            // returned DataSet is selected by a constant index.
            return DbHelperSQL.getDataBase(DBName).Query(strWhere).Tables[IntConstants.GetIndex(74688)];
        }
        /// <summary>
        /// The stored procedure receives five named input parameters. The first carries a fixed
        /// string from StringTable rather than caller data, and the others carry UserId, SCode, SZT
        /// and EditionName. None are concatenated into SQL text.
        /// </summary>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            string sql = StringTable.GetString(42140);
            IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(74692)];
            parameters[IntConstants.GetIndex(74696)] = ParameterFactory.MakeInParam(StringTable.GetString(39971), sql);
            parameters[IntConstants.GetIndex(74700)] = ParameterFactory.MakeInParam(StringTable.GetString(39992), UserId);
            parameters[IntConstants.GetIndex(74704)] = ParameterFactory.MakeInParam(StringTable.GetString(40009), SCode);
            parameters[IntConstants.GetIndex(74708)] = ParameterFactory.MakeInParam(StringTable.GetString(40028), SZT);
            parameters[IntConstants.GetIndex(74712)] = ParameterFactory.MakeInParam(StringTable.GetString(40043), EditionName);
            // The procedure runs on the connection string of the database named by DBName. Any
            // nonzero count from NonQuery gives the first constant, and zero gives the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), parameters) != 0)
            {
                return IntConstants.GetIndex(74716);
            }
            else
            {
                return IntConstants.GetIndex(74720);
            }
        }
    }
}
