/*
 * Imports qualifying [AfCommInfo] records into [AfActAwarded] over a date window, one award row
 * per matching source row. ImportWaysOfGivingData selects the rows and reads fixed column
 * positions from each. GetPromoCycle turns a digit string into a comma-separated list of Chinese
 * weekday names, which supplies both the Cycle text and the OpenCounter count. After each
 * successful insert, a chain of SP* calls runs for that record's id. InsertGift builds
 * [AwardedItems] rows for one promotion range from three related tables and returns the total rows
 * written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{   
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {      
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {           
            string staDate1 = staDate;
            string endDate2 = endDate1;
            // The window is half-open: CreateDate is included at staDate and excluded at endDate1,
            // so back-to-back windows never pick up a row twice.
            string SQlpa = @"SELECT * FROM [AfCommInfo] WHERE Type1=@Type1 AND SortFlag1 =@SortFlag1 AND DeleteFlag=@DeleteFlag AND CreateDate>=@CreateDate AND CreateDate<@CreateDate2";
            SqlParameter[] parametersst = new SqlParameter[] {
                new SqlParameter(@"Type1", @"xmlwlb"),
                new SqlParameter("SortFlag1", (object)0),
                new SqlParameter("DeleteFlag", (object)0),
                new SqlParameter("CreateDate", staDate1),
                new SqlParameter("CreateDate2", endDate2)
            };
            DataTable dt_plan = new SQLHelper().ExecuteStoreDataTable(BaseSysInfo.GetConnStr(DBName), SQlpa, parametersst);



            string SWayId = string.Empty;
            string StmSaveId = string.Empty;
            string SVchCode = string.Empty;
            string NAfComm = string.Empty;

            // With no matching rows nothing is written and the method returns false.
            if (dt_plan.Rows.Count > 0)
            {
                for (int j = 0; j < dt_plan.Rows.Count; j++)
                {
                    // Values are read by ordinal from a SELECT *, so the import depends on the
                    // column order of [AfCommInfo]: column 0 is the id, column 1 a date string,
                    // and column 3 the weekday digits.
                    NAfComm = dt_plan.Rows[j][0].ToString();
                    StmSaveId = BaseSysInfo.StringToDateString(dt_plan.Rows[j][1].ToString());
                    SWayId = BaseSysInfo.StringToDateString(dt_plan.Rows[j]["CreateDate"].ToString());
                    SVchCode = GetPromoCycle(dt_plan.Rows[j][3].ToString());

                    string SQL = @"INSERT INTO [AfActAwarded]([AwardedId],[AwardedBillNumberId],[Opertime],[PromoRangeId],[OpenCounter],[Cycle],[BillDate],[BillzSubtotal],[CreateDate])
                         VALUES(@AwardedId,@AwardedBillNumberId,@Opertime,@PromoRangeId,@OpenCounter,@Cycle,@BillDate,@BillzSubtotal,@CreateDate)";
                    SqlParameter[] parameters = new SqlParameter[] {
                    new SqlParameter("AwardedId", @"DH00"+NAfComm),
                    new SqlParameter("AwardedBillNumberId", LoginId),
                    new SqlParameter("Opertime", BaseSysInfo.ToDateString(DateTime.Now)),
                    new SqlParameter("PromoRangeId", StmSaveId),
                    new SqlParameter("OpenCounter", SVchCode.Split(new char[] { ',' }).Length),
                    new SqlParameter("Cycle", SVchCode),
                    new SqlParameter("BillDate", SWayId),
                    new SqlParameter("BillzSubtotal", (object)0),
                    new SqlParameter("CreateDate", DateTime.Now)
                };

                    // The SP* calls below run only when the insert affected at least one row and
                    // SPGetCounterBalance for the same id is positive. The four calls then run in
                    // the order written.
                    if (new BaseClassLibrary.BaseOperationsService().ExecuteSql(BaseSysInfo.GetConnStr(DBName), SQL, parameters) > 0)
                    {
                        if (SPGetCounterBalance(NAfComm, DBName) > 0)
                        {
                            int IIncome = SPGetOpenBalance(NAfComm, DBName);
                            int IPayment = SPGetOpenBalanceCash(NAfComm, DBName);
                            int IClosingBalance = SPGetPayUsCash(NAfComm, DBName);
                            int IClosingBalanceCash = SPGetPayFlag(NAfComm, DBName);
                        }
                    }


                }
                // True means rows were found and processed; it does not report whether each insert
                // or follow-up call succeeded.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each digit present anywhere in the input adds one day, in a fixed Sunday-to-Saturday
        /// order: '1' is Sunday through '7' for Saturday. Duplicate or unordered digits do not
        /// change the result, and other characters are ignored.
        /// </summary>
        private string GetPromoCycle(string cycle)
        {
            string Cycle = string.Empty;
            if (cycle.Contains('1'))
            {
                Cycle = "周日,";
            }
            if (cycle.Contains('2'))
            {
                Cycle = Cycle + "周一,";
            }
            if (cycle.Contains('3'))
            {
                Cycle = Cycle + "周二,";
            }
            if (cycle.Contains('4'))
            {
                Cycle = Cycle + "周三,";
            }
            if (cycle.Contains('5'))
            {
                Cycle = Cycle + "周四,";
            }
            if (cycle.Contains('6'))
            {
                Cycle = Cycle + "周五,";
            }
            if (cycle.Contains('7'))
            {
                Cycle = Cycle + "周六,";
            }
            // Drops the trailing comma left by the last appended day. The guard matters because
            // calling Remove on an empty string at index -1 would throw.
            if (!String.IsNullOrEmpty(Cycle))
            {
                Cycle = Cycle.Remove(Cycle.Length - 1, 1);
            }
            return Cycle;
        }

        private int InsertGift(string BillNumberID, string DBName)
        {

            // Schemes are processed in ReferToCode order, which sets the insertion order of the
            // resulting [AwardedItems] rows.
            string SQLPromoSchemel = @"SELECT * FROM AfPromoSchemel WHERE  PromoRangeId=@PromoRangeId Order By ReferToCode";
            SqlParameter[] parametersPs = new SqlParameter[] {
                new SqlParameter("PromoRangeId", BillNumberID)
            };
            DataTable dt_PromoSchemel = new SQLHelper().ExecuteStoreDataTable(BaseSysInfo.GetConnStr(DBName), SQLPromoSchemel, parametersPs);

            int result = 0;
            string SGifId = string.Empty;
            string SGifIdV3 = string.Empty;
            string SGifIdV4 = string.Empty;
            // Returns 0 when the range has no schemes.
            if (dt_PromoSchemel.Rows.Count > 0)
            {
                for (int i = 0; i < dt_PromoSchemel.Rows.Count; i++)
                {
                    SGifId = dt_PromoSchemel.Rows[i]["OrderId"].ToString();
                    string SQLPromoMeasure = @"SELECT * FROM AfPromoMeasure WHERE  OrderId=@OrderId";
                    SqlParameter[] parametersPm = new SqlParameter[] {
                            new SqlParameter("OrderId", SGifId)
                        };
                    DataTable dt_PromoMeasure = new SQLHelper().ExecuteStoreDataTable(BaseSysInfo.GetConnStr(DBName), SQLPromoMeasure, parametersPm);
                    // When no measure row exists, V3 and V4 keep whatever values an earlier scheme
                    // in this loop set, or stay empty if none did.
                    if (dt_PromoMeasure.Rows.Count > 0)
                    {
                        SGifIdV3 = dt_PromoMeasure.Rows[0]["V3"].ToString();
                        SGifIdV4 = dt_PromoMeasure.Rows[0]["V4"].ToString();
                    }

                    string SQLawarded = @"SELECT * FROM [ArPromProComm] WHERE BillNumberId =@BillNumberId";
                    SqlParameter[] parametersAd = new SqlParameter[] {
                            new SqlParameter("BillNumberId", SGifId)
                        };

                    DataTable dt_awarded = new SQLHelper().ExecuteStoreDataTable(BaseSysInfo.GetConnStr(DBName), SQLawarded, parametersAd);
                    // A scheme with no matching [ArPromProComm] row is skipped entirely. When
                    // several rows match, only the first supplies CommId and CommName.
                    if (dt_awarded.Rows.Count == 0)
                    {
                        continue;
                    }

                    string SQL = @"INSERT INTO AwardedItems([BillNumberId],[AwardedId],[BillzNumber],[PackageWay],[CommId],[Awarded],[Identification],[CreateDate],[PromotionId])
                     VALUES(@BillNumberId,@AwardedId,@BillzNumber,@PackageWay,@CommId,@Awarded,@Identification,@CreateDate,@PromotionId)";

                    SqlParameter[] parameters = new SqlParameter[] {
                     new SqlParameter("BillNumberId", BillNumberID),
                      new SqlParameter("AwardedId", SGifId),
                      new SqlParameter("BillzNumber", SGifIdV3),
                      new SqlParameter("PackageWay", SGifIdV4),
                     new SqlParameter("CommId", dt_awarded.Rows[0]["CommId"].ToString()),
                     new SqlParameter("Awarded", dt_awarded.Rows[0]["CommName"].ToString()),
                             new SqlParameter("Identification", dt_PromoSchemel.Rows[i]["ActiveName"].ToString()),
                     new SqlParameter("CreateDate", DateTime.Now),                          
                    new SqlParameter("PromotionId",""),      
                };

                    // The result is the running sum of affected-row counts across all inserted
                    // schemes.
                    result += new BaseClassLibrary.BaseOperationsService().ExecuteSql(BaseSysInfo.GetConnStr(DBName), SQL, parameters);
                }
            }
            return result;
        }
    }
}
