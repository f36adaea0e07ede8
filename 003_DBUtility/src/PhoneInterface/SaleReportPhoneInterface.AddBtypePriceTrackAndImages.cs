/*
 * Creates customer records and serves the phone client's price-history, audit and product-image
 * requests for this partial SaleReportPhoneInterface. Each method gets a database helper from
 * DBHelperProvider using DbName. Each builds SQL text by joining fixed fragments with caller
 * values that SqlSafe has already processed. AddBtype inserts a tree record and works out the new
 * record's ID. It then passes that ID to the edition-specific interface, then to savedata and then
 * to insertnewbtypeid. Exceptions thrown in those follow-up steps and in the image query are
 * caught and not rethrown, so callers only see the returned value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {

        #region 客户接口
        /// <summary>
        /// Returns ChangeTypeID. It stays empty when the insert returns no rows, and it becomes the
        /// fixed StringTable 3519 string when the returned row's indexed column equals Parid.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> DicData = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            DicData.Add("BTypeName", FullName);
            DicData.Add("BTypeNumber", UserCode);
            DicData.Add("FullName", FullName);
            // FullName fills BTypeName, FullName and, through GetJP, PyCode.
            DicData.Add("PyCode", FullName.GetJP());
            DicData.Add("Address", TelAndAddress);
            DicData.Add("LinkTel1", LinkTel1);
            DicData.Add("LinkMobile1", LinkMobile1);
            DicData.Add("Checker", string.Empty);
            DicData.Add("Recorder", string.Empty);
            DicData.Add("LinkMan2", string.Empty);
            DicData.Add("LinkTel2", string.Empty);
            // Caller values go under differently named keys: LinkMan1 goes to Post1 and
            // LinkComment1 to Companyid.
            DicData.Add("Post1", LinkMan1);
            DicData.Add("Post2", string.Empty);
            DicData.Add("Comment", string.Empty);
            DicData.Add("bd_custsign", "FFF");
            DicData.Add("bd_syncsign", "FFF");
            DicData.Add("bd_syncmsg", "FFF");
            DicData.Add("bd_syncdate", StringTable.GetString(12982));
            DicData.Add("IsVenCar", string.Empty);
            DicData.Add("IsDel", "FFF");
            DicData.Add("AreaID", "");
            DicData.Add("Companyid", LinkComment1);
            DicData.Add("Passwd", "FFF");
            // Telivery, Img1-3, Longitude, Latitude and Distance are stored as the constant 1
            // here. The real image and coordinate arguments reach the database only through the
            // update/insert calls made after the record exists.
            DicData.Add("Telivery", 1);
            DicData.Add("Img1", 1);
            DicData.Add("Img2", 1);
            DicData.Add("Img3", 1);
            DicData.Add("Longitude", 1);
            DicData.Add("Latitude", 1);
            DicData.Add("Distance", 1);
            // Only the literal U7PriceType is rewritten to pricetype, and the rewritten value goes
            // both into ENumber and to UpdateCustomerupdate. A null pricetype makes Equals throw.
            if (pricetype.Equals("U7PriceType"))
            {
                pricetype = "pricetype";
            }
            DicData.Add("ENumber", pricetype);
            DicData.Add("WageRate", string.Empty);
            DicData.Add("TaxNo", string.Empty);
            DicData.Add("BankName", string.Empty);
            DicData.Add("BankNum", IntConstants.GetValue(224824));
            DicData.Add("LastInTime", "getdate()");

            DicData.Add("imgurl", IntConstants.GetIndex(224832));
            DicData.Add("BTypeNumberID", 1);
            DicData.Add("CateID", 1);
            DicData.Add("IcCar", 1);
            DicData.Add("Discount", 0);
            DicData.Add("IsDisable", 0);
            DicData.Add(StringTable.GetString(2346454), IntConstants.GetIndex(224856));
            DicData.Add(StringTable.GetString(1554685), "");
            DicData.Add(StringTable.GetString(1554700), "");
            DicData.Add(StringTable.GetString(1554715), "");
            DicData.Add(StringTable.GetString(1554730), "");
            DicData.Add(StringTable.GetString(1554745), "");
            DicData.Add(StringTable.GetString(2098893), IntConstants.GetIndex(224860));
            DicData.Add(StringTable.GetString(2048246), "");
            DicData.Add(StringTable.GetString(2048577), StringTable.GetString(14008));

            string ChangeTypeID = "";
            // InsertTreeRecord gets the empty table, the column dictionary and Parid as the
            // parent. Its returned table replaces dt and is read to find the new record.
            dt = (DataTable)DBHelperProvider.GetDbHelperSql(DbName).InsertTreeRecord(StringTable.GetString(2098902), dt, DicData, Parid);

            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][IntConstants.GetIndex(224872)].ToSafeString().Equals(Parid))
                {
                    ChangeTypeID = StringTable.GetString(3519);
                }
                else 
                {
                    // The query is the array slots joined in order. UserCode and FullName have
                    // their quotes doubled before they are placed, and GetQueryValue returns the
                    // new customer's ID.
                    string[] ParamsArr = new string[IntConstants.GetIndex(224876)];
                    ParamsArr[IntConstants.GetIndex(224880)] = "SelectBtypeNumID";
                    ParamsArr[IntConstants.GetIndex(224884)] = SqlSafe(UserCode);
                    ParamsArr[IntConstants.GetIndex(224888)] = "U7Login";
                    ParamsArr[IntConstants.GetIndex(224892)] = SqlSafe(FullName);
                    ParamsArr[IntConstants.GetIndex(224896)] = StringTable.GetString(3626);
                    ChangeTypeID = DBHelperProvider.GetDbHelperSql(DbName).GetQueryValue(string.Concat(ParamsArr), IntConstants.GetIndex(224900));
                }
            }

            try
            {
                // When the StringTable 3519 marker was returned, all follow-up work is skipped.
                if (!ChangeTypeID.Equals(StringTable.GetString(3519)))
                {
                    // UpdateCustomerifexists, on the interface chosen by editionname, decides
                    // between updating and calling this class's UpdateCustomerinsertdatashenhe.
                    // TelAndAddress fills both address slots, and LinkMobile1 is passed twice.
                    BasePhoneInterface editionInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (editionInterface.UpdateCustomerifexists(DbName, ChangeTypeID))
                    {
                        if (editionInterface.UpdateCustomerupdate(DbName, ChangeTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        UpdateCustomerinsertdatashenhe(DbName, "", ChangeTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    // Coordinates are saved only when Longitude is non-empty; Latitude is not
                    // checked on its own.
                    if (Longitude.ToSafeString() != "")
                    {
                        savedata(DbName, ChangeTypeID, Longitude, Latitude);
                    }

                    // The route link is written only when IsNumEmpty reports LineID as non-empty.
                    if (!LineID.IsNumEmpty())
                    {
                        insertnewbtypeid(DbName, ChangeTypeID, LineID, loginid);
                    }
                }
            }
            catch
            {
            }
            // The ID is returned even when a follow-up step threw.
            return ChangeTypeID;
        }
        #endregion

        #region 商品价格跟踪
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            DataTable dt=new DataTable();
            // A fixed fragment inside PTypeID is replaced, then the value has its quotes doubled
            // and is wrapped in quotes, so ab'c enters the SQL as 'ab''c'.
            PTypeID = PTypeID.Replace(StringTable.GetString(64), StringTable.GetString(13738));
            PTypeID = string.Concat("'", SqlSafe(PTypeID), "'");
            string[] ParamArr = new string[IntConstants.GetIndex(224904)];
            ParamArr[IntConstants.GetIndex(224908)] = "GetSalePrice";
            ParamArr[IntConstants.GetIndex(224912)] = SqlSafe(BTypeID);
            ParamArr[IntConstants.GetIndex(224916)] = "商品价格跟踪";
            ParamArr[IntConstants.GetIndex(224920)] = PTypeID;
            ParamArr[IntConstants.GetIndex(224924)] = "KTypeID";
            // Slot order, set by the IntConstants indexes, decides the text of the final query.
            string selSql = string.Concat(ParamArr);
            DbHelperSQL SqlHelper= DBHelperProvider.GetDbHelperSql(DbName);
            return SqlHelper.GetListTable(selSql.ToSafeString(), dt);//执行数据库查询         
        }
        #endregion

        #region 审批功能

        /// <summary>
        /// Returns true for every caller, whatever the arguments.
        /// </summary>
        public override bool GetIfAudit(string DbName, string ETypeID_)
        {
            return true;//获得审批人的权限确认
        }
        #endregion

        #region 通过商品编码获得商品的图片
        public override string images(string DbName, string ptypeid)
        {
            string Path = "";
            // The quote-doubled ptypeid and a closing quote are appended to a fixed StringTable
            // query prefix.
            Path = string.Concat(StringTable.GetString(2049983), SqlSafe(ptypeid), "'");
            DataTable dt = new DataTable();
            try
            {
                // Rows are read from dt, the table passed in, not from pathdt. If the query
                // throws, dt stays empty and the fallback below is used.
                DataTable pathdt = DBHelperProvider.GetDbHelperSql(DbName).GetListTable(Path, dt);
            }
            catch (Exception)
            {
                
            }
            // The column must be present and not DBNull, and it is cast to byte[]. For example,
            // bytes 1,2,3 are returned as "AQID".
            if (dt.Rows.Count > 0 && !(dt.Rows[0][StringTable.GetString(18100)] is DBNull))
            {
               return Convert.ToBase64String((byte[])dt.Rows[0][StringTable.GetString(18100)]);
            }
            else
            {
                // The fixed StringTable 3519 string tells the caller that no image exists.
                return StringTable.GetString(3519);//没有图片
            }
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so a value stays inside a SQL string literal: it's becomes
        /// it''s. A null value returns null.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
