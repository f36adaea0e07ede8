/*
 * Reorders price priorities and lists, fetches, saves and deletes customer-modification records.
 * Each method builds a SQL string, passes user text through SqlText inside quotes, and runs it
 * through DbHelperSQLP on the connection string resolved from DBName. Methods share no state, and
 * each call sends its own query or semicolon-separated batch. Reads return only the first result
 * table. Writes return, or test, the count that ExecuteSql reports.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 铺货价格排序移动
        /// </summary>
        /// <param name="Pricekey">修改价格ID</param>
        /// <param name="Sort">修改排序ID</param>
        /// <param name="Pricekeyon">交换价格ID</param>
        /// <param name="Sorton">交换排序ID</param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty for any SQL to run. If any one is empty, the
            // nested checks fall through and the method returns true without touching the
            // database.
            if (!string.IsNullOrEmpty(Sort))
            {
                if (!string.IsNullOrEmpty(Pricekey))
                {
                    if (!string.IsNullOrEmpty(Sorton))
                    {
                        if (!string.IsNullOrEmpty(Pricekeyon))
                        {
                            // Pricekey's row at Sort is first parked at Sort+99 so that it stays
                            // apart from the rows that statements two and three move onto Sort. A
                            // non-numeric Sort makes Convert.ToInt32 throw a FormatException
                            // before anything is executed.
                            string sqlupt = string.Format("UPDATE T_Cost set PriorityPriceS={1} WHERE Cid='{0}' AND PriorityPriceS={2};", SqlText(Pricekey), (Convert.ToInt32(Sort) + 99), Sort);
                            // Trace with Sort=3 and Sorton=5: statement one moves Pricekey's row
                            // from 3 to 102. Statement two moves Pricekey's row at 5 to 3, and
                            // statement three moves Pricekeyon's row at 5 to 3.
                            sqlupt += string.Format("UPDATE T_Cost set PriorityPriceS={1} WHERE Cid='{0}' AND PriorityPriceS={2};", SqlText(Pricekey), Sort, Sorton);
                            sqlupt += string.Format("UPDATE T_Cost set PriorityPriceS={1} WHERE Cid='{0}' AND PriorityPriceS={2};", SqlText(Pricekeyon), Sort, Sorton);

                            // Statement four moves Pricekey's parked row from 102 to 5, so the
                            // step order must stay as written.
                            sqlupt += string.Format("UPDATE T_Cost set PriorityPriceS={1} WHERE Cid='{0}' AND PriorityPriceS={2};", SqlText(Pricekey), Sorton, (Convert.ToInt32(Sort) + 99));
                            // The four updates go as one batch. The result is true only when
                            // ExecuteSql reports a positive count.
                            if (DbHelperSQLP.ExecuteSql(DbHelperSQLP.getconnectionString(DBName), sqlupt) > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            // Reached only when an argument was empty.
            return true;
        }

        /// <summary>
        /// 客户信息修改信息
        /// </summary>
        /// <param name="uploadliginid">操作人</param>
        /// <param name="shnehezt">审核状态</param>
        /// <param name="uploadzt">上报状态</param>
        /// <param name="stardate">开始日期</param>
        /// <param name="enddate">结束日期</param>
        /// <param name="customerId">客户ID</param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable dt = new DataTable();
            string sqlwhere = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Filters are appended in a fixed order. Only the operator filter adds the where
            // keyword, and every later filter starts with and.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                sqlwhere = string.Concat(sqlwhere, " where T1.opersonid='", SqlText(uploadliginid), "'");
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // A value of "1" matches state 1. Any other non-empty value matches a null or 0
                // state.
                if (shnehezt.Trim() == "1")
                {
                    sqlwhere = string.Concat(sqlwhere, " and T1.bstate=1");
                }
                else
                {
                    sqlwhere = string.Concat(sqlwhere, " and (T1.bstate is Null or T1.bstate=0)");
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // Uses the same rule as the review filter: "1" selects reported rows, and any
                // other non-empty value selects rows with ReportState null or 0.
                if (uploadzt.Trim() == "1")
                {
                    sqlwhere = string.Concat(sqlwhere, " and T1.ReportState=1");
                }
                else
                {
                    sqlwhere = string.Concat(sqlwhere, " and (T1.ReportState is Null or T1.ReportState=0)");
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                sqlwhere = string.Concat(sqlwhere, " and T1.Istaff='", SqlText(loginUser), "'");
            }
            // The dates are compared as quoted strings against T1.Date, and both bounds are
            // inclusive.
            if (!string.IsNullOrEmpty(stardate))
            {
                sqlwhere = string.Concat(sqlwhere, " and T1.Date>='", SqlText(stardate), "'");
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sqlwhere = string.Concat(sqlwhere, " and T1.Date<='", SqlText(enddate), "'");
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                sqlwhere = string.Concat(sqlwhere, " and T1.BTypeId='", SqlText(customerId), "'");
            }
            // T2 is left-joined to T1, but the inner join to t_BType on T1.Btypeid drops every row
            // that has no matching modification record. Null business and customer columns are
            // replaced with empty strings or zeros.
            strSql.Append(string.Format(@"Select ID=T1.ID,CodeID=T2.CodeId,T2.Name,T1.Date,Attn=isnull(BType.Attn,''),BType.PhoneCode,Abbreviation=isnull(BType.Abbreviation,''),Address=isnull(BType.Address,''),TotalMoney=isnull(BType.TotalMoney,0.0),DebtMoney=isnull(BType.DebtMoney,0.0),BustypeId=T1.BTypeId,Bustype=isnull(BusType01.Name,''),BusTypeAttr=isnull(BusType01.BusTypeAttr,''),BusLink=isnull(BusType01.BusLink,''),BusLinkPhone=isnull(BusType01.BusLinkPhone,''),BusLinkAdd=isnull(BusType01.BusLinkAdd,''),CarName=isnull(BusType01.Name,''),RegisterCapital=isnull(BusType01.RegisterCapital,0.0),Capital=isnull(BusType01.Capital,0.0),CarAttr=isnull(BusType01.ClientAttr,0),CardType=isnull(BusType01.CardType,0),CarPersonId=isnull(BusType01.CarPersonId,''),BusTypeLx=isnull(BusType01.BusTypeLx,''),BimageAddress=isnull(BusType01.BimageAddress,''),IFrom=isnull(BusType01.IFrom,''),Supervisor=T1.Supervisor,IOperator=T1.IStaff,Productas=isnull(BType.Productas,'-1'),Indate=BType.Indate,Salepsw=BType.Salepsw,TaxNum=isnull(BusType01.TaxNum,''),UNumber=isnull(BusType01.UNumber,''),Depotid=T1.Depotid,PosAd='√',PosLL=BType.PosLL,PosId=BType.PosId,PosNo=BType.PosNo,Cardid=T1.Cardid,BusId=BType.Eleaccount,Dynamic4=isnull(BusType01.Dynamic4,''),BTypeDynamic6=isnull(BusType01.Dynamic6,''),BTypeDynamic12=isnull(BusType01.Dynamic12,''),Dynamic5=BType.Dynamic5,Bdate=BType.Bdate,Csource=BType.Csource,RegisterTaxLocationTexture=isnull(BusType01.RegisterTaxLocationTexture,''),BusState=isnull(BusType01.BusState,0),BusTime=isnull(BusType01.BusTime,''),InSpId=BType.InSpId,ReportState=isnull(T1.ReportState,0),CheckStatePu=isnull(T1.CheckStatePu,0),CheckStaff=isnull(T1.CheckStaff,''),BstateRemark=isnull(T1.BstateRemark,''),RateHyj=isnull(BType.RateHyj,0),Ischeck=isnull(T1.IsCheck, 0), BType2.Status, IsStop=isnull(BType2.IsStop,0), BType2.StatusTime, BType2.OptType, Regionremark=isnull((Select Name from [t_Region] Where [t_Region].RegionId=BusType01.RegionId),'') from (Select ID,CodeId,Name from [T_BillReturnDate] ) T2 left join [T_ModifyBType] T1 on T1.ID=T2.ID LEFT JOIN [T_BusinessType] BusType01 ON(BusType01.BusinessTypeId=T1.BTypeId) LEFT JOIN T_BilltoCustomer BType on (BType.BillTypeId=T1.BTypeId) join t_BType BType2 on BType2.BTypeID=T1.Btypeid{0}", sqlwhere));
            return DbHelperSQLP.Query(DbHelperSQLP.getconnectionString(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除客户信息修改
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Returns the row count that ExecuteSql reports, which is 0 when no row has this ID.
            string sql = string.Format(" DELETE from T_ModifyBType WHERE ID='{0}'", SqlText(id));
            return DbHelperSQLP.ExecuteSql(DbHelperSQLP.getconnectionString(DBName), sql);
        }

        /// <summary>
        /// 客户信息修改
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // The seven pieces join into three SELECT statements, each keyed by the same escaped
            // id. The id is matched against T_ModifyBType.ID, T_ModifyBTypeDetails.Mid and
            // T_BusinessTypePropertyImage.BusinessTypeId.
            string[] strList = new string[7];
            strList[0] = @"Select Dynamic11=isnull(BTypeDynamic11,''),Dynamic19=isnull(BTypeDynamic19,'') from [T_ModifyBType] where ID='";
            strList[1] = SqlText(id);
            strList[2] = "' ;SELECT AddressMx=Addressmx FROM  T_ModifyBTypeDetails WHERE Mid='";
            strList[3] = SqlText(id);
            strList[4] = "' ORDER BY CreateDate;Select TypeImage1=T1.TypeImage1,TypeImage2=T1.TypeImage2,TypeImage3=T1.TypeImage3,TypeImage4=T1.TypeImage4,TypeImage5=T1.TypeImage5,TypeImage6=T1.TypeImage6,TypeImage7=T1.TypeImage7,TypeImage8=T1.TypeImage8,TypeImage9=T1.TypeImage9,TypeImage10=T1.TypeImage10,TypeImage11=T1.TypeImage11,TypeImage12=T1.TypeImage12,TypeImage13=T1.TypeImage13,TypeImage14=T1.TypeImage14,TypeImage15=T1.TypeImage15,TypeImage16=T1.TypeImage16,TypeImage17=T1.TypeImage17,TypeImage18=T1.TypeImage18,TypeImage19=T1.TypeImage19,TypeImage20=T1.TypeImage20 From T_BusinessTypePropertyImage T1  Where T1.BusinessTypeId='";
            strList[5] = SqlText(id);
            strList[6] = "'";
            string strSql = string.Concat(strList);
            // Only Tables[0] is returned, so the caller receives the Dynamic11/Dynamic19 result.
            // The address-detail and image tables are queried but not passed back.
            return DbHelperSQLP.Query(DbHelperSQLP.getconnectionString(DBName), strSql.ToString()).Tables[0];
        }

        #region 客户信息修改审核

        /// <summary>
        /// 获取客户信息修改记录
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // T1.* is selected along with the aliased columns that follow, so some column names
            // appear twice in the result.
            StringBuilder strSqlme = new StringBuilder(" Select T1.*,T1.BustypeId AS BusinessTypeId ");
            StringBuilder strSqlresouce = new StringBuilder(@" ,Bustype=T1.Bustype,Tel=T1.Tel,Phone=T1.Phone,Person=T1.Person,Address=T1.Address,BusLink=T1.BusLink, BusLinkPhone=T1.BusLinkPhone,BusLinkAdd=T1.BusLinkAdd ");
            StringBuilder strSqlemp = new StringBuilder(" From (Select ID,CodeId,Name from [T_BillReturnDate] )T2 left join ");
            StringBuilder strSqlCate = new StringBuilder(@" [T_ModifyBType] T1 on T1.ID=T2.ID ");
            // Filtering on T1.ID removes the T2 rows that found no match in the left join.
            StringBuilder strSqlEmpCate = new StringBuilder(" WHERE T1.ID='" + SqlText(typeid) + "' ");
            strSql.Append(strSqlme).Append(strSqlresouce).Append(strSqlemp).Append(strSqlCate).Append(strSqlEmpCate);
            return DbHelperSQLP.Query(DbHelperSQLP.getconnectionString(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存客户信息修改
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            string sqlUpdate = string.Empty;
            // Holds only year and month in "yyyy-MM" form, and this string is what gets written to
            // T_ModifyBType.Date.
            string Auditdate = DateTime.Now.ToString("yyyy-MM");

            // One batch updates both tables. The placeholders map {0} person to Attn and
            // YWJOjsp4w, {1} tel to ShopPhoneNo and Likaih, {2} address to Address and Productive,
            // {3} typeid to the keys, {4} phone to Cellphone and FaceA, {5} btypeName to Products,
            // and {6} to Date.
            sqlUpdate = string.Format("UPDATE t_BusinessType SET Attn='{0}',ShopPhoneNo='{1}',Cellphone='{4}',Address='{2}' WHERE BusinessTypeId='{3}';UPDATE T_ModifyBType SET YWJOjsp4w='{0}',Likaih='{1}',Productive='{2}',FaceA='{4}',Products='{5}',Date='{6}' WHERE BTypeId='{3}';", SqlText(newPerson), SqlText(newTel), SqlText(newAddress), SqlText(typeid), SqlText(newPhone), SqlText(btypeName), Auditdate);
            int success = DbHelperSQLP.ExecuteSql(DbHelperSQLP.getconnectionString(DBName), sqlUpdate);
            return success;
        }
        #endregion

        /// <summary>
        /// 客户信息审核判断客户是否已经审核
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // The current "yyyy-MM" string is used twice: as the suffix of the table name and as
            // the Date value. A call in another month therefore reads a different table.
            string sql = string.Format("SELECT ID FROM [TB_CustomerCheck{0}] WHERE LoginId='{1}' AND Date='{2}' AND Cid='{3}';", String.Format("{0:yyyy-MM}", DateTime.Now), SqlText(loginId), String.Format("{0:yyyy-MM}", DateTime.Now), SqlText(cid));
            // True when ExecuteSql reports a positive count for this statement.
            return DbHelperSQLP.ExecuteSql(DbHelperSQLP.getconnectionString(DBName), sql) > 0;
        }
    }
}
