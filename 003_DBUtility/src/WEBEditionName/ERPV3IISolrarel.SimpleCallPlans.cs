/*
 * Data-access methods that build SQL text by string concatenation for simple call plans, their
 * detail rows, section plans and contact records, and run it through DbHelperSQL against the
 * database named by DBName. Every caller-supplied value passes through SqlEscape before it is
 * spliced in, except the raw where fragment in GetLodeCusListByLodeid and the already escaped
 * number list in GetSelectCustomersToSimple. Each method opens a new DbHelperSQL per statement. No
 * state is shared between calls, and no transaction wraps the multi-statement operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        public override System.Data.DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            // Each non-empty argument appends one quoted condition, in the order customer,
            // employee, begin date, end date. The date bounds are inclusive on BillDate.
            string str = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                str = " and b.Number="
                    + SqlEscape(customerid) + " ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                str = str + " and emp.Number="
                    + SqlEscape(etypeid) + " ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                str = str + " and e.BillDate>="
                    + SqlEscape(begindate) + " ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                str = str + " and e.BillDate<="
                    + SqlEscape(enddate) + " ";
            }
            string Where = "where" + str;

            return new DbHelperSQL(DBName).Query(Where).Tables[0];
        }


        public override System.Data.DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from S_SimpleCallPlanning where status=0");
            return new DbHelperSQL(DBName).Query(sb.ToString()).Tables[0];
        }
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Contact rows are removed first, while the detail rows that link them through SItemid
            // still exist, because the subquery needs those detail rows. Both statements run in
            // one ExecuteSql call, and the returned count comes from that call.
            sb.Append(string.Concat(" delete from F_CantactPeoples where DaughterSimpleBillsid in (select SItemid from S_SimpleCallPlanningDetail where status=0 and Parentid=", SqlEscape(billid)
                                       , ");delete from S_SimpleCallPlanningDetail where status=0 and Parentid="
                                       , SqlEscape(billid), ""));
            return new DbHelperSQL(DBName).ExecuteSql(sb.ToString());
        }
        public override System.Data.DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // isnull makes a P_ClientTempEmp UName, when one is joined, override both the employee
            // and customer names. Left joins keep detail rows that have no customer or employee
            // type.
            sb.Append(string.Concat("select isnull(cte.UName,em.Name) as EtypeName,ett.Number as EtypeNumber,isnull(cte.UName,bt.Name) as CustomerName,bt.Number as CustomerNumber,scp.* from S_SimpleCallPlanningDetail scp inner join Usr_E_Emp em on em.ItemId=scp.Etypeid left join Usr_B_CusTomer bt on bt.ItemId=scp.Customerid left join P_ClientTempEmp cte on cte.PopId=bt.ItemId left join Usr_E_EmpType ett on ett.ItemId=em.EtypeId where scp.Status=0 and Scp.parentid=", SqlEscape(billid)));
            return new DbHelperSQL(DBName).Query(sb.ToString()).Tables[0];
        }

        public override System.Data.DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Rows come back in ascending SNo order.
            sb.Append(string.Concat("select Number,Name from S_SectionPlans where status=0 and Parentid=", SqlEscape(billid), " order by SNo asc"));
            return new DbHelperSQL(DBName).Query(sb.ToString()).Tables[0];
        }

        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // A row is removed only when all three of parent, customer number and section number
            // match.
            sb.Append(string.Concat(" delete from S_SectionPlans where status=0 and Parentid=", SqlEscape(billid), " and CustomerNo=", SqlEscape(customerid), " and Number=", SqlEscape(num), " "));
            int num1 = new DbHelperSQL(DBName).ExecuteSql(sb.ToString());
            // Renumbering runs only when something was deleted. For example, deleting section 3
            // lowers a parent Number of 5 to 4, while a Number of 2 is left alone.
            if (num1 > 0)
            {
                StringBuilder sb1 = new StringBuilder();
                sb1.Append(string.Concat("update S_SimpleCallPlanning set Number=Number-1 where Itemid=", SqlEscape(billid), " and Number>", SqlEscape(num), ""));
                // This select is appended straight after the update, so both go to Query as one
                // batch. An empty first result table triggers the reset of Number to 0 below.
                sb1.Append(string.Concat("select Number from S_SimpleCallPlanning where Itemid=", SqlEscape(billid), ""));
                if (new DbHelperSQL(DBName).Query(sb1.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder sb2 = new StringBuilder();
                    sb2.Append(string.Concat("update S_SimpleCallPlanning set Number=0 where Itemid=", SqlEscape(billid), ""));
                    new DbHelperSQL(DBName).ExecuteSql(sb2.ToString());
                }
            }
            return num1;
        }

        public override System.Data.DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The where argument is inserted unescaped right after "bcs.status=0 ", so it must be
            // empty or begin with its own "and". Customers already present in this bill's detail
            // rows are excluded, and results are ordered by phone.
            sb.Append(string.Concat("select * from (select bcs.Number as cusNum, bcs.Name as cusName, bcs.Telephone cusPhone, pmt.ClientClass, pmt.SourceTele, pmt.Sex, pmt.Age, pmt.Likes, pmt.Msg ,pmt.Itemid as ItemId,pmt.VisitDate as VisitDate,pmt.CallTime as CallTime,pmt.Supply as Supply,pmt.VisitType as VisitType,pmt.Ratified as Ratified,pmt.TargetPrice as TargetPrice,pmt.IsMeetIronOre as IsMeetIronOre,pmt.TaskContent as TaskContent  from Usr_B_CusTomer bcs left join P_ClientTempEmp pmt on pmt.PopId=bcs.ItemId where bcs.OBClass = 1000022 and bcs.status=0 ", where,
                "  and bcs.Itemid not in (select distinct Customerid from S_SimpleCallPlanningDetail where Parentid=", SqlEscape(billid), ")) t order by t.cusPhone"));
            return new DbHelperSQL(DBName).Query(sb.ToString()).Tables[0];
        }


        public override System.Data.DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // Input is pasted tabular text: one line per row, with tab-separated fields.
            string[] kernel = new string[customerid.Length];
            string kernelNumber = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                // A null or empty customerid skips this split and leaves the array of the initial
                // length unchanged.
                kernel = customerid.Split(new char[] { '\n' });
            }

            int indexString = 0;
            while (indexString < kernel.Length)
            {
                string kernelnumber = kernel[indexString];
                string[] kernelnumbers = kernelnumber.Split(new char[] { '\t' });
                // Lines with fewer than two fields, such as blank trailing lines, are skipped.
                if (kernelnumbers.Length < 2)
                {
                    indexString = indexString + 1;
                    continue;
                }

                // For each line, the second field becomes a quoted list entry unless the first
                // field is the total label. For example, "A\t001\nB\t002\nx" yields '001','002'.
                if (kernelnumbers[0] == "客户号")
                {
                    kernelNumber = kernelNumber + SqlEscape(kernelnumbers[1]) +
                        ",";
                }
                else
                {

                    if (kernelnumbers[0] == "总数")
                    {
                        //行标题，不取值
                        kernelNumber = kernelNumber + "";
                    }
                    else
                    {
                        kernelNumber = kernelNumber + SqlEscape(kernelnumbers[1]) +
                           ",";
                    }


                }
                indexString = indexString + 1;
            }
            // Drops the trailing comma left after the last entry.
            if (kernelNumber.Length > 0)
            {
                kernelNumber = kernelNumber.Remove(kernelNumber.Length - 1, 1);
            }

            StringBuilder sb = new StringBuilder();
            // The escaped list goes into an IN clause. The last condition compares customer Itemid
            // with billid.
            sb.Append(string.Concat("select t.Itemid,t.Number as cusNum, t.Name as cusName, t.Telephone cusPhone, t.CustomerAppellation as pmtregister, t.Contacts as Recorder from Usr_b_Customer t where OBClass = 1000022 and t.Number in (", kernelNumber, ") and t.Itemid <> ", SqlEscape(billid)));
            return new DbHelperSQL(DBName).Query(sb.ToString()).Tables[0];
        }

        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Either value of issave builds the same delete statement.
            if (issave == "no")
            {
                // It targets the newest active plan, meaning the highest Itemid, with the given
                // BillNumber, and deletes contact rows linked to its active detail rows. The plan
                // and detail rows themselves are left in place.
                sb.Append(string.Concat("delete from F_CantactPeoples where DaughterSimpleBillsid in (select SItemid from S_SimpleCallPlanningDetail where status=0 and Parentid=(select top 1 Itemid from S_SimpleCallPlanning where Status=0 and BillNumber =", SqlEscape(count), " order by Itemid desc));"));
            }
            else
            {
                sb.Append(string.Concat("delete from F_CantactPeoples where DaughterSimpleBillsid in (select SItemid from S_SimpleCallPlanningDetail where status=0 and Parentid=(select top 1 Itemid from S_SimpleCallPlanning where Status=0 and BillNumber =", SqlEscape(count), " order by Itemid desc));"));
            }
            int num = new DbHelperSQL(DBName).ExecuteSql(sb.ToString());
            return num;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any embedded quote, so ab'c becomes
        /// 'ab''c'. null is returned as null, which concatenates as empty text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : "'" + value.Replace("'", "''") + "'";
        }
    }
}
