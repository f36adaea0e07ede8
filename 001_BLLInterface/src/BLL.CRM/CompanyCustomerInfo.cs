using Support;

namespace BLL.CRM
{
    public static class CompanyCustomerInfo
    {
        /// <summary>The customer's name found by telephone number in the CRM, which is not part of this source.</summary>
        public static string GetLastNameBytel(string tel) { throw new HiddenLiteralException("The CRM of CompanyCustomerInfo.GetLastNameBytel is not part of this source."); }
    }
}
