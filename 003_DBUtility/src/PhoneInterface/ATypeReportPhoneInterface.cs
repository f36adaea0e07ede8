/*
 * Declares a partial subclass of SaleReportPhoneInterface whose parameterless constructor does
 * nothing but call the base constructor.
 */
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Security.Cryptography;

namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface:SaleReportPhoneInterface
    {
        public ATypeReportPhoneInterface()
            : base()
        {
        }
    }
}
