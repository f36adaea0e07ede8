/*
 * Implements phone-client data calls against a per-database SQL Server connection, obtained each
 * time with DbHelperSQL.GetInstance(DbName). AddBtype builds a column-to-value map for a new BType
 * record and saves it through UpdateDataTable and PublicHelpers.ExecuteProcedure. When the save
 * yields a new record, it looks up that record's ID by code and name and passes the ID to
 * follow-up steps: a customer update or insert on an edition-specific interface, a saved location,
 * and a line assignment. The other working members are read-only: price tracking runs a stored
 * procedure, images returns a product's picture as Base64, and GetPTypeCYList lists stock goods
 * filtered by a caller-supplied condition. String values placed inside quoted SQL literals first
 * go through EscapeSql.
 */
using System.Data;
using System.Collections.Generic;
using System;
using System.Data.SqlClient;
using System.Security;
using System.Web;
using System.Text;
using System.Web.Security;
using System.Web.SessionState;
using DBUtility;
using System.Net.NetworkInformation;

namespace DBUtility.PhoneInterface
{
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        #region 查询今日的订单6

        /// <summary>
        /// 查询今日的订单6
        /// </summary> 
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region 新建供应商/客户/会员

        /// <summary>
        /// 新建供应商/客户/会员
        /// </summary>
        /// <returns></returns>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1,
                                        string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // dic holds the BType column values to save. dt starts empty, is handed to
            // UpdateDataTable together with dic and Parid, and is then replaced by the table that
            // ExecuteProcedure returns.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            dic.Add("FullName", FullName);
            dic.Add("UserCode", UserCode);
            dic.Add("Name", FullName);
            // ShortName is not taken from input but computed from FullName by
            // ChineseHelper.ConvertToAllSpell.
            dic.Add("ShortName", Common.ChineseHelper.ConvertToAllSpell(FullName));
            dic.Add("Address", TelAndAddress);
            dic.Add("Telphone", LinkTel1);
            dic.Add("Mobile", LinkMobile1);
            dic.Add("Fax", "");
            dic.Add("Shipment", "");
            dic.Add("Payment", "");
            dic.Add("Bank", "");
            dic.Add("Tax", LinkMan1);
            dic.Add("Account", "");
            dic.Add("Email", "");
            // From here, most columns get fixed literals whatever the input. Only the name, code,
            // address, phone, mobile, Tax, LinkComment1 and PriceType columns vary per call.
            dic.Add("CreditAmount", "30");
            dic.Add("CreditDay", "30");
            dic.Add("MinDiscount", "30");
            dic.Add("Contacter", "12982");
            dic.Add("Remark", "");
            dic.Add("Contacter1", "30");
            dic.Add("Telphone1", "");
            dic.Add("LinkComment1", LinkComment1);
            dic.Add("Mobile1", "30");
            dic.Add("Status", 3);
            dic.Add("Lastupdatedate", 0);
            dic.Add("Lastupdatetime", 0);
            dic.Add("DeleteFlag", 0);
            dic.Add("UpdateFlag", 0);
            dic.Add("TimestampFlag", 0);
            dic.Add("AllowOweAmount", 0);
            // A price type equal to the description of Label120 is swapped for the description of
            // Label163. The swapped value is used both for the saved PriceType column and in the
            // later UpdateCustomerupdate call.
            if (pricetype == EnumHelper.GetEnumDescription(EnumHelper.Pricetype.Label120))
            {
                pricetype = EnumHelper.GetEnumDescription(EnumHelper.Pricetype.Label163);
            }
            dic.Add("PriceType", pricetype);
            dic.Add("CreditRule", "");
            dic.Add("BankOfDeposit", "");
            dic.Add("Contacter2", "");
            dic.Add("MinGrossProfitRate", 0);
            dic.Add("Code", "");
            dic.Add("AllowOweQty", 0);
            dic.Add("RemindDay", 0);
            dic.Add("UpperLimit", 0);
            dic.Add("FloorLimit", 0);
            dic.Add("WarnDay", 0);
            dic.Add("Mobile2", "");
            dic.Add("Telphone2", "");
            dic.Add("LinkComment2", "");
            dic.Add("RemindLostRate", "");
            dic.Add("BillAmount", "");
            dic.Add("WarnAmount", 0);
            string Rid = "";
            // Rid stays empty unless the save returns at least one row whose first cell differs
            // from Parid.
            dt = PublicHelpers.ExecuteProcedure(DbHelperSQL.GetInstance(DbName).UpdateDataTable(SCMTableNames.BType, dt, dic, Parid));
            if (dt.Rows.Count > 0)
            {
                // If the first cell of the first row equals Parid, the call counts as having
                // produced no new record, and all follow-up steps are skipped.
                if (dt.Rows[0][0].ToString() == Parid)
                {
                    Rid = "";
                }
                else
                {
                    DbHelperSQL db = DbHelperSQL.GetInstance(DbName);
                    // The new ID comes from a query on UserCode and FullName, not from the
                    // procedure's result. It is therefore right only when that pair identifies the
                    // row just saved. Both values are quote-escaped before being spliced in.
                    Rid = db.GetSingleString("select BTypeID from BType where UserCode='" + EscapeSql(UserCode) + "' and FullName='" + EscapeSql(FullName) + "'", 0);
                }
            }
            // Any exception in the follow-up steps is caught here. The Rid found above is still
            // returned even if those steps fail partway.
            try
            {
                if (Rid != "")
                {
                    // The interface is chosen by editionname. It decides between updating an
                    // existing customer entry and inserting one. The insert branch calls this
                    // instance's own UpdateCustomerinsertdatashenhe, not the chosen interface.
                    // TelAndAddress is passed for both address arguments.
                    BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (phoneInterface.UpdateCustomerifexists(DbName, Rid))
                    {
                        if (phoneInterface.UpdateCustomerupdate(DbName, Rid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        bool added = UpdateCustomerinsertdatashenhe(DbName, "", Rid, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // The location is saved only when Longitude is non-empty; Latitude is not
                    // checked separately.
                    if (Longitude.ToString() != "")
                    {
                        bool located = savedata(DbName, Rid, Longitude, Latitude);
                    }
                    // The line assignment happens only when LineID is neither null nor empty.
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        bool lined = insertnewbtypeid(DbName, Rid, LineID, loginid);
                    }
                }
            }
            catch
            {
            }
            // The result is empty when the procedure returned no rows or when its first cell
            // equaled Parid. Otherwise it is whatever the ID lookup returned.
            return Rid;
        }

        #endregion

        /// <summary>
        /// 查询商品库存数
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 通过单据号码获取PSBillDetail
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// 获取序列号的信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// 序列号追踪信息明细
        /// </summary>
        /// <param name="PTypeSerial">序列号</param>
        /// <returns></returns>
        public override DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 序列号验证
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 价格追踪
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt = new DataTable();
            // The product ID is rewritten before being sent to the procedure. For example, "12x34"
            // becomes "12_34", then "_12_34_". This value goes in as the second procedure
            // argument, after BTypeID.
            PTypeID = PTypeID.Replace("x", "_");
            PTypeID = "_" + PTypeID + "_";
            string sql = "EXEC [GetPriceTrackOnLine] '" + EscapeSql(BTypeID) + "','" + EscapeSql(PTypeID) + "'";
            return DbHelperSQL.GetInstance(DbName).QueryDataTable(sql.ToString(), dt);
        }

        /// <summary>
        /// 是否需要审核
        /// </summary>
        /// <returns></returns>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            // Reports that no audit is needed, whatever ETypeID_ is passed.
            return false;
        }


        /// <summary>
        /// 获取单据的日期或是人
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// 图片的链接地址
        /// </summary>
        /// <returns></returns>
        public override string images(string DbName, string ptypeid)
        {
            string ImagesSql = "";
            string variableImgUrl = "";
            ImagesSql = "select ImgUrl from ImagesDetaiDefinition where FK_PTypeID='" + EscapeSql(ptypeid) + "'";
            DataTable dt = new DataTable();
            // A failing query is swallowed, which leaves dt with no rows, so the method then
            // returns an empty string.
            try
            {
                DbHelperSQL.GetInstance(DbName).QueryDataTable(ImagesSql, dt);
            }
            catch (System.Exception)
            { }
            // Only the first matching row is used. Its ImgUrl value must be a byte array, because
            // it is cast to byte[] and Base64-encoded. For example, bytes {1,2,3} give "AQID". A
            // null value falls through to the empty result.
            if (dt.Rows.Count > 0 && !(dt.Rows[0]["ImgUrl"] is DBNull))
            {
                return Convert.ToBase64String((byte[])dt.Rows[0]["ImgUrl"]);
            }
            else
            {
                return variableImgUrl;
            }
        }


        /// <summary>
        /// 未審核的單據
        /// </summary>
        /// <returns></returns>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// 获取会员卡类型列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取会员卡等级列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取往来单位经营类别列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// 获取仓库
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取库存商品。
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // The selected columns cover the product, stock and rate units with their quantities,
            // barcode, and warehouse ID and name, all taken from GoodsstocksView.
            strSql.Append("select GoodsstocksView.FK_PTypeID , GoodsstocksView.PTypeName , GoodsstocksView.PTypeModel , GoodsstocksView.FK_STypeID , GoodsstocksView.UnitGroupId , GoodsstocksView.PTypeStockUnitID , ");
            strSql.Append("GoodsstocksView.PTypeRateUnitId , GoodsstocksView.PTypeStockUnitName , GoodsstocksView.PTypeStockUnitIdQty , GoodsstocksView.PTypeRateUnitNameQty , GoodsstocksView.BarCode,GoodsstocksView.FK_KTypeID,GoodsstocksView.KTypeName");
            strSql.Append(" FROM     GoodsstocksView ");
            // strWhere is appended verbatim after " where ". The caller must therefore pass a
            // complete, non-empty condition; an empty one leaves a bare WHERE and the query fails
            // to parse.
            strSql.Append(" where " + strWhere);

            DataTable dt = new DataTable();
            return DbHelperSQL.GetInstance(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// 获取商品库存
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取费用类别
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 获取部门
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Doubles each single quote so that the value stays inside a T-SQL string literal. For
        /// example, O'Neil becomes O''Neil. Null is returned as null, which string concatenation
        /// then inserts as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
