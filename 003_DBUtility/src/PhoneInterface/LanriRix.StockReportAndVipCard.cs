/*
 * Builds SQL text for a phone-facing interface and runs it against the database named by DbName.
 * It covers three queries: a stock report with turnover days, a single setting lookup, and a
 * filtered list of membership cards. Each method concatenates its filter values, passed through
 * EscapeSql, into one statement. It then returns the result of ExecSqlForTable or GetDataBySql.
 * GetStockReport first calls getUserPower, and the permission fields that call fills decide which
 * grouping and visibility filters are added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;//设置日期格式所要引用的
using System.Xml.XPath;
using System.Xml.Serialization;
using DBUtility.PhoneInterface;
using System.Net.Mail;
using Newtonsoft.Json;
using System.Xml.Schema;
using System.Security;
using Microsoft.Win32;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per stock group with product, brand and unit details, the quantity from
        /// t11_SelKuCunSl and turnoverDay. turnoverDay is computed as KucunSl*_days/zz, so 40 in
        /// stock, 10 records and zz of 20 gives 20 days.
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // getUserPower fills PNum, KNum and the other fields by ref. The branches below read
            // PNum and KNum, so this call must come first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            #region 排序

            string Sort = "";
            // A null SortID leaves Sort empty, so the query has no ORDER BY. Each known code maps
            // to one fixed clause, for example 12982 gives Title ascending.
            if (SortID != null)
            {
                if (Modules.MyStrToInt(SortID.Trim()) == 12982)
                {
                    //商品名称降序
                    Sort = "ORDER BY Title asc ";
                }
                else if (Modules.MyStrToInt(SortID.Trim()) == 14008)
                {
                    //商品名称升序
                    Sort = "ORDER BY Title desc ";
                }
                else if (Modules.MyStrToInt(SortID.Trim()) == 14197)
                {
                    //周转天数降序
                    Sort = "ORDER BY turnoverDay asc ";
                }
                else if (Modules.MyStrToInt(SortID.Trim()) == 889)
                {
                    //周转天数升序
                    Sort = "ORDER BY turnoverDay desc ";
                }
                else if (Modules.MyStrToInt(SortID.Trim()) == 1217111)
                {
                    //库存数量升序
                    Sort = "ORDER BY KucunSl desc ";
                }
                else if (Modules.MyStrToInt(SortID.Trim()) == 677)
                {
                    //库存数量降序
                    Sort = "ORDER BY KucunSl asc ";
                }
                else
                {
                    // Any other non-null code falls back to stock quantity ascending.
                    Sort = "ORDER BY KucunSl asc ";
                }
            }

            #endregion
            //判断是否返回所有库存
            string _NotZreo = "";
            string _AllKuCun = "";
            string Djb = "";
            string DjbSl = "";
            // User 10149 skips every permission filter and groups by PTypeID alone, giving one
            // total per product across all warehouses.
            if (UserId == "10149")//如果是10149则是查看所有仓库的总库存 0是查询有库存的
            {
                _NotZreo = "";
                _AllKuCun = "group by PTypeID";
            }
            else
            {
                if (PNum == "2")
                {
                    _NotZreo = "";
                }
                else
                {
                    _NotZreo = " ";
                    // When PNum is not "2", the outer WHERE keeps only products whose EmployeeID
                    // belongs to this user in t_User.
                    DjbSl = DjbSl + " and p.EmployeeID in (select EmployeeID from t_User where UserID='" + EscapeSql(UserId) + "')";
                }
                // KNum "2" groups per product with no warehouse filter. Otherwise PNum "2" groups
                // per location and limits warehouses to the user's entries in t_KTypeUser.
                if (KNum == "2")
                {
                    _AllKuCun = "group by PTypeID";
                }
                else if (PNum == "2")
                {
                    _AllKuCun = "group by b_StockReCord.HuoWei";
                    Djb = " and b_StockReCord.KTypeID in (select KTypeID from t_KTypeUser where UserID='" + EscapeSql(UserId) + "')";
                }
                else
                {
                    _AllKuCun = "group by HuoWei,PTypeID";
                    // In the remaining case rows are grouped by location and product. A warehouse
                    // is dropped when t_KTypeUser holds a row for this user with that KTypeID or
                    // with -1. Locations named in the user's t_KSPopedom rows are dropped too.
                    Djb =
                        @"and not exists (select 1 from t_KTypeUser where (t_KTypeUser.KTypeID=T_KType.KTypeID or t_KTypeUser.KTypeID=-1) and UserID='" +
                                                                    EscapeSql(UserId) + "') and b_StockReCord.HuoWei not in (select KSName from t_KSPopedom where UserID='" +
                                                                    EscapeSql(UserId) + "')";
                }

            }

            #region 返回查询

            StringBuilder sbC = new StringBuilder();
            sbC.Append("SELECT q.*");
            sbC.Append(",p.PTypeCode");
            sbC.Append(",p.Title");
            sbC.Append(",p.PPrice");
            sbC.Append(",p.XSPrice");
            sbC.Append(",b.Title as BrandName_");
            sbC.Append(",b.Domicile");
            sbC.Append(",p.Specific");
            sbC.Append(",Mian.Title as Meter_");
            sbC.Append(",p.CommodityProperty");
            sbC.Append(",p.Remark");
            sbC.Append(",p.EmployeeID");
            sbC.Append(",p.isDelete");
            sbC.Append(",p.ApproveReason");
            sbC.Append(",p.ApproveStatus");
             sbC.Append(",p.ExtType");
            sbC.Append(",p.CommodityCode");
            sbC.Append(",Mian.Number as n ");
            sbC.Append(",( SELECT KucunSl  FROM t11_SelKuCunSl w ");
            sbC.Append("where  q.PTypeID=w.PTypeID ");//倒数量销售出库
            sbC.Append("and q.KTypeID=w.KTypeID ");
            sbC.Append(")as jaiCunsl ");
            sbC.Append(",p.Barcode1 ");
            sbC.Append(",p.Barcode2 ");
            sbC.Append(",p.Barcode3 ");
            sbC.Append(",p.BatchNumber ");
            sbC.Append(",p.TaxRate ");
            // A zero outbound sum yields 0 instead of dividing by zero.
            sbC.Append(",(case when q.zz=0 then 0 else (q.KucunSl*q._days)/q.zz end) as turnoverDay ");
            sbC.Append(" FROM ");
            sbC.Append("( ");
            // zz sums OutSl over the j most recent b_StockReCord rows of PTypeID_ by StockTime. j
            // is inserted as a number, not escaped text.
            sbC.Append("SELECT b_StockReCord.PTypeID,b_StockReCord.KTypeID,b_StockReCord.HuoWei" + _NotZreo + ",(select sum(OutSl) from (select OutSl from b_StockReCord where PTypeID='" + EscapeSql(PTypeID_) + "' order by StockTime desc limit 0 , " + j + ")) as zz");
            sbC.Append(",sum(b_StockReCord.Sl) as KucunSl");
            // The HAVING clause matches KTypeID as a substring of KTypeID_, so an empty KTypeID_
            // keeps every warehouse. It also limits product and location to those found in the
            // latest j records of PTypeID_.
            sbC.Append(",count(1) as _days FROM b_StockReCord LEFT JOIN T_KType on T_KType.KTypeID=b_StockReCord.KTypeID " + _AllKuCun + " having b_StockReCord.KTypeID like '%" + EscapeSql(KTypeID_) + "%' " + Djb + " and b_StockReCord.PTypeID in (select PTypeID from b_StockReCord where PTypeID='" + EscapeSql(PTypeID_) + "' order by StockTime desc limit 0 , " + j + ")");
            sbC.Append(" and b_StockReCord.HuoWei in (select HuoWei from b_StockReCord where PTypeID='" + EscapeSql(PTypeID_) + "' order by StockTime desc limit 0 , " + j + ")");
            sbC.Append(" ) as q ");
            sbC.Append("LEFT JOIN b_CommodityInformation AS p on p.PTypeID = q.PTypeID ");
            sbC.Append("LEFT JOIN t_BTypeInformation AS b on b.BTypeID = p.BTypeID ");
            // The test on an empty PTypeID_ makes an empty product id match every product. DjbSl
            // and the sort clause are appended after it.
            sbC.Append("LEFT JOIN t_MeteringUnit AS Mian on Mian.ID = p.MUnitID where ('" + EscapeSql(PTypeID_) + "'='' or q.PTypeID='" + EscapeSql(PTypeID_) + "') " + DjbSl + " " + Sort);
            #endregion

            return ExecSqlForTable(DbName, sbC.ToString());
        }
        /// <summary>
        /// 获取时间
        /// </summary>
        public override string GetTimes( string DbName)
        {
            // Reads the stored value of one fixed setting name from t_UserSetting, asking
            // GetDataBySql for Constant.intOne.
            string Child = Modules.MyStrToStr(GetDataBySql(DbName, @" select dataValue from t_UserSetting where dataName='登录配置'",Constant.intOne), "");
            // An empty result falls back to the default "000001".
            if (Child.Length == 0)
            {
                return "000001";
            }
            return Child;
        }

        /// <summary>
        /// Each non-empty argument adds one AND condition, so passing all empty returns every card
        /// with its deposit, score and status fields.
        /// </summary>
        public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable dt = new DataTable();

            #region 条件

            string _strwhere = string.Empty;



            // The code value is compared with both VipCardCode and VipCardID, so either identifier
            // finds the card.
            if (Modules.MyStrIsNullOrEmpty(VipCardCode) == false)
            {
                _strwhere =
                    _strwhere +
                        " and (VipCardCode='" + EscapeSql(VipCardCode) + "' or VipCardID='" + EscapeSql(VipCardCode) + "')";
            }

            if (Modules.MyStrIsNullOrEmpty(VipCardPhone) == false)
            {
                _strwhere = _strwhere + " and VipCardPhone='" + EscapeSql(VipCardPhone) + "'";
            }

            if (Modules.MyStrIsNullOrEmpty(VipCardName) == false)
            {
                _strwhere = _strwhere + " and p.VipCardName like '%" + EscapeSql(VipCardName) + "%'";
            }

            // This substring test is combined with the exact phone comparison above, so a row
            // passes only when the phone equals the given value.
            if (Modules.MyStrIsNullOrEmpty(VipCardPhone) == false)
            {
                _strwhere = _strwhere + " and VipCardPhone like '%" + EscapeSql(VipCardPhone) + "%'";
            }

            if (Modules.MyStrIsNullOrEmpty(BeginDate) == false)
            {
                // Dates are compared as text against iupTime, and both bounds are inclusive.
                _strwhere = _strwhere + " and p.iupTime >= '" + EscapeSql(BeginDate) + "'";
            }

            if (Modules.MyStrIsNullOrEmpty(EndDate) == false)
            {
                _strwhere = _strwhere + " and p.iupTime <= '" + EscapeSql(EndDate) + "'";
            }

            if (Modules.MyStrIsNullOrEmpty(STypeID_) == false)
            {
                _strwhere = _strwhere + " and p.STypeID='" + EscapeSql(STypeID_) + "'";
            }

            if (Modules.MyStrIsNullOrEmpty(CardType) == false)
            {
                _strwhere = _strwhere + " and p.VipCardKind='" + EscapeSql(CardType) + "'";
            }

            if (Modules.MyStrIsNullOrEmpty(CardZT) == false)
            {
                _strwhere = _strwhere + " and p.FlagID='" + EscapeSql(CardZT) + "'";
            }


            #endregion

            #region SQLStatement

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT VipCardID");
            strSql.Append(",VipCardKind");
            strSql.Append(",VipCardCode");
            strSql.Append(",VipCardName,VipCardSup,VipCardSex");
            strSql.Append(",VipCardBirthday");
            strSql.Append(",VipCardPhone");
            strSql.Append(",VipCardAddress");
            strSql.Append(",VipCardMemo");
            strSql.Append(",VipCardZP");
            strSql.Append(",Deposit");//预付款
            strSql.Append(",Score");//积分
            strSql.Append(",ShuaDatetime");//购卡日期
            strSql.Append(",EmployeeID");
            strSql.Append(",STypeID");
            strSql.Append(",Deposit");
            strSql.Append(",VipTotal");
            strSql.Append(",FlagID");
            strSql.Append(",TypeNumber");
            strSql.Append(",iupTime as BeginDate");


            // The left join on Addresstm keeps cards that have no matching AreaID.
            strSql.Append(" FROM t10_VipCardInformation as p  left join  Addresstm  p1 on  p.VipCardAddress=p1.AreaID   ");
            // "1=1" gives a valid WHERE even with no filters and lets each condition begin with "
            // and".
            strSql.Append(" where 1=1 " + _strwhere + " ");
            #endregion

            return ExecSqlForTable(DbName, strSql.ToString());
        }
    }
}
