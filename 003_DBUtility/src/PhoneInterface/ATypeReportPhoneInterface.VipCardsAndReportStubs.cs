/*
 * Serves phone-interface report queries against one database, which is chosen by name through
 * ConnectionStringFactory and run through SQLHelper. Most report overrides here throw
 * ArgumentNullException as soon as they are called; only the member-card list, the card recharge
 * and the bill-photo list reach the database. The two list queries build a WHERE fragment by
 * appending an "and …" clause for each non-blank filter argument, passing each user value through
 * EscapeSqlLiteral. ToSqlInList turns a comma-separated store id string into a quoted IN list. The
 * recharge method instead sends a parameter dictionary with a stored procedure name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Web;
using System.IO.Compression;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using ICSharpCode.SharpZipLib.Zip;
using zlib;
using System.Data.SQLite;


namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// 成本分析
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            // Raises the exception before any argument is read, so callers get no table from this
            // override; the other report overrides below that throw behave the same way.
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 员工销售统计
        /// </summary>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 获取商品期初初始数量统计
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 获取月销售统计
        /// </summary>
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 获取待审核单据数据
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 价格追踪
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 采购汇总明细
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 采购商品汇总
        /// </summary>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 采购供应商统计
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 方法
        /// </summary>
        public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 获取销售统计报告
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            throw new ArgumentNullException();
        }
        ///拆单
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// Throws on every call, whatever DbName is, just like the report overrides above.
        /// </summary>
        public override string GetTimes(string DbName)
        {
            throw new ArgumentNullException();
        }
        public override string GetTimesDealers(string DbName)
        {
            throw new ArgumentNullException();
        }
        /// <summary>
        /// 获取会员列表
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable Info = new DataTable();

            StringBuilder sbSql = new StringBuilder();

            string Sql_Where = string.Empty;
            // Each filter calls Trim() on its argument first, so a null argument throws
            // NullReferenceException and callers pass empty strings to skip a filter. When every
            // filter is blank, only the Valid test in the final WHERE applies.
            if (VipCardCode.Trim().Length != 0)
            {
                // The card-code argument is matched against both code and name, grouped in
                // parentheses so the OR stays inside the AND chain; e.g. code "13" gives " and
                // (b.VipCardCode like '%13%' or b.VipCardName like '%13%')".
                string[] strSql = new string[6];
                strSql[0] = Sql_Where;
                strSql[1] = " and (b.VipCardCode like \'%";
                strSql[2] = EscapeSqlLiteral(VipCardCode);
                strSql[3] = "%\' or b.VipCardName like \'%";
                strSql[4] = EscapeSqlLiteral(VipCardCode);
                strSql[5] = "%\')";
                Sql_Where = string.Concat(strSql);
            }
            if (VipCardName.Trim().Length != 0)
            {
                Sql_Where = Sql_Where + " and b.VipCardName like \'%" + EscapeSqlLiteral(VipCardName) + "%\'";
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                Sql_Where = Sql_Where + " and b.VipCardPhone like \'%" + EscapeSqlLiteral(VipCardPhone) + "%\'";
            }
            if (BeginDate.Trim().Length != 0)
            {
                // Both date bounds are inclusive and compare ModifyTime with the argument text, so
                // that text has to be in a form SQL Server can convert to a datetime.
                Sql_Where = Sql_Where + " and b.ModifyTime >=\'" + EscapeSqlLiteral(BeginDate) + "\'";
            }
            if (EndDate.Trim().Length != 0)
            {
                Sql_Where = Sql_Where + " and b.ModifyTime <=\'" + EscapeSqlLiteral(EndDate) + "\'";
            }
            if (CardZT.Trim().Length != 0)
            {
                // CardZT and CardType get only a leading %, so they match column values that end
                // with the given text.
                Sql_Where = Sql_Where + " and b.CardUse like \'%" + EscapeSqlLiteral(CardZT) + "\'";
            }
            if (CardType.Trim().Length != 0)
            {
                Sql_Where = Sql_Where + " and a.STypeID like \'%" + EscapeSqlLiteral(CardType) + "\'";
            }
            if (STypeID_.Trim().Length != 0)
            {
                // A list such as "1,2" becomes " and a.STypeID_ in ('1','2')" through ToSqlInList.
                Sql_Where = Sql_Where + " and a.STypeID_ in (" + ToSqlInList(STypeID_) + ")";
            }

            // Columns are renamed with aliases such as StorageId, VipCardId and PayMoney, and
            // these aliases are the column names of the returned table.
            sbSql.Append("select a.STypeID StorageId,a.STypeName StorageName,a.STypeId StorageNumber,b.VipCardCode VipCardId,b.VipCardPassword PassWord, b.VipCardName Name, b.VipCardSex Sex, b.VipCardPhone Phone, b.VipCardType CardType, c.GiftBookName CardTypeName,  ");
            sbSql.Append(" b.gprsCard GPSDevice,d.name as GpsDeviceName,b.FirstCredit,b.CardPrepayMoney PayMoney,");
            sbSql.Append(" b.CardScore Score,b.Discount DiscountRate,b.PriceLimit PriceLevel,h.SortName as PriceLevelName,b.VipCardRemark Remark,b.VIPCardType,b.VipSource,");
            sbSql.Append(" e.VIPTypeID as CardLevel,e.Name as CardLevelName,f.VipTypeId as PayTypeID,f.VipTypeName as PayTypeName,");
            sbSql.Append(" b.Phone2 HomeTelphone, b.Phone3 OfficeTelphone, b.Phone4 TextPhone, b.Address2 Address,b.VipJG,g.VIPTypeName as JGName,b.VipTypeRemark ");
            sbSql.Append(" from t_Storage a ");
            // t_Storage drives the query and every join is a left join, so a store with no cards
            // still yields one row with null card fields unless a b-column filter removes it;
            // isnull(b.Valid,0)=0 lets those null rows pass.
            sbSql.Append(" left join t_vipcard b on a.STypeID_=b.STypeID_ ");
            sbSql.Append(" left join t_viptype c on b.VipCardType_ =c.VIPTypeID_ and b.STypeID_=c.STypeID_");
            sbSql.Append(" left join t_dev d on b.gprsCard=d.gprsCard and b.STypeID_=d.STypeID_");
            // t_vipcardtype is joined three times, as e, f and g, for card level, pay type and
            // VipJG, each matched within the card's own store.
            sbSql.Append(" left join t_vipcardtype e on e.VIPTypeID_=b.VipCardLevel and e.STypeID_=b.STypeID_");
            sbSql.Append(" left join t_vipcardtype f on f.VIPTypeID_=b.PayType and f.STypeID_=b.STypeID_");
            sbSql.Append(" left join t_vipcardtype g on g.VIPTypeID_=b.VipJG and g.STypeID_=b.STypeID_");
            sbSql.Append(" left join t_pricelist h on b.PriceLimit=h.SortID and b.STypeID_=h.STypeID_");
            sbSql.Append(" where isnull(b.Valid,0)=0 " + Sql_Where);
            // Tables[0] holds the single result set of the select.
            Info = SQLHelper.ExecuteDataset(ConnectionStringFactory.GetConnectionString(DbName), sbSql.ToString()).Tables[0];
            return Info;
        }
        /// <summary>
        /// 会员充值
        /// </summary>
        public override string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            // The dictionary goes to SQLHelper together with the procedure name
            // v8_cs_CardRecharge, so its keys have to match what that call expects. FPayDate comes
            // from the server's local clock, formatted as yyyy-MM-dd HH:mm:ss.
            Dictionary<string, object> CardInfo = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            CardInfo["FPayDate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            CardInfo["CardNO"] = CardNO;
            CardInfo["ETypeID_"] = ETypeID_;
            CardInfo["PayAtypeID_"] = PayAtypeID_;
            CardInfo["STypeID_"] = STypeID_;
            CardInfo["PayMoney"] = PayMoney;
            // PayType and ModifyUser are fixed strings that no argument can change, and AudStat
            // always starts at "0".
            CardInfo["PayType"] = "现金";
            CardInfo["Comment"] = Comment;
            CardInfo["ModifyUser"] = "现金";
            CardInfo["ETypeID"] = ETypeID_;
            CardInfo["BillCode"] = BillCode;
            CardInfo["Preferential"] = Preferential;
            CardInfo["AudStat"] = "0";
            dt = SQLHelper.ExecuteDataset(ConnectionStringFactory.GetConnectionString(DbName), "v8_cs_CardRecharge", CardInfo).Tables[0];
            // Returns an empty string no matter what result set was read into dt.
            return "";
        }
        /// <summary>
        /// 单据图片方法
        /// </summary>
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string whrersql = "";
            string typesql = "";
            string datesql = "";

            // The date clause compares createdtime converted with style 121 and cut to ten
            // characters, i.e. yyyy-mm-dd text. A bound given in that form therefore covers the
            // whole day.
            if (bdate.Trim() != "" || edate.Trim() != "")
            {
               
                datesql = "and convert(varchar(10),createdtime,121) >= '" + EscapeSqlLiteral(bdate) + "' and convert(varchar(10),createdtime,121) <= '" + EscapeSqlLiteral(edate) + "'";
            }
            if (btypeid.Trim() != "")
            {
                // Although they are appended to datesql, the btypeid and userid filters are plain
                // equality tests on FZPos and FZPhone; the order of the fragments does not change
                // the result.
                datesql = datesql + " and FZPos='" + EscapeSqlLiteral(btypeid) + "'";
            }
            if (userid.Trim() != "")
            {
                datesql = datesql + " and FZPhone='" + EscapeSqlLiteral(userid) + "'";
            }
            if (!(imagetype.Trim() == ""))
            {
                typesql = typesql + " and photoType='" + EscapeSqlLiteral(imagetype) + "'";
            }
            // "where 1=1" lets each optional fragment start with "and"; with every filter blank,
            // all rows of t_appphoto are returned.
            whrersql = "select * from t_appphoto where 1=1" + typesql + datesql;
            dt = SQLHelper.ExecuteDataset(ConnectionStringFactory.GetConnectionString(DbName), whrersql).Tables[0];
            return dt;
        }

        /// <summary>
        /// Splits on commas, then trims spaces and single quotes from each item, escapes it and
        /// quotes it again. For example, " 'A', B" becomes 'A','B', and an empty input yields ''.
        /// </summary>
        private static string ToSqlInList(string values)
        {
            return string.Join(",", values.Split(',')
                .Select(v => "'" + EscapeSqlLiteral(v.Trim().Trim('\'')) + "'")
                .ToArray());
        }
    }
}
