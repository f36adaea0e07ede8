/*
 * Builds and runs SQL for call-planning customers against the database named by DBName, using
 * SQLHelper for writes and DbHelperSQL for reads. Customer rows can be deleted, swapped in order
 * and listed, and missing sort numbers are filled in before a list is read. Values passed through
 * SqlText are quoted into the statements, while parameters named strWhere or lode are spliced in
 * as raw WHERE fragments, so callers must supply valid SQL conditions. GenerateId produces hex
 * identifiers.
 */
using DBUtility;
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the delete count, or the EMLines update count when the follow-up update runs; 0
        /// means nothing matched and no follow-up happens.
        /// </summary>
        public override Int32 DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sb_del = new StringBuilder();
            string[] formatstr_del = new string[]{" delete from EMTask where pid='",
                 SqlText(billid),
                 "' and pclient='",
                 SqlText(customerid),
                 @"' and top1 = '",
                 SqlText(num),
                 @"'" };

            sb_del.Append(string.Concat(formatstr_del));
            int ln2 = SQLHelper.ExecuteNonQuery(DBName, sb_del.ToString());
            if (ln2 > 0)
            {
                StringBuilder sbselect = new StringBuilder();
                string[] format_select = new string[]{"select top 1 pid from EMTask where pid='",
                 SqlText(billid),
                 @"' and top1<>'",
                 SqlText(num),
                 @"'" };


                sbselect.Append(string.Concat(format_select));

                // This second statement joins the same batch, but only Tables[0], the EMTask
                // result, is checked below.
                sbselect.Append(string.Format(" select lineid from EMLines where lineid='{0}' and top1<>'{1}'", SqlText(billid), ""));

                // No other EMTask row for this pid with a different top1 remains, so the line's
                // top1 is reset to an empty string.
                if (DbHelperSQL.Query(DBName, sbselect.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder sbupdate = new StringBuilder();
                    sbupdate.Append(string.Format(" update EMLines set top1='{1}' where lineid='{0}'", SqlText(billid), ""));
                    ln2 = SQLHelper.ExecuteNonQuery(DBName, sbupdate.ToString());
                }
            }
            return ln2;
        }

        /// <summary>
        /// Swaps two neighbours in the sort order. For "up" with sort=5, customerid gets 4 and
        /// newcustomerid gets 5; "down" gives customerid 6 instead. Any other operation value
        /// leaves the command string empty.
        /// </summary>
        public override Int32 UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            if (operation.Equals("up"))
            {
                sb.Append(string.Format(" update EMTask set sort={2} where ucode='{1}' and pid='{0}'", SqlText(billid), SqlText(customerid), sort - 1));
                sb.Append(string.Format(" update EMTask set sort={2} where ucode='{1}' and pid='{0}'", SqlText(billid), SqlText(newcustomerid), sort));
            }
            else if (operation.Equals("down"))
            {
                sb.Append(string.Format(" update EMTask set sort={2} where ucode='{1}' and pid='{0}'", SqlText(billid), SqlText(customerid), sort + 1));
                sb.Append(string.Format(" update EMTask set sort={2} where ucode='{1}' and pid='{0}'", SqlText(billid), SqlText(newcustomerid), sort));
            }
            return SQLHelper.ExecuteNonQuery(DBName, sb.ToString());
        }

        /// <summary>
        /// Reads rows matching strWhere, assigns sort numbers if they are missing, then returns the
        /// rows ordered by sort.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Shorter lode values come first, and within one length they sort descending; for
            // example "02","01","0101" becomes sort 1,2,3 below.
            sb.Append(string.Format(" select ananame, lode, sort from v_CusEmployee where {0} order by len(lode),lode desc ", strWhere));
            DataTable dt = DbHelperSQL.Query(DBName, sb.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                StringBuilder sb1 = new StringBuilder();
                // Only the first row's sort is tested, so numbering runs only when that row has
                // none.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int sort = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sort = sort + 1;
                        // Each update is keyed by lode plus the same strWhere, and all of them are
                        // sent as one batch after the loop.
                        sb1.Append(string.Concat(new object[] { "update v_CusEmployee set sort='", sort, "' where lode='", dt.Rows[i]["lode"].ToString(), "' and ", strWhere, " " }));
                    }
                    SQLHelper.ExecuteNonQuery(DBName, sb1.ToString());
                }

            }

            StringBuilder sb2 = new StringBuilder();
            sb2.Append(string.Format(" select ananame,ucode,top1,pid from v_CusEmployee where {0} order by sort ", strWhere));
            return DbHelperSQL.Query(DBName, sb2.ToString()).Tables[0];
        }
        /// <summary>
        /// Runs the caller's SQL unchanged and returns the affected row count.
        /// </summary>
        public override Int32 SaveCustomerLine(string sql, string DBName)
        {
            return SQLHelper.ExecuteNonQuery(DBName, sql);
        }
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {

            StringBuilder sbselect = new StringBuilder();
            string[] format_select = new string[]{"select planningid from v_employeecallplanning where billtypeid='",
                 SqlText(etypeid),
                 "' and datediff(d,'",
                 SqlText(date),
                 @"',date)=0" };
            sbselect.Append(string.Concat(format_select));

            DataTable dtcus = DbHelperSQL.Query(DBName, sbselect.ToString()).Tables[0];
            return dtcus;

        }

        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            // sort receives the row count of this first query; the returned table comes from the
            // second query only.
            DataTable dt = DbHelperSQL.Query(DBName, string.Format(" select id from v_employeecallplanning where planningid='{0}'  min and datediff('d','2017-01-01',date)=0", SqlText(billid), "178")).Tables[0];
            sort = dt.Rows.Count;
            // billid is compared to clientid here, and "limit 0,1" keeps at most one row.
            return DbHelperSQL.Query(DBName, string.Format(" select b.lineid pid, (select count(plannnigid) from v_employeecallplanningcustomer where plannnigid in(select lineid from v_employeecallplanning where datediff('d',date,(select date from v_employeecallplanning where planningid={1} min))=0)) sort from v_employeecallplanning a inner join v_employeecallplanningcustomer b on a.planningid=b.plannnigid where billtypeid={1} min and clientid='{0}' and datediff('d',a.date,(select date from v_employeecallplanning where planningid={1} min))=0 limit 0,1", SqlText(billid), "178")).Tables[0];
        }

        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // lode is a raw condition; customers already attached to plan billid are excluded.
            sb.Append(string.Format(" select  * from v_customers where {0} and not clientid in(select clientid from v_employeecallplanningcustomer where plannnigid='{1}') ", lode, SqlText(billid)));
            return DbHelperSQL.Query(DBName, sb.ToString()).Tables[0];
        }
        public override string GenerateId()
        {
            long i = 1;
            // Multiplies one plus each of the Guid's 16 bytes, so every factor lies between 1 and
            // 256.
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }

            // Subtracts the current tick count and formats as lowercase hex; a negative long
            // prints in two's-complement form, up to 16 digits.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Returns at most 100 staff rows for the raw lode condition, with no ORDER BY, so
            // which rows come back is not fixed.
            sb.Append(string.Format(@" select top 100 [ansort], ANADESC, ANASID,ANA5,ANA6,ANA7,ANA8,ANA9,ANA11,ANAASSIGNMENT,ANAAUDITMENT,ANAAUDITMENTSTAUS,ANAAUDITOR,ANAAUTOID,ANABRANCH,ANABRANCH1,ANAID,ANALODE,ANANAME,ANASORT,ANASTSTEM,ANATYPE,ANAEMPLOYEECODE,ANADATASIGN from v_HRStaff where   {0}", lode));
            return DbHelperSQL.Query(DBName, sb.ToString()).Tables[0];
        }
    }
}
