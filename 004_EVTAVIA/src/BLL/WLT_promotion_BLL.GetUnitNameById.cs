using System.Data;

namespace BLL
{
    /// <summary>The promotion bills of WLTManage (WLT_promotion), for the login's id and company.</summary>
    public partial class WLT_promotion_BLL
    {
        public static readonly WLT_promotion_BLL bll = new WLT_promotion_BLL();

        /// <summary>The unit's promotion fields as rows of fieldName and fieldValue; no SQL of this source names the table that holds them.</summary>
        public DataTable GetUnitNameById(string loginid, string typeid, string compid)
        {
            throw new Support.HiddenLiteralException("The query of WLT_promotion_BLL.GetUnitNameById (a unit's fieldName/fieldValue rows) is not part of this source.");
        }
    }
}
