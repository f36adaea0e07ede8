/*
 * Builds and runs SQL Server text for paged lists of users and their WeChat rights, for changing
 * and removing those rights, and for call plans, returning DataTables or the int from
 * DBHelperSQLP.ExecuteSql. Each paged reader sets the ref count through DBHelperSQLP.CountLine. It
 * then selects the top pagesize rows whose id is not among the first page ids in descending order,
 * so page is a count of rows to skip, not a page number. Every statement passes with DBName
 * through QueryPublicSQL.ReturnPublicSQLStringer before it runs. Plans removed by DelCallPlanning
 * are only flagged with app=1, and GetAllCallPlanningList leaves flagged rows out.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {

        /// <summary>
        /// 获取已授权列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string str = string.Empty;
            
            // Only a type of "ru" builds the user-type filter; any other value, null included,
            // leaves str empty and adds no condition.
            if (type == "ru")
                str = " and U.UserTypeNo in (11067,11068,11066,11070,x1000) ";
            // Base filter: UF.SfImport is 0 or NULL, UF.State is 1 or NULL, and the row belongs to
            // the UserInformation table; str is appended after it.
            string where = string.Concat(" Isnull(UF.SfImport,0)=0 and Isnull(UF.State,1)=1 and UF.UMEtable='UserInformation' ", str);
            #region
            // The ref count is set from CountLine given this condition text rather than a full
            // SELECT.
            count = DBHelperSQLP.CountLine(QueryPublicSQL.ReturnPublicSQLStringer(DBName, where));
            StringBuilder str1 = new StringBuilder();
            // The inner subquery takes the first page ids of UMUserInformation in descending
            // order, and the outer query returns the next pagesize users below them; with page=20
            // and pagesize=10 it yields rows 21 to 30. Sex shows as 男 for 'true', 女 for 'false'
            // and empty otherwise, and BelongManage is matched to ClientInformation with NULL
            // treated as 0.
            str1.AppendFormat("select top " + pagesize + " u.UNIdentification,u.DWName,u.UName,case when " +
                   "u.sex='true' then '男' when u.sex='false' then '女' else '' end SexStr,u.UserType,u.IDNumber,u.Telephone,u.MiShuName,T1.ClientName " +
                   "as BelongManageName,u.SuperiorID,UF.ZhuanJia,UF.YaoJianShenPi,UF.DaJuanZuoBei,UF.JianYi,UF.ZhiShiXueXi,UF.YouDaoNianJing,ur.RoleName,u.AuditingDate " +
                   "from UserInformation u inner join UMUserInformation UF on u.UNIdentification=UF.UNIdentification left join UserRole ur on u.UserTypeNo=ur.RoleNO left join " +
                   "ClientInformation T1 on ISNULL(u.BelongManage,0)=T1.CINIdentification " +
                   "where Isnull(UF.SfImport,0)=0 and Isnull(UF.State,1)=1 and UF.UMEtable='UserInformation' and u.UNIdentification not in (select top " + page +
                   " UF.UNIdentification from UMUserInformation UF where Isnull(UF.SfImport,0)=0 and Isnull(UF.State,1)=1 and UF.UMEtable='UserInformation' " +
                   "order by UF.UNIdentification desc) order by u.UNIdentification desc");
            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, str1.ToString()));
            #endregion
        }

        /// <summary>
        /// 查询用户没有的权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {

            // Returns every right except those linked to this user with WCUISaveState 0 or NULL,
            // so rights linked with any other state still appear.
            string sqlstr = string.Format("select * from WeChatRightInformation where WCRIIdentification not in (select WCRIIdentification from WeChatUserRights where Isnull(WCUISaveState,0)=0 and UNIdentification='{0}')", EscapeSqlText(loginid));
            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sqlstr));
        }
        /// <summary>
        /// 查询已授予的权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {

            // The count query selects the user's WeChatUserRights rows whatever their
            // WCUISaveState.
            string sql1 = string.Concat("select WCRIIdentification from WeChatUserRights where UNIdentification=", "'", EscapeSqlText(loginid), "'");
            count = DBHelperSQLP.CountLine(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sql1));
            StringBuilder sqlstr = new StringBuilder();
            // Pages the user's rights with WCUISaveState=1, joined to the right's name and the
            // user's type and name. The escaped loginid goes into both the outer filter and the
            // skip subquery so both walk the same set.
            sqlstr.AppendFormat("select top " + pagesize + " wri.WCRIIdentification,WCRIRightsName,WCUISaveState,tt.UNIdentification,tt.UserTypeNo,tt.UName " +
                  "from WeChatRightInformation as wri inner join WeChatUserRights as wru on wri.WCRIIdentification=wru.WCRIIdentification " +
                  "inner join UserInformation tt on wru.UNIdentification=tt.UNIdentification where wru.UNIdentification='" + EscapeSqlText(loginid) + "' and WCUISaveState=1 " +
                  "and wru.WCRIIdentification not in (select top " + page + " WCRIIdentification from WeChatUserRights where UNIdentification='" + EscapeSqlText(loginid) +
                  "' and WCUISaveState=1 order by WCRIIdentification desc) order by wru.WCRIIdentification desc");

            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sqlstr.ToString()));
        }

        /// <summary>
        /// 修改权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="sqlstr"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // The statement text comes wholly from the caller and runs as given apart from the
            // DBName handling, so the caller decides which rows change.
            return DBHelperSQLP.ExecuteSql(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sqlstr));
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="num"></param>
        /// <param name="rightid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            // Deletes WeChatUserRights rows whose UNIdentification equals rightid and whose
            // WCRIIdentification is in the comma list num. For rightid "u1" and num "3,5" the
            // statement ends with UNIdentification='u1' and WCRIIdentification in ('3','5'), when
            // EscapeSqlText leaves those values unchanged.
            StringBuilder sb = new StringBuilder();
            sb.Append("delete from WeChatUserRights where UNIdentification=");
            sb.Append(string.Concat("'", EscapeSqlText(rightid), "'"));
            sb.Append(" and WCRIIdentification in (");
            sb.Append(ToSqlTextList(num));
            sb.Append(")");
            return DBHelperSQLP.ExecuteSql(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sb.ToString()));
        }

        /// <summary>
        /// 获取拜访计划列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid">登录ID</param>
        /// <param name="date">日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Each optional filter is added only when its argument has non-whitespace text, so
            // null, empty or blank arguments widen the list.
            if (!string.IsNullOrWhiteSpace(loginid))
            {
                sb.Append(string.Concat("and r.UNIdentification=", "'", EscapeSqlText(loginid), "'"));
            }
            if (!string.IsNullOrWhiteSpace(date))
            {
                // Both date bounds are exclusive: plans dated exactly date or endDate are left
                // out.
                sb.Append(string.Concat("and r.Date", ">", "'", EscapeSqlText(date), "'"));
            }
            if (!string.IsNullOrWhiteSpace(endDate))
            {
                sb.Append(string.Concat("and r.Date", "<", "'", EscapeSqlText(endDate), "'"));
            }
            // The same sb fragment feeds the count condition, the outer page query and the skip
            // subquery, so all three apply identical filters.
            string where = string.Concat(" isnull(r.SfImport,0)=0 and isnull(r.State,1)=1  ", sb);

            count = DBHelperSQLP.CountLine(QueryPublicSQL.ReturnPublicSQLStringer(DBName, where));

            StringBuilder str = new StringBuilder();
            // StateStr looks up the text of r.State in DataDictionary. Left joins keep plans whose
            // user, address book, client or JiaotongjuInformation row is missing, with those
            // columns NULL.
            str.AppendFormat("select top " + pagesize + " r.DrName,r.DoctorHospitals," +
                   "r.DRPractice,u.UName,u.UNIdentification,r.HospitalDepartments,r.Date,r.TimeQuantum,r.State,(select Dictionaryvalue from DataDictionary where DDIdentification=r.State) StateStr,r.AddrBookid,ab.Name as AddrBookName," +
                   "r.Remarks,r.PlanAim,r.Adress,r.CreatedTime1, r.CPIIdentification,r.Mode,r.VisitingMode,r.LastConclusion,r.JZIdentification,JZ.JZName,CI.ClientName,CI.CINIdentification " +
                   "from CallPlanningInformation r left join UserInformation u on u.UNIdentification = r.UNIdentification left join AddrBook as ab on ab.Id = r.AddrBookid " +
                   "left join ClientInformation as CI On CI.CINIdentification=r.CINIdentification left Join JiaotongjuInformation as JZ On JZ.JZIdentification=r.JZIdentification " +
                   "where isnull(r.SfImport,0)=0 and isnull(r.State,1)=1 " + sb +
                   " and r.CPIIdentification not in (select top " + page + " r.CPIIdentification from CallPlanningInformation r where isnull(r.SfImport,0)=0 and isnull(r.State,1)=1 " + sb +
                   " order by r.CPIIdentification desc) order by r.CPIIdentification desc");

            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, str.ToString()));
        }

        /// <summary>
        /// app 拜访计划列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            // Applies no paging and no user filter: the outer SELECT keeps rows whose app is not 1
            // or is NULL, dropping plans flagged by DelCallPlanning. VisitingAimNO shows the free
            // text VisitingAim when the code is '11102', else the DataDictionary value or ''. Sort
            // maps TimeQuantum 10073 to 10076 onto 1 to 4 and leaves other values NULL. mode keeps
            // 1 and negates other values, so 2 becomes -2.
            StringBuilder sb = new StringBuilder();
            // IsSign is 1 when UserSign has a row for the user on the plan's date, compared as
            // style-111 text. IsSign2 checks an earlier sign-in: the weekday CASE steps back 3
            // days from 星期一, 2 from 星期日 and 1 from other days, so a Monday plan checks the Friday
            // before. The flag is true when that row's appType is non-zero, and an unmatched
            // weekday name gives a NULL date and false. IsComplete is true when the user's
            // UserDayLyReport created one day before has PlanFilling=2.
            sb.AppendFormat(@"SELECT *  from 
(select (CASE r.VisitingAimNO  WHEN  '11102' THEN r.VisitingAim else Convert(nvarchar(200) ,isnull(CID.Dictionaryvalue,''))   END) AS VisitingAimNO,
r.VisitingAim1,r.CPIIdentification,r.drname, r.DrGuId AS DoctorId,dt.Name AS DepartmentName,dt.ParentId AS DepartmentParentId,r.DRPractice , u.UName, u.UNIdentification, r.HospitalDepartments, r.Date, r.TimeQuantum, r.State,
(select Dictionaryvalue from DataDictionary where DDIdentification=r.State) AS StateStr,r.PlanAim,r.Remarks,r.AddrBookid,ab.Name AS AddrBookName, r.Adress,r.CreatedTime1 ,r.AssistUNIdentification,r.app,
case when UA.UNIdentification IS NULL THEN 0 ELSE 1 END IsSign,DP.PDIdentification,DP.Pdate,
case r.TimeQuantum  when 10073 then 1 
    when 10074 then 2 
    when 10075 then 3 
    when 10076 then 4 end AS  Sort,case when r.Mode=1 THEN 1 else r.Mode*(-1) END mode,r.clockingInTime,r.clockingInTime1,
case when isnull(s1.appType,0)=0 then CAST(0 as bit) else CAST(1 as bit) end as IsSign2,case when UD.PlanFilling=2 then CAST(1 as bit) else CAST(0 as bit) end as IsComplete
 from CallPlanningInformation r 
left join (select *,ROW_NUMBER() over(partition by PDIdentification, UArrangementTime order by CDRIdentification) as   aaa from dbo.CallDoctorRecord) as t
 on   t.PDIdentification=r.CPIIdentification and t.aaa=1
left join UserInformation u on u.UNIdentification = r.UNIdentification left join AddrBook as ab on ab.Id = r.AddrBookid
 left join DepartmentInformation as dt on r.DepartmentNo=dt.Id LEFT JOIN UserSign AS UA ON  r.UNIdentification=UA.UNIdentification AND UA.SignDate=CONVERT(NVARCHAR(20),r.Date,111) LEFT JOIN
dbo.DailyPlan AS DP ON  r.UNIdentification=DP.UNIdentification AND CONVERT(NVARCHAR(20),DP.Pdate,111)=CONVERT(NVARCHAR(20),r.Date,111)
left join DataDictionary as CID on r.VisitingAimNO=CID.DDIdentification  left join dbo.UserSign as s1 on s1.UNIdentification=r.UNIdentification  
and s1.SignDate=CONVERT(nvarchar(20),DATEADD(day,case when DATENAME(WEEKDAY,r.Date)='星期一' then -3 
when DATENAME(WEEKDAY,r.Date)='星期二' then -1 
when DATENAME(WEEKDAY,r.Date)='星期三' then -1  
when DATENAME(WEEKDAY,r.Date)='星期四' then -1  
when DATENAME(WEEKDAY,r.Date)='星期五' then -1  
when DATENAME(WEEKDAY,r.Date)='星期六' then -1  
when DATENAME(WEEKDAY,r.Date)='星期日' then -2 end ,r.Date),111)  and s1.UNIdentification=r.UNIdentification
left join dbo.UserDayLyReport as UD on  datediff(day,UD.CreatedTime,r.date)=1 and CONVERT(nvarchar(100),UD.CreatedTime,111)<CONVERT(nvarchar(100),r.date,111)  and UD.UNIdentification=r.UNIdentification   ) as r
 where r.app<>1 or r.app is NULL ");

            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sb.ToString()));

        }


        /// <summary>
        /// 移动端删除拜访计划
        /// </summary>
        /// <returns></returns>
        public override int DelCallPlanning(string billid, string DBName)
        {
            // Soft delete: both statements set app=1 rather than removing rows, on
            // CallPlanningInformation by CPIIdentification and on ArrangementDetailTB by
            // PDIdentification, from the same id list.
            StringBuilder sb = new StringBuilder();
            sb.Append(@"UPDATE dbo.CallPlanningInformation SET app=1 where CPIIdentification in (");
            sb.Append(ToSqlTextList(billid));
            sb.Append(@")");
            // The newline begins the second UPDATE, so both run as one batch through a single
            // ExecuteSql call.
            sb.Append(@"
UPDATE dbo.ArrangementDetailTB SET app=1 where PDIdentification in (");
            sb.Append(ToSqlTextList(billid));
            sb.Append(@")");

            return DBHelperSQLP.ExecuteSql(QueryPublicSQL.ReturnPublicSQLStringer(DBName, sb.ToString()));
        }
        /// <summary>
        /// 拜访计划详细列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid">登录ID</param>
        /// <param name="date">时间</param>
        /// <returns></returns>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // Matches one user's plans on exactly the given date. The same two values are escaped
            // again for the outer filter and the skip subquery, keeping count and page on one set.
            string where = string.Concat("r.UNIdentification=", "'", EscapeSqlText(loginid), "'", "and r.Date", "=", "'", EscapeSqlText(date), "'");

            count = DBHelperSQLP.CountLine(QueryPublicSQL.ReturnPublicSQLStringer(DBName, where));

            StringBuilder str = new StringBuilder();
            // Doctor grade, specialty and hospital name are looked up through the Doctors row
            // joined on DrGuId, so they are NULL when no doctor matches. The inner join to
            // UserInformation drops plans without a user row, and TableName is the constant
            // 'UserInformation' on every row.
            str.AppendFormat("select top " + pagesize + " r.DoctorHospitals,r.DrName as DrName,(select Grade from Grade where Id=DI.Seniority) as DRJobTitle,(select Specialty from Specialty where Id=DI.SpecialtyId) as DRPractice,(select Name from Hospital where Id=DI.HospitalId) as DoctorHospitals,u.UName,u.UNIdentification,r.HospitalDepartments,r.Date,r.TimeQuantum," +
                "r.State,r.AddrBookid,r.Remarks,r.PlanAim,r.Adress,r.CreatedTime1, r.CPIIdentification,ad.Name,dp.Pdate,'UserInformation' as TableName " +
                "from CallPlanningInformation r left join DailyPlan dp on dp.CPIIdentification=r.CPIIdentification inner join UserInformation u on u.UNIdentification = r.UNIdentification left join AddrBook as ad on ad.Id=r.AddrBookid left join Doctors as DI on DI.DCCIdentification = r.DrGuId " +
                "where r.Date='" + EscapeSqlText(date) + "' and r.UNIdentification='" + EscapeSqlText(loginid) +
                "' and r.CPIIdentification not in (select top " + page + " CPIIdentification from CallPlanningInformation where Date='" + EscapeSqlText(date) +
                "' and UNIdentification='" + EscapeSqlText(loginid) + "' order by CPIIdentification desc) order by r.CPIIdentification desc");

            return DBHelperSQLP.Query(QueryPublicSQL.ReturnPublicSQLStringer(DBName, str.ToString()));
        }

        /// <summary>
        /// Turns a comma-separated string into quoted SQL literals. Each item is trimmed, loses one
        /// pair of surrounding single quotes when longer than one character, then passes through
        /// EscapeSqlText and is wrapped in quotes. For "'a', b" this gives 'a','b' when
        /// EscapeSqlText leaves them unchanged. Null returns an empty string, while an empty string
        /// yields the single literal ''.
        /// </summary>
        private static string ToSqlTextList(string values)
        {
            if (values == null)
                return string.Empty;
            return string.Join(",", values.Split(',')
                .Select(v => v.Trim())
                .Select(v => v.Length > 1 && v.StartsWith("'") && v.EndsWith("'") ? v.Substring(1, v.Length - 2) : v)
                .Select(v => string.Concat("'", EscapeSqlText(v), "'")));
        }
    }
}
