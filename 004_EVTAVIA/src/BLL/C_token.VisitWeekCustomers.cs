using System.Data;
using System.Web;

namespace BLL
{
    /// <summary>The request's token (table C_token); which columns and which request value pick it is not read anywhere in the code.</summary>
    public partial class C_token
    {
        public static C_token NewInstance() { return new C_token(); }
        public DataTable GetModel(HttpRequestBase request, HttpResponseBase response) { throw new Support.HiddenLiteralException("The query of C_token.GetModel is not part of this source."); }
    }

    /// <summary>The account's customers (table C_G_CS_Customer, columns C_Code, C_Name); the visit-week condition is not read anywhere in the code.</summary>
    public partial class C_G_CS_Customer
    {
        public static C_G_CS_Customer NewInstance() { return new C_G_CS_Customer(); }
        public DataTable GetModel_Visitweek(string account) { throw new Support.HiddenLiteralException("The query of C_G_CS_Customer.GetModel_Visitweek is not part of this source."); }
    }
}
