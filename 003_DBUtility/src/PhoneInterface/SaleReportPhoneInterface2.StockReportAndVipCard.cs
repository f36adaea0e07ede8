/*
 * Builds SQL text by joining caller values and filter fragments into fixed query shapes, then runs
 * it against the connection string for DbName. GetStockReport first loads this user's power flags
 * into inherited fields, reads one value from Station_Users, picks price and money column
 * fragments from those flags, and composes a nested grouped stock query. GetTimes joins shift
 * names into one comma-separated string, with fixed text when the result is empty. GetVipCard adds
 * optional equality filters with single quotes doubled and returns member card rows.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 库存报表
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // getUserPower fills PNum, BNum, KNum, ANum, SNum and ENum by ref; the branches below
            // read PNum and KNum, so this call must run first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable sTable = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Stays empty when SortID is null, so no position condition is appended after the
            // HAVING clause.
            string strSortId = "";

            // Each listed SortID, compared after trimming, maps to one postion condition; any
            // other non-null value falls back to "and postion>=0".
            if (SortID != null)
            {
                //分类ID
                if (CommonUtility.IsEquals(SortID.ToString().Trim(), "1"))
                { strSortId = "and postion=0"; }
                else if (CommonUtility.IsEquals(SortID.ToString().Trim(), "010101040000"))
                { strSortId = "and postion=2"; }
                else if (CommonUtility.IsEquals(SortID.ToString().Trim(), "010101050000"))
                { strSortId = "and postion=3"; }
                else if (CommonUtility.IsEquals(SortID.ToString().Trim(), "010101170000"))
                { strSortId = "and postion>=0"; }
                else if (CommonUtility.IsEquals(SortID.ToString().Trim(), "010101150000"))
                { strSortId = "and postion=1"; }
                else if (CommonUtility.IsEquals(SortID.ToString().Trim(), "010101130000"))
                { strSortId = "and postion=9"; }
                else { strSortId = "and postion>=0"; }
            }
            string strVstockSum = "";
            string strJGPrice = "";
            int intKCQZ = 0;
            string strJGTypeSql = "select JGTypeID from Station_Users where userid=" + SqlNumber(UserId) + " and customid=0";
            DataTable dtVstock = InvokeQuery(GetConnectionString(DbName), strJGTypeSql).Tables[0];
            if (dtVstock.Rows.Count > 0)
            {
                // Any exception from the fixed-index cell lookup or the conversion is caught and
                // leaves intKCQZ at 0.
                try
                {
                    intKCQZ = CommonUtility.ToInteger(dtVstock.Rows[9 - 1][10 - 1].ToString());
                }
                catch
                {
                    intKCQZ = 0;
                }
            }
            else
            {
                // With no user row, intKCQZ is also 0, so the KCQZ column always gets a number.
                intKCQZ = 0;
            }
            // j goes into the SQL twice: as the test "j=0" inside n and as a bare term ending the
            // outer WHERE.
            if (CommonUtility.IsEquals(PTypeID_, "''"))
            { j = 0; }
            // A UserId equal to the literal two-quote text makes price, money and rebate constant
            // zeros.
            if (CommonUtility.IsEquals(UserId, "''")) { strJGPrice = "0 Price ,"; strVstockSum = "0 Money ,0 Rebate,"; }
            else
            {
                // PNum alone decides the price column; for money KNum "1" wins over PNum, e.g.
                // PNum "1" and KNum "0" give Price 0 and Money SumMoney times SqlNumber(UserId).
                if (CommonUtility.IsEquals(PNum, "1"))
                {
                    strJGPrice = "0 Price ,";
                }
                else
                {
                    // Here UserId goes through EscapeSql and is quoted, unlike the SqlNumber uses
                    // elsewhere.
                    strJGPrice = "@JGTypeID Price ,'" + EscapeSql(UserId) + "'";
                }
                if (CommonUtility.IsEquals(KNum, "1"))
                {
                    strVstockSum = "0 Money ,0 Rebate,";
                }
                else if (CommonUtility.IsEquals(PNum, "1"))
                {
                    strVstockSum = "SumMoney*" + SqlNumber(UserId) + " Money ,0 Rebate,";
                }
                else
                {
                    // string.Concat joins the five pieces in order into the fragment that starts
                    // the vStock select list.
                    string[] sumParts = { " ,Stockqty Amount, ", SqlNumber(UserId), " Price,qty*", SqlNumber(UserId), " Money ,0 Rebate," };
                    strVstockSum = string.Concat(sumParts);
                }
            }
            // n cross joins products with every Station_Customer and Station_KType row; it is left
            // joined to Station_Stock plus the computed columns and KCQZ, then grouped by PTypeID.
            strSql.Append("select IP.ContractID InContractID,OP.ContractID OutContractID,");
            // QtnFull is 0 when the null-defaulted sums of Qty, Qtn, P_Qty and L_Qty total above
            // 0, else 1; all four at 0 gives 1.
            strSql.Append("n.*,case when IsNull(sum(vStock.Qty),0)+IsNull(sum(vStock.Qtn),0) ");
            strSql.Append(" + isnull(sum(vStock.P_Qty),0)+isnull(sum(vStock.L_Qty),0) > 0 then 0 ");
            strSql.Append(" else 1 end QtnFull ");
            strSql.Append("from (");
            strSql.Append("select u.CustomID CustomID,u.UserID,u.Name UserName,ifnull(pt.AlarmPrice,0) Max_Price ");
            strSql.Append(",pt.PlanPurchasePrice Min_Price,k.KTypeID KTypeID,k.Name KTypeName ");
            strSql.Append(",p.PTypeID PTypeID,p.Name PTypeName,p.BarCode,pt.Unit Locate,pt.TypeName ");
            strSql.Append(",case when cast(p.SortID as varchar(max))='031201' then 0 else p.Safetys end Safetys ");
            strSql.Append(",p.price SPrice");
            strSql.Append("," + strJGPrice + "p.modifytime SynchroDay ");
            strSql.Append("from Station_PType as p ");
            strSql.Append("left join Station_Product as pt on pt.PTypeID = p.PTypeID ");
            // PTypeID_ and KTypeID_ are inserted unquoted inside IN (...), so they must already be
            // valid SQL list text.
            strSql.Append("cross join Station_Customer as u cross join Station_KType as k where p.PTypeID in (" + PTypeID_ + ") and " + j + "=0 ");
            strSql.Append(") as n left join (select " + strVstockSum + intKCQZ + " KCQZ,* from Station_Stock) as vStock ");
            strSql.Append("on n.KTypeID = vStock.KTypeID where vStock.KTypeID in (" + KTypeID_ + ") and vStock.PTypeID in (" + PTypeID_ + ") and " + j + " ");
            strSql.Append("group by n.PTypeID having n.PTypeID in (" + PTypeID_ + ") or n.PTypeID in (" + PTypeID_ + ") " + strSortId);
            // Only the first table of the returned DataSet is used.
            return InvokeQuery(GetConnectionString(DbName), strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 早晚班次生成
        /// </summary>
        public override string GetTimes(string DbName)
        {
            // FOR XML PATH('') turns the matching rows into one string of ',' + Name pieces, e.g.
            // ",Early,Late", which is passed to stuffs before InvokeGetDataSource reads it.
            string strResult = InvokeGetDataSource(GetConnectionString(DbName), "select stuffs(((select ','+cast(Name as varchar(255)) from CT_ZtSys_Shift_Class as pjkqbc where periodtypeid=1975 for xml path(''))),1,1,'') ", 0);
            // An empty result is replaced by fixed default shift text rather than returned empty.
            if (strResult.Length == 0)
            {
                return "默认班次";
            }
            return strResult;
        }

        /// <summary>
        /// 指定会员卡信息
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable myTable = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strVipCodeT = string.Empty;

            // Each filter is tested after Trim but inserted untrimmed with quotes doubled; a blank
            // one adds nothing, and a null argument throws at Trim.
            if (VipCardCode.Trim().Length != 0)
                strVipCodeT += "and h.vipcardcode='" + VipCardCode.Replace("'", "''") + "'";
            if (VipCardName.Trim().Length != 0)
                strVipCodeT += "and h.vipcardname='" + VipCardName.Replace("'", "''") + "'";
            if (VipCardPhone.Trim().Length != 0)
                strVipCodeT += "and h.vipidcard='" + VipCardPhone.Replace("'", "''") + "'";
            strSql.Append("select cast(vipcardid as varchar(max)) stypeid,isnull(spy,'') fullname,'' haspassword,cast(abs(vipcardintegral) as varchar(max)) score");
            // money joins the absolute yuerestmoney and Totalyue with char(255) between them.
            strSql.Append(",cast(abs(yuerestmoney) as varchar(max))+ char(255) + cast(abs(Totalyue) as varchar(max)) [money],vipcardriqi createdate");
            strSql.Append(",vipcardriqi enddate,(case when GetDate()between vipcardriqi and vipcardriqi then 1 else 0 end) valid"
                        + ",(case when GetDate()between vipcardriqi and vipcardriqi then 1 else 0 end) enable");
            // patty packs the type id, its name and two empty pieces, separated by char(255).
            strSql.Append(",cast(vipsvipstypeidid as varchar(max)) +char(255) + cast(s.Name as varchar(max)) +char(255) + '' +char(255) + '' patty,'' brand"
                        + ",'' remark,'' minutes,'' modifydate,'' issendemessage");
            strSql.Append(",qfSys_VIPCARD.OutTime,s.SPDiscount compete,'' buyOneGetOne"
                        + ",case when IsNull(vipcardname, '') = '' then vipCardphone else vipcardname end fullname,"
                        + "case when IsNull(qfSys_VIPCARD.isclosed,0) = 0 then 0 else 1 end nouser");
            // CROSS APPLY takes the top row from Station_StokcType per card; cards with no
            // matching row are left out.
            strSql.Append(" from qfSys_VIPCARD"
                        + " cross apply (select top 1 stypeid as vipsvipstypeidid,name,SPDiscount from Station_StokcType where stypeid = vipsvipstypeidid)s");
            // Each strVipCodeT condition already starts with "and", so it follows the Tag test
            // directly; rows are ordered by the stypeid alias.
            strSql.Append(" where (h.Tag = 27 or 28) " + strVipCodeT + " order by stypeid");
            return InvokeSelectBy(GetConnectionString(DbName), strSql.ToString(), myTable);
        }

    }
}
