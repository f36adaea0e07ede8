/*
 * Implements promotion setup and login lookups for the web edition data access class. Each method
 * builds SQL text and runs it through DBHelperSQL against the database named by the caller.
 * EditSavePeriod runs the stock, business type, rule list and period type helpers before it
 * inserts the main T_CY_Promo row, so those steps happen first on every save. Text inputs are
 * placed inside SQL literals only after SqlQuote escapes them. The login methods read and update
 * T_BA_WorkUserDefine and the terminal tables, and ClearPromo deletes from the five promotion
 * tables.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 保存优惠时段，设置优惠规则，指定了优惠规则，优惠时段设置也需要指定一次规则。
        /// 没按照完整规则设置将不会返回正确结果
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            bool isNo = RandomNO(DBName);
            bool isPro = RandomPro(DBName);
            bool isName = RandomName(DBName);
            bool isHarm = RandomHarm(DBName);
            bool isNames = RandomNames(DBName);
            string sql29 = string.Format("SELECT IsPmertype, IsCmerType, IsPromoStock, ISAprPromo, ISAcctPromo, IsBnumerType,IsAllowGive FROM T_CY_PromoRule WHERE BillNumberID='{0}' ", SqlQuote(billnumberId));
            int ruleCount = DBHelperSQL.CMBExecuteSql(DBName, sql29);
            bool stockSaved = SavePromoStock(billnumberId, DBName);
            bool btypeSaved = SavePromoBtype(billnumberId, DBName);
            bool ruleListSaved = SavePromoRule_list(billnumberId, DBName);
            string ptype = check;
            // check is a comma-separated list of period types, and its piece count becomes
            // PromoDay: "a,b,c" gives 3. An empty check still splits into one piece, so PromoDay
            // is 1.
            string[] pType = ptype.Split(',');
            int ptypeCount = SavePromoPtype(billnumberId, DBName);
            // PromoNumber is computed inside the same statement as the current maximum plus one,
            // which gives 1 when the table is empty. UpdateFlag is fixed at '1'.
            string strSql = string.Format("INSERT INTO T_CY_Promo (Guid,PromoName,PromoType,PromoDay,PmStartDate,PmEndDate,BeginTime,EndTime,Memo,PromoNumber,UpdateFlag,BillNumberID,IsAllowEmployee) VALUES (NEWID(),'{0}','{1}',{2},'{3}','{4}','{5}','{6}','{7}', (SELECT ISNULL(MAX(PromoNumber), 0) + 1 FROM T_CY_Promo), '1','{9}','{10}')", SqlQuote(txtbfullname), SqlQuote(check), pType.Length, SqlQuote(pmStartDate), SqlQuote(pmEndDate), SqlQuote(strdatename), SqlQuote(enddatename), SqlQuote(rsRemark), ptypeCount.ToString(), SqlQuote(billnumberId), SqlQuote(DBName));
            // Reports success when at least one row was inserted.
            return DBHelperSQL.CMBExecuteSql(DBName, strSql) > 0;
        }

        /// <summary>
        /// Copies every T_CY_PromoPtype row for the bill, deleted ones included, into
        /// T_CY_PromoPtypeRecord. The current time is appended as one extra column, and the method
        /// returns what CMBExecuteSql reports for that insert.
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            //保存的优惠时段类型
            string sql = string.Format("SELECT Guid,PtypeName FROM T_CY_PromoPtype WHERE BillNumberID='{0}' AND Deleted=0", SqlQuote(billNumberId), DateTime.Now);

            int k = DBHelperSQL.CMBExecuteSql(DBName, sql);
            // SELECT * plus one trailing column means the record table must have the source's
            // columns in the same order, followed by one more.
            string sql1 = string.Format("INSERT INTO T_CY_PromoPtypeRecord SELECT *,'{1}' AS optype FROM T_CY_PromoPtype WHERE BillNumberID='{0}'", SqlQuote(billNumberId), DateTime.Now);
            return Convert.ToInt32(DBHelperSQL.CMBExecuteSql(DBName, sql1));
        }

        /// <summary>
        /// 保存优惠库存
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            //保存的优惠工种库存
            string sql = string.Format("SELECT Guid,Stock,WkGuid FROM T_CY_PromoStock WHERE BillNumberID='{0}' AND Deleted=0", SqlQuote(billNumberId));
            // The method returns true whatever CMBExecuteSql reports.
            int l = DBHelperSQL.CMBExecuteSql(DBName, sql);
            return 1 > 0;
        }

        /// <summary>
        /// Queries the bill's non-deleted business types and returns true whatever the query
        /// reports.
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            //优惠时段销售业态
            string sql = string.Format("SELECT Guid,BTypeName FROM T_CY_PromoBType WHERE BillNumberID='{0}' AND Deleted=0", SqlQuote(billNumberID));
            int j = DBHelperSQL.CMBExecuteSql(DBName, sql);
            return 1 > 0;
        }

        /// <summary>
        /// Queries the bill's non-deleted employee and password rows and returns true whatever the
        /// query reports.
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            //优惠时段员工口令
            string sql = string.Format("SELECT Emploee,Password FROM T_CY_PromoEmploee WHERE BillNumberID='{0}' AND Deleted=0", SqlQuote(billNumberID));
            int j = DBHelperSQL.CMBExecuteSql(DBName, sql);
            return 1 > 0;
        }

        /// <summary>
        /// Copies default rule rows for one fixed period type from T_CY_PromoRuleForPromoType into
        /// T_CY_PromoRule_List. It does this only when the bill has no rows for that period type
        /// yet, so repeated saves do not add the same defaults again.
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            //优惠规则
            string sqlrc = string.Format("SELECT COUNT(0) from T_CY_PromoRule_List where BillNumberID='{0}' and PTypeGuid='{1}'", SqlQuote(billNumberID), "8a32a26e-48d7-4976-b68d-ae81397a9b96");
            if (DBHelperSQL.CMBExecuteSql(DBName, sqlrc) <= 0)
            {
                // The source rows are also filtered by a fixed business type. The period type guid
                // is appended as an extra trailing column, so the list table needs one more column
                // than the source.
                string sql1 = string.Format("INSERT INTO  T_CY_PromoRule_List SELECT *,'{1}' from dbo.T_CY_PromoRuleForPromoType(nolock) WHERE BillNumberID='{0}' AND PTypeGuid='8a32a26e-48d7-4976-b68d-ae81397a9b96' AND BTypeGuid='eeef7cca-427d-4027-bba3-1819ad71a160'", SqlQuote(billNumberID), "8a32a26e-48d7-4976-b68d-ae81397a9b96");
                int j = DBHelperSQL.CMBExecuteSql(DBName, sql1);
            }
            return 1 > 0;
        }

        /// <summary>
        /// 清空优惠规则
        /// </summary>
        public override bool ClearPromo(string DBName)
        {
            string strSql = String.Format("delete from T_CY_Promo where BillNumberid in({0},{0}) ", "'{0}','{1}'");//清除优惠规则
            int strwx = DBHelperSQL.CMBExecuteSql(DBName, strSql);
            strSql = String.Format("delete from T_CY_PromoPType where BillNumberid in({0},{0}) ", "'{0}','{1}'");//清除优惠时段
            int strwxxx = DBHelperSQL.CMBExecuteSql(DBName, strSql);
            strSql = String.Format("delete from T_CY_PromoBType where BillNumberid in({0},{0}) ", "'{0}','{1}'");//清除优惠销售业态
            int strcld = DBHelperSQL.CMBExecuteSql(DBName, strSql);
            strSql = String.Format("delete from T_CY_PromoRule_List where BillNumberid in({0},{0}) ", "'{0}','{1}'");//清除优惠菜品分类客户
            int strtg = DBHelperSQL.CMBExecuteSql(DBName, strSql);
            strSql = String.Format("delete from T_CY_PromoStock where BillNumberid in({0},{0}) ", "'{0}','{1}'");//清除优惠工种
            int strwdy = DBHelperSQL.CMBExecuteSql(DBName, strSql);
            // Returns true however many rows the deletes removed.
            return Convert.ToInt32(1) > 0;
        }

        /// <summary>
        /// The filter draws only on name, type, tel and imie. Each non-empty one adds an AND
        /// clause, and empty or null ones are left out.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string guid = string.Empty;
            string flag = string.Empty;
            ///查询插入的数据是否存在
            if (!string.IsNullOrEmpty(name))
            {
                // ISNULL maps a null column to '-1', so a row with a null column matches only when
                // the argument itself is '-1'.
                guid += String.Format("{0}'{1}'", "AND IsNULL(LoginName,'-1')=", SqlQuote(name));
            }
            if (!string.IsNullOrEmpty(type))
            {
                guid += String.Format("{0}'{1}'", "AND IsNULL(UserType,'-1')=", SqlQuote(type));
            }
            if (!string.IsNullOrEmpty(tel))
            {
                guid += String.Format("{0}'{1}'", "AND IsNULL(Mobile,'-1')=", SqlQuote(tel));
            }
            if (!string.IsNullOrEmpty(imie))
            {
                guid += String.Format("{0}'{1}'", "AND IsNULL(MacCode,'-1')=", SqlQuote(imie));
            }
            // MAX without GROUP BY always yields one row. When nothing matches, that row holds the
            // text 无ID instead of null, so callers get a one-row table in every case.
            flag = @" SELECT ISNULL(MAX(GUID),'无ID') AS GUID FROM T_BA_WorkUserDefine WHERE 1=1 ";
            // WHERE 1=1 lets every filter begin with AND. With all filters empty, the query
            // returns the largest GUID among all non-deleted users.
            string strSql = String.Concat(string.Empty, flag, " ", guid, " AND  DeLeted='0'");
            return DBHelperSQL.Query(DbName, strSql).Tables[0];
        }

        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            // Writes upid into UserDefineValue1 for the non-deleted user that matches both the
            // GUID and the identify code. It returns true when at least one row changed.
            var sql = string.Format(@"Update T_BA_WorkUserDefine set UserDefineValue1='{0}' WHERE DeLeted = '0' AND GUID='{1}' AND IndentifyCode='{2}'", SqlQuote(upid), SqlQuote(Guid), SqlQuote(VirualName));
            return DBHelperSQL.CMBExecuteSql(DbName, sql) >= 1;
        }

        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            var sql = string.Format(@"SELECT * FROM TERM_REGISTRATION WHERE IMIE_CODE='{0}'", SqlQuote(imie));
            // The two lookups by IMIE code are joined into one batch. The method returns true when
            // CMBExecuteSql reports 1 or more.
            sql += string.Format(@"SELECT guid FROM TERM_COMMUNICATION WHERE User_Device='{0}'", SqlQuote(imie));
            return DBHelperSQL.CMBExecuteSql(DbName, sql) >= 1;
        }

        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            // Returns true without touching the database.
            return true;
        }

        /// <summary>
        /// Seeds T_CY_PromoPType_List for one fixed bill. If the bill's largest LocalGuid is above
        /// 0, it returns at once. Otherwise it clones one existing row of that bill through a temp
        /// table and inserts the clone back.
        /// </summary>
        public bool CreatePromoPtype_List(string DBName)
        {
            //判断菜品时段创建列表中是否存在数据
            StringBuilder strWhere = new StringBuilder();
            string sqlCount = "SELECT Max(LocalGuid) AS CNT FROM  T_CY_PromoPType_List where BillNumberId='87c85843-8567-ec11-8a45-b4969116a750'";
            if (Convert.ToInt32(DBHelperSQL.CMBExecuteSql(DBName, sqlCount)) > 0)
                return true;
            else
            {
                strWhere = new StringBuilder();
                strWhere.Append("SELECT top 1 * INTO #TMP FROM T_CY_PromoPType_List where BillNumberId='87c85843-8567-ec11-8a45-b4969116a750'   ");
                // The clone gets a new Guid, LocalGuid 1 and IsUpdate 1. Its print, data, active
                // and service-level fields are reset to 0.
                strWhere.Append("   UPDATE #TMP SET Guid=NEWID(),BillNumberID='87c85843-8567-ec11-8a45-b4969116a750',IsUpdate=1,LocalGuid=1,BPrintCent=0,Datastate=0,ActiveState=0,Srvlevel=0  ");
                // The insert gives no target column list, so the selected columns must follow
                // T_CY_PromoPType_List's own column order.
                strWhere.Append("   INSERT  INTO T_CY_PromoPType_List SELECT 	 ");
                strWhere.Append("   LocalGuid ,BillnumberID ,PromoGuid ,PriceClassGuid ,FDISCOUNT ,BPrintCent ,DataState	  ");
                strWhere.Append("   ,CmerGuid,PMERGUID,SRVLEVEL,ACTIVESTATE,IsUpdate,Guid FROM #TMP     ");
                int danju = DBHelperSQL.CMBExecuteSql(DBName, strWhere.ToString());
                // Returns true whatever the batch reports, including when the bill had no row to
                // clone and nothing was inserted.
                return true;
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input stays null, and string.Format renders it as empty
        /// text.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
