/*
 * Business-layer pass-through for ptype collection records. Each method asks
 * PhoneInterfaceManger.getPhoneInterfaceVersion for the implementation matching EditionName,
 * forwards DbName and its remaining arguments to the same-named method there, and returns that
 * result unchanged. No state is kept, so the edition is resolved again on every call.
 */
using System.Data;
namespace BLL.Interface
{
    /// <summary>
    /// PtypeCollectionBLL è¡¥è´§æ¥å£ç±»
    /// </summary>
    public partial class PtypeCollectionBLL
    {
        public PtypeCollectionBLL() { }
        /// <summary>
        /// æ ¹æ®æ¡ä»ervchcodeè·åæ°æ®
        /// </summary>
        /// <param name="editionname">èåå</param>
        public DataTable GetPtypeCollection(string DbName, string EditionName, string strWhere)
        {
            // strWhere reaches the resolved implementation exactly as received; this layer adds no
            // condition of its own.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).GetPtypeCollection(DbName, strWhere);
        }
        /// <summary>
        /// è¡¥è´§æä½
        /// </summary>
        /// <param name="editionname">èåå</param>
        /// <param name="model">å½ä¿¡åè¡¥è´§å®ä½æ°æ®è¡¨</param>
        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {
            // The success flag comes straight from the edition's implementation.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).AddBelrator_PtypeCollection(DbName, model);
        }
        /// <summary>
        /// å é¤è¡¥è´§æä½
        /// </summary>
        /// <param name="editionname">èåå</param>
        /// <param name="loginid">ç¨æ·ç¼å·</param>
        public bool DeleteBelrator_PtypeCollection(string DbName, string EditionName, string loginid)
        {
            // Deletion is keyed only by loginid within DbName.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).DeleteBelrator_PtypeCollection(DbName, loginid);
        }
    }
}
