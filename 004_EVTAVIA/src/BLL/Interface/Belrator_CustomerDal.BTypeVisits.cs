using System;
using System.Data;
using System.Data.SqlClient;

namespace BLL.Interface
{
    /// <summary>The customer visits of the field-sales pages (tables Belrator_EmBaiCusPlan and its _list).</summary>
    public partial class Belrator_CustomerDal
    {
        public string AddBTypeVisit(string busNo, string empId, string startTime, string remark, string endTime, string cusState, string visitType, string type, string id)
        {
            throw new Support.HiddenLiteralException("The query of Belrator_CustomerDal.AddBTypeVisit (a visit's record with its state and type) is not part of this source.");
        }

        /// <summary>The customers the operator is to visit on the date: the lines of his visit plans of that date, a page of them.</summary>
        public DataTable GetBTypeVisitList(string dbName, string userId, string os, DateTime date, string pageIndex, string pageSize)
        {
            DataTable dt = DBUtility.DbHelperSQL.Query(DBUtility.DbHelperSQL.GetConnectionString(dbName),
                "SELECT l.* FROM Belrator_EmBaiCusPlan_list l JOIN Belrator_EmBaiCusPlan p ON p.bill_number = l.bill_number"
                + " WHERE (p.deleted = 0 OR p.deleted IS NULL) AND p.FromID = @UserID AND l.plan_date = @PlanDate ORDER BY l.local_id",
                new SqlParameter("@UserID", userId ?? ""), new SqlParameter("@PlanDate", date.ToString("yyyy-MM-dd"))).Tables[0];
            return BLL.Android.Page(dt, pageIndex, pageSize);
        }
    }
}
