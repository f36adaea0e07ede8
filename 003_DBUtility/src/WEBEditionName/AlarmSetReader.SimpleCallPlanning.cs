/*
 * Reads and updates visit-planning data through SqlHelper against the database named by DBName,
 * building each SQL statement as text with inputs passed through SqlText. Query methods return the
 * first table of the result set, and update methods return the count that SqlHelper.ExecuteSql
 * reports. Cancelling a whole bill sets its detail rows to status '7' and its header to '-1'.
 * Cancelling one customer's later visits sets the header to '1', and then to '2' depending on a
 * follow-up query. GenerateId builds hex identifiers from a GUID and the clock and does not touch
 * the database.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
      
        /// <summary>
        /// Runs two queries on the same bill. The first only supplies the row count written to
        /// sort, and the second returns emid and visittype for the same rows.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid,ref int sort,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  emid from PI_VisitPlanModel where Billid='" + SqlText(billid) + "' ");
            DataTable dt1 = SqlHelper.Query(DBName, strSql).Tables[0];
            // sort equals the row count, so a bill with three plan rows gives sort = 3.
            sort=int.Parse(dt1.Rows.Count.ToString());

            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("select  emid ,visittype from PI_VisitPlanModel where Billid='" + SqlText(billid) + "' ");
            DataTable dt = SqlHelper.Query(DBName, strSql1).Tables[0];
            return dt;
        }

        public override DataTable GetCustomersdByloginid(string lode, string billid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // lode is inserted without SqlText as a column expression, and its value becomes the
            // planday column of every returned row.
            strSql.Append("select customerid,lodeid,customername," + lode + " as planday,billid,businessperson from PI_PlanDetailModel where Billid='" + SqlText(billid) + "'");
            return SqlHelper.Query(DBName, strSql).Tables[0];
        }


        public override string GenerateId()
        {
            // The product starts at 1 so the first factor sets its value.
            long i = 1;
            byte[] bytes;
            bytes = Guid.NewGuid().ToByteArray();
            for (int j = 0; j < bytes.Length; j++)
            {

                // Adding 1 to each byte keeps a zero byte from zeroing the product. Multiplying
                // sixteen factors of up to 256 wraps around in the default unchecked context, so i
                // can end up as any long, negative included.
                i *= ((int)bytes[j] + 1);

            }
            // Subtracting the current ticks and formatting with {0:x} gives a hex string of the
            // 64-bit value. A negative result prints in two's-complement form, so -1 gives
            // ffffffffffffffff.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);


        }




        public override DataTable GetLodeCusList(string lode,string DBName)
        {
            // The text sent to SqlHelper.Query starts with " and", so it is a filter fragment
            // rather than a full select.
            string strsql = " and lodeid in(select lodeid from PI_PlanDetailModel where emid='" + SqlText(lode) + "')";
            return SqlHelper.Query(DBName, strsql).Tables[0];
        }

        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid,string DBName)
        {
            // Each non-empty filter argument appends one and-clause. With all four arguments null
            // or empty, every distinct detail row with be_VisitType '1' is returned.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                where = " and a1.Detailmodel  ='" + SqlText(customerid) + "'";
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + " and a1.emid ='" + SqlText(etypeid) + "'";
            }

            if (!string.IsNullOrEmpty(begindate))
            {
                where = where + " and a1.PlanningTime  >='" + SqlText(begindate) + "'";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + " and a1.PlanningTime <='" + SqlText(enddate) + "'";
            }

            // A row with no matching BA_EntityInfo entry still appears, with a null EntityName,
            // because of the left join.
            string strsql = "select distinct a1.*,b.EntityName from PI_PlanVisitDetailModel_Item as a1 left join  BA_EntityInfo as b on a1.emid=b.EntityID where a1.be_VisitType='1'   " + where + " order by a1.PlanningTime desc";
            return SqlHelper.Query(DBName, strsql).Tables[0];
        }

        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  *  from PI_PlanVisitModel_Item where be_VisitType='1'");
            return SqlHelper.Query(DBName, strSql).Tables[0];
                
        }



        public override int DelSimpleCallPlanning(string billid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update PI_PlanVisitDetailModel_Item set PlanningStatus='7'  where billid='" + SqlText(billid) + "'");
            // This update is appended to the previous one and sent with it in a single ExecuteSql
            // call.
            strSql.Append("update PI_PlanVisitModel_Item set IsAudited='-1',DocumentStatus='-1'  where billid='" + SqlText(billid) + "'");
            return SqlHelper.ExecuteSql(DBName, strSql.ToString()); 

        }

        public override DataTable GetSimpleCallPlanningDetailList(string billid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  * from PI_PlanVisitDetailModel_Item where billid='" + SqlText(billid) + "' ");
            return SqlHelper.Query(DBName, strSql).Tables[0];

        }

        public override DataTable GetNewSimpleCallPlanningList(string billid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  *  from PI_PlanVisitDetailModel_Item where billid='" + SqlText(billid) + "'");
            return SqlHelper.Query(DBName, strSql).Tables[0];
        }

        /// <summary>
        /// num is compared against PlanningTime and PlaningendDate, so it serves as the cutoff:
        /// only visits at or after it are set to status '7'.
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid,string num, string DBName)
        {
             
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("update PI_PlanVisitDetailModel_Item set PlanningStatus='7'  where billid='" + SqlText(billid) + "' and Detailmodel='" + SqlText(customerid) + "'  and PlanningTime>='" + SqlText(num) + "'");
           int i = SqlHelper.ExecuteSql(DBName, strSql1.ToString());
            // The header is updated only when at least one detail row changed. Otherwise the
            // method returns 0 and leaves the header as it is.
            if (i > 0)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update PI_PlanVisitModel_Item set IsAudited='1',DocumentStatus='1' ,BILLSTATUS='1' where billid='" + SqlText(billid) + "' and PlaningendDate>'" + SqlText(num) + "'");
                // This count query runs in the same batch after the header update. The header
                // moves to status '2' only when the first table of that batch has no rows.
                strSql.Append("select count(*) from PI_PlanVisitDetailModel_Item where billid='" + SqlText(billid) + "'" + "and PlanningStatus   in('0','1','2','3','4','5','6')");
                if (SqlHelper.Query(DBName, strSql).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder strSql2 = new StringBuilder();
                    strSql2.Append("update PI_PlanVisitModel_Item set IsAudited='2',DocumentStatus='2' ,BILLSTATUS='2' where billid='" + SqlText(billid) + "' ");
                    SqlHelper.ExecuteSql(DBName, strSql2.ToString());
                }
              
            }
            return i;
         
        }

        public override DataTable GetLodeCusListByLodeid(string where, string billid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller's where argument supplies the selected columns. The subquery picks one
            // billid per customer from unaudited plans ending this year, no later than the current
            // month. The plans are restricted to posts and companies of the user whose
            // be_EntityCode equals billid.
            strSql.Append("select DISTINCT " + where + " ,(select top 1 billid from  PI_PlanDetailModel where   customerid=a.CusID and    IsAudited=0 and Year(PlaningendDate)=Year(GETDATE())  and Month(PlaningendDate) <Month(GETDATE())+1 and emid in (select Data_ID from QX_Post_UserAndPostData where Users_ID =(select  be_XTUsers_id from BA_SealUserMain where be_EntityCode='" +
                   SqlText(billid) + "' )) and DocumentStatus not in (0,3) and BillTypeCode in (select billtypecode   from PP_BillType where BillID='2080812200150001' or  BillID='2080816300150001') and CompanyID in (select Data_ID from  QX_AccountInfo_Company where Users_ID=(select be_XTUsers_id from BA_SealUserMain where be_EntityCode='" + SqlText(billid) + "'))) as billid,CStatus from CA_Customers as a left join  CA_CustomerExt as b  on a.CusID=b.CusID where a.IsVisit=1 " + 
                   "  ");
            return SqlHelper.Query(DBName, strSql).Tables[0];
        }
    }

}
