/*
 * Stores and reads promotion bills in the database named by DBName, building SQL text from escaped
 * or SafeValue-wrapped arguments and running it after a "use DBName" prefix (or through
 * SqlDbUtility with DBName). AddSavePeriod or EditSavePeriod writes the PB_PromoMaster row after
 * clearing the bill's dependent rows. SavePromoPtype then expands that master into PB_PromoEtype
 * rows and fans them out into PB_PrommoShopCompared. SavePromoBtype and SavePromoEmploee copy
 * compared rows onward, and SavePromoStock reads the master, so these need the earlier rows to
 * exist first. GetPromoEtype, DelPromoEtype, BoolPtomoPtype and InsertIntoPromo page, remove, test
 * or wipe a bill's rows.
 */
using System;
using System.Data;
using System.Linq;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Returns true when no positive-SortNum T_Type row matches the pipe-separated btypeid
        /// codes. Otherwise it returns whether PB_PromoEtype has any row whose TypeID is one of the
        /// matched Numbers. Any exception yields false.
        /// </summary>
        public bool GetNoEmployee(string btypeid,string billNid,string DBName)
        {
            try
            {
                // Each '|' entry becomes one item of the IN list. The literal 全部 entry contributes
                // an empty code instead of its own text.
                string[] arrType = btypeid.Split(new char[] { '|' });
                string strBNumber = string.Empty;
                for (int i = 0; i < arrType.Length; i++)
                {
                    string strType = SafeValue.SafeString(arrType[i], "|");
                    if (strType == "全部")
                    {
                        strBNumber = SafeValue.Add(strBNumber, SafeValue.AddSingleQuotes(string.Empty));
                        continue;
                    }
                    if (i == 0)
                    {
                        // Only the first entry is added without a leading comma, so "A|B" gives
                        // two comma-separated items.
                        strBNumber = SafeValue.Add(strBNumber, SafeValue.AddSingleQuotes(strType));
                    }
                    else {
                        strBNumber = SafeValue.Add(strBNumber, "," + SafeValue.AddSingleQuotes(strType));
                    }
                }

                string strSql = "select  ROW_NUMBER() over(order by SortNum) as RowID, * from T_Type where SortNum>0 and Number in (" + strBNumber + ")";  
                DataTable dt = DbHelperSQL.Query(SafeValue.Add(@"use ", DBName), strSql).Tables[0];
                
                // Finding no matching type counts as success, so callers get true rather than a
                // lookup.
                if (dt == null || SafeValue.SafeInt(dt.Rows.Count, 0) < 1) 
                {
                    return true;
                }

                string strBrabchIDs = string.Empty;
                for (int i = 0; i < SafeValue.SafeInt(dt.Rows.Count, 0); i++)
                {
                    // The list is rebuilt from the Numbers the database returned, each escaped and
                    // quoted, rather than reusing the input text.
                    strBrabchIDs += (i == 0 ? string.Empty : ",") + "'" + EscapeSql(SafeValue.SafeString(dt.Rows[i]["Number"], string.Empty)) + "'";
                }

                return SafeValue.SafeInt(DbHelperSQL.Get(SafeValue.Add(@"use ", DBName), "select COUNT(*) from PB_PromoEtype p where p.TypeID in (" + strBrabchIDs + ")",billNid),0) > 0;
            }
            catch { 
                return false;
            }
        }

        /// <summary>
        /// Returns one page of the bill's PB_PromoEtype rows ordered by ItemNumber, and sets count
        /// to the bill's total row count. It returns null, leaving count untouched, when btypeid is
        /// non-blank and EditCusType rejects it.
        /// </summary>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isAdd = this.InsertPromoEmployee(DBName);
            if ((string.IsNullOrWhiteSpace(btypeid)==false && !this.EditCusType(btypeid, billNid,DBName)))
                return null;

            // page is a row offset, not a page index: pagesize 20 and page 40 select RowID 41
            // through 60.
            string strSql = string.Format("select * from (select  ROW_NUMBER() over(order by ItemNumber) as RowID, * from  PB_PromoEtype p where billnumberid='{2}') t where t.RowID between {1}+1 and {1}+{0} order by t.RowID", pagesize, page, EscapeSql(billNid));
            string strCountSql = string.Format("select count(*) from  PB_PromoEtype p where billnumberid='{0}'", EscapeSql(billNid));
            count = Convert.ToInt32(DbHelperSQL.GetSingle(SafeValue.Add(@"use ", DBName), strCountSql));
            return DbHelperSQL.Query(SafeValue.Add(@"use ", DBName), strSql).Tables[0];
        }
        /// <summary>
        /// Removes one type from a bill in a single batch. The PB_PromoEtype row is matched by type
        /// code, and PB_PrommoShopCompared rows are matched through the T_Type NumberID that has
        /// that code. The method returns true when ExecuteSql reports more than zero.
        /// </summary>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            string strSql = string.Format("Delete PB_PromoEtype where TypeID='{0}' and BillNumberID='{1}' "
                + "Delete PB_PrommoShopCompared where etypeID in (select NumberID from t_Type where number='{0}') and BillNumberID='{1}' ", EscapeSql(typeid), EscapeSql(billNumberID));
            return SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), strSql), 0) > 0;
        }



        /// <summary>
        /// Runs the five Insert* helpers, then deletes every row of billNumberID from five promo
        /// tables in one batch. The shop-compared rows go first and the master and assembly-number
        /// rows go last.
        /// </summary>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            bool bpm = this.InsertPromoMaster(DBName);
            bool bpan = this.InsertPromoAssemblyNum(DBName);
            bool bpb = this.InsertPromoBranch(DBName);
            bool bpe = this.InsertPromoEmployee(DBName);
            bool bpet = this.InsertPromoEtype(DBName);

            string strSql = string.Format("Delete PB_PrommoShopCompared where BillNumberID='{0}'", EscapeSql(billNumberID));
            strSql = SafeValue.Add(strSql, string.Format(" Delete PB_PromoEtype where BillNumberID='{0}'", EscapeSql(billNumberID)));
            strSql = SafeValue.Add(strSql, string.Format(" Delete PB_PromoEmployee where BillNumberID='{0}'", EscapeSql(billNumberID)));
            strSql = SafeValue.Add(strSql, string.Format(" Delete PB_promomaster where BillNumberID='{0}'", EscapeSql(billNumberID)));
            strSql = SafeValue.Add(strSql, string.Format(" Delete PB_PromoAssemblyNumber where BillNumberID='{0}' ", EscapeSql(billNumberID)));
            return SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), strSql), 0) > 0;

        }
        /// <summary>
        /// True when the bill already has at least one PB_PromoEtype row.
        /// </summary>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            string strSql = string.Format("select COUNT(*) from PB_PromoEtype where BillNumberID='{0}'", EscapeSql(billNumberId));
            return SafeValue.SafeInt(DbHelperSQL.GetSingle(SafeValue.Add(@"use ", DBName), strSql), 0) > 0;
        }
        /// <summary>
        /// Creates the master row of a new bill. The bill's shop-compared, etype and stock-detail
        /// rows are cleared first, so the later SavePromo* calls rebuild them from this master.
        /// </summary>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            bool isPmmaster = this.InsertPromoMaster(DBName);
            bool isAssemblyNumber = this.InsertPromoAssemblyNum(DBName);
            bool isBranch = this.InsertPromoBranch(DBName);
            bool isEmployee = this.InsertPromoEmployee(DBName);
            bool isEtype = this.InsertPromoEtype(DBName);

            bool isComparedDel = this.DelPrommoShopCompared(billnumberId, DBName);

            bool isEtypeDel = this.P_DelPromoEtype(billnumberId, DBName);
            bool isStockDel = this.DelPrommoStockDetail(billnumberId, DBName);

            string[] dataArray = check.Split(new char[] { '|' });
            // The placeholders are out of order. The whole check string goes to PromoType ({8}),
            // and ScopeBrandType ({11}) is the unquoted integer from CreatePromoAssemblyNumber.
            // CreateTime uses GetSystemTimeString while UpdateTime uses DateTime.Now.
            string strsql = @"INSERT INTO  PB_PromoMaster(BillNumberID,BillNID,PromoName,CreateBy,CreateTime,PromoType,PromoStartTime,PromoEndTime,ScopeBrandType
,ScopeStartTime,ScopeEndTime,Remark,UpdateTime)
values('{0}','{1}','{2}','{3}','{4}','{8}','{5}','{6}',{11},'{9}','{10}','{12}','{13}')";

            string strResult = string.Format(strsql, EscapeSql(billnumberId), EscapeSql(billNid), EscapeSql(txtbfullname), EscapeSql(loginid), SafeValue.GetSystemTimeString(), EscapeSql(pmStartDate), EscapeSql(pmEndDate), SafeValue.SafeInt(dataArray.Length, 0), EscapeSql(check), EscapeSql(strdatename), EscapeSql(enddatename), SafeValue.SafeInt(this.CreatePromoAssemblyNumber(billnumberId, DBName), 0), EscapeSql(rsRemark), DateTime.Now);

            return SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), strResult), 0) > 0;
        }

        /// <summary>
        /// Updates the existing master row of billnumberId with the same field mapping as
        /// AddSavePeriod, after clearing the same dependent rows. The result is true only when
        /// ExecuteSql reports more than zero, so a bill with no master row returns false.
        /// </summary>
        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName)
        {
            bool isPmmaster = this.InsertPromoMaster(DBName);
            bool isAssemblyNumber = this.InsertPromoAssemblyNum(DBName);
            bool isBranch = this.InsertPromoBranch(DBName);
            bool isEmployee = this.InsertPromoEmployee(DBName);
            bool isEtype = this.InsertPromoEtype(DBName);

            string getcount = string.Format("select ISNULL(count(*),0) from PB_PromoMaster where BillNumberID='{0}' ", EscapeSql(billnumberId));
            int ct = SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), getcount), 0);

            bool isComparedDel = this.DelPrommoShopCompared(billnumberId, DBName);

            bool isEtypeDel = this.P_DelPromoEtype(billnumberId, DBName);
            bool isStockDel = this.DelPrommoStockDetail(billnumberId, DBName);

            string[] dataArray = check.Split(new char[] { '|' });
            string strsql = @"Update PB_PromoMaster set PromoName='{0}' ,PromoType='{1}' , PromoStartTime='{2}', PromoEndTime='{3}' ,ScopeStartTime='{4}', ScopeEndTime='{5}', ScopeBrandType={6},Remark='{7}',UpdateTime='{8}'
where BillNumberID='{9}'";

            string strResult = string.Format(strsql, EscapeSql(txtbfullname), EscapeSql(check), EscapeSql(pmStartDate), EscapeSql(pmEndDate), EscapeSql(strdatename), EscapeSql(enddatename), SafeValue.SafeInt(this.CreatePromoAssemblyNumber(billnumberId, DBName), 0), EscapeSql(rsRemark), DateTime.Now, EscapeSql(billnumberId));

            return SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), strResult), 0) > 0;
        }
        /// <summary>
        /// Builds the bill's PB_PromoEtype rows from its master. It makes one row per T_Type whose
        /// number equals the master's ScopeBrandType and whose IsDelete is not 1, and numbers them
        /// 1, 2, 3… by ROW_NUMBER. Rows left with an empty TypeID are then deleted in the same
        /// batch.
        /// </summary>
        public int SavePromoPtype(string billNumberId, string DBName)
        {
            string strSql = string.Format("Insert into PB_PromoEtype(PromoAssemblyNumber, BillNumberID, BillNID, PromoName, PromoType, ScopeBrandType, PromoStartTime, PromoEndTime, ScopeStartTime, ScopeEndTime, Remark, CreateBy, CreateTime, UpdateBy, UpdateTime, IsDelete, ItemNumber, TypeID) " +
                                        " select PromoAssemblyNumber, BillNumberID, BillNID, PromoName, PromoType, ScopeBrandType, PromoStartTime, PromoEndTime, ScopeStartTime, ScopeEndTime, Remark ," +
                                        " CreateBy, CreateTime, UpdateBy, UpdateTime, IsDelete, ROW_NUMBER() over(order by BillNumberID) as ItemNumber ,d.number from PB_PromoMaster w  inner join T_Type d on d.number=w.ScopeBrandType and IsDelete<>1 " +
                                        " where BillNumberID='{0}';delete PB_PromoEtype where BillNumberID='{0}' and TypeID=''",
                                        EscapeSql(billNumberId), DateTime.Now);
            int etyprowint=SafeValue.SafeInt(DbHelperSQL.ExecuteSql(SafeValue.Add(@"use ", DBName), strSql), 0);
            // Each etype row with PromoType 1 and a non-empty TypeID is crossed with every
            // t_branch row. Two such rows and five branches insert ten compared rows, all with
            // PromoType 1.
            string strPromoShopCompared = string.Format("insert into PB_PrommoShopCompared(ItemNumber,BillNumberID,BranchsBillNumberID,EtypeID,ItemName,PromoType) " +
                                            " select w.ItemNumber,'{0}',b.Number,w.TypeID,w.PromoName,1 from PB_PromoEtype w inner join t_branch b on w.PromoType=1 " +
                                            "and w.BillNumberID='{0}'   and w.TypeID<>''", EscapeSql(billNumberId));

            return Convert.ToInt32(DbHelperSQL.GetSingle(SafeValue.Add(@"use ", DBName), strPromoShopCompared));
        }
    
        /// <summary>
        /// Inserts one PB_StockDetail row per PB_PromoMaster row of the bill, running through
        /// SqlDbUtility with DBName rather than a "use" prefix.
        /// </summary>
        public bool SavePromoStock(string billNumberId, string DBName)
        {
            // NumberID is the t_BillNumberSet billprefix, then getdate() in style 112 (eight
            // digits yyyymmdd), then a counter. The counter is the row number plus the integer
            // value of the last three characters of the highest existing NumberID. With a highest
            // NumberID ending in 007, two rows get counters 8 and 9.
            string strSql = SafeValue.Add("insert into PB_StockDetail(NumberID,ItemNumber,STT,ItemName,AvailableQty,EditMode,CreateBy,CreateTime,BillNumberID)" +
                                            " select (select billprefix from t_BillNumberSet)+CONVERT(nvarchar(8),getdate(),112)+CONVERT(NVARCHAR(6),row_number() over(order by ItemNumber)+(" +
                                            "select top 1 CONVERT(INT,SUBSTRING(ISNULL(NumberID,(SELECT billprefix from t_BillNumberSet)+ CONVERT(nvarchar(8),GETDATE(),112)+'000000'),LEN(NumberID)-2,3)) from PB_StockDetail " +
                                            "order by NumberID DESC)),ItemNumber,STT,PromoName,PromoStocksNumber,EditMode,'" + SafeValue.AddSingleQuotes(billNumberId) +
                                            "','" + SafeValue.GetSystemTimeString() + "','" +
                                            SafeValue.AddSingleQuotes(billNumberId) + "' from PB_PromoMaster where BillNumberID='" +
                                            SafeValue.AddSingleQuotes(billNumberId) + "'");

            return SafeValue.SafeInt(SqlDbUtility.ExecuteSql(DBName, strSql), 0) > 0;
        }
        /// <summary>
        /// Copies the bill's compared rows whose PromoType equals the PromoBranch value into
        /// PB_PromoBranch. BranchMasterid is stamped from _shopid and CreateBy from _loginid, so
        /// these instance fields must be set before the call.
        /// </summary>
        public bool SavePromoBtype(string billNumberID, string DBName)
        {
            string strSql = SafeValue.Add("insert into PB_PromoBranch (PromoAssemblyNumber,BillNumberID,BillNID,BranchMasterid,BranchsBillNumberID,PromoBranchName,CreateBy,CreateTime)" +
                                            "select PromoAssemblyNumber,BillNumberID,BillNID,'" + SafeValue.AddSingleQuotes(_shopid) + "',BranchsBillNumberID,ItemName,'" + SafeValue.AddSingleQuotes(_loginid) +
                                            "','" + SafeValue.GetSystemTimeString() + "' from PB_PrommoShopCompared where BillNumberID='" +
                                            SafeValue.AddSingleQuotes(billNumberID) + "' and PromoType=" +
                                            SafeValue.SafeInt(_enumPromoType.PromoBranch, 0));
            return SafeValue.SafeInt(SqlDbUtility.ExecuteSql(DBName, strSql), 0) > 0;
        }
        /// <summary>
        /// Copies compared rows of the PromoEmployee type into PB_PromoEmployee, with
        /// BranchsBillNumberID stored as EmployeeNumberID.
        /// </summary>
        public bool SavePromoEmploee(string billNumberID, string DBName)
        {
            // BranchNumberID is the Number of the t_Branch whose BillNumberID matches the compared
            // row, and it falls back to _shopid when there is no such branch.
            string strSql = SafeValue.Add("insert into PB_PromoEmployee (PromoAssemblyNumber,BillNumberID,BillNID,EmployeeNumberID,BranchNumberID,PromoEmployeeName,CreateBy,CreateTime)" +
                                            "select PromoAssemblyNumber,BillNumberID,BillNID,BranchsBillNumberID,isnull((select Number from t_Branch where BillNumberID=w.BranchsBillNumberID),'"
                                            + SafeValue.AddSingleQuotes(_shopid) + "'),ItemName,'" + SafeValue.AddSingleQuotes(_loginid) + "','" + SafeValue.GetSystemTimeString() +
                                            "' from PB_PrommoShopCompared w where w.BillNumberID='" + SafeValue.AddSingleQuotes(billNumberID) +
                                            "' and PromoType=" + SafeValue.SafeInt(_enumPromoType.PromoEmployee, 0));
            return SafeValue.SafeInt(SqlDbUtility.ExecuteSql(DBName, strSql), 0) > 0;
        }
    }
}
