/*
 * Builds SQL text for employee permission records and merged delivery-plan records, and runs it
 * through BLL.YX_OperateSQL against the connection string resolved from DBName. String arguments
 * are run through SafeSql before being placed in the text. The paged readers first count rows with
 * a query that uses the same filter as the page query, then return one window numbered by
 * ROW_NUMBER. GetNewCallPlanningList may renumber header rows before it reads a plan's header
 * values and returns its detail rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL文本中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal: O'Neil
            // becomes O''Neil. A null input stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 权限

        /// <summary>
        /// 获取人员档案数据
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize,ref int count,string type, string DBName)
        {
            // The extra filter stays empty unless type is "1002", which limits results to etypeid
            // '33'. A null type throws at Equals.
            string str = string.Empty;
            if (type.Equals("1002"))
            {
                str = "  and etypeid='33'";
            }
            // Counts active employees under the same filter and ordering as the page query below,
            // so count and rows agree.
            string strsql = string.Format(@"select eid from yx_v_employee where status='1' {0} order by etypeid,eid", str);
            count = Convert.ToInt32(new BLL.YX_OperateSQL().GetCountSQL(BLL.OperateDB.LocalConnstr(DBName), strsql));
            StringBuilder sb = new StringBuilder();
            // page is a row offset, not a page number: page=20, pagesize=10 selects rows 21
            // through 30.
            sb.Append(string.Format(@"select * from ( select *,ROW_NUMBER()over(order by etypeid,eid)as rows from YX_V_EMPLOYEE where status='1' {0}) as a where rows between {1} and {2}", str, page + 1, (page + pagesize)));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb.ToString());
        }


        /// <summary>
        /// 获取还没有获权限的人员信息
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns active employees with no YX_Jurisdiction row for this rightid, whatever that
            // row's status.
            string strsql = string.Format(@"select eid,ename from YX_V_EMPLOYEE where Status=1 and eid not in(select eid from YX_Jurisdiction where rightid ='{0}') order by eid", SafeSql(loginid));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), strsql);
        }

        /// <summary>
        /// 获取已有权限的人员信息
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Counts active grants for the rightid; the page query below repeats the same filter,
            // ordered by eid.
            string strsql = string.Format(@"select eid from YX_Jurisdiction where status=1 and rightid ='{0}'", SafeSql(loginid));
            count = Convert.ToInt32(new BLL.YX_OperateSQL().GetCountSQL(BLL.OperateDB.LocalConnstr(DBName), strsql));
            StringBuilder sb = new StringBuilder();
            // Window follows the same offset rule as GetBelratorUser: rows page+1 through
            // page+pagesize.
            sb.Append(string.Format(@"select eid,ename from ( select *,ROW_NUMBER()over(order by eid)as rows from YX_Jurisdiction where status=1 and rightid ='{0}') as a where rows between {1} and {2}", SafeSql(loginid), page + 1, (page + pagesize)));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb.ToString());
        }

        /// <summary>
        /// 修改权限
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(sqlstr);

            // sqlstr is executed exactly as passed, without SafeSql, so any escaping it needs must
            // be done by the caller.
            return new BLL.YX_OperateSQL().ExecuteSql(BLL.OperateDB.LocalConnstr(DBName), sb.ToString());

        }

        /// <summary>
        /// 删除权限
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // num fills placeholder {0} (eid) and rightid fills {1}. Every row matching both
            // values is deleted.
            sb.Append(string.Format(@"delete  from YX_Jurisdiction where rightid='{1}' and eid='{0}'", SafeSql(num), SafeSql(rightid)));
            return new BLL.YX_OperateSQL().ExecuteSql(BLL.OperateDB.LocalConnstr(DBName), sb.ToString());
        }
        #endregion

        #region 电签提货单

        #region 计划主单
        /// <summary>
        /// 获取计划主单
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Each filter is optional, so with all three empty every header whose status is not 0
            // is listed.
            if (!string.IsNullOrEmpty(loginid))
            {
                sb.Append(string.Format("  and eid='{0}' ", SafeSql(loginid)));
            }
            if (!string.IsNullOrEmpty(date))
            {
                // Style 23 turns billdate into yyyy-mm-dd text, so the bounds are compared as
                // strings and include both ends, e.g. '2024-01-05' through '2024-01-05' covers
                // that whole day.
                sb.Append(string.Format("  and convert(char(10),billdate,23) >= '{0}' ", SafeSql(date)));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sb.Append(string.Format("  and convert(char(10),billdate,23) <= '{0}' ", SafeSql(endDate)));
            }
            string strsql = string.Format(@"select  Billid from YX_MergerDeliveryOrders where status<>0  {0}", sb.ToString());
            count = Convert.ToInt32(new BLL.YX_OperateSQL().GetCountSQL(BLL.OperateDB.LocalConnstr(DBName), strsql));
            StringBuilder sb1 = new StringBuilder();
            // Same filter as the count above, ordered by Orderidname, windowed as rows page+1
            // through page+pagesize.
            sb1.Append(string.Format(@"select * from ( select *,ROW_NUMBER()over(order by Orderidname asc)as rows from YX_MergerDeliveryOrders where status<>0 {0}) as a where rows between {1} and {2}", sb.ToString(), page + 1, (page + pagesize)));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb1.ToString());
        }



        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Unpaged: the only filter is pstatus not '6', so rows with status 0 are included.
            sb.Append(string.Format(@"select  * from YX_MergerDeliveryOrders where pstatus<>'6'"));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb.ToString());
        }

        /// <summary>
        /// 删除勾选出货计划
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Marks rows as deleted instead of removing them: the header gets status 0 and a
            // remark, and its detail rows get ParamsType 0. Both updates go to the server in one
            // batch.
            sb.Append(string.Format(@"update  YX_MergerDeliveryOrders set status=0,remark='方案已删除' where billid='{0}'", SafeSql(billid)));
            sb.Append(string.Format(@"update  YX_MergerDeliveryOrders_Commodity set ParamsType=0 where billid='{0}'", SafeSql(billid)));

            return new BLL.YX_OperateSQL().ExecuteSql(BLL.OperateDB.LocalConnstr(DBName), sb.ToString());
        }
        #endregion

        #region 方案明细
        /// <summary>
        /// 获取已选发货计划单明细
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // Detail rows qualify when their header belongs to the employee, is dated on or after
            // date and has nonzero status, and their own ParamsType is nonzero, so plans cleared
            // by DelCallPlanning drop out. The left join keeps detail rows with no Sl_Commodity
            // match, leaving cname null.
            string strsql = string.Format(@"select * from ( select A.*,B.cname from ( select * from YX_MergerDeliveryOrders_Commodity a where a.billid in( select billid from YX_MergerDeliveryOrders where eid ='{0}' and convert(char(10),billdate,23) >= '{1}' and status<>0  )  and a.ParamsType<>0) A Left join Sl_Commodity B on A.cid=B.cid) AA ", SafeSql(loginid), SafeSql(date));
            count = Convert.ToInt32(new BLL.YX_OperateSQL().GetCountSQL(BLL.OperateDB.LocalConnstr(DBName), strsql));
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format(@"select * from ( select A.*,B.cname,ROW_NUMBER()over(order by A.billid,A.cid)as rows from ( select * from YX_MergerDeliveryOrders_Commodity a where a.billid in( select billid from YX_MergerDeliveryOrders where eid ='{0}' and convert(char(10),billdate,23) >=  '{1}' and status<>0  ) and a.ParamsType<>0) A Left join Sl_Commodity B on A.cid=B.cid) AA where AA.rows between {2} and {3}", SafeSql(loginid), SafeSql(date), page + 1, page + pagesize));
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb.ToString());
        }

        /// <summary>
        /// 根据billid获取 发货计划明细列表
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            // The batch starts with this select; any update statements built below are appended
            // after it and sent with it to ExecuteSql.
            sb.Append(string.Format(@"select * from YX_MergerDeliveryOrders where Billid='{0}' and status = '1'", SafeSql(Billid)));
            DataTable table = new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb.ToString());
            // Renumbering happens only when more than one status-1 row exists and the second row's
            // column 4 is empty.
            if (table.Rows.Count > 1)
            {
                if (string.IsNullOrEmpty(table.Rows[1][4].ToString()))
                {
                    // Starting at 1 and incrementing before each update gives the rows from index
                    // 1 onward orderid 2, 3, and so on. With three rows, rows 1 and 2 get 2 and 3,
                    // and row 0 is left alone. Each update finds its row by the Orderidname read
                    // from column 1.
                    int order = 1;
                    for (int j = 1; j < table.Rows.Count; j++)
                    {
                        order += 1;
                        sb.Append(string.Format(@" update YX_MergerDeliveryOrders set status=1,orderid={0} where Billid='{1}' and Orderidname='{2}'"
                                            , order
                                            , SafeSql(Billid),
                                            SafeSql(table.Rows[j][1].ToString())));
                    }
                }
            }


            int li = new BLL.YX_OperateSQL().ExecuteSql(BLL.OperateDB.LocalConnstr(DBName), sb.ToString());


            StringBuilder sb1 = new StringBuilder();
            // The detail query and the header query below select by Billid without a status
            // filter.
            sb1.Append(string.Format(@"select * from YX_MergerDeliveryOrders_Commodity where Billid='{0}'", SafeSql(Billid)));
            StringBuilder sb2 = new StringBuilder();
            sb2.Append(string.Format(@"select * from YX_MergerDeliveryOrders where Billid='{0}'", SafeSql(Billid)));
            DataTable table2 = new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb2.ToString());
            // etypeid and date take columns 2 and 4 of the first header row. With no header row,
            // both ref values keep what the caller passed in.
            if (table2.Rows.Count > 0)
            {
                etypeid = table2.Rows[0][2].ToString();
                date = table2.Rows[0][4].ToString();
            }
            // The return value is the plan's detail rows. The header table is used only to set the
            // ref values.
            return new BLL.YX_OperateSQL().GetDataTableSQL(new BLL.YX_OperateSQL().LocalConnstr(DBName), sb1.ToString());
        }

        #endregion

        #endregion
    }
}
