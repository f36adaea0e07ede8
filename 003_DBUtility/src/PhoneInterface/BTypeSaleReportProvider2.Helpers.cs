using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of BTypeSaleReportProvider2 call on the class by these names.
    partial class BTypeSaleReportProvider2
    {
        protected readonly PhoneSelector DBA = new PhoneSelector();
    }
}
