using System.Data;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// A shop's distribution bill (配货单) in detail, handed on to the site's edition (appSettings "EditionName") on 003's
    /// default database (the request names none): the bill is billNo; size/colour, shop and flag are not passed on.
    /// </summary>
    public partial class Shop_OutBill
    {
        public DataTable GetFZFZGetBillCourseDetail(string colSizeId, string shopId, string shopName, string billNo, string f)
        {
            return PhoneInterfaceManger.getPhoneInterfaceVersion(RALMEVELInterface.Edition).GetFZFZGetBillCourseDetail("", billNo);
        }
    }
}
