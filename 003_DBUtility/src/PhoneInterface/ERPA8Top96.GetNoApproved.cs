/*
 * Fetches the bills waiting for approval for one operator by running the stored procedure
 * PR_CP_GetBillsToApprove on the database picked by DbName. It overrides the ERPA8Top95 method.
 * First it rewrites a few bill type codes into the names the procedure receives. Then it passes
 * all filters as named parameters, together with the table returned by
 * DbHelperSQL.CreateOperatorConfig.
 */
using System;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top96 : ERPA8Top95
    {
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, String StartDate, String EndDate, String BillCode, string BillTypeID, string Comment, string AudState)
        {
            // A null BillTypeID becomes "" only when EditionName is also blank; with a non-blank
            // EditionName, a null stays null.
            if ((BillTypeID + EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            // Matches are exact and case-sensitive, and no mapped result equals a later key, so at
            // most one rewrite applies; unmatched codes pass unchanged.
            if (BillTypeID == "OT")
            {
                BillTypeID = "GenProduceReport";
            }
            if (BillTypeID == "SubProject")
            {
                BillTypeID = "PurchasePlanStatisticsDetails";
            }
            // TC and Check map to themselves, so these two branches leave the value as it was.
            if (BillTypeID == "TC")
            {
                BillTypeID = "TC";
            }
            if (BillTypeID == "Check")
            {
                BillTypeID = "Check";
            }
            if (BillTypeID == "B_InAdv")
            {
                BillTypeID = "ColleGather";
            }
            if (BillTypeID == "TR")
            {
                BillTypeID = "FeedBackAppraise";
            }
            if (BillTypeID == "sale_order_fitbound")
            {
                BillTypeID = "AboutSaleOrderFitbound";
            }


            // OperatorId is sent as @OpenId and STypeID_ as @BillStype.
            IDataParameter[] parameters = { 
					               DbHelperSQL.GetParameter("@OpenId",       OperatorId),
					               DbHelperSQL.GetParameter("@StartDate",    StartDate),
								   DbHelperSQL.GetParameter("@EndDate",      EndDate),
								   DbHelperSQL.GetParameter("@BillCode",     BillCode),
								   DbHelperSQL.GetParameter("@BillType",     BillTypeID),
								   DbHelperSQL.GetParameter("@BillStype",    STypeID_),
								   DbHelperSQL.GetParameter("@Comment",    Comment),
								   DbHelperSQL.GetParameter("@AudState",   AudState)
                                     };
            DataTable dtm = DbHelperSQL.CreateOperatorConfig();
            DataTable dt = DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionStringBydbName(DbName), "PR_CP_GetBillsToApprove", parameters, dtm);
            return dt;
        }



     }
}
