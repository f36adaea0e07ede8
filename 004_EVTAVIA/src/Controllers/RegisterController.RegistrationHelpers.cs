using System.Data;

namespace EVTAVIA.Controllers
{
    /// <summary>The registration pages' records and texts. Their tables and texts are not named anywhere in the code,
    /// so these members stop with HiddenLiteralException; the registration itself stays with the refusing stand-ins.</summary>
    public partial class RegisterController
    {
        private static System.Exception Hidden(string member)
        {
            return new Support.HiddenLiteralException("The query of RegisterController." + member + " is not part of this source.");
        }

        /// <summary>The key records (jmkey, and the UrAuthKey edition level) of the site.</summary>
        private DataTable Select() { throw Hidden("Select"); }

        private string BussinessId { get { throw Hidden("BussinessId"); } }

        private string CustomerId { get { throw Hidden("CustomerId"); } }

        private string GetErrorMessage() { throw Hidden("GetErrorMessage"); }

        private string GetCompany(string customerId) { throw Hidden("GetCompany"); }

        private string ValidateText(string text, string rule) { throw Hidden("ValidateText"); }

        private string ConvertCode(string text) { throw Hidden("ConvertCode"); }

        /// <summary>The copyright check's decryption: 003's DESEncrypt; the marker that precedes the encrypted text is hidden.</summary>
        private static class DESEncrypt
        {
            public static string key { get { throw new Support.HiddenLiteralException("The marker DESEncrypt.key is not part of this source."); } }
            public static string Decrypt(string text) { return DBUtility.PhoneInterface.DESEncrypt.Decrypt(text); }
        }

        private static class ComFunc
        {
            /// <summary>The value as text; null as "".</summary>
            public static string nvl(object value) { return value == null ? "" : value.ToString(); }
        }

        /// <summary>A proxy whose target is hidden.</summary>
        private static class DBSource
        {
            public static string Clli3(int index) { throw new Support.HiddenLiteralException("The member that DBSource.Clli3 stands for is hidden; it is not part of this source."); }
        }
    }
}
