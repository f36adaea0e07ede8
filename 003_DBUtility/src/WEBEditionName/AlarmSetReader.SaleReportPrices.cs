/*
 * Builds paged sale-payment reports and per-bill line-item details from a SQLite database through
 * the DBOperator, DBOperatorBase and QueryManager helpers. Both report methods first read the
 * companyAccountView rows. They then use the text after the first '_' of the first billId to
 * choose between a joined query form (suffix "1") and an older form that filters by the suffix of
 * the most recently happened bill. GetSaleReportPriceList also seeds t_SystemControl with rounding
 * settings before querying, and reports a total row count through its ref parameter. Filter values
 * are placed into SQL text after their single quotes are doubled.
 */
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
		/// <summary>
		/// Returns one page of sale bills for the date range, userid and btypeId filters, and sets
		/// count to the number of matching bills without paging. When the view has no rows at all,
		/// the empty first result is returned and count comes out 0, because the count query then
		/// uses the same base condition with nothing added.
		/// </summary>
		public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            #region 是否修改抹零金额
            StringBuilder stringBuildere = new StringBuilder();
            StringBuilder stringBuilde = new StringBuilder();
            _ = stringBuilde.Append("SELECT Manager FROM t_Organization WHERE Classify='卫生室'");
            // The seeding step runs whenever the returned Manager value for the '卫生室' organisation
            // is anything other than "1".
            if (QueryManager.GetSingle(DbName, stringBuilde.ToString(), 0) != "1")
            {
                //获取卫生室名称
                stringBuildere = new StringBuilder();
                _ = stringBuildere.Append("SELECT Manager FROM t_Organization WHERE Classify='卫生室'");
                //插入同步数据
                _ = stringBuildere.Append("INSERT INTO t_SystemControl SELECT T.classify||T.pageOrder,'手工抹零',T.selfParam2,0,T.selfParam1 FROM t_ButtonRightParam T  WHERE T.selfParam2 IN(SELECT DISTINCT selfParam2 from t_ButtonRightParam  where classify='抹零金额')");
                // The NOT IN on classify||pageOrder skips keys already present in t_SystemControl,
                // so repeated calls do not insert the same key twice.
                _ = stringBuildere.Append(" AND T.classify||T.pageOrder NOT IN(SELECT classify||pageOrder FROM t_SystemControl)");
                // Rows whose selfParam1 is one of these three identifiers are never copied.
                _ = stringBuildere.Append(" AND T.selfParam1 NOT IN ('A0A890F5-36CC-465B-A8F3-6F1174EAED4C','F7D04B7C-646D-4B8A-8C05-342D21827AB3','F2BB429D-B34C-41ED-A7F3-ABA4F874DE16')");
                _ = QueryManager.ExecuteNonQuery(DbName, stringBuildere.ToString());
            }
            #endregion
            int totalCount = 0;


            // Reads the whole view only to learn whether any row exists and what the first billId
            // looks like; the page actually returned is fetched later by one of the two queries
            // below.
            string sql = "SELECT billId, saleNumber AS '机打编号',saleBillNo AS '单据编号',saleOrigin AS '销售来源',orderID AS '订单编号',btypeName AS '单位全称',btypeNO AS '单位编码',mtel AS '联系电话',saleDate AS '销售日期',strftime('%Y-%m-%d %H:%m:%s',happenTime) as '操作时间',dptName AS '部门',mName AS '职员',ykType AS '药款类别',posNo AS '医保卡号',posName AS '医保姓名',hykType AS '会员类型',hykName AS '会员姓名',hykCID AS '会员身份证',qpNum AS '钱盘号',blackBill AS '是否红冲', ysTypeName AS '医保项目名称',ysTypeNO AS '医保项目编码',planSum AS '金额',ifnull(useInte,0) AS '使用积分',ifnull(useIntePrice,0) AS '积分抵扣金额',(case when useInte>0 then (ifnull(useIntePrice,0)+planSum)/useInte else 0 end) as '积分换算比例',ifnull(balancePrice,0) AS '使用储值',cashPrice AS '现金收入', changeMoney AS '零钱',totalPlanSum AS '合计金额',money AS '现金收入',zlBalancePrice AS '中链储值',fpyePrice AS '返赠储值',roundPrice AS '手工抹零',CASE WHEN hykType!='未知会员' THEN bankCash ELSE '0' END AS '线下储值', bankNameDJ AS '线下储值银行',CASE WHEN hykType!='未知会员' THEN bankSerNumber ELSE '未知会员' END AS '团购券号', bankPrice AS '银行卡',totalProfit AS '利润',deliveryAddress AS '配送地址',deliveryTel1 AS '联系电话2',roundPrice AS '手工抹零金额',remark AS '备注',bankZero AS '衬网费',AddNo AS '流水号', addtype AS '上传平台', payDate AS '付款时间',payWay AS '付款方式', (case when payWay='惠民保' then memberRebatePSum else '0' end) as '惠民保优惠',chargePrice3 AS '个人账户扣除' FROM companyAccountView WHERE amI=1 AND priceType=1";
            DataTable dataTable = DBOperator.GetDataTable(DbName, sql);

            // sumSql filters the hospital-recharge payment subquery, while listlimit filters the
            // bill list and the count; userid only ever goes into listlimit, as mid.
            string sumSql = string.Empty;
            string listlimit = string.Empty;
            if (dataTable.Rows.Count > 0)//记录总数大于0,允许查看医保分割详情
            {
                // This is the text after the first '_' of the first billId. A billId with no '_'
                // makes Split return a single element, and this index then throws
                // IndexOutOfRangeException.
                string IfNewDataUpdate = dataTable.Rows[0]["billId"].ToString().Split('_')[1];
                // An empty filter adds no condition. Each value has its single quotes doubled
                // before it goes inside a quoted SQL literal, so a'b becomes a''b.
                if (!DBTableAdapter.isCheckNullDataSet(stardate)) { sumSql = sumSql + " AND inputTime>='" + stardate.Replace("'", "''") + "'"; listlimit = listlimit + " AND inputTime>='" + stardate.Replace("'", "''") + "'"; }
                if (!DBTableAdapter.isCheckNullDataSet(enddate)) { sumSql = sumSql + " AND inputTime<='" + enddate.Replace("'", "''") + "'"; listlimit = listlimit + " AND inputTime<='" + enddate.Replace("'", "''") + "'"; }
                if (!DBTableAdapter.isCheckNullDataSet(userid)) { listlimit = listlimit + " AND mid='" + userid.Replace("'", "''") + "'"; }
                if (!DBTableAdapter.isCheckNullDataSet(btypeId)) { sumSql = sumSql + " AND btypeId='" + btypeId.Replace("'", "''") + "'"; listlimit = listlimit + " AND btypeId='" + btypeId.Replace("'", "''") + "'"; }
                // Example: a first billId of "S001_1" yields "1" and takes the joined query, while
                // "S001_2" yields "2" and falls to the suffix-based query. The EndsWith test also
                // accepts ids such as "A_B_1", whose second segment is not "1".
                if (IfNewDataUpdate == "1" || dataTable.Rows[0]["billId"].ToString().EndsWith("_1"))
                {
                    // Joins each bill to the sum of its '医院充值' payments in t_bankDistilllist. For
                    // bills paid that way, 银行卡 shows that sum, or '0' when no payment row matches;
                    // for other bills it shows bankPrice. Rows sort by the first ten characters of
                    // the sale date, newest first, then by operation time descending.
                    string sql1 = "SELECT * FROM (SELECT A.billId, A.saleNumber AS '机打编号',A.saleOrigin AS '销售来源',A.btypeName AS '单位全称',A.btypeNO AS '单位编码',A.mtel AS '联系电话',A.saleDate AS '销售日期',strftime('%Y-%m-%d %H:%m:%s',A.happenTime) as '操作时间',A.dptName AS '部门',A.mName AS '职员',A.ykType AS '药款类别',A.posNo AS '医保卡号',A.posName AS '医保姓名',A.hykType AS '会员类型',A.hykName AS '会员姓名',A.hykCID AS '会员身份证',A.qpNum AS '钱盘号',A.blackBill AS '是否红冲', A.ysTypeName AS '医保项目名称',A.ysTypeNO AS '医保项目编码',A.planSum AS '金额',ifnull(A.useInte,0) AS '使用积分',ifnull(A.useIntePrice,0) AS '积分抵扣金额',(case when A.useInte>0 then (ifnull(A.useIntePrice,0)+A.planSum)/A.useInte else 0 end) as '积分换算比例',ifnull(A.balancePrice,0) AS '使用储值',A.cashPrice AS '现金收入', A.changeMoney AS '零钱',A.totalPlanSum AS '合计金额', A.bankZero AS '衬网费',A.money AS '现金收入',A.zlBalancePrice AS '中链储值',A.fpyePrice AS '返赠储值',A.roundPrice AS '手工抹零',A.billNo AS '单据编号',A.saleBillNo AS '单据编号1',A.AddNo AS '流水号', A.addtype as '上传平台', (case when A.payWay='医院充值' then ifnull(cast(b.payMoney as DECIMAL),'0') else cast(A.bankPrice as DECIMAL) end) AS '银行卡',A.state,A.stopCause,A.totalProfit AS '利润',A.deliveryAddress AS '配送地址',A.deliveryTel1 AS '联系电话2',A.roundPrice AS '手工抹零金额',A.orderID as '订单编号',A.payDate AS '付款时间',A.payWay AS '付款方式', (case when A.payWay='惠民保' then A.memberRebatePSum else '0' end) as '惠民保优惠',A.chargePrice3 AS '个人账户扣除',CASE WHEN A.hykType!='未知会员' THEN ifnull(cast(A.bankCash as DECIMAL),'0') ELSE '0' END AS '线下储值', A.bankNameDJ AS '线下储值银行', A.bankSerNumber AS '团购券号', A.bankNameDJ as '医院充值银行' FROM companyAccountView A left join (select billId,sum(payMoney) as payMoney from t_bankDistilllist where payWay='医院充值'{0} GROUP by billId ) b on A.billId=b.billId WHERE A.amI=1 AND A.priceType=1{1}) S order by SUBSTR(S.销售日期,1,10) desc,S.操作时间  DESC LIMIT {3} OFFSET {2};";
                    // page fills OFFSET and pagesize fills LIMIT, each inserted unchanged.
                    sql = string.Format(sql1, sumSql, listlimit, page, pagesize);
                }
                else
                {
                    // Finds the most recently happened bill so that its suffix can decide which
                    // bills belong to the listing.
                    sql = "SELECT billId FROM companyAccountView WHERE amI=1 AND priceType=1 ORDER BY happenTime DESC LIMIT 1;";
                    dataTable = DBOperator.GetDataTable(DbName, sql);
                    string suffix = string.Empty;
                    if (dataTable.Rows.Count > 0)
                    {
                        suffix = dataTable.Rows[0]["billId"].ToString().Split('_')[1];
                        // Keeps only bills whose billId ends with that suffix text; for example,
                        // suffix "3" matches "S009_3".
                        sql = "SELECT billId, saleNumber AS '机打编号',saleOrigin AS '销售来源',btypeName AS '单位全称',btypeNO AS '单位编码',mtel AS '联系电话',saleDate AS '销售日期',strftime('%Y-%m-%d %H:%m:%s',happenTime) as '操作时间',dptName AS '部门',mName AS '职员',ykType AS '药款类别',posNo AS '医保卡号',posName AS '医保姓名',hykType AS '会员类型',hykName AS '会员姓名',hykCID AS '会员身份证',qpNum AS '钱盘号',blackBill AS '是否红冲', ysTypeName AS '医保项目名称',ysTypeNO AS '医保项目编码',planSum AS '金额',ifnull(useInte,0) AS '使用积分',ifnull(useIntePrice,0) AS '积分抵扣金额',(case when useInte>0 then (ifnull(useIntePrice,0)+planSum)/useInte else 0 end) as '积分换算比例',ifnull(balancePrice,0) AS '使用储值',cashPrice AS '现金收入', changeMoney AS '零钱',totalPlanSum AS '合计金额', bankZero AS '衬网费',money AS '现金收入',zlBalancePrice AS '中链储值',fpyePrice AS '返赠储值',roundPrice AS '手工抹零',billNo AS '单据编号',saleBillNo AS '单据编号1',AddNo AS '流水号', addtype as '上传平台',bankPrice AS '银行卡',state,stopCause,totalProfit AS '利润',deliveryAddress AS '配送地址',deliveryTel1 AS '联系电话2',roundPrice AS '手工抹零金额',orderID as '订单编号',payDate AS '付款时间',payWay AS '付款方式', (case when payWay='惠民保' then memberRebatePSum else '0' end) as '惠民保优惠',chargePrice3 AS '个人账户扣除',CASE WHEN hykType!='未知会员' THEN bankCash ELSE '0' END AS '线下储值', bankNameDJ AS '线下储值银行来源', bankSerNumber AS '团购券号', bankNameIssuer as '医院充值来源' FROM companyAccountView WHERE amI=1 AND priceType=1 AND billId LIKE '%{0}'{2} LIMIT {4} OFFSET {3};";
                        sql = string.Format(sql, suffix, sumSql, listlimit, page, pagesize);
                    }
                }
                // Replaces the probe result with the page chosen above.
                dataTable = DBOperator.GetDataTable(DbName, sql);
            }

            // Applies listlimit but no LIMIT or OFFSET, so count reflects every matching bill
            // rather than only the returned page.
            string returnsql = string.Format("SELECT billId FROM companyAccountView WHERE amI=1 AND priceType=1{0};", listlimit);
            DataTable dt = DBOperator.GetDataTable(DbName, returnsql);

            totalCount = dt.Rows.Count;
            count = totalCount;

            return dataTable;
        }
        /// <summary>
        /// Returns the line items of one bill, joined to t_proinfo by barcode to add product state
        /// and stop cause. When the view has no rows, the empty view result is returned instead,
        /// and a null billid is treated as an empty string.
        /// </summary>
        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            string saleBillDetailssql = "SELECT billId, saleNumber AS '机打编号',saleBillNo AS '单据编号',saleOrigin AS '销售来源',orderID AS '订单编号',btypeName AS '单位全称',btypeNO AS '单位编码',mtel AS '联系电话',saleDate AS '销售日期',strftime('%Y-%m-%d %H:%m:%s',happenTime) as '操作时间',dptName AS '部门',mName AS '职员',ykType AS '药款类别',posNo AS '医保卡号',posName AS '医保姓名',hykType AS '会员类型',hykName AS '会员姓名',hykCID AS '会员身份证',qpNum AS '钱盘号',blackBill AS '是否红冲', ysTypeName AS '医保项目名称',ysTypeNO AS '医保项目编码',planSum AS '金额',ifnull(useInte,0) AS '使用积分',ifnull(useIntePrice,0) AS '积分抵扣金额',(case when useInte>0 then (ifnull(useIntePrice,0)+planSum)/useInte else 0 end) as '积分换算比例',ifnull(balancePrice,0) AS '使用储值',cashPrice AS '现金收入', changeMoney AS '零钱',totalPlanSum AS '合计金额',money AS '现金收入',zlBalancePrice AS '中链储值',fpyePrice AS '返赠储值',roundPrice AS '手工抹零',CASE WHEN hykType!='未知会员' THEN bankCash ELSE '0' END AS '线下储值', bankNameDJ AS '线下储值银行',CASE WHEN hykType!='未知会员' THEN bankSerNumber ELSE '未知会员' END AS '团购券号', bankPrice AS '银行卡',totalProfit AS '利润',deliveryAddress AS '配送地址',deliveryTel1 AS '联系电话2',roundPrice AS '手工抹零金额',remark AS '备注',bankZero AS '衬网费',AddNo AS '流水号', addtype AS '上传平台', payDate AS '付款时间',payWay AS '付款方式', (case when payWay='惠民保' then memberRebatePSum else '0' end) as '惠民保优惠',chargePrice3 AS '个人账户扣除' FROM companyAccountView WHERE amI=1 AND priceType=1";

            DataTable dataTable = DBOperator.GetDataTable(DbName, saleBillDetailssql);
            if (dataTable.Rows.Count > 0)
            {
                string safeBillId = (billid ?? string.Empty).Replace("'", "''");
                // Uses the same suffix rule as the list method: a second '_' segment of "1", or a
                // trailing "_1", selects the fuller detail query.
                string IfNewDataUpdate = dataTable.Rows[0]["billId"].ToString().Split('_')[1];
                if (IfNewDataUpdate == "1" || dataTable.Rows[0]["billId"].ToString().EndsWith("_1"))
                {
                    // When a product name contains '...', the name is looked up in
                    // t_PrescriptionRecipeInfo by matching pfxBill||pfxDetailId to saleDetailId.
                    // 金额 is saleSum alone when ymzdSum is positive; otherwise it is saleSum +
                    // chargePrice2 - ydSum - ymzdSum with nulls taken as 0, e.g. 100 + 5 - 10 - 0
                    // = 95. A barcode of '处方费' is reported as '00000'.
                    saleBillDetailssql = string.Format("SELECT D.saleDetailId,d.proId AS '商品编码', (case when instr(D.proName,'...') then (select pfxYm from t_PrescriptionRecipeInfo where pfxBill||pfxDetailId=D.saleDetailId) else D.proName end) AS '商品名称', D.proSite AS '产地', D.proBatchNo AS '批号', D.proBarCode AS '条码', D.proSpec AS '规格',cast(D.saleNum as DECIMAL) AS '销售数量', D.proUnit AS '单位', cast(D.packPrice as DECIMAL)  AS '批发价',cast(D.unitPrice as DECIMAL)  AS '零售价', cast(D.saleSum as DECIMAL)  AS '零售总额', cast(D.wholeSum as DECIMAL) AS '批发总计', (case when ifnull(D.ymzdSum,0)>0 then cast(ifnull(D.saleSum,0) as DECIMAL) else cast((ifnull(D.saleSum,0)+ifnull(D.chargePrice2,0)-ifnull(D.ydSum,0)-ifnull(D.ymzdSum,0)) as DECIMAL) end) AS '金额', cast(D.totalSum AS DECIMAL) AS '金额2',cast(D.chargePrice2 AS DECIMAL) AS '国家慰问金报销',cast(D.ydSum AS DECIMAL) AS '优惠金额',cast(D.ymzdSum AS DECIMAL) AS '医码政府补贴',cast(D.chargePrice3 AS DECIMAL) AS '个人账户扣除',cast(D.pfxRelief AS DECIMAL) AS '自费批复扣除',(CASE WHEN D.barcode='处方费' THEN '00000' ELSE D.barcode END)BarCode,folkType AS '国家促销标识', folkTypeName AS '国家促销', (CASE WHEN D.proPreferentialPrice>0 THEN D.proPreferentialPrice ELSE 0 END)as '优惠信息', D.reductionsum as '减免金额',(D.unitPrice*D.saleNum) AS '总金额', cast(D.cardreductionsum AS DECIMAL) AS '卡确认批复扣除金额',A.state AS '状态',A.stopCause AS '停用原因' FROM t_saleBillDetails D LEFT JOIN t_proinfo A ON D.barCode=A.barCode WHERE billId='{0}' ORDER BY saleDetailId;", safeBillId);
                }
                else
                {
                    saleBillDetailssql = "SELECT billId FROM companyAccountView WHERE amI=1 AND priceType=1 ORDER BY happenTime DESC LIMIT 1;";
                    dataTable = DBOperator.GetDataTable(DbName, saleBillDetailssql);
                    string suffix = string.Empty;
                    if (dataTable.Rows.Count > 0)
                    {
                        suffix = dataTable.Rows[0]["billId"].ToString().Split('_')[1];
                        // This form also requires saleDetailId to contain the newest bill's suffix
                        // anywhere. It reports 零售总额2 as saleSum + chargePrice2 - ydSum instead of
                        // the ymzdSum-dependent 金额.
                        saleBillDetailssql = string.Format("SELECT D.saleDetailId,d.proId AS '商品编码', (case when instr(D.proName,'...') then (select pfxYm from t_PrescriptionRecipeInfo where pfxBill||pfxDetailId=D.saleDetailId) else D.proName end) AS '商品名称', D.proSite AS '产地', D.proBatchNo AS '批号', D.proBarCode AS '条码', D.proSpec AS '规格',cast(D.saleNum as DECIMAL) AS '销售数量', D.proUnit AS '单位', cast(D.packPrice as DECIMAL)  AS '批发价',cast(D.unitPrice as DECIMAL)  AS '零售价', cast(D.saleSum as DECIMAL)  AS '零售总额', cast(D.wholeSum as DECIMAL) AS '批发总计', cast((ifnull(D.saleSum,0)+ifnull(D.chargePrice2,0)-ifnull(D.ydSum,0)) as DECIMAL) AS '零售总额2', cast(D.totalSum AS DECIMAL) AS '金额2',cast(D.chargePrice2 AS DECIMAL) AS '国家慰问金报销',cast(D.ydSum AS DECIMAL) AS '优惠金额',cast(D.ymzdSum AS DECIMAL) AS '医码政府补贴',cast(D.chargePrice3 AS DECIMAL) AS '个人账户扣除',cast(D.pfxRelief AS DECIMAL) AS '自费批复扣除',(CASE WHEN D.barcode='处方费' THEN '00000' ELSE D.barcode END)BarCode,folkType AS '国家促销标识', folkTypeName AS '国家促销', (CASE WHEN D.proPreferentialPrice>0 THEN D.proPreferentialPrice ELSE 0 END)as '优惠信息',D.reductionsum as '减免金额',(D.unitPrice*D.saleNum) AS '总金额', cast(cardreductionsum AS DECIMAL) AS '卡确认批复扣除金额',A.state AS '状态',A.stopCause AS '停用原因' FROM t_saleBillDetails D LEFT JOIN t_proinfo A ON D.barCode=A.barCode WHERE billId='{1}' AND D.saleDetailId LIKE '%{0}%' ORDER BY saleDetailId;", suffix, safeBillId);
                    }
                }
                dataTable = DBOperator.GetDataTable(DbName, saleBillDetailssql);
            }

            return dataTable;
        }

        public override bool IsCheckReport(string billid, string DbName)
        {
            // True when at least one detail line exists for the bill; quotes in billid are doubled
            // as in the report queries.
            string str = "SELECT count(*) FROM t_saleBillDetails WHERE billId='" + (billid ?? string.Empty).Replace("'", "''") + "';";
            return DBOperatorBase.RecordCount(DbName, str) > 0;
        }

        /// <summary>
        /// Plain holder of eight public string fields, with no behaviour of its own.
        /// </summary>
        internal sealed class StockConfigValues
        {
            public string DefaultStock;
            public string UsePriceTrack;
            public string IfNewDataUpdate;
            public string DefaultPriceWay;
            public string Defaultpriceset;
            public string UserPower;
            public string StockStandards;
            public string IsDefaultPrice;
        }
    }
}
