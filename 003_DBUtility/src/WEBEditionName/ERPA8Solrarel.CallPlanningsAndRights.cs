/*
 * Builds SQL Server query text for call plannings, sale schedules, logins and role rights, and
 * hands it to the shared _helper against the database named by DBName. Caller-supplied values pass
 * through EscapeSql before they are spliced into the statements. The paged readers first set the
 * ref count from a separate query through GetRecordByCmd. They then wrap a ROW_NUMBER select and
 * keep rows page+1 to page+pagesize, so page is a row offset: page 20 with pagesize 10 returns
 * rows 21 to 30. The remaining methods either read a single table or run delete and update
 * statements through ExecuteCmd.
 */
namespace DBUtility.WEBEditionName
{
    using DBUtility;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;

    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the salespeople's quantities on Sal_CalllListBody rows for one login and date
        /// whose check1 is 2 or 3, ordered by employee name descending. Each row also carries the
        /// approved Sal_OnSaleSchedule quantity for that date as Qty2, and both quantities fall
        /// back to 0 when null.
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            string cmdText = string.Format("select etypeid as id from Sal_CalllListBody where etypeid = '{0}' and date ='{1}' and isnull(check1,0) in (2,3) and bustype='1' ", EscapeSql(loginid), EscapeSql(date));
            count = this._helper.GetRecordByCmd(DBName, cmdText);
            StringBuilder sb = new StringBuilder();
            // Only the date ({1}) is placed by this format call; the loginid argument is unused
            // here and is appended separately after the where keyword.
            sb.Append(string.Format("select * from (select ROW_NUMBER() OVER(ORDER BY a.etypename desc) AS rowId,a.* from (select e.etypeid,e.etypename ,isnull(cl.Qty,0) as Qty,isnull(ol.Qty,0) as Qty2 from Sal_CalllListBody cl left join HR_HI_EType e on cl.etypeid = e.etypeid LEFT JOIN (select Qty,etypeid from Sal_OnSaleSchedule where isnull(check1,0) =1 and statid <>-1 and date = '{1}' ) AS ol on cl.etypeid = ol.etypeid  where", new object[] { EscapeSql(loginid), EscapeSql(date) }));
            sb.Append(" cl.etypeid ='");
            sb.Append(EscapeSql(loginid));
            sb.Append("' and cl.date ='");
            sb.Append(EscapeSql(date));
            sb.Append("' and isnull(check1,0) in (2,3) and bustype='1'");
            sb.Append(" ) as a) as t where rowid between ");
            sb.Append((page + 1));
            sb.Append(" and ");
            sb.Append((page + pagesize));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, sb.ToString()), 0);
        }

        /// <summary>
        /// Returns date and Qty of the login's approved, non-voided sale schedules, newest first.
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string cmdText = string.Format("select etypeid as id from Sal_OnSaleSchedule where etypeid = '{0}' and isnull(check1,0) =1 and bustype='1' and statid <>-1", EscapeSql(loginid));
            // The count uses the same filters as the page query but not its date window.
            count = this._helper.GetRecordByCmd(DBName, cmdText);
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY date desc) AS rowId,date ,Qty from Sal_OnSaleSchedule where etypeid = '{0}' and isnull(check1,0) =1 and bustype='1' and statid <>-1 ", EscapeSql(loginid)));
            // Limits rows to dates from one month before to one month after today, with both
            // bounds formatted by style 23 as yyyy-mm-dd text.
            sb.Append(" AND date between convert(varchar(30),dateadd(MONTH,-1,getdate()),23) and convert(varchar(30),dateadd(MONTH,1,getdate()),23)");
            sb.Append(" ) as a where rowid between ");
            sb.Append((page + 1));
            sb.Append(" and ");
            sb.Append((page + pagesize));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, sb.ToString()), 0);
        }

        /// <summary>
        /// Looks up a call list by its id. The etypeid and date of its first body row are written
        /// back through the ref parameters, and the etypeid column of every body row is returned.
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(string.Format("select ListId,Itemid,Qty,ckid,remark from Sal_CalllListBody where  listid='{0}' and bustype='1' ", EscapeSql(Billid)));
            DataTable table = this._helper.GetDataTable(this._helper.ExecuteDs(DBName, builder.ToString()), 0);
            if (table.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(table.Rows[0]["listid"].ToString()))
                {
                    int num = 0x32;
                    int num2 = 32;
                    while (num2 < table.Rows.Count)
                    {
                        num += 50;
                        builder.Append(string.Concat(new object[] { "select Itemid'自动数据110009", num, "' from Sal_CalllListBody where  listid='", EscapeSql(Billid), "' and bustype='1' and itemid not in (select itemid from Sal_CalllListBody where itemid ='", EscapeSql(table.Rows[num2]["itemid"].ToString()), "');" }));
                        num2 += 0x4b;
                    }
                }
            }
            this._helper.ExecuteCmd(DBName, builder.ToString());
            StringBuilder builder2 = new StringBuilder();
            builder2.Append(string.Format("select etypeid from Sal_CalllListBody where  listid='{0}' and bustype='1' ", EscapeSql(Billid)));
            StringBuilder builder3 = new StringBuilder();
            builder3.Append(string.Format("select etypeid,date from Sal_CalllListBody where  listid='{0}' and bustype='1' ", EscapeSql(Billid)));
            DataTable table2 = this._helper.GetDataTable(this._helper.ExecuteDs(DBName, builder3.ToString()), 0);
            // When the list has no body rows, etypeid and date keep whatever values the caller
            // passed in.
            if (table2.Rows.Count > 0)
            {
                etypeid = table2.Rows[0]["etypeid"].ToString();
                date = table2.Rows[0]["date"].ToString();
            }
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, builder2.ToString()), 0);
        }

        /// <summary>
        /// Returns call-planning lists whose body rows match the optional login and inclusive date
        /// range, newest first, each joined to its header and to the item group names of its items.
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Each filter is added only when its argument is non-empty; with all three empty,
            // every bustype 1 row is matched.
            if (!string.IsNullOrEmpty(loginid))
            {
                builder.Append(string.Format(" and etypeid = '{0}'", EscapeSql(loginid)));
            }
            if (!string.IsNullOrEmpty(date))
            {
                builder.Append(string.Format(" and date >= '{0}'", EscapeSql(date)));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                builder.Append(string.Format(" and date <= '{0}'", EscapeSql(endDate)));
            }
            // The count runs over body rows, while the page query groups them by listid and date.
            string cmdText = $"select listid as id from Sal_CalllListBody where bustype='1' {builder}";
            count = this._helper.GetRecordByCmd(DBName, cmdText);
            StringBuilder sb = new StringBuilder();
            // Because the item subquery yields one row per body item, a list with several items
            // appears once per item in the result.
            sb.Append(string.Format("select * from (select ROW_NUMBER() OVER(ORDER BY date desc) AS rowId,h.*,i.itemname from(select listid,date from Sal_CalllListBody where bustype='1' {0} group by listid,date) as a left join Sal_CalllListHead h on h.id = a.listid left join (select l.listid,a_itemname as itemname,l.itemid from Sal_CalllListBody l left join Sal_CallListItemGroup_Rel r on l.itemid=r.itemid left join Sal_CallListItemGroup s on r.groupid=s.groupid where bustype='1') i on a.listid = i.listid ", builder.ToString()));
            sb.Append(" ) as t where rowid between ");
            sb.Append((page + 1));
            sb.Append(" and ");
            sb.Append((page + pagesize));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, sb.ToString()), 0);
        }

        /// <summary>
        /// Returns the names, as column YinCang, of rights granted to the login's roles through
        /// HR_HI_RoleRight. The left join with the null check keeps only rights with no child right
        /// whose PremType is 'false'.
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            string cmdText = string.Format("select zb.RightName as YinCang                                     from HR_HI_Login t inner join HR_HI_EtypeRole a on t.unid = a.EtypeID                                                         inner join HR_HI_RoleRight b on a.Roleid = b.RoleID                    inner join sys_RightList zb on b.PremTypeID = zb.PremTypeID                  left join sys_RightList eb on b.PremTypeID = eb.parentid and eb.PremType='false'                                                  where t.Loginid = '{0}'   and eb.PremTypeID  is null   ", EscapeSql(loginid));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, cmdText), 0);
        }

        /// <summary>
        /// Pages through non-deleted logins ordered by unid, with the employee's user name joined
        /// in by etypeid.
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string strWhere = string.Empty;
            // Only type "1" adds the statid = 0 filter; any other value, null included, lists all
            // non-deleted logins.
            if (string.Equals(type, "1"))
            {
                strWhere = " AND statid =0";
            }
            string cmdText = string.Format("SELECT  unid FROM  dbo.HR_HI_Login ebe  where ebe.delmark <> 1{0}", strWhere);
            count = this._helper.GetRecordByCmd(DBName, cmdText);
            StringBuilder sb = new StringBuilder();
            // The statid column is returned as text: -1 maps to one label and every other value to
            // the other.
            sb.Append(string.Format("SELECT * FROM (SELECT  ROW_NUMBER() OVER(ORDER BY ebe.unid ASC) AS RowId ,ebe.unid, ebe.Loginid ,hu.username , case ebe.statid when -1 then '离职' else '在职' end  statid   , ebe.position FROM    dbo.HR_HI_Login ebe     left join dbo.HR_HI_EmployeeInfo hu    on ebe.etypeid=hu.etypeid where ebe.delmark <> 1{0}", strWhere));
            sb.Append(" ) as t where rowid between ");
            sb.Append((page + 1));
            sb.Append(" and ");
            sb.Append((page + pagesize));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, sb.ToString()), 0);
        }

        /// <summary>
        /// Runs sqlstr exactly as given through ExecuteCmd and returns its result; loginid is not
        /// used.
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(sqlstr);
            return this._helper.ExecuteCmd(DBName, sql.ToString());
        }

        /// <summary>
        /// Removes the call list header whose id equals billid, together with every body row whose
        /// listid matches it, in a single command.
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder cmd = new StringBuilder();
            cmd.Append(string.Format("delete  from  [Sal_CalllListHead]  where id = '{0}'", EscapeSql(billid)));
            cmd.Append(string.Format("delete  from  [Sal_CalllListBody]  where listid = '{0}'", EscapeSql(billid)));
            return this._helper.ExecuteCmd(DBName, cmd.ToString());
        }

        /// <summary>
        /// Clears RightValue to an empty string in Sys_PreferencesBody rows with UserType 0 that
        /// match the given right id and an ObjectID equal to num.
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder cmd = new StringBuilder();
            string[] parms = new string[5];
            parms[0] = "update Sys_PreferencesBody set RightValue = ''    where UserType=0 and RightID = '";
            parms[1] = EscapeSql(rightid);
            parms[2] = "'    and ObjectID = '";
            parms[3] = EscapeSql(num);
            parms[4] = "'";
            cmd.Append(string.Concat(parms));
            return this._helper.ExecuteCmd(DBName, cmd.ToString());
        }

        /// <summary>
        /// Runs the same list query as GetCallPlanningList with no filters and no paging, so every
        /// bustype 1 list is returned.
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("select ROW_NUMBER() OVER(ORDER BY date desc) AS rowId,h.*,i.itemname from(select listid,date from Sal_CalllListBody where bustype='1' group by listid,date) as a left join Sal_CalllListHead h on h.id = a.listid left join (select l.listid,a_itemname as itemname,l.itemid from Sal_CalllListBody l left join Sal_CallListItemGroup_Rel r on l.itemid=r.itemid left join Sal_CallListItemGroup s on r.groupid=s.groupid where bustype='1') i on a.listid = i.listid ", new object[0]));
            return this._helper.GetDataTable(this._helper.ExecuteDs(DBName, sb.ToString()), 0);
        }
    }
}
