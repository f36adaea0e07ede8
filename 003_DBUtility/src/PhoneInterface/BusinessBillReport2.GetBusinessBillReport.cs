/*
 * Builds and runs the report query for one bill and returns its rows as a DataTable from the
 * server that DbName resolves to. GetBusinessBillReport turns SortID into an optional ORDER BY
 * column and BillTypeID into a remark column, and rejects a bill id that is not numeric. It then
 * reads that bill's ext_lzb_Remark rows and folds them into three comma-joined strings. Those
 * strings and BillTypeID go through SqlText before they are placed inside quoted SQL literals.
 * IsBusiness then picks which query shape is appended and run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using DBUtility;
using System.Web;
using Model;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
    partial class BusinessBillReport2:SolnoRenPhoneInterface
    {
        //获取单据编号加参数
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Collects the final report query; exactly one branch of the IsBusiness chain appends
            // to it.
            StringBuilder strsql = new StringBuilder();
            // Empty means no ORDER BY is appended, which is the result for a null SortID or any
            // value outside the four below. For example, SortID " 会员 " trims to "会员" and sorts by
            // xianshi_uid.
            string strSort = "";
            if (SortID != null)
            {
                if (SortID.Trim().Equals("会员"))
                {
                    strSort = "xianshi_uid";
                }
                else if (SortID.Trim().Equals("供应商"))
                {
                    strSort = "tuihuodanwei";
                }
                else if (SortID.Trim().Equals("零售户"))
                {
                    strSort = "lingshouusername";
                }
                else if (SortID.Trim().Equals("客户"))
                {
                    strSort = "CaigouDanWei";
                }
            }
            // Maps the bill type to the column that orders the remark rows and feeds the OUTER
            // APPLY. Several types share CHANGE_CNAME, and an unlisted type falls back to it.
            string remarkSQL = "CHANGE_CNAME";
            // Unlike SortID, these are exact, untrimmed comparisons on the raw BillTypeID, made
            // before SqlText escapes it.
            if (BillTypeID == "销售退货")
            {
                remarkSQL = "OUTTYPE";
            }
            else if (BillTypeID == "采购退货")
            {
                remarkSQL = "RKTYPE";
            }
            else if (BillTypeID == "卖出请求管理")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "卖出单管理")
            {
                remarkSQL = "OUTTYPE";
            }
            else if (BillTypeID == "报价单管理")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "买入请求管理")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "买入单管理")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "预售单管理")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "报溢单")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "报损单")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "客户")
            {
                remarkSQL = "CHANGE_CNAME";
            }
            else if (BillTypeID == "销售换货单")
            {
                remarkSQL = "OUTTYPE";
            }
            long billNumber;
            // The id is concatenated unquoted into several queries, so it must parse as a 64-bit
            // integer. NumberStyles.Integer also accepts surrounding whitespace and a leading
            // sign, so "-7" passes. "42a", "" and null throw before any database call.
            if (BillNumberID == null || !long.TryParse(BillNumberID, NumberStyles.Integer, CultureInfo.InvariantCulture, out billNumber))
            {
                throw new ArgumentException("BillNumberID must be a numeric bill id.", "BillNumberID");
            }
            // {0} is the remark column chosen above and {1} the bill id. For example, BillTypeID
            // "采购退货" with id 42 reads the rows with lzbid=42, ordered by RKTYPE.
            string mainRemarkSQL = string.Format("SELECT * FROM ext_lzb_Remark where lzbid={1} order by {0}", remarkSQL, BillNumberID);
            DataTable dt = new DataTable();
            dt = SqlHelper.GetDataTable(Grower.GrowerSet.getSetServerName(DbName), mainRemarkSQL, dt);
            string remarkAllName = string.Empty;
            string remarkAllNumber = string.Empty;
            string remarkAll = string.Empty;
            // Rows are read in the remarkSQL order. Each row appends its CHANGE_CNAME, lzbid and
            // OUTTYPE plus a comma, so two rows named A and B give "A,B," with a trailing comma. A
            // DBNull value adds only the comma, and zero rows leave all three strings empty.
            if (dt.Rows.Count > 0)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    remarkAllName += dt.Rows[i]["CHANGE_CNAME"] + ",";
                    remarkAllNumber += dt.Rows[i]["lzbid"] + ",";
                    remarkAll += dt.Rows[i]["OUTTYPE"] + ",";
                    i = i + 1;
                }
            }
            // Doubling single quotes lets these values sit inside the '...' literals built below.
            // For example, O'Neil becomes O''Neil. This has to happen after the loop and before
            // any Append.
            remarkAllName = SqlText(remarkAllName);
            remarkAllNumber = SqlText(remarkAllNumber);
            remarkAll = SqlText(remarkAll);
            // Because BillTypeID is escaped only here, the type comparisons below see the escaped
            // form. The listed type names contain no quotes, so they still match the same way.
            BillTypeID = SqlText(BillTypeID);
            // IsBusiness selects the query family. Any other value, null included, falls through
            // to ReportNoneSQL.
            if (IsBusiness == "销售单")
            {
                if ((BillTypeID == "报损单") || (BillTypeID == "报溢单"))
                {
                    // For "报损单" and "报溢单" the bill is matched on t.RequisitionType and k joins on
                    // t.INFORTYPE. top 1 keeps a single row, which is the first by strSort when an
                    // ORDER BY is added.
                    strsql.Append("select top 1 '" + BillNumberID + "' as BillNumberID,DATEPART(MONTH,ts.Time) as Month,DATEPART(DAY,ts.Time)as Day,DATEPART(WEEK,ts.Time)as Week, ts.Time ,'" + remarkAllName + "' as remarkAllName ,'" + remarkAllNumber + "' as remarkAllNumber ,'" + remarkAll + "' as remarkAll ");
                    strsql.Append(",sui.username as TuDingDanRen,j.n1,n.Dan ");
                    strsql.Append("from xt_BusinessInfor as t inner join xt_TemplatesSub as ts on t.ID = ts.UID ");
                    strsql.Append("LEFT JOIN soft_QuanxianTransferSub e ");
                    strsql.Append("on e.FromUserName=t.BillFrom AND e.ToUserName=t.BillTo ");
                    strsql.Append("left join soft_user sui on t.BillFrom = sui.userName ");
                    strsql.Append("left join xt_Businesstype as j ");
                    strsql.Append("on ts.Properties=j.ID ");
                    strsql.Append("left join soft_NumberManage as n ");
                    strsql.Append("on t.RequisitionCheckState=n.ID ");
                    strsql.Append("left join xt_Businesstype as k on k.ID = t.INFORTYPE ");
                    strsql.Append("outer apply( select top 1 r." + remarkSQL + " as Remark from ext_lzb_Remark r where r.lzbid = ts.UID ) as r ");
                    strsql.Append("left join soft_DanWei o ");
                    strsql.Append("on o.DanWeiName = t.BillTo ");
                    // "where 1=1" lets every following condition begin with "and".
                    strsql.Append("where 1=1 ");
                    // ORDER BY is added only when SortID mapped to a column.
                    strsql.Append("and ts.UID=" + BillNumberID + " and t.RequisitionType='" + BillTypeID + "'" + (strSort == "" ? "" : " order by " + strSort));
                }
                else
                {
                    // Other sales types match t.BillTypeName instead, and without top 1 every
                    // detail row of the bill is returned.
                    strsql.Append("select '" + BillNumberID + "' as BillNumberID,DATEPART(MONTH,ts.Time) as Month,DATEPART(DAY,ts.Time)as Day,DATEPART(WEEK,ts.Time)as Week, ts.Time ,'" + remarkAllName + "' as remarkAllName ,'" + remarkAllNumber + "' as remarkAllNumber ,'" + remarkAll + "' as remarkAll ");
                    strsql.Append(",sui.username as TuDingDanRen,j.n1,n.Dan ");
                    strsql.Append("from xt_BusinessInfor as t inner join xt_TemplatesSub as ts on t.ID = ts.UID ");
                    strsql.Append("LEFT JOIN soft_QuanxianTransferSub e ");
                    strsql.Append("on e.FromUserName=t.BillFrom AND e.ToUserName=t.BillTo ");
                    strsql.Append("left join soft_user sui on t.BillFrom = sui.userName ");
                    strsql.Append("left join xt_Businesstype as j ");
                    strsql.Append("on ts.Properties=j.ID ");
                    strsql.Append("left join soft_NumberManage as n ");
                    strsql.Append("on t.RequisitionCheckState=n.ID ");
                    strsql.Append("left join xt_Businesstype as k on k.ID = ts.Properties ");
                    strsql.Append("outer apply( select top 1 r." + remarkSQL + " as Remark from ext_lzb_Remark r where r.lzbid = ts.UID ) as r ");
                    strsql.Append("left join soft_DanWei o ");
                    strsql.Append("on o.DanWeiName = t.BillTo ");
                    strsql.Append("where 1=1 ");
                    strsql.Append("and ts.UID=" + BillNumberID + " and t.BillTypeName='" + BillTypeID + "'" + (strSort == "" ? "" : " order by " + strSort));
                }
            }
            else if (IsBusiness == "采购单")
            {
                if ((BillTypeID == "报损单") || (BillTypeID == "报溢单"))
                {
                    // Both purchase shapes keep top 1 and match t.RequisitionType. This one takes
                    // its date parts and Time from the header row t rather than the detail row.
                    strsql.Append("select top 1 '" + BillNumberID + "' as BillNumberID,DATEPART(MONTH,t.Time) as Month,DATEPART(DAY,t.Time)as Day,DATEPART(WEEK,t.Time)as Week, t.Time ,'" + remarkAllName + "' as remarkAllName ,'" + remarkAllNumber + "' as remarkAllNumber ,'" + remarkAll + "' as remarkAll,j.n1 ");
                    // TuDingDanRen comes from the soft_user row whose id is '1', not from the
                    // bill's BillFrom user.
                    strsql.Append(",(select username from soft_user o where o.id='1') as TuDingDanRen ");
                    strsql.Append("from xt_BusinessInfor as t inner join xt_TemplatesSub as ts on t.ID = ts.UID ");
                    strsql.Append("LEFT JOIN soft_QuanxianTransferSub e ");
                    strsql.Append("on e.FromUserName=t.BillFrom AND e.ToUserName=t.BillTo ");
                    strsql.Append("left join soft_user sui on t.BillFrom = sui.userName ");
                    strsql.Append("left join xt_Businesstype as j ");
                    strsql.Append("on ts.Properties=j.ID ");
                    strsql.Append("left join soft_NumberManage as n ");
                    strsql.Append("on n.ID=t.RequisitionCheckState ");
                    strsql.Append("left join xt_Businesstype as k on k.ID = ts.Properties ");
                    strsql.Append("where ts.UID=" + BillNumberID + " and t.RequisitionType = '" + BillTypeID + "'" + (strSort == "" ? "" : " order by " + strSort));
                }
                else
                {
                    // This shape returns every header column via t.*, plus ts.ms, with date parts
                    // taken from ts.Time.
                    strsql.Append("select top 1 '" + BillNumberID + "' as BillNumberID,DATEPART(MONTH,ts.Time) as Month,DATEPART(DAY,ts.Time)as Day,DATEPART(WEEK,ts.Time)as Week, t.* ,'" + remarkAllName + "' as remarkAllName ,'" + remarkAllNumber + "' as remarkAllNumber ,'" + remarkAll + "' as remarkAll,j.n1,ts.ms ");
                    strsql.Append(",(select username from soft_user o where o.id='1') as TuDingDanRen ");
                    strsql.Append("from xt_BusinessInfor as t inner join xt_TemplatesSub as ts on t.ID = ts.UID ");
                    strsql.Append("LEFT JOIN soft_QuanxianTransferSub e ");
                    strsql.Append("on e.FromUserName=t.BillFrom AND e.ToUserName=t.BillTo ");
                    strsql.Append("left join soft_user sui on t.BillFrom = sui.userName ");
                    strsql.Append("left join xt_Businesstype as j ");
                    strsql.Append("on ts.Properties=j.ID ");
                    strsql.Append("left join soft_NumberManage as n ");
                    strsql.Append("on n.ID=t.RequisitionCheckState ");
                    strsql.Append("left join xt_Businesstype as k on k.ID = ts.Properties ");
                    strsql.Append("where ts.UID=" + BillNumberID + " and t.RequisitionType = '" + BillTypeID + "'" + (strSort == "" ? "" : " order by " + strSort));
                }
            }
            else if (IsBusiness == "礼品卡单")
            {
                // The inner query gathers the bill's detail rows as JZBTable. The outer query adds
                // n1 and FactoryName through correlated subqueries, one per row.
                strsql.Append("select JZBTable.*,'" + remarkAllName + "' as remarkAllName ,'" + remarkAllNumber + "' as remarkAllNumber ,'" + remarkAll + "' as remarkAll ");
                strsql.Append(",(select n1 from xt_Businesstype where ID = JZBTable.Properties) as n1 ");
                strsql.Append(",(select o.DanWei from soft_DanWei o where o.DanWeiName = JZBTable.BillTo) as FactoryName ");
                strsql.Append(" from (");
                strsql.Append("select ts.ID,t.Time,t.BillTo,t.BillFrom as TuDingDanRen,ts.Titles,ts.Number,ts.Price,ts.Properties,ts.Brand,ts.StorageLocation ");
                strsql.Append(",'" + BillNumberID + "' as BillNumberID,'" + BillTypeID + "' as LZBType ");
                strsql.Append(",DATEPART(MONTH,ts.Time) as Month ");
                strsql.Append(",DATEPART(DAY,ts.Time)as Day ");
                strsql.Append(",DATEPART(WEEK,ts.Time)as Week ");
                strsql.Append(",t.SpecialRemarks BillRemark ");
                strsql.Append(",ts.ms ");
                strsql.Append("from xt_BusinessInfor as t ");
                strsql.Append("inner join xt_TemplatesSub as ts ");
                strsql.Append("on t.ID = ts.UID ");
                strsql.Append("LEFT JOIN soft_QuanxianTransferSub e on e.FromUserName=t.BillFrom AND e.ToUserName=t.BillTo ");
                strsql.Append("left join soft_user sui on t.BillFrom = sui.userName ");
                strsql.Append("left join xt_Businesstype as j on ts.Properties=j.ID ");
                strsql.Append("left join soft_NumberManage as n on t.RequisitionCheckState=n.ID ");
                // A row qualifies when either the detail UID or the header ID equals the bill id.
                strsql.Append("where ts.UID=" + BillNumberID + " ");
                strsql.Append("or t.ID=" + BillNumberID + " ");
                strsql.Append(") as JZBTable ");
                strsql.Append("where JZBTable.BillNumberID='" + BillNumberID + "' ");
                // Rows with a null ms are dropped. The whole result is empty unless
                // xt_TemplatesSub holds at least one row for this bill id.
                strsql.Append("and JZBTable.ms is not null ");
                // The sort column is qualified with the derived-table alias because the ORDER BY
                // applies to the outer query.
                strsql.Append("and exists(select 1 from xt_TemplatesSub where UID=" + BillNumberID + ") and JZBTable.LZBType='" + BillTypeID + "'" + (strSort == "" ? "" : " order by JZBTable." + strSort));
            }
            else
            {
                // ReportNoneSQL is an inherited member, so its SQL runs unchanged for unrecognised
                // IsBusiness values.
                strsql.Append(ReportNoneSQL);
            }
            // A new DataTable replaces the one holding the remark rows. The report query then runs
            // against the same server resolved from DbName.
            dt = new DataTable();
            dt = SqlHelper.GetDataTable(Grower.GrowerSet.getSetServerName(DbName), strsql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Returns null for null input, and otherwise doubles each single quote, so "a'b" becomes
        /// "a''b".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
