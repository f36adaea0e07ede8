using System.Data;
namespace BLL.Interface
{
    /// <summary>
    /// PtypeCollectionBLL è¡¥è´§æ¥å£ç±»
    /// </summary>
    public class PtypeCollectionBLL
    {
        public PtypeCollectionBLL() { }
        /// <summary>
        /// æ ¹æ®æ¡ä»ervchcodeè·åæ°æ®
        /// </summary>
        /// <param name="editionname">èåå</param>
        public DataTable GetPtypeCollection(string DbName, string EditionName, string strWhere)
        {
            return DBUtility.PhoneInterface.PtypeCollection.GetPtypeCollection(new DBUtility.PhoneInterface.RetailDB(EditionName), DbName, strWhere);
        }
        /// <summary>
        /// è¡¥è´§æä½
        /// </summary>
        /// <param name="editionname">èåå</param>
        /// <param name="model">å½ä¿¡åè¡¥è´§å®ä½æ°æ®è¡¨</param>
        public bool AddBelrator_PtypeCollection(string DbName, string EditionName, Model.Belrator_PtypeCollectionEntity model)
        {
            return DBUtility.PhoneInterface.PtypeCollection.AddBelrator_PtypeCollection(new DBUtility.PhoneInterface.RetailDB(EditionName), DbName, model);
        }
        /// <summary>
        /// å é¤è¡¥è´§æä½
        /// </summary>
        /// <param name="editionname">èåå</param>
        /// <param name="loginid">ç¨æ·ç¼å·</param>
        public bool DeleteBelrator_PtypeCollection(string DbName, string EditionName, string loginid)
        {
            return DBUtility.PhoneInterface.PtypeCollection.DeleteBelrator_PtypeCollection(new DBUtility.PhoneInterface.RetailDB(EditionName), DbName, loginid);
        }
    }
}
