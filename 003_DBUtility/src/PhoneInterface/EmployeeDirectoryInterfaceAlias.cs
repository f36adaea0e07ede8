/*
 * Declares a PhoneInterface class that inherits everything from SaleReportPhoneInterface2
 * unchanged.
 */
namespace DBUtility.PhoneInterface
{
    public class EmployeeDirectoryInterfaceAlias : SaleReportPhoneInterface2 
    {
    }
}
