/*
 * Builds and runs one SQL query that returns, per product, order totals (ordered, shipped and
 * unshipped quantity and amount) together with product and supplier details and summed stock. It
 * first loads the user's permission levels through getUserPower into the shared PNum, BNum and
 * KNum fields, then turns each level into a WHERE fragment and gathers the optional filters into
 * strWhere. The fragments are placed into nested subqueries: an aggregation of HPDA_ORDER grouped
 * by product, joined to f_ChildPType rows and a stock sum, then joined back to t_PType and
 * t_Btype. The first table of the result is returned.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {

        #region  销售订单商品分类统计表
        /// <summary>
        /// 销售订单商品分类统计表
        /// </summary>
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            // 首先确认他登陆用户的价格系统和仓库权限
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Every text parameter except DbName goes through SqlValue here, so all later checks
            // and concatenations use its result rather than the raw argument.
            LoginID = SqlValue(LoginID);
            BeginDate = SqlValue(BeginDate);
            EndDate = SqlValue(EndDate);
            JHBeginDate = SqlValue(JHBeginDate);
            JHEndDate = SqlValue(JHEndDate);
            STypeID_ = SqlValue(STypeID_);
            KTypeID_ = SqlValue(KTypeID_);
            BTypeID_ = SqlValue(BTypeID_);
            ETypeID_ = SqlValue(ETypeID_);
            PTypeID_ = SqlValue(PTypeID_);

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhereBTypeID = "";
            string strWherePTypeID = "";
            string strWhereSTypeID = "";
            string strWhere = "";
            string strWhereKTypeID = "";
            string ptypenum = "";
            // When BTypeID_ is "40" or PNum is "10", suppliers are not restricted. Otherwise
            // suppliers are limited to HPDA_PowerSupply rows with usertery=1 for this login, and
            // ptypenum adds the same limit on products to the outer WHERE.
            if (BTypeID_ == "40")
            {
                strWhereBTypeID = "1=1";
            }
            else if (PNum == "10")
            {
                strWhereBTypeID = "1=1";
            }
            else
            {
                // Argument {1} is a single quote, so LoginID ends up quoted in the SQL.
                strWhereBTypeID = string.Format("B.BTypeNumber in (select btypenumber from HPDA_PowerSupply where loginnumber={1}{0}{1} and usertery=1)", LoginID, "'");
                ptypenum = string.Format(" AND P.PTypeNumber in (select PTypeNumber from t_Ptype where btypenumber in (select btypenumber from HPDA_PowerSupply where loginnumber={1}{0}{1} and usertery=1))", LoginID, "'");
            }
            // BNum is checked before PNum, so BNum "10" lifts the product restriction whatever
            // PNum is.
            if (BNum == "10")
            {
                strWherePTypeID = "1=1";
            }
            else if (PNum == "10")
            {
                // The closing quote and the rest of the condition come in through {1}. For LoginID
                // abc this gives loginnumber='abc' and usertery=1).
                strWherePTypeID = string.Format("P.btypenumber in (select btypenumber from HPDA_PowerSupply where loginnumber='{0}{1}", LoginID, "' and usertery=1)");
            }
            else
            {
                string[] pstring = { "P.PTypeNumber in (select PTypeNumber from HPDA_PowerSupply where loginnumber='", LoginID, "' and usertery=0) or P.btypenumber in (select btypenumber from HPDA_PowerSupply where loginnumber='", LoginID, "' and usertery=1)" };
                strWherePTypeID = string.Concat(pstring);
            }
            if (PNum == "10")
            {
                strWhereKTypeID = "1=1";
            }
            else if (KNum == "10")
            {
                // Here stock is limited only by HPDA_PowerSupply with usertery=3.
                strWhereKTypeID = string.Format("KTypeNumber in (select KTypeNumber from HPDA_PowerSupply where loginnumber='{0}{1}", LoginID, "' and usertery=3)");
            }
            else
            {
                // The warehouse must appear in both HPDA_PowerSupply and t_ktypepower for this
                // login.
                string[] kstring = { "KTypeNumber in (select KTypeNumber from HPDA_PowerSupply where loginnumber='", LoginID, "' and usertery=3) and KTypeNumber in (select KTypeNumber from t_ktypepower where loginnumber='", LoginID, "' and usertery=3)" };
                strWhereKTypeID = string.Concat(kstring);
            }
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                strWhere = string.Concat(strWhere, " and ptype.pdate>='", JHBeginDate, "'");
            }
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                strWhere = string.Concat(strWhere, " and ptype.pdate<='", JHEndDate, "'");
            }
            if (!string.IsNullOrEmpty(ETypeID_))
            {
                strWhere = string.Concat(strWhere, " and ptype.etypenumber='", ETypeID_, "'");
            }
            if (!string.IsNullOrEmpty(BTypeID_))
            {
                strWhere = string.Concat(strWhere, " and ptype.btypenumber='", BTypeID_, "'");
            }
            if (!string.IsNullOrEmpty(STypeID_))
            {
                // The join makes t_Type.ParentNumber available. An order then matches when its own
                // sales type is STypeID_ or when the type's parent number equals STypeID_.
                strWhereSTypeID = string.Concat(strWhereSTypeID, " LEFT JOIN t_Type ON ptype.STypeID = t_Type.TypeID");
                string[] sstring = { strWhere, " and (ptype.stypenumber='", STypeID_, "' or t_Type.ParentNumber='", STypeID_, "')" };
                strWhere = string.Concat(sstring);
            }

            strSql.Append("select P.Name as 商品名称,P.Number as 商品代码,P.Standard as 规格,P.Model as 型号,");
            strSql.Append("P.CheckType as 辅计量单位,P.BarCode as 条形码,P.Weight as 单位重量,P.WeightUnit as 重量单位,");
            strSql.Append("P.Remark as 备注,P.SortCode as 排序码,B.FullName as 供应商,HH.*");
            strSql.Append(string.Concat(" FROM t_PType AS P INNER JOIN t_Btype AS B ON P.BTypeNumber = B.BTypeNumber AND (", strWhereBTypeID));
            // j is an int, so an object array is used and string.Concat converts it when building
            // the f_ChildPType call.
            object[] objArray = { ") INNER JOIN (SELECT PTYPE.*,KK.库存数量 FROM dbo.f_ChildPType('", PTypeID_, "',", j, ") AS CP INNER JOIN (" };
            strSql.Append(string.Concat(objArray));
            // Per-product sums. A null YFCOUNT counts as 0, so 10 ordered with nothing shipped
            // gives 未发数量 10.
            strSql.Append("SELECT ptype.PTypeID AS VIPPTypeID,SUM(ptype.COUNT) AS 订单数量,");
            strSql.Append("SUM(ISNULL(ptype.YFCOUNT, 0)) AS 已发数量,");
            strSql.Append("SUM(ptype.COUNT) - SUM(ISNULL(ptype.YFCOUNT, 0)) AS 未发数量,");
            strSql.Append("SUM(ptype.AMOUNT) AS 订单金额");
            strSql.Append(" FROM HPDA_ORDER AS ptype INNER JOIN t_PType AS P ON ptype.PTypeID = P.PTypeID");
            strSql.Append(string.Format("{0} WHERE (ptype.DirtyFlag is null or ptype.DirtyFlag = ' ') AND ({1})", strWhereSTypeID, strWherePTypeID));
            // Orders with no SendDate pass both date bounds.
            string[] dateArray = { " AND (ptype.SendDate IS NULL OR ptype.SendDate >='", BeginDate, "') AND (ptype.SendDate IS NULL OR ptype.SendDate <='", EndDate, "')", strWhere };
            strSql.Append(string.Concat(dateArray));
            object[] orderArray = { " AND P.PTypeID IN (SELECT PTypeID FROM dbo.f_ChildPType('", PTypeID_, "',", j, ")) " };
            strSql.Append(string.Concat(orderArray));
            object[] groupArray = { " GROUP BY ptype.PTypeID) AS PTYPE ON CP.PTypeID = PTYPE.VIPPTypeID AND CP.PTypeID IN (SELECT PTypeID FROM dbo.f_ChildPType('", PTypeID_, "',", j, "))" };
            strSql.Append(string.Concat(groupArray));
            // Stock is summed per product over the permitted warehouses. The LEFT JOIN keeps
            // products that have no stock, with 库存数量 null.
            strSql.Append(" LEFT JOIN (SELECT PTypeID, SUM(Qty) AS 库存数量 FROM t_GoodsStock");
            strSql.Append(string.Format(" WHERE ({0}){1}", strWhereKTypeID, " GROUP BY PTypeID) AS KK ON PTYPE.VIPPTypeID = KK.PTypeID"));
            if (KTypeID_ != "")
            {
                // This WHERE applies to KK.PTypeID, so products with no stock row (null) are
                // dropped. Only products stocked in the given warehouse, matched by number or ID,
                // remain.
                string[] kTypeArray = { " WHERE KK.PTypeID IN (SELECT PTypeID FROM t_GoodsStock WHERE KTypeNumber='", KTypeID_, "' OR KTypeID='", KTypeID_, "')" };
                strSql.Append(string.Concat(kTypeArray));
            }
            // This is an inner join, so products without matching orders are left out of the
            // result.
            strSql.Append(") AS HH ON P.PTypeID = HH.VIPPTypeID");
            strSql.Append(" WHERE P.passflag ='1'");
            object[] ptypeArray = { " AND P.PTypeID IN (SELECT PTypeID FROM dbo.f_ChildPType('", PTypeID_, "',", j, "))" };
            strSql.Append(string.Concat(ptypeArray));
            // An empty PTypeID_ makes the condition true. Otherwise the product ID must start with
            // PTypeID_.
            string[] numberArray = { " AND (ISNULL('", PTypeID_, "','')='' OR P.PTypeID LIKE '", PTypeID_, "%')", ptypenum };
            strSql.Append(string.Concat(numberArray));
            // With NotZreo set to 1, only rows with a positive unshipped quantity remain.
            if (NotZreo == 1)
            {
                strSql.Append(" AND (HH.订单数量-ISNULL(HH.已发数量,0))>0");
            }
            // The query runs on the connection for DbName, and only the first result table is
            // returned.
            return DBLink.Read(DBLink.GetConnOK(DbName), strSql.ToString()).Tables[0];

        }

        #endregion

    }
}
