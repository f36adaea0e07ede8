/*
 * Declares part of a class extending SaleReportPhoneInterface, giving it a public parameterless
 * constructor.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;

using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using DBUtility.PhoneInterface;
using Newtonsoft.Json.Linq;



namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService3 : SaleReportPhoneInterface
    {
        /// <summary>
        /// The body adds no setup; construction relies on the base class's parameterless
        /// constructor.
        /// </summary>
        public PhoneReportService3() : base()
        {
        }
    }
}
