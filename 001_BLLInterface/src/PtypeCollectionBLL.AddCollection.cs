using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    public partial class PtypeCollectionBLL
    {
        /// <summary>Adds the product to the user's collection (补货) in the account set DbName, for the site's edition (appSettings "EditionName").</summary>
        public bool AddCollection(string DbName, string ptypeid, string userName)
        {
            return AddCollection(DbName, new Model.Belrator_PtypeCollectionEntity { P_Id = ptypeid, UserId = userName });
        }

        /// <summary>The entity's product (P_Id) and user (UserId) are the table's Ptypeid and UPID.</summary>
        public bool AddCollection(string DbName, Model.Belrator_PtypeCollectionEntity model)
        {
            model.Ptypeid = model.Ptypeid ?? model.P_Id;
            model.UPID = model.UPID ?? model.UserId;
            return AddBelrator_PtypeCollection(DbName, SQLHelper.EditionVersion(EditionPath.WebEdition), model);
        }
    }
}
