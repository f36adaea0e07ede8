/*
 * Reads and updates per-user warehouse rights for this edition against the database named by
 * DBName, which both methods resolve through DbHelperSQL.getDataBase. GetWLTWarehousesRights
 * builds one SQL text from StringTable fragments. It picks one of four layouts: first by comparing
 * UserId with a fixed string, then by a scalar looked up for that user. It runs the text and
 * returns one DataTable. UpdateWLTWarehousesRights sends five parameters to a stored procedure and
 * turns the affected count into one of two IntConstants values.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// DraviDexV4.0方法类
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 查询QPTop版本库房权限
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string wHere = "", GCBMtable = "", ISZT = "", TYPE = "", sKLB = "", sKKLB = "";
            // A null ParId also takes this branch, because null is not equal to "", so it is
            // passed to EscapeSqlValue as is.
            if (ParId != "")
            {
                // ParId is escaped before it is placed between the two fragments, because the
                // finished text is executed as raw SQL, not bound as a parameter.
                sKLB = string.Concat(StringTable.GetString(41093), EscapeSqlValue(ParId), StringTable.GetString(75));
            }
            if (ParId == "")
            {
                sKLB = StringTable.GetString(41122);
            }
            // ISZT, GCBMtable, sKKLB and TYPE are fixed fragments that all four layouts below
            // reuse. Changing one of them changes every branch.
            ISZT = StringTable.GetString(41159);
            GCBMtable = StringTable.GetString(41180);

            sKKLB = StringTable.GetString(38768);
            TYPE = StringTable.GetString(38787);
            // A UserId matching this fixed string skips the per-user database lookup in the else
            // branch.
            if (UserId == StringTable.GetString(38804))
            {
                // These 18 pieces match the final else layout at indices 1 to 17. Only indices 0
                // and 10 differ. Index 13 is the only slot that embeds UserId.
                string[] SqlArr = new string[18];
                SqlArr[0] = StringTable.GetString(41199);
                SqlArr[1] = ISZT;
                SqlArr[2] = StringTable.GetString(41250);
                SqlArr[3] = GCBMtable;
                SqlArr[4] = StringTable.GetString(41269);
                SqlArr[5] = TYPE;

                SqlArr[6] = StringTable.GetString(38885);
                SqlArr[7] = ISZT;
                SqlArr[8] = StringTable.GetString(38908);
                SqlArr[9] = sKKLB;
                SqlArr[10] = StringTable.GetString(41288);
                SqlArr[11] = ISZT;

                SqlArr[12] = StringTable.GetString(41440);
                SqlArr[13] = EscapeSqlValue(UserId);
                SqlArr[14] = StringTable.GetString(41477);
                SqlArr[15] = sKLB;
                SqlArr[16] = StringTable.GetString(39176);
                SqlArr[17] = TYPE;
                // The joined text is used as a format string with an array of null arguments,
                // whose length comes from IntConstants. Any {n} item resolves to an empty string,
                // and any unpaired brace in a fragment throws FormatException.
                wHere = string.Format(string.Concat(SqlArr), new object[IntConstants.GetIndex(116880)]);
            }
            else
            {
                string SqlwHe = string.Concat(StringTable.GetString(41524), EscapeSqlValue(UserId), StringTable.GetString(39298));
                // Convert.ToString turns a null scalar into an empty string. That empty string is
                // then compared with the two fixed values below, and if it matches neither, the
                // last branch runs.
                string UserInId = Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(SqlwHe, IntConstants.GetIndex(116884)));
                if (UserInId == StringTable.GetString(14008))
                {
                    // The 14-piece layouts leave out UserId entirely, so these rows depend only on
                    // ParId through sKLB. This layout differs from the next one only at indices 0
                    // and 10.
                    string[] SqlArr = new string[14];
                    SqlArr[0] = StringTable.GetString(41625);
                    SqlArr[1] = ISZT;
                    SqlArr[2] = StringTable.GetString(41250);
                    SqlArr[3] = GCBMtable;
                    SqlArr[4] = StringTable.GetString(41269);
                    SqlArr[5] = TYPE;

                    SqlArr[6] = StringTable.GetString(38885);
                    SqlArr[7] = ISZT;
                    SqlArr[8] = StringTable.GetString(38908);
                    SqlArr[9] = sKKLB;
                    SqlArr[10] = StringTable.GetString(41672);
                    SqlArr[11] = sKLB;
                    SqlArr[12] = StringTable.GetString(39176);
                    SqlArr[13] = TYPE;
                    wHere = string.Format(string.Concat(SqlArr), new object[IntConstants.GetIndex(116948)]);
                }
                else if (UserInId == StringTable.GetString(39499))
                {
                    string[] SqlArr = new string[14];
                    SqlArr[0] = StringTable.GetString(41779);
                    SqlArr[1] = ISZT;
                    SqlArr[2] = StringTable.GetString(41250);
                    SqlArr[3] = GCBMtable;
                    SqlArr[4] = StringTable.GetString(41269);
                    SqlArr[5] = TYPE;

                    SqlArr[6] = StringTable.GetString(38885);
                    SqlArr[7] = ISZT;
                    SqlArr[8] = StringTable.GetString(38908);
                    SqlArr[9] = sKKLB;
                    SqlArr[10] = StringTable.GetString(41826);
                    SqlArr[11] = sKLB;
                    SqlArr[12] = StringTable.GetString(39176);
                    SqlArr[13] = TYPE;
                    wHere = string.Format(string.Concat(SqlArr), new object[IntConstants.GetIndex(117012)]);
                }
                else
                {

                    // This mirrors the 18-piece layout above but uses different fragments at
                    // indices 0 and 10, and it embeds the escaped UserId again at index 13.
                    string[] SqlArr = new string[18];
                    SqlArr[0] = StringTable.GetString(41931);
                    SqlArr[1] = ISZT;
                    SqlArr[2] = StringTable.GetString(41250);
                    SqlArr[3] = GCBMtable;
                    SqlArr[4] = StringTable.GetString(41269);
                    SqlArr[5] = TYPE;

                    SqlArr[6] = StringTable.GetString(38885);
                    SqlArr[7] = ISZT;
                    SqlArr[8] = StringTable.GetString(38908);
                    SqlArr[9] = sKKLB;
                    SqlArr[10] = StringTable.GetString(41980);
                    SqlArr[11] = ISZT;

                    SqlArr[12] = StringTable.GetString(41440);
                    SqlArr[13] = EscapeSqlValue(UserId);
                    SqlArr[14] = StringTable.GetString(41477);
                    SqlArr[15] = sKLB;
                    SqlArr[16] = StringTable.GetString(39176);
                    SqlArr[17] = TYPE;
                    wHere = string.Format(string.Concat(SqlArr), new object[IntConstants.GetIndex(117092)]);
                }
            }

            // The built text goes straight to Query. The table index comes from IntConstants, so a
            // result with too few tables makes the indexer throw.
            return DbHelperSQL.getDataBase(DBName).Query(wHere).Tables[IntConstants.GetIndex(117096)];
        }



        /// <summary>
        /// 修改库房权限
        /// </summary>
        /// <returns></returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // This fragment is not executed here. It is passed as the first parameter value of the
            // stored procedure called below.
            string strSql = StringTable.GetString(42140);
            IDataParameter[] paramsA = new IDataParameter[5];
            paramsA[0] = ParameterFactory.SetParameter(StringTable.GetString(39971), strSql);
            paramsA[1] = ParameterFactory.SetParameter(StringTable.GetString(39992), UserId);
            paramsA[2] = ParameterFactory.SetParameter(StringTable.GetString(40009), SCode);
            paramsA[3] = ParameterFactory.SetParameter(StringTable.GetString(40028), SZT);
            paramsA[4] = ParameterFactory.SetParameter(StringTable.GetString(40043), EditionName);
            // Any non-zero result from NonQuery, whatever its sign, maps to the first constant,
            // and zero maps to the second.
            if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DBName).connectionString, CommandType.StoredProcedure, StringTable.GetString(40068), paramsA) != 0)
            {
                return IntConstants.GetIndex(117124);
            }
            else
            {
                return IntConstants.GetIndex(117128);
            }
        }
    }
}
