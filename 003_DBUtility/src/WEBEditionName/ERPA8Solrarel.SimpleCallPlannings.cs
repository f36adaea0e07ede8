/*
 * Reads and edits customer-visit planning rows for the ERP edition by building SQL text and
 * running it through DbHelperSQL against the database named by DBName. Each string parameter is
 * quoted with ToSqlText, or split and quoted as a comma-separated id list with ToSqlList, before
 * it is put into a statement. Query methods return the first table of the result. Delete methods
 * return the affected-row count from ExecuteSql. DelNewSimpleCallPlanning chains several
 * statements: renumbering, a check for remaining rows, and cleanup in B_DataSimpleCallPlanning.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERP版本:90自定义后
    /// </summary>
	public partial class ERPA8Solrarel : BaseWEBEditionName
	{
        #region 简易拜访分配计划
        /// <summary>
        /// 获取列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {

            StringBuilder strSql = new StringBuilder();

            // Returns one row per distinct attr1 among rows with dr=0, joined to B_Attachment to
            // get its name. The left join keeps plans whose attr1 has no attachment row, with a
            // null attrName.
            strSql.Append("select distinct attr1,B_Attachment.name as attrName,dr from B_SimpleCallPlanning left join B_Attachment on B_SimpleCallPlanning.attr1=B_Attachment.id where  dr=0 ");

            return DbHelperSQL.Query(strSql.ToString(), DBName).Tables[0];

        }

        /// <summary>
        /// 获取拜访分配计划
        /// </summary>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="etypeid"></param>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {

            // Each filter is added only when its parameter is non-empty, so passing nothing
            // returns every row with dr=0. The begindate and enddate filters keep plans that start
            // on or after begindate and end on or before enddate.
            string wArray = string.Empty;
            if (!ConvertHelper.IsNullOrEmpty(customerid))
            {
                wArray = " and customerid='" + customerid.Replace("'", "''") + "'";
            }

            if (!ConvertHelper.IsNullOrEmpty(etypeid))
            {
                wArray = wArray + " and etypeid='" + etypeid.Replace("'", "''") + "'";
            }

            if (!ConvertHelper.IsNullOrEmpty(begindate))
            {
                wArray = wArray + " and begindate>='" + begindate.Replace("'", "''") + "'";
            }

            if (!ConvertHelper.IsNullOrEmpty(enddate))
            {
                wArray = wArray + " and enddate<='" + enddate.Replace("'", "''") + "'";
            }


            string where = "select * from B_SimpleCallPlanning where dr=0 " + wArray + " ";

            return DbHelperSQL.Query(where, DBName).Tables[0];
        }


        /// <summary>
        /// 获取可选的客户列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {

            // When customerid is empty this array has zero length, so the loop adds nothing and
            // only the else-branch condition remains.
            string[] cus = new string[customerid.Length];

            string @where = string.Empty;
            if (!ConvertHelper.IsNullOrEmpty(customerid))
            {
                string ncc = customerid;
                char[] splitchar = { ',' };
                // The expected input is a comma list of code=tag pairs, for example
                // "A01=parityhead,B02=x".
                cus = ncc.Split(splitchar);
            }
            else
            {
                where = " bc.dr = 0 or ";
            }

            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < cus.Length; i += 1)
            {
                string cusitem = cus[i];

                char[] splitchar1 = { '=' };

                string[] cusitemarr = cusitem.Split(splitchar1);

                // A parityhead tag matches that code only when basicmeaqty is '1'. A paritybody
                // tag ignores the code and matches every customer with basicmeaqty '0'. Any other
                // tag matches by code alone.
                if (StringHelper.Equals(cusitemarr[1], "parityhead"))
                {
                    where = where + " (socode='" + cusitemarr[0].Replace("'", "''") + "' and basicmeaqty='1') or ";
                }
                else if (StringHelper.Equals(cusitemarr[1], "paritybody"))
                {
                    where = where + " basicmeaqty='0' or ";
                }
                else
                {
                    where = where + " socode='" + cusitemarr[0].Replace("'", "''") + "' or ";
                }

            }

            where = where.Remove(where.Length - 4, 4);

            strSql.Append(" select * from ( ");
            strSql.Append(" select bc.id,bc.code,bc.name,bcg.name as fathername,bc.basicmeaqty as visitfrequence");
            // The quoted constants fill fixed enabled, audit, dr and billmaker columns, so every
            // returned customer carries the same values for them.
            strSql.Append(" ,bc.state,'1'enabled,'1'audistatus,'0'dr,'1'billmakerid,'1'billmakedate from B_Customer bc");
            strSql.Append(" left join B_CustomerClass bcg on bc.customersortid=bcg.id");
            strSql.Append(" where bc.dr=0 and (" + where + ")");
            // The left join adds workgroup code and name. A customer linked to several active
            // workgroups therefore appears once per workgroup.
            strSql.Append(")a left join (select wgc.customerid,wg.corpid,wg.code workgroupcode,wg.name workgroupname from Workgroupcust wgc  ");
            strSql.Append(" left join Workgroup wg on wgc.workgroupid=wg.id  ");
            strSql.Append(" where wgc.dr=0 and wg.dr=0)b on a.id=b.customerid ");
            // Excludes customers already planned under this bill, whose rows carry the bill id in
            // attr1.
            strSql.Append(" where a.id not in (select customerid from B_SimpleCallPlanning where attr1=" + ToSqlText(billid) + ")");
            return DbHelperSQL.Query(strSql.ToString(), DBName).Tables[0];
        }


        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string ids = ToSqlList(billid);
            // Removes the listed plan rows and also every row whose attr1 points at one of those
            // ids.
            strSql.Append("Delete B_SimpleCallPlanning where id in(" + ids + ") or attr1 in(" + ids + ")");
            return DbHelperSQL.ExecuteSql(strSql.ToString(), DBName);
        }

        /// <summary>
        /// 获取拜访计划详情列表
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from B_SimpleCallPlanning where id in(" + ToSqlList(billid) + ") and dr=0");
            return DbHelperSQL.Query(strSql.ToString(), DBName).Tables[0];
        }
        #endregion
        #region 简易非计划拜访

        /// <summary>
        /// 获取拜访计划详情列表
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The rows come back ordered by num, the sequence that DelNewSimpleCallPlanning keeps
            // contiguous.
            strSql.Append("select * from B_NewSimpleCallPlanning where id in(" + ToSqlList(billid) + ") and dr=0 order by num");
            return DbHelperSQL.Query(strSql.ToString(), DBName).Tables[0];
        }

        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Delete B_NewSimpleCallPlanning where dr=0 and id=" + ToSqlText(billid) + " and customerid=" + ToSqlText(customerid) + " and num=" + ToSqlText(num));
            int c = DbHelperSQL.ExecuteSql(strSql.ToString(), DBName);//这条语句必须要执行，这是核心代码：按照目前的代码架构，客户拜访路线下，最后一个点保存计划时，被先删后加。

            if (c > 0)//重新计算排序
            {
                //查询是否还要保留当前拜访计划行信息,保证拜访计划不报错
                StringBuilder strSqla = new StringBuilder();
                // Closes the gap left by the deleted row. For example, with nums 1, 2, 3, deleting
                // 2 turns 3 into 2. The comparison is made against a quoted value.
                strSqla.Append("update B_NewSimpleCallPlanning set num=num-1 where id=" + ToSqlText(billid) + " and num>" + ToSqlText(num) + " and dr=0;");
                // This select runs after the renumbering in the same batch, so it sees the plan as
                // it is after the delete.
                strSqla.Append("select * from B_NewSimpleCallPlanning where id in(" + ToSqlList(billid) + ")");

                // When the plan has no rows left, its matching B_DataSimpleCallPlanning rows are
                // removed too. The count returned by the method still refers only to the first
                // delete.
                if (DbHelperSQL.Query(strSqla.ToString(), DBName).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder strSqlb = new StringBuilder();
                    strSqlb.Append("delete from B_DataSimpleCallPlanning where id in(" + ToSqlList(billid) + ")");
                    int i = DbHelperSQL.ExecuteSql(strSqlb.ToString(), DBName);
                }
            }


            return c;
        }

        #endregion


        #region 客户拜访路线
        /// <summary>
        /// The where argument is inserted into the SQL as it is, so the caller supplies a complete
        /// condition on B_NewSimpleCallPlanning.
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Groups the filtered rows by customer. Only customers that occur exactly once under
            // that filter pass the num01=1 test.
            strSql.Append("select * from (select customerid,count(*) num01 from B_NewSimpleCallPlanning where " + where + " group by customerid)a");
            strSql.Append(" inner join B_Customer ");
            // Keeps only customers with dr=0 and isShop='1', then drops those already present in
            // the plan given by billid.
            strSql.Append("on a.customerid=B_Customer.ID where a.num01=1 and B_Customer.dr=0 and B_Customer.isShop='1'");
            strSql.Append(" and B_Customer.id not in (select customerid from B_NewSimpleCallPlanning where id=" + ToSqlText(billid) + ") ");
            return DbHelperSQL.Query(strSql.ToString(), DBName).Tables[0];
        }
        #endregion

        #region 数据过滤
        /// <summary>
        /// 数据过滤
        /// </summary>
        /// <param name="count"></param>
        /// <param name="issave">1 是草稿</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // When issave is "1", every listed id is deleted. Any other value takes the second
            // branch, which also requires sumnum>0.
            if (StringHelper.Equals(issave, "1"))
            {
                strSql.Append(" delete from B_DataSimpleCallPlanning where id in(" + ToSqlList(count) + ") ");//草稿删干净
            }
            else
            {
                strSql.Append(" delete from B_DataSimpleCallPlanning where id in(" + ToSqlList(count) + ") and sumnum>0 ");//非草稿是匹配到拜访计划里的数据都删除掉
            }

            return DbHelperSQL.ExecuteSql(strSql.ToString(), DBName);

        }



        #endregion

        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote. A null value becomes an
        /// empty quoted string ''.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        private static string ToSqlList(string ids)
        {
            // Splits on commas. An empty string gives one empty item, which becomes ''.
            string[] items = ids.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                // Trims spaces, then surrounding quotes, before re-quoting. For example, "5, '7'"
                // becomes "'5','7'".
                items[i] = ToSqlText(items[i].Trim().Trim('\''));
            }
            return string.Join(",", items);
        }


    }
}
