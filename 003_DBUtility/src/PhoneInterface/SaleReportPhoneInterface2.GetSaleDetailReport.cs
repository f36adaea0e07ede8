/*
 * Builds and runs the SQL query for a sales detail report as a DataTable. The user's permission
 * values are loaded first, and they pick the text fragments that go into the query. Those
 * fragments hide or filter customer codes, certain organizations and departments. Every argument
 * is put into the SQL as a literal, with single quotes doubled. The query runs against the
 * connection string for DbName.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 销售明细表
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // This must run first, because it fills PNum, BNum and ENum by ref, and the "-1"
            // checks below read them.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder fdSel = new StringBuilder();

            string parameKTypeId = "";
            string parameETypeId = "";
            string stockJoin = "";

            string selectP, selectB;
            string parameP, parameB;
            string accessP = "";


            // This one UserId gets the plain customer-code column and no organization filter, and
            // skips every permission check in the else branch.
            if (UserId == "206749")
            {
                selectP = ", t5.Number 客户编码";
                parameP = ", t5.Number, t5.FullName";
                accessP = ", t5.yhfl";
                selectB = "";
                parameB = "";
            }
            else
            {
                // When PNum is "-1", customer codes are shown on every row. Otherwise a code is
                // shown only where P.fuserid equals this user, and other rows get ''.
                if (PNum == "-1")
                {
                    selectP = ", t5.Number 客户编码";
                    parameP = ", t5.Number, t5.FullName";
                    accessP = ", t5.yhfl";
                }
                else
                {
                    // Doubling quotes keeps the value inside its literal: a UserId of a'b is
                    // written as 'a''b'.
                    selectP = String.Format(", (case when {1}fuserid = '{0}' then t5.Number else '' end) 客户编码", (UserId ?? "").Replace("'", "''"), "P.");
                    parameP = " ";
                    accessP = ", t5.yhfl";
                }

                if (BNum == "-1")
                {
                    selectB = "";
                    parameB = "";
                }
                else
                {
                    // This adds a subquery that keeps only b rows whose fitemid is listed in
                    // t_UserRight for this user.
                    selectB = String.Format(" and b.fitemid in (select fitemid from t_UserRight where fuserid = {1}{0}{1})", (UserId ?? "").Replace("'", "''"), "'");
                    parameB = ", b.cjm";
                }

                // When ENum is not "-1", the department (t6) rows are limited to this user's
                // t_UserRight entries.
                if (ENum != "-1")
                {
                    parameETypeId = " 员工";
                    parameKTypeId = String.Format(" and t6.fitemid in (select fitemid from t_UserRight where fuserid = {1}{0}{1})", (UserId ?? "").Replace("'", "''"), "'");
                }

            }
            // The constant 0 columns and the repeated t3.FName columns fill report fields from
            // fixed or shared values.
            fdSel.Append("select p.FBillNo 单号, p.FDate 日期, p.FHeadSelfE7 开票日期 ");
            fdSel.Append(" ,p.fnote 备注,t6.FName 经办人,0 理货费,0 其他费用,p.fbalanceno 凭证号码 ,p.FDescription 摘要 ");
            fdSel.Append(String.Concat(",v.fName 产品名称 ", selectP));
            fdSel.Append(",p.FBrNo 库管员,p.FPlanMode 发票类型,p.fheaderselfj5 业务类型");
            fdSel.Append(",s.FQty 数量, s.FPrice 单价, s.FTaxPrice 含税单价, p.FExchangeRate 折算率, p.Zje 应收, p.FAuxtaxprice 折扣额 ");
            fdSel.Append(",v.Number 商品编码,t3.FName 制单人,t3.FName 记账员,t3.FName 审核人 ");
            fdSel.Append(",t6.FName 部门,s.FDCSPID 往来单位 ,p.Fheaderselfj6 ,p.Fheaderselfj8, p.FSaleStyle 销售方式,s.FInterID 内码 ,0 厂家编号 ");
            fdSel.Append(" ,(case when b.cjm is NULL then '' else  b.cjm end) 产地  ");
            fdSel.Append(String.Concat(" from icstockbill p  left outer join  t_stocktransfer s on p.fitemid = s.fstockid  left outer join  t_Department t6 on p.fempid = t6.fitemid ", parameETypeId));
            fdSel.Append(" left join t_organization t5 on p.fsupplyid = t5.fitemid  left join t_User t3 on p.foperator = t3.fuserid  left join t_organization b on p.fsocurrencyid = b.fitemid  left join t_ICItem v on s.fitemid = v.fitemid ");
            // Only bills with fcheckerid > 0 are included, and "1=1" lets every later fragment
            // start with "and".
            fdSel.Append(String.Concat(" where 1=1  and p.fcheckerid > 0 ", parameKTypeId));
            // This matches each detail row to its header by id and transaction type.
            fdSel.Append(" and p.finterid = s.fstockid and p.ftrantype = s.ffromkindid  ");
            // The BETWEEN is inclusive at both ends.
            string[] arr4 = { " and p.fdate between '", (BeginDate ?? "").Replace("'", "''"), "' and '", (EndDate ?? "").Replace("'", "''"), "'" };
            fdSel.Append(String.Concat(arr4));
            // These are exact matches, so an empty argument compares against '' and does not
            // switch the filter off.
            string[] arr5 = { " and p.ftrantype = '", (PTypeID_ ?? "").Replace("'", "''"), "' and p.fheadselfj8 = '", (BTypeID_ ?? "").Replace("'", "''"), "' " };
            fdSel.Append(String.Concat(arr5));
            string[] arr6 = { " and s.ftokindid = '", (KTypeID_ ?? "").Replace("'", "''"), "' and p.fempid = '", (ETypeID ?? "").Replace("'", "''"), "' " };
            fdSel.Append(String.Concat(arr6));
            // The selectB filter goes just before ORDER BY, and parameP adds more sort keys after
            // FBillNo.
            fdSel.Append(String.Format(" {1} order by p.FDate, p.FBillNo{0}", parameP, selectB));
            // stockJoin is always empty here.
            string[] arr7 = { " ", accessP, parameB, "", stockJoin, " " };
            fdSel.Append(String.Concat(arr7));
            // The query fills dt through the connection string for DbName.
            return SqlHelper.Query(DbHelperSQL.GetConnectionString(DbName), fdSel.ToString(), dt);
        }
    }
}
