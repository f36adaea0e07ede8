/*
 * Reads and writes customer, delivery-address, advanced call plan and module permission data by
 * building T-SQL text with string.Format or StringBuilder and running it against the database
 * named by DBName through SchedulesDAL. Customer lookups come in pairs: one overload returns a
 * page of rows and the other a total count, and the GetcustomerSelect pair builds the same parent
 * or search filter so callers can combine them for paging. Caller-supplied text goes through
 * EscapeSql before it is placed inside quoted SQL literals. Several of the lode and list overrides
 * return fixed values without touching the database.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of active customers. FreezeStatus is '1' when the credit record's
        /// CheckState is 30 or 40, otherwise '0'. COUNT(*) OVER() puts the total match count into
        /// RecordCount on every row. The credit and SummaryRecord joins only use rows with
        /// EndTag=1, and AddNum falls back to 0 when no summary row exists.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName) {
            string where = "";
            string parWhere = "";
            // With no parid, only top-level customers are listed, meaning those whose relation
            // ParentID is null.
            if (string.IsNullOrEmpty(parid))
            {
                parWhere = " btype.ParentID is null";
            }
            else
            {
                parWhere = string.Format("btype.ParentID = '{0}'", EscapeSql(parid));
            }
            // A non-empty search term replaces the parent filter rather than adding to it, so a
            // code or name search covers customers under any parent. A selType other than "code"
            // or "name" keeps the parent filter and ignores the term.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "code")
                {
                    parWhere = string.Format(" t.Code like '%{0}%'", EscapeSql(nameORcode));
                }
                else if (selType == "name")
                {
                    parWhere = string.Format("t.Fullname like '%{0}%'", EscapeSql(nameORcode));
                }
            }
            where = string.Format(@"
;with A as
(
select ROW_NUMBER() over(order by /*(CASE WHEN t.fullname = '预设门市客户' THEN '#' ELSE '' END),*/btype.ParentID desc) as number,CASE WHEN (ClienteleCredit.CheckUpStatus=1 AND ClienteleCredit.CheckState in (30,40)) THEN '1' ELSE CASE WHEN ClienteleCredit.CheckState in (30,40) THEN '1' ELSE '0' END END AS FreezeStatus,t.ID,t.code,t.fullname,btype.TypeID,ClienteleCredit.CheckState, COUNT(*) OVER() AS RecordCount,isnull(SummaryRecord.AddNum,0) as AddNum from BasicData.Clientele as t 
left join BasicData.ClienteleRelation as btype ON t.ID = btype.CidID
left join CreditManagement.ClienteleCredit on t.id=ClienteleCredit.Cid and ClienteleCredit.EndTag=1
left join Report.SummaryRecord on SummaryRecord.CustomerID=t.ID and SummaryRecord.EndTag=1 
where t.State >=0  and {0}
)
select * from A where number between {1}*({2}-1)+1 and {2}*{1}
 order by IsRecentlyUsed_FZ desc,number asc"
, parWhere, pagesize, page);
            // Rows are numbered by ParentID descending, and the outer query keeps numbers
            // pagesize*(page-1)+1 through page*pagesize. For example, pagesize 20 and page 3 gives
            // rows 41 to 60. Pages start at 1, and a page of 0 selects no rows because the window
            // ends at 0.
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), where).ExecuteDataTable();
        }
        /// <summary>
        /// Counts the customers matched by the same parent or search filter as the paged overload.
        /// The scalar result is converted to int.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName) {
            string where = "";
            string parWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                parWhere = " btype.ParentID is null";
            }
            else
            {
                parWhere = string.Format("btype.ParentID = '{0}'", EscapeSql(parid));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "code")
                {
                    parWhere = string.Format(" t.Code like '%{0}%'", EscapeSql(nameORcode));
                }
                else if (selType == "name")
                {
                    parWhere = string.Format("t.Fullname like '%{0}%'", EscapeSql(nameORcode));
                }
            }
            where = string.Format(@"
;with A as
(
select ROW_NUMBER() over(order by /*(CASE WHEN t.fullname = '预设门市客户' THEN '#' ELSE '' END),*/btype.ParentID desc) as number,CASE WHEN (ClienteleCredit.CheckUpStatus=1 AND ClienteleCredit.CheckState in (30,40)) THEN '1' ELSE CASE WHEN ClienteleCredit.CheckState in (30,40) THEN '1' ELSE '0' END END AS FreezeStatus,t.ID,t.code,t.fullname,btype.TypeID,ClienteleCredit.CheckState from BasicData.Clientele as t 
left join BasicData.ClienteleRelation as btype ON t.ID = btype.CidID
left join CreditManagement.ClienteleCredit on t.id=ClienteleCredit.Cid
where t.State >=0  and  {0} 
)
select count(ID) as RecordCount from A", parWhere);
            return Convert.ToInt32(SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), where).ExecuteScalar());
        }
        /// <summary>
        /// Lists one page of active customers whose relation row has a null ParentID and TypeID 1.
        /// It uses the same row-number window as GetcustomerSelect.
        /// </summary>
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                parid = "'00000000-0000-0000-0000-000000000000'";
            }
            string sqlwhere = string.Format(@"
select * from (select ROW_NUMBER() over(order by btype.ParentID desc) as number,* from [BasicData].[Clientele] as t 
left join [BasicData].[ClienteleRelation] as btype ON t.ID = btype.CidID  where t.State >=0 AND ((btype.ParentID IS NULL) AND (btype.TypeID = 1))
) as B
where number between {0}*({1}-1)+1 and {1}*{0} ", pagesize, page, parid);
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sqlwhere).ExecuteDataTable();
        }
        /// <summary>
        /// Counts active customers whose relation row has TypeID 1 and the given ParentID. Those
        /// conditions sit in the join, and the WHERE clause requires a non-null ParentID, so
        /// customers without such a relation row are left out of the count.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string sqlwhere = string.Format("select count(ID) as RecordCount from [BasicData].[Clientele] as t left join [BasicData].[ClienteleRelation] as btype ON t.ID = btype.CidID AND ((btype.TypeID = 1) AND (btype.ParentID = '{0}')) where btype.ParentID is not null and t.State >=0", EscapeSql(parid));
            return Convert.ToInt32(SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sqlwhere).ExecuteScalar());
        }

        /// <summary>
        /// 查询送货地址
        /// </summary>
        public override DataTable GetCollectionInfoList(string fullname,string loginname,string usercode, string DBName)
        {
            // Each non-empty argument adds a substring LIKE condition joined with AND. When all
            // three are empty, every address with State >= 0 is returned.
            string Where = string.Empty;
            if (!string.IsNullOrEmpty(fullname))//地址
            {
                Where += string.Format(" and FullName like '%{0}%'", EscapeSql(fullname));
            }
            if (!string.IsNullOrEmpty(loginname))//联系人
            {
                Where += string.Format(" and LoginName like '%{0}%'", EscapeSql(loginname));
            }
            if (!string.IsNullOrEmpty(usercode))//手机
            {
                Where += string.Format(" and UserCode like '%{0}%'", EscapeSql(usercode));
            }
            StringBuilder sb = new StringBuilder();
            // AccID is joined to both Employee and User. The UserID column carries the employee
            // code and is null when AccID matches no employee.
            sb.Append(@"select ID,LoginName,FullName,BadMsg,UserCode,SelfDefName1,CreateTime,Employee.Code AS UserID,BillCode,PayType,TransportID AS TransportID      
                                from [BasicData].[ClienteleCollectionInfo]
                                left join BasicData.Employee ON Employee.ID = AccID
                                left join BasicData.[User] on [User].ID = AccID
                                where State >= 0 " + Where);
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sb.ToString()).ExecuteDataTable();
        }

        /// <summary>
        /// (删除)送货地址
        /// </summary>
        public override int DeleteCollectionInfo(string nub, string DBName) {
            // This is a soft delete: State becomes -1, which the State >= 0 filter in
            // GetCollectionInfoList then hides. The return value is the number of affected rows, 0
            // when no ID matches.
            string sql = string.Format("UPDATE BasicData.ClienteleCollectionInfo SET State=-1 WHERE Id = '{0}'", EscapeSql(nub));

            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sql).ExecuteNonQuery();
        }

        public override DataTable GetCusSignimageCountList(string starttime,string endtime,string btypeid,string ifs,string chk1,string chk2, string DBName) {

            // Returns an empty table and ignores every argument.
            return new DataTable();
        }

        //30017	高级电话计划表	NewSeniorCallPlanning	高级电话计划表	新增	无
        public override int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // The date argument fills both Date and LastEditTime, while CreateTime is the current
            // local time with milliseconds. New rows start with State 1, and the method returns
            // the number of rows inserted.
            sb.Append(string.Format(@"
Insert into BasicData.AdvancedCallPlanning(BillID, ETypeID, Name, Date, LastEditTime, State, CreateTime) 
VALUES('{0}', '{1}', '{2}', '{3}', '{4}', 1, '{5}')
", EscapeSql(billid), EscapeSql(etypeid), EscapeSql(name), EscapeSql(date), EscapeSql(date), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sb.ToString()).ExecuteNonQuery();
        }

        //30018	高级电话计划表	UpdateSeniorCallPlanning	高级电话明细计划表	编辑	无
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // LastEditTime is taken from the caller's date, not the current time. Every row with
            // the given BillID is updated, and the affected count is returned.
            sb.Append(string.Format(@"
UPDATE BasicData.AdvancedCallPlanning SET ETypeID='{0}',Name='{1}',Date='{2}',LastEditTime='{3}' WHERE BillID='{4}'
", EscapeSql(etypeid), EscapeSql(name), EscapeSql(date), EscapeSql(date), EscapeSql(billid)));
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sb.ToString()).ExecuteNonQuery();
        }

        //30019	高级电话明细计划表	SelectCustomersByCusId	SelectCustomersByCusId	查找	无
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName) {
            StringBuilder sb = new StringBuilder();
            // An empty result means the customer is not yet an active detail row of that call
            // plan.
            sb.Append(string.Format(@"
SELECT ID FROM [BasicData].[AdvancedCallPlanningDetailed] where AdvancedBillId = '{0}' and CustomerID = '{1}' and State >= 0
", EscapeSql(billid), EscapeSql(customerid)));
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sb.ToString()).ExecuteDataTable();
        }

        /// <summary>
        /// Returns an empty table and leaves count unchanged.
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName) {
            return new DataTable();
        }

        /// <summary>
        /// This method and the next three lode methods all return 1 without querying, whatever the
        /// arguments.
        /// </summary>
        public override int ifExistLodeName(string lodeName, string type, string etypeid, string DBName) {
            return 1;
        }

        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName) {
            return 1;
        }

        public override int DeleteBtypeLode(string num, string DBName) {
            return 1;
        }

        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName) {
            return 1;
        }
        //30022	有礼用户	GetBelratorUserRight
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Matches child modules of the module with Code 30000 that are granted with TypeID 1
            // to a permission ID tied to the login. That ID is either the login's ManageAccount ID
            // or a role the login is a member of.
            string sqlCount = string.Format(@"SELECT * FROM Permission.Model WHERE ParentID = (SELECT ID FROM Permission.Model WHERE Code = 30000) AND State >=0 AND ID IN
                                                    (
                                                     SELECT ModelID FROM Permission.ModelGrant WHERE TypeID = 1 AND State >=0 AND PermissionID IN
                                                        (
                                                        SELECT ID FROM Permission.ManageAccount WHERE LoginID = '{0}' AND State >=0
                                                        UNION ALL
                                                        SELECT PermissionID FROM Permission.RoleMember WHERE LoginID = '{0}' AND State >=0
                                                        )
                                                    )", EscapeSql(loginid));
            count = Convert.ToInt32(SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sqlCount).ExecuteScalar());

            StringBuilder sb = new StringBuilder();
            sb.Append(@"
select top " + pagesize + @" 
ID,Name,Code,ParentID,State,'Permission.Model' as tableName from Permission.Model WHERE ParentID = (SELECT ID FROM Permission.Model WHERE Code = 30000) AND State >=0");
            sb.Append(@"
 and ID IN
 (
 SELECT ModelID FROM Permission.ModelGrant WHERE TypeID = 1 AND State >=0 AND PermissionID IN");
            sb.Append(@"
    (");
            sb.Append(@"
    SELECT ID FROM Permission.ManageAccount WHERE LoginID = '" + EscapeSql(loginid) + @"' AND State >=0
    UNION ALL
    SELECT PermissionID FROM Permission.RoleMember WHERE LoginID = '" + EscapeSql(loginid) + @"' AND State >=0");
            sb.Append(@"
    )
)");
            // Paging skips the first `page` IDs in Code order and takes the next pagesize rows.
            // This makes `page` a row offset rather than a page number: page 20 with pagesize 10
            // returns rows 21 to 30.
            sb.Append(@"
 AND ID NOT IN 
(SELECT top " + page + @" ID FROM Permission.Model WHERE ParentID = (SELECT ID FROM Permission.Model WHERE Code = 30000) AND State >=0 and ID IN
 (
 SELECT ModelID FROM Permission.ModelGrant WHERE TypeID = 1 AND State >=0 AND PermissionID IN
    (");
            // The login filter is repeated inside the NOT IN subquery so that the skipped rows
            // come from the same granted set as the returned rows.
            sb.Append(@"
    SELECT ID FROM Permission.ManageAccount WHERE LoginID = '" + EscapeSql(loginid) + @"' AND State >=0
    UNION ALL
    SELECT PermissionID FROM Permission.RoleMember WHERE LoginID = '" + EscapeSql(loginid) + @"' AND State >=0");
            sb.Append(@"
    )
)");
            sb.Append(@"
 ORDER BY Code)");
            sb.Append(@"
 ORDER BY Code");
            return SchedulesDAL.CreateCommand(SchedulesDAL.CreateConnString(DBName), sb.ToString()).ExecuteDataTable();
        }

        /// <summary>
        /// Returns an empty table; strWhere and count are not used.
        /// </summary>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName) {
            return new DataTable();
        }
    }
}
