using System.Collections.Generic;
using System.Data;
using BLL.Interface;

namespace Holders
{
    // Wrappers of the business-layer calls of AndroidWebSevice.2.cs, going to 001's classes of those jobs
    // (each matched by the web method's job and by arity, argument types and result type).

    // GetZTData / TestZT: the account-set lookups of BLL.Interface.TestZT.
    public static class TestZTFactory { public static TestZT Invoke() { return new TestZT(); } }
    public static class NimbusProvider { public static DataTable Call(TestZT t) { return t.GetListData(); } }
    public static class Holder0692 { public static DataTable Call(TestZT t, string virtualname) { return t.GetListvirtualData(virtualname); } }
    public static class InstanceHolder102 { public static bool Call(TestZT t, string ztCode) { return t.GetList(ztCode); } }
    public static class PortCheckHolder { public static bool Call(TestZT t, string ztCode, string name) { return t.GetListvirytual(ztCode, name); } }

    // GetDealersBusinessInReport: GetBusinessInReport.DealersGetList (22 arguments).
    public static class InstanceHolder0024 { public static GetBusinessInReport Invoke() { return new GetBusinessInReport(); } }
    public static class SelfHolder090
    {
        public static List<GetBusinessInReport.BusinessInReport> Call(GetBusinessInReport r, string DbName, string EditionName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string CountNub, string UserID, string PTypeID_)
        {
            return r.DealersGetList(DbName, EditionName, SortID, STypeID_, IsBusiness, BTypeID_, ETypeID_, ETypeID2_, KTypeID_, DTypeID_, BillCode, BillType, Comment, BeginDate, EndDate, JHBeginDate, JHEndDate, ZT, DJTQ, CountNub, UserID, PTypeID_);
        }
    }

    // GetDealersBTypeAPTotalReport: GetBTypeAPTotalReport.DealersGetList (7 arguments, the 5th an int).
    public static class InstanceHolder0995 { public static GetBTypeAPTotalReport Invoke() { return new GetBTypeAPTotalReport(); } }
    public static class InstanceHolder04
    {
        public static List<GetBTypeAPTotalReport.BTypeAPTotalReport> Call(GetBTypeAPTotalReport r, string DbName, string EditionName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId)
        {
            return r.DealersGetList(DbName, EditionName, STypeID_, BTypeID_, j, CountNub, UserId);
        }
    }
}
