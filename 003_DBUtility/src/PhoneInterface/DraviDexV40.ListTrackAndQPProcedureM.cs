/*
 * Runs two data queries for one login: a stored procedure call scoped to the current calendar
 * month, and a tracking query whose SQL text is assembled from constant fragments around the
 * caller's filters. Both pass DbName through DesEncrypt.Decrypt before handing it to DbHelperSQL.
 * ExecQPProcedureM sends a fixed set of named parameters to "ExecQPProcedure", most of them blank.
 * GetListTrack first loads the user's permission numbers through getUserPower. Those numbers, plus
 * the login id, decide which restriction clauses are spliced into its query.
 */
using System.Data;
using System;
using System.Text;
using System.Collections.Generic;

using System.Data.SqlClient;

using DBHelperOracle = DBUtility;
namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
       
        /// <summary>
        /// Calls "ExecQPProcedure" with every parameter the procedure expects, supplying only the
        /// mode, operator, type id and extra where-text from the caller.
        /// </summary>
        public DataTable ExecQPProcedureM(string DbName, string StypeId, string Cmode, string Operatorid, string StrWhere)
        {
            DataTable dt = new DataTable();
            Dictionary<string, Object> paramT = new Dictionary<string, Object>();


            DateTime now = DateTime.Now;
            int year = now.Year;
            now = DateTime.Now;
            // The window covers the whole current month: the first day, and the day before the
            // next month's first day, so a 30-day month ends on the 30th.
            DateTime SplitBegin = new DateTime(year, now.Month, 1); //查询开始时间
            DateTime SplitEnd = SplitBegin.AddMonths(1).AddDays(-1);


            paramT.Add("@CMODE", Cmode);

            // Casting 1 to Char yields the control character with code 1, not the digit '1'.
            paramT.Add("@Splitite", (Char)Convert.ToInt32("1"));
            paramT.Add("@SplitBegin", SplitBegin);
            paramT.Add("@SplitEnd", SplitEnd);

            // Mode "2" gets role "0"; any other value, null included, gets "22".
            if (Cmode == "2")
            {
                paramT.Add("@RoleTID", "0");
            }
            else
            {
                paramT.Add("@RoleTID", "22");
            }

            // Filters left blank or zero here carry no restriction; the procedure still receives
            // each name.
            paramT.Add("@plandate", ""); 
            paramT.Add("@worklistid", "");
            paramT.Add("@Status", ""); 
            paramT.Add("@BadId", ""); 
            paramT.Add("@HasTechPackage", ""); 
            paramT.Add("@wltype", ""); 
            paramT.Add("@DeptId", ""); 
            paramT.Add("@OperatorType", ""); 
            paramT.Add("@Model", 0); 
            paramT.Add("@style", 0); 
            paramT.Add("@OperatorId",Operatorid); 
            paramT.Add("@GroupId", ""); 
            paramT.Add("@sub_job_id", ""); 
            paramT.Add("@qcnum", ""); 
            paramT.Add("@JobNumber", ""); 
            paramT.Add("@KTypeId", ""); 
            paramT.Add("@PTypeId", ""); 
            paramT.Add("@SortField", StDrugMediclTypeId.UPLOADER); 
            paramT.Add("@BeginDate", ""); 
            paramT.Add("@EndDate", ""); 
            paramT.Add("@Keyword", ""); 
            paramT.Add("@PageIndex", StDrugMediclTypeId.T_CONSOLE1); 
            paramT.Add("@SortType", "22"); 
            paramT.Add("@Remark", ""); 
            paramT.Add("@StypeID", StypeId); 
            paramT.Add("@StrWhere", StrWhere); 

            // The empty table is passed in and the filled table returned by the helper is what
            // this method returns.
            dt = DBHelperOracle.DbHelperSQL.RunProcedure(Maticsoft.Common.DesEncrypt.Decrypt(DbName), "ExecQPProcedure", dt, paramT);
            return dt;
        }


        //跟踪查询
        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            //获取权限
            getUserPower(DbName, LoginId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           // status collects one clause per non-blank filter; blank filters add nothing, and a
           // null filter throws on ToString before the check.
           StringBuilder strSql = new StringBuilder();
            string c_status = "";
            string k_status = "";
            string status = "";
            if (""!=(KTypeid.ToString().Trim()))
            {
                status += StDrugMediclTypeId.T_LOGIN+EscapeSql(KTypeid) +StDrugMediclTypeId.T_QPAREAID;
            }
            if ("" != (PTypeid.ToString().Trim()))
            {
                status += StDrugMediclTypeId.T_LOCK+EscapeSql(PTypeid)+StDrugMediclTypeId.T_PICNAME;
            }
            if ("" != (JobNumber.ToString().Trim()))
            {
                status += StDrugMediclTypeId.T_PICTURE1+EscapeSql(JobNumber)+StDrugMediclTypeId.T_LRLOCK;
            }
            //B 数据
            if (LoginId==StDrugMediclTypeId.T_DIC)
            {
                // This login id gets fixed clauses for both c_status and k_status, bypassing the
                // permission numbers.
                c_status = StDrugMediclTypeId.T_LOCKER;
                k_status = StDrugMediclTypeId.T_DELIN;
            }
            else
            {
                // PNum and KNum were filled by getUserPower above, so that call must come first; a
                // matching value uses a fixed clause, otherwise the clause is restricted to this
                // LoginId.
                if (StDrugMediclTypeId.T_CONSOLE1==(PNum))
                {
                    c_status = StDrugMediclTypeId.T_REGISTER3;
                }
                else
                {
                    c_status = StDrugMediclTypeId.T_JKU1+EscapeSql(LoginId)+StDrugMediclTypeId.T_UPPERSCIE;
                }
                if (StDrugMediclTypeId.T_CONSOLE1==(KNum))
                {
                    k_status = StDrugMediclTypeId.T_DELIN;
                }
                else
                {
                    k_status = StDrugMediclTypeId.T_MAP1+EscapeSql(LoginId)+StDrugMediclTypeId.T_FRIEND;
                }
            }
             #region
                       // Fixed fragments build the query body; k_status, c_status and status are
                       // inserted at set points, so reordering these appends changes the query
                       // text.
                       strSql.Append(StDrugMediclTypeId.T_MEDICINALTEA);

            strSql.Append(StDrugMediclTypeId.T_AUTOCAR);

            strSql.Append(StDrugMediclTypeId.T_BFYKOT);

            strSql.Append(StDrugMediclTypeId.T_PLATE);
            strSql.Append(StDrugMediclTypeId.T_INSECTICIDAL  );

            strSql.Append(StDrugMediclTypeId.T_PILLBALSAM );

            strSql.Append(StDrugMediclTypeId.T_LOMATIUM  );
            strSql.Append(StDrugMediclTypeId.T_META);

            strSql.Append(StDrugMediclTypeId.T_MEDIUM);
            strSql.Append(StDrugMediclTypeId.T_FL);

            strSql.Append(StDrugMediclTypeId.T_MAJOR);

            strSql.Append(StDrugMediclTypeId.T_AUTOMEDICINALTEA);
            strSql.Append(StDrugMediclTypeId.T_GOODS);
            strSql.Append(StDrugMediclTypeId.T_AUTOMOTIVES);
            strSql.Append(StDrugMediclTypeId.T_TAXI);
            strSql.Append(StDrugMediclTypeId.T_TIP);
            strSql.Append(StDrugMediclTypeId.T_SCOPE);
            strSql.Append(StDrugMediclTypeId.T_SCOPE2 + k_status + StDrugMediclTypeId.T_CONTAINER);

            strSql.Append(StDrugMediclTypeId.T_CONSUMPTIONS);
            strSql.Append(StDrugMediclTypeId.T_ITEM + c_status);
            strSql.Append(StDrugMediclTypeId.T_PARAMETER + status);

            strSql.Append(StDrugMediclTypeId.T_NUMBERPLATE);
            strSql.Append(StDrugMediclTypeId.T_OPERATORS);

            strSql.Append(StDrugMediclTypeId.T_ATTACK);
            strSql.Append(StDrugMediclTypeId.T_BUYING);
            #endregion //视图 查询语句
            
             strSql.Append(StDrugMediclTypeId.T_PEOPLE);
            
             strSql.Append(StDrugMediclTypeId.T_VEHICLES);
            
             strSql.Append(StDrugMediclTypeId.T_ANTIBACTERIAL);

             // BeginDate and EndDate are always inserted, even when blank, as the range bounds.
             strSql.Append(StDrugMediclTypeId.T_FIXED + EscapeSql(BeginDate) + StDrugMediclTypeId.T_BIS + EscapeSql(EndDate) + StDrugMediclTypeId.T_FRIEND);

            strSql.Append(StDrugMediclTypeId.T_JKU);
            strSql.Append(StDrugMediclTypeId.T_PRODUCT);

            // Only the first table of the returned DataSet is used.
            return DBHelperOracle.DbHelperSQL.Query(Maticsoft.Common.DesEncrypt.Decrypt(DbName), strSql.ToString()).Tables[0];

        }
    }
}
