/*
 * Builds and runs one SQL query that returns line-level sales report rows for a database, date
 * range and set of filters. The user's permission values are loaded first. String inputs then have
 * their quotes doubled, and list inputs are checked against a pattern before being spliced into
 * the SQL text. Branches on the user and on permission flags choose an extra FROM source and WHERE
 * fragments, and a recognised category code adds a PCodeList filter.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
        {
            /// <summary>
            /// 返回销售报表的明细
            /// </summary>
            /// <param name="SortID">商品类别,不为空时表示取的是某类别下的商品</param>
            /// <param name="PTypeID_">单品</param>
            public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
            {
                // BNum, KNum and ENum are passed by ref, so the permission branches below read
                // whatever this call leaves in them rather than only the caller's arguments.
                getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
                DataTable dt = new DataTable();
                StringBuilder sb = new StringBuilder();
                // Doubling single quotes lets each value sit inside a '...' literal, so O'Neil
                // becomes O''Neil; a null stays null and concatenates as empty text.
                string UserIdText = UserId == null ? null : UserId.Replace("'", "''");
                string PTypeIDText = PTypeID_ == null ? null : PTypeID_.Replace("'", "''");
                string BeginDateText = BeginDate == null ? null : BeginDate.Replace("'", "''");
                string EndDateText = EndDate == null ? null : EndDate.Replace("'", "''");
                // These lists go straight into in(...) clauses, so each is returned unchanged or
                // rejected with ArgumentException naming the argument.
                BTypeID_ = InListText(BTypeID_, "BTypeID_");
                KTypeID_ = InListText(KTypeID_, "KTypeID_");
                ETypeID = InListText(ETypeID, "ETypeID");
                DTypeID_ = InListText(DTypeID_, "DTypeID_");
                string sFromType2 = "";
                string ANumFilter = "";//部门权限过滤器
                string NumCatFilter = "";//商品分类过滤。当传了商品类别时，只取该类别下的商品
                if (SortID != null)
                {
                    // Each branch compares the normalised SortID with a quoted General constant
                    // and requires a code to appear in PCodeList. Commas wrap both sides so only
                    // whole items match: ",A," is found in ",A,B," but not in ",AB,". If no branch
                    // matches, no category filter is added.
                    if (Public.mySqlSplit.Sort(SortID) == "'" + General.TopSortNum + "'") { NumCatFilter = "and charindex('" + "," + General.BJHB + "," + "',','+PCodeList+',')>0"; }
                    else if (Public.mySqlSplit.Sort(SortID) == "'" + General.USpareNum + "'") { NumCatFilter = "and charindex('" + "," + General.FUJIAN +
 "," + "',','+PCodeList+',')>0"; }
                    else if (Public.mySqlSplit.Sort(SortID) == "'" + General.StockProdNumber + "'") { NumCatFilter = "and charindex('" + "," + General.StockProdNumber + "," + "',','+PCodeList+',')>0"; }
                    else if (Public.mySqlSplit.Sort(SortID) == "'" + General.PShopETypeNum + "'") { NumCatFilter = "and charindex('" + "," + General.PShopETypeNum + "," + "',','+PCodeList+',')>0"; }
                    else if (Public.mySqlSplit.Sort(SortID) == "'" + General.SundryNum + "'") { NumCatFilter = "and charindex('" + "," + General.SundryNum + "," + "',','+PCodeList+',')>0"; }
                    else if (Public.mySqlSplit.Sort(SortID) == "'" + General.CommodityTypeNum + "'") { NumCatFilter = "and charindex('" + "," + General.CommodityTypeNum + "," + "',','+PCodeList+',')>0"; }
                }
                string sTypeSql = "";
                string TSWhere = "";
                string SNumFilter = "";
                // For the administrator account, the department check reduces to the sale's
                // BusinessType having a B_Type row.
                if (UserId == General.AdministratorsName)
                {
                    sFromType2 = "VIP_SaleSale_ToDate,";
                    ANumFilter = " and BusinessType = B_Type.Number ";
                }
                else
                {
                    // Num "-1" leaves persons unrestricted; otherwise a one-user Person source is
                    // joined and SNumFilter requires that user's number.
                    if (Num == "-1")
                    {
                        sFromType2 = "VIP_SaleSale_ToDate,";
                    }
                    else
                    {
                        sFromType2 = "(select ID,Number from S_Person where Number = '" + UserIdText + "') as Person,";
                        SNumFilter = " and Person.Number = '" + UserIdText + "'";
                    }
                    // BNum "-1" lifts the department limit; otherwise departments come from the
                    // user's DepartmentChild, widened to the user's own sales (SID) when Num is
                    // not "-1".
                    if (BNum == "-1")
                    {
                        ANumFilter = " and BusinessType = B_Type.Number ";
                    }
                    else if (Num == "-1")
                    {
                        ANumFilter = " and S_BusinessDepartement.Number in (select DepartmentChild from S_Person where Number = '" + UserIdText + "') ";
                    }
                    else
                    {
                        ANumFilter = " and (S_BusinessDepartement.Number in (select DepartmentChild from S_Person where Number = '" + UserIdText + "') or VIP_SaleSale_ToDate.SID in (select ID from S_Person where Number = '" + UserIdText + "')) ";
                    }
                    // With ENum not "-1", the sale's SID must be the item's person peo, and that
                    // person must be the current user.
                    if (ENum == "-1")
                    {
                        sTypeSql = " and ClientTypeID = S_BusinessDepartement.ID";
                    }
                    else
                    {
                        sTypeSql = " and VIP_SaleSale_ToDate.SID = peo.ID";
                        TSWhere = " and peo.Number = '" + UserIdText + "'";
                    }
                }
                // The aliases fix the column names of the returned table; IsNull turns missing
                // numbers into 0, and Cost is read from TotalCost while AvgPrice is read from
                // Cost.
                sb.Append("select Info.PTypeID as FID,Kinds.KTypeID as KTypeID,peo.ID as ETypeID,PersonName,BusinessTypeName as BusinessName,ClientName,Kinds.StdNum as StdNum,Kinds.UnitNum as UnitNum,S_Measure.Name as MeasureName,VipPrice,AddDate,FullName,ref.Code as RefCode,Bill,");
                sb.Append("IsNull(Qty,0) as Qty,IsNull(Taxrate,0) as Taxrate,IsNull(Price,0) as Price,IsNull(Amount,0) as Amount,IsNull(TotalCost,0) as Cost,IsNull(Disrate,0) as Disrate,IsNull(DisAmount,0) as DisAmount,IsNull(Tax,0) as Tax,IsNull(Cost,0) as AvgPrice,IsNull(TaxAmount,0) as TaxAmount ");
                sb.Append("from VIP_SaleSale_ToDate ");
                sb.Append("inner Join VIP_SaleSale_ItemToDate AS Item ON VIP_SaleSale_ToDate.ID = Item.ManageID ");
                sb.Append("INNER JOIN VIP_BaseProdType_ToDate Kinds On Kinds.ID = Item.PGID INNER JOIN VIP_BaseProdType AS Info ON Info.ID = Item.PTypeID ");
                sb.Append("INNER JOIN S_Measure ON Kinds.BaseUnit = S_Measure.Number left join BU_Week ON BU_Week.TableName = VIP_SaleSale_ToDate.DTypeID left join S_BusinessDepartement ON BU_Week.TableContent = S_BusinessDepartement.Number left join B_Type ON B_Type.Number = VIP_SaleSale_ToDate.BusinessType ");
                // sFromType2 ends in a comma, so it places one more source ahead of P_Rank in this
                // join.
                sb.Append("INNER JOIN " + sFromType2 + "P_Rank ON SType = VIP_SaleSale_ToDate.BTypeID ");
                // The product reference is joined only when no single item is requested or j is 0.
                sb.Append("left join MRP_ProdRef AS REF ON VIP_SaleSale_ToDate.BTypeID = REF.BTypeID AND Item.PGID = REF.ProdID AND ('" + PTypeIDText + "' = '' or " + j + " = 0) ");
                sb.Append("LEFT OUTER JOIN S_Person as peo on peo.ID = Item.ETypeID ");
                // "1=1" lets every later fragment start with "and"; the not-null department test
                // keeps only sales whose left-joined department was found.
                sb.Append("WHERE 1=1 " + sTypeSql + " and S_BusinessDepartement.Number Is not Null " + ANumFilter + " and VIP_SaleSale_ToDate.SType = 'XOUT' AND CurrentOrder = 0 " + TSWhere);
                // Both date bounds are inclusive.
                sb.Append(" and (ChkDate>='" + BeginDateText + "' and ChkDate<='" + EndDateText + "') AND (BusinessType in(" + BTypeID_ + ")) ");
                sb.Append(" and Item.KTypeID in (" + KTypeID_ + ") and Item.ETypeID in (" + ETypeID + ") and VIP_SaleSale_ToDate.DTypeID in (" + DTypeID_ + ") ");
                // With PTypeID "P1" and j 1, this line reduces to Kinds.ID = Item.PGID and the
                // next line is satisfied by "1 = 1"; with j 0 the roles swap; with PTypeID empty
                // both pass.
                sb.Append(" and ('" + PTypeIDText + "' = '' or " + j + " = 0 or Kinds.ID = Item.PGID) ");
                sb.Append(" AND ('" + PTypeIDText + "' = '' or " + j + " = 1 or Info.ID = Item.PTypeID) ");
                // A missing DisAmount_Back counts as 0, so a line whose Amount is 0 and that has
                // no back-discount is dropped.
                sb.Append(" and (IsNull(DisAmount_Back,0)<>Amount) ");
                // An empty PTypeID matches every item.
                sb.Append(" and (Item.PTypeID = '" + PTypeIDText + "' or '" + PTypeIDText + "' = '') " + SNumFilter + NumCatFilter);
                return mySqliteHelper.Query(GetConn(DbName), sb.ToString(), dt);
            }

            /// <summary>
            /// The whole string must be one or more comma-separated items with optional spaces.
            /// Each item is a quoted string with inner quotes doubled, or a run of word characters,
            /// dots and hyphens. "'A01', 'B''2', C-3" matches; "'A' or 1=1" does not.
            /// </summary>
            private static readonly Regex InListPattern = new Regex(
                @"^\s*(?:'(?:[^']|'')*'|[\w.\-]+)(?:\s*,\s*(?:'(?:[^']|'')*'|[\w.\-]+))*\s*$");

            /// <summary>
            /// 校验 in(...) 列表：只允许逗号分隔的带引号字符串或简单编号
            /// </summary>
            private static string InListText(string list, string name)
            {
                // Null, empty or blank input is returned as given; anything else must match the
                // pattern in full.
                if (string.IsNullOrWhiteSpace(list) || InListPattern.IsMatch(list))
                {
                    return list;
                }
                throw new ArgumentException("Invalid list format.", name);
            }
        }
}
