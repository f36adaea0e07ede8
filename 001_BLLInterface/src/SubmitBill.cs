/*
 * Business-layer front for bill submission, posting, checking and auditing calls. Nearly every
 * method forwards its arguments unchanged to one shared DBUtility.PhoneInterface.SubmitBill
 * instance and returns that result. The one exception, exswl, runs a raw SQL string directly
 * against the named database. DbName is passed on every call rather than stored, so one object can
 * serve several databases.
 */
using System.Data;
namespace BLL.Interface
{
	/// <summary>
	/// BLLå±âä¸éè¾å±
	/// </summary>
	public class SubmitBill
    {
        /// <summary>
        /// Created once per SubmitBill object and reused by every forwarding method below, so they
        /// all share the same data-access instance.
        /// </summary>
        private readonly DBUtility.PhoneInterface.SubmitBill dal = new DBUtility.PhoneInterface.SubmitBill();
        public SubmitBill()
        { }
        /// <summary>
        /// æ¥ç¤ºèåç¨
        /// </summary>
        public DataTable exswl(string DbName,string sql)
        {
           // A new DbHelperSQL is built for DbName on each call; only the first table of the
           // result is returned, so a query producing no result set fails when Tables[0] is read.
           return new DBUtility.DbHelperSQL(DbName).Query(sql).Tables[0];
        }
        /// <summary>
        /// éè´§åç¦»å¼æä½ 2012-5-18
        /// </summary>
        public bool YANHUOIsSubmitBill(string DbName, string BillNumberID, string Billtype)
        {
            // Unlike IsSubmitBill, this variant takes no edition name or image argument.
            return dal.YANHUOIsSubmitBill(DbName, BillNumberID, Billtype);
        }
        /// <summary>
        /// éè´§åç¦»å¼æä½ 2012-5-18
        /// </summary>
        public bool IsSubmitBill(string DbName, string BillNumberID, string Billtype, string editionname, string imageimage)
        {
            // editionname and imageimage are passed through untouched alongside the bill
            // identifiers.
            return dal.IsSubmitBill(DbName, BillNumberID, Billtype, editionname, imageimage);
        }
        /// <summary>
        /// åç¦»åæä½ 2012-5-18
        /// </summary>
        public bool FZPosting(string DbName, string stypeid, string oldvchcode, string yanshouid, string etypeid, string editionname, string billnumberid)
        {
            // The seven arguments are forwarded in the same order they are received.
            return dal.FZPosting(DbName, stypeid, oldvchcode, yanshouid, etypeid, editionname, billnumberid);
        }
        /// <summary>
        /// é«æ  2012-5-18
        /// </summary>
        public System.Data.DataTable HHPosting(string DbName, string vchcode,string editionname)
        {
            // The table is returned as produced by the data layer, with no filtering here.
            return dal.HHPosting(DbName, vchcode,editionname);
        }
        /// <summary>
        /// åæä½ 2012-5-18
        /// </summary>
        public System.Data.DataTable Posting(string DbName, string vchcode)
        {
            // Takes only the database and vchcode, unlike HHPosting, which also takes an edition
            // name.
            return dal.Posting(DbName, vchcode);
        }
        /// <summary>
        /// åç¦»åæä½ 2012-5-18
        /// </summary>
        public DataTable SOLNORENPosting(string DbName, string BILLNUMBERID)
        {
            // Keyed by bill number rather than vchcode.
            return dal.SOLNORENPosting(DbName, BILLNUMBERID);
        }


        /// <summary>
        /// æ£æ¥ä»åºè¡¨ä¸­ æ¯å¦å­å¨æ°æ® 2012-5-18
        /// </summary>
        public bool GetCargoCheckDaata(string DbName, string stockid,string klocationid)
        {
            // The result depends on both stockid and klocationid.
            return dal.GetCargoCheckDaata(DbName,stockid,klocationid);
        }

        /// <summary>
        ///  æ£æ¥åæ®¿æ¿ æ¯å¦å­å¨æ°æ® 2012-5-18
        /// </summary>
        public bool GetDaata(string DbName, string DbNameid)
        {
            // The second argument names an id, not a database to connect to.
            return dal.GetDaata(DbName,DbNameid);
        }
        /// <summary>
        ///  æ£æ¥åæ®¿æ¿ æ¯å¦å­å¨æ°æ® 2012-5-18  åç¦»
        /// </summary>
        public bool fzGetDaata(string DbName, string DbNameid)
        {
            // Same signature as GetDaata but calls a different data-layer method.
            return dal.fzGetDaata(DbName, DbNameid);
        }


        /// <summary>
        /// æ¯å¦å®¡æ¸¸æä½ 2012-5-18
        /// </summary>
        public bool IsAuditingBill(string DbName, string OperatorETypeID, string BillIndexType, string showReasonMx)
        {
            // All four arguments are forwarded in order; the audit decision comes from the data
            // layer.
            return dal.IsAuditingBill(DbName, OperatorETypeID, BillIndexType, showReasonMx);
        }
        /// <summary>
        /// æ ¹æ®vchcodeè·åååå· 2012-5-18
        /// </summary>
        public string GerVchcodeById(string DbName, string billnumberid)
        {
            // Returns whatever string the data layer finds for billnumberid.
            return dal.GerVchcodeById(DbName, billnumberid);
        }
	}
}
