using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL.Report
{
    /// <summary>Today's business report (今日在线报表) of an account set, from the site's edition (appSettings "EditionName").</summary>
    public static partial class TodayData
    {
        private static BasePhoneInterface SiteEdition()
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(SQLHelper.EditionVersion(EditionPath.WebEdition));
        }

        /// <summary>The edition's TodayDataa of store <paramref name="storeNumber"/> between the two dates.</summary>
        public static DataTable DBReport(string sysNo, string startDate, string endDate, string storeNumber, string sortNumber)
        {
            return SiteEdition().TodayDataa(sysNo, storeNumber, startDate, endDate);
        }

        /// <summary>The apparel (服装) edition's report, by style, mode and ware besides store and dates: its query stands in no part.</summary>
        public static DataTable DBReportFZ(string sysNo, string startDate, string endDate, string storeNumber, string sortNumber, string styleNumber, string mode, string wareNumber)
        {
            throw new Support.HiddenLiteralException("The query of TodayData.DBReportFZ (today's apparel business report) is not part of this source.");
        }
    }
}
