/*
 * Updates and clears price-rule (promotion) records and reads login settings by building SQL text
 * and running it against the database named by DBName through DBBase.CreatSqlCommand.
 * EditSavePeriod runs the DBProcedure save routines first. It then deletes one rule's stock,
 * btype, employee and ptype child rows, taking a new ptype id from spacc_id along the way, and
 * finally updates the rule's header row. ClearPromo empties the rule table and five child tables.
 * GetLoginData, UpdateUserUpID and UpdateOne build queries from caller values, passing each value
 * through StringHelper.SqlSaveStr before it is placed between quotes.
 */
using System;
using System.Linq;
using System.Data;



namespace DBUtility.WEBEditionName
{
   public partial class ERPA8Solrarel:BaseWEBEditionName
    {
        /// <summary>
        /// Returns true only when the final UPDATE reports at least one affected row. The results
        /// of the save and delete calls before it do not change the return value. The child rows
        /// are removed by PriceRuleGUID before the header row is updated by RowGuid, and both match
        /// billnumberId.
        /// </summary>
        public override  bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            

           System.Boolean PromoRateSave = DBUtility.DBProcedure.PromoRateSave(this, DBName);

            System.Boolean PromoStockSave = DBUtility.DBProcedure.PromoStockSave(this, DBName);


            System.Boolean PromoEmployeeSave = DBUtility.DBProcedure.PromoEmployeeSave(this, DBName);
            System.Boolean PromoBTypeSave = DBUtility.DBProcedure.PromoBTypeSave(this, DBName);

            System.Boolean PromoPTypeSave = DBUtility.DBProcedure.PromoPTypeSave(this, DBName);
            string sqla = string.Format("select BillNo from PM_PriceRule order by  RowGuid desc", billnumberId);
            int dinvourqty = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqla);
            System.Boolean stockCleared = SavePromoStock(billnumberId, DBName);
            System.Boolean btypeCleared = SavePromoBtype(billnumberId, DBName);
            System.Boolean employeeCleared = SavePromoEmploee(billnumberId, DBName);
            int ptypeId = SavePromoPtype(billnumberId, DBName);
            string the_ = check;
            
            // The raw check string goes into paramvalue1 and its comma-separated piece count goes
            // into paramvalue2. For example, "3,7,9" stores "3,7,9" and 3. An empty check still
            // splits into one element, so it stores a count of 1.
            string[] gg=the_.Split(new char[]{','});
            string sqls = "UPDATE PM_PriceRule SET ChangeTime = getdate(),\n                                          ModifyUserId = ?,\n                                      PriceRuleCode=?,\n                                          paramvalue1 = ?,\n         paramvalue2 = ?,\n                                                 BeginDate = ?,\n                                          EndDate = ?,\n                                                      Remark=?\n                                                                            WHERE RowGuid = ?";
          
           
            
            // These values fill the question marks in sqls by position: ModifyUserId,
            // PriceRuleCode, paramvalue1, paramvalue2, BeginDate, EndDate, Remark, then RowGuid.
            // Reordering either the array or the SQL breaks that mapping.
            object[] parsobj ={ LoginId, txtbfullname,check,gg.Length, pmStartDate,pmEndDate,rsRemark, billnumberId };
            string sql1 = DBUtility.DBBase.ToStrSQL1(sqls, parsobj);
            int rsqual = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql1);

            return rsqual > 0;
        }
        /// <summary>
        /// Deletes every ptype row of the rule, then returns what NomalPID yields for the
        /// id-counter query below. The deleted-row count is not used.
        /// </summary>
        public  int SavePromoPtype(string billNumberId, string DBName)
        {
            string sqlb = string.Format("delete from  PM_PRICERULE_PTYPE where PriceRuleGUID='{0}'", StringHelper.SqlSaveStr(billNumberId), Guid.NewGuid());
            int s = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqlb);
            // One UPDATE both increments the PM_PRICERULE_PTYPE counter in spacc_id and outputs
            // deleted.ichrmaxid+1, the new value. For example, a stored 41 becomes 42 and 42 is
            // returned.
            string sql = string.Format("update  spacc_id set ichrmaxid=ichrmaxid+1  output  deleted.ichrmaxid+1 where  ichrtablename='PM_PRICERULE_PTYPE'", billNumberId);
            int gg = DBUtility.SqlHelp.NomalPID(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            return gg;

        }
        /// <summary>
        /// Returns true whatever number of stock rows the delete removed, including zero.
        /// </summary>
        public  bool  SavePromoStock(string billNumberId, string DBName)
        {
            string sqls = "delete from  PM_PRICERULE_STOCK where PriceRuleGUID='" + StringHelper.SqlSaveStr(billNumberId) + "'";
            int es = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqls);
            return true;
        }

        /// <summary>
        /// Like SavePromoStock, returns true regardless of how many btype rows were deleted.
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            string sqld = "delete from  PM_PRICERULE_BTYPE where PriceRuleGUID='" + StringHelper.SqlSaveStr(billNumberID) + "'";
            int rd = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqld);
            return true;
        }

        /// <summary>
        /// Returns true regardless of how many employee rows were deleted.
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            string sqlg = "delete from  PM_PRICERULE_EMPLOYEE where PriceRuleGUID='" + StringHelper.SqlSaveStr(billNumberID) + "'";
            int rg = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqlg);
            return true;
        }

        /// <summary>
        /// Returns true only when the first delete reports a nonzero count. When that count is zero
        /// or less, the same delete runs once more, its count is discarded, and the method returns
        /// false.
        /// </summary>
        public bool SavePromoRule_list(string billNumberID, string DBName)
        {
            string sqlh = "delete from  PM_PRICERULE_List where PriceRuleGUID='" + StringHelper.SqlSaveStr(billNumberID) + "'";

            int dinvourqty = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqlh);
            if (dinvourqty <= 0)
            {
                string sqlk = "delete from  PM_PRICERULE_List where PriceRuleGUID='" + StringHelper.SqlSaveStr(billNumberID) + "'";
                int rk = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sqlk);
            }

            return
                dinvourqty != 0;
        }
        /// <summary>
        /// Each DELETE has no WHERE clause, so every rule in the database and every row of the
        /// child tables is removed.
        /// </summary>
        public override bool ClearPromo( string DBName)
        {
            string sql = "delete from  PM_PRICERULE";
            int r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            sql = "delete from  PM_PRICERULE_Btype";
             r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            sql = "delete from  PM_PRICERULE_Employee";
             r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            sql = "delete from  PM_PRICERULE_PType";
            r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            sql = "delete from  PM_PRICERULE_STOCK";
            r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);
            sql = "delete from  PM_PRICERULE_List";
            r = DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DBName), sql);

            // r holds only the count from the last delete, the List table. The method therefore
            // returns false whenever that table was already empty, even if the other tables lost
            // rows.
            return
              r != 0;


            
        }

        /// <summary>
        /// Each non-empty filter appends one condition: name matches ChangeUserId, type matches
        /// employeeName, tel matches Loginid, and imie matches Spacc_ID.MAC. When every filter is
        /// empty, no condition is added.
        /// </summary>
        public override DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName)
        {
            string strButtonName = "";
            string modeltype1 = "";

            if (!StringHelper.IsNullOrEmpty(name))
            {

                strButtonName = strButtonName + " and ChangeUserId = '"
                  + StringHelper.SqlSaveStr(name) + "'";
            }
            if (!StringHelper.IsNullOrEmpty(type))
            {
                strButtonName = strButtonName + "and employeeName = '"
                           + StringHelper.SqlSaveStr(type) + "'";
            }
            if (!StringHelper.IsNullOrEmpty(tel))
            {

                strButtonName = strButtonName + "and Loginid = '"
                         + StringHelper.SqlSaveStr(tel) + "'";
            }
            if (!StringHelper.IsNullOrEmpty(imie))
            {
                strButtonName = strButtonName + " and Spacc_ID.MAC='" + StringHelper.SqlSaveStr(imie) + "'";
            }
            modeltype1 = "";
            // StringHelper.ToStr joins these fragments in order, with the filter conditions after
            // the fixed select text, before executeSqlDt returns the rows as a DataTable.
            string[] strld ={ " select PvSysteminfo.FolderPassword,SystemSetting.bSysUseUpID,PvSysteminfo.strLoginUpID from SystemSetting,Spacc_ID", modeltype1, "),", strButtonName, "  "};

            string sql7 = StringHelper.ToStr(strld);
            System.Data.DataTable dt6 = DBUtility.DBBase.CreatSqlCommand(DbName).executeSqlDt(sql7);
            return dt6;
        }
        /// <summary>
        /// Swaps a login id between rows of DEFAULTINFO. A row holding upid receives Guid, and a
        /// row holding Guid is cleared to an empty string. For example, with upid "A" and Guid "B",
        /// row "A" becomes "B" and row "B" becomes "". Only rows holding one of the two values are
        /// touched.
        /// </summary>
        public override bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName)
        {
            string guidValue = StringHelper.SqlSaveStr(Guid);
            string upidValue = StringHelper.SqlSaveStr(upid);
            string[] gg = { "UPDATE DEFAULTINFO set strLoginIDNo=CASE strLoginIDNo WHEN '", upidValue, "' THEN '" + guidValue + "' WHEN '" + guidValue + "' THEN '' END WHERE strLoginIDNo in('", guidValue, "','", upidValue, "')" };
            string gh = StringHelper.ToStr(gg);
            // Both branches return true, so the affected-row count never reaches the caller.
            if (DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DbName), gh) >= 2)
            {
                return true;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Selects strLoginUpID for rows whose MAC or MAC2 equals imie, passes the text through
        /// BasicsReplace with a VirualName fragment and a space, and returns true whatever count
        /// comes back.
        /// </summary>
        public override bool UpdateOne(string imie, string VirualName, string DbName)
        {
            string imieValue = StringHelper.SqlSaveStr(imie);
            string strButtonName = "select strLoginUpID from PvSysteminfo where MAC='" + imieValue + "' or MAC2='" + imieValue + "'";
            strButtonName = StringHelper.BasicsReplace(strButtonName, " and VirualName = '" + imieValue + "' ", " ");
            if (DBUtility.SqlHelp.executeCmd_exists(DBUtility.DBBase.CreatSqlCommand(DbName), strButtonName) >= 1)
            {
                return true;
            }
            else
            {
                return true;
            }
        }

    }
}
