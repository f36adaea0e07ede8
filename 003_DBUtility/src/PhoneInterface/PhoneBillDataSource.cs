using System.Web;

namespace DBUtility.PhoneInterface
{
    partial class PhoneBillDataSource : PhoneReportService2
    { }
}
