using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>VIP cards (会员积分), from the site's edition (appSettings "EditionName").</summary>
    public partial class GetVipCardBLL
    {
        /// <summary>A page of the cards found by number, name, phone, shop and card type, issued between the two dates.</summary>
        public DataTable GetVipCardTrackOnLine(string dbName, string cardNo, string contactName, string tel, string vipName, string shop, string vipType, string beginDate, string endDate, string pageIndex, string pageSize)
        {
            int size;
            DataTable cards = PhoneInterfaceManger.getPhoneInterfaceVersion(SQLHelper.EditionVersion(EditionPath.WebEdition))
                .GetVipCard(dbName, cardNo, vipName, tel, beginDate, endDate, shop, vipType, "");
            return int.TryParse(pageSize, out size) && size > 0 ? TableQuery.Page(cards, pageIndex, size) : cards;
        }
    }
}
