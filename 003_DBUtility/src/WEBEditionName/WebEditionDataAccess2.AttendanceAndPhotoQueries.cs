/*
 * Builds SQL text for department, employee, user and device-registration lookups and runs it
 * through DbHelperSQL against a database chosen by name, returning the first result table, a
 * scalar, a status string or a flag. Filters come from a selector string ("1" or "2") plus a
 * condition value. SqlTextOrEmpty doubles quotes in condition values before they are placed inside
 * quoted SQL literals. The device-registration queries ignore their DbName argument and always use
 * the "van32" database. Most attendance and photo members return a fixed value: an empty table,
 * true, 0 or "".
 */
using System;
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        #region 基础接口配置

        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            // The array elements are joined with no separators, so parid "5", page 0 and pagesize
            // 10 give "ZZJG5pagerecordcount1condition10id, fullname, orderindex, '' as ImageUrl"
            // as the query text.
            object[] parms = { "ZZJG", parid, "pagerecordcount", page + 1, "condition", page + pagesize, "id, fullname, orderindex, '' as ImageUrl" };
            string sql = string.Concat(parms);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
        }
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string sql = "";
            // parid is placed as given inside IN ( ... ), so it must already be a comma-separated
            // list of codes. The trailing {0}{1} appends the empty sql, which adds nothing.
            sql = string.Format(@"SELECT COUNT(1) AS count FROM b_Department WHERE CompanyCode IN ( {0} ){1}", parid, sql);
            return Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sql));
        }

        /// <summary>
        /// Only one filter is kept: a non-empty name or ID condition replaces the department filter
        /// rather than being added to it.
        /// </summary>
        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            string wTiaojian = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                // A non-numeric parid makes Convert.ToInt32 throw. "0" leaves the employee list
                // unfiltered by department.
                if (Convert.ToInt32(parid) != 0)
                {
                    // treeid holds comma-wrapped ancestor ids, so parid 7 matches any department
                    // whose path contains ",7,", including the department itself if its own id is
                    // on the path.
                    wTiaojian = string.Format(@" AND DepartmentID IN (SELECT id FROM b_Department WHERE treeid LIKE '%,{0},%') ", parid);
                }
            }
            else
            {
                wTiaojian = " AND  dispdeptlayer like '%%' ";
            }
            if ("2".Equals(aSel))
            {
                // A null condition passes this check, and SqlTextOrEmpty then turns it into an
                // empty literal, giving Name = ''.
                if (!"".Equals(aCondition))
                {
                    wTiaojian = string.Format(@" AND Name = '{0}'", SqlTextOrEmpty(aCondition));
                }
            }
            else if ("1".Equals(aSel))
            {
                if (!"".Equals(aCondition))
                {
                    wTiaojian = string.Format(@" AND ID = '{0}' ", SqlTextOrEmpty(aCondition));
                }
            }
            string sql = string.Format(@"select ID,Name from b_Employee where pid>0 and IsStop=0 {0}", wTiaojian);
            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
        }


        #endregion

        #region 定制接口

        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            string wTiaojian = string.Empty;
            // Any other selector adds no WHERE clause, so every row of b_Employee is returned.
            if ("1".Equals(aSel))
            {
                wTiaojian = string.Format(@" WHERE ID = '{0}'", SqlTextOrEmpty(aCondition));
            }
            else if ("2".Equals(aSel))
            {
                wTiaojian = string.Format(@" WHERE Name = '{0}'", SqlTextOrEmpty(aCondition));
            }
            string sql = string.Format(@"SELECT ID,Name FROM [b_Employee] {0}", wTiaojian);

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
        }
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            string wTiaojian = string.Empty;
            if ("1".Equals(aSel))
            {
                wTiaojian = string.Format(@" And A.Pid in ('{0}')", SqlTextOrEmpty(aCondition));
            }
            else if ("2".Equals(aSel))
            {
                // aCondition "li" becomes LIKE '%li%', a substring match on the full name.
                wTiaojian = string.Format(@" And A.FullName Like '%{0}%'", SqlTextOrEmpty(aCondition));
            }

            // The C subquery builds, per UserCode, a comma list of role ids. STUFF removes the
            // leading comma, so roles 3 and 5 give "3,5".
            string sql = String.Format(@"
SELECT A.Pid AS UserCode,A.FullName,B.FullName AS DepartName,A.ICCard,A.SFMiMa,C.Roles,A.Phone,A.HuoJiHaoMa
FROM s_User AS A
LEFT JOIN b_Department AS B ON A.DepartmentID=B.ID
LEFT JOIN 
(SELECT UserCode, 
STUFF((SELECT ',' + cast(b.RoleID as varchar(30)) 
FROM SS_user_Roles AS b WHERE cast(b.UserCode as int) = a.pid for xml path('')),1,1,'') as roles FROM SS_user_Roles AS a
GROUP BY UserCode) AS C ON A.Pid=C.UserCode
WHERE IsStop=0{0}", wTiaojian);

            // strWhere is appended directly after the IsStop=0 condition, so it must start with a
            // connector such as " AND ...". A null strWhere appends nothing because of the ??
            // fallback.
            if (!"".Equals(strWhere))
            {
                sql = string.Format(@"{0}{1}", sql, strWhere ?? "");
            }

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Returns a new empty table and leaves count as the caller passed it.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }
        public override int GetWorkDay(string DBName)
        {
            return 0;
        }
        public override bool ifdate(string weeks, string DBName)
        {
            return true;
        }
        public override bool ifweeks(string weeks, string DBName)
        {
            return true;
        }

        public override string Week(string days)
        {
            string[] weekDays = { "星期天", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            // The DayOfWeek value serves as the index: Sunday is 0 and maps to the first entry. A
            // string that is not a date makes Convert.ToDateTime throw.
            return weekDays[Convert.ToDateTime(days).DayOfWeek.GetHashCode()];
        }

        public override string GetZHOUQI(string DBName)
        {
            return "";
        }


        /// <summary>
        /// Returns an empty table without touching count.
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            return new DataTable();
        }
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            return new DataTable();
        }

        public override string ifdatecount(string weeks, string DBName)
        {
            return "";
        }
       
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            return true;
        }

        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            return new DataTable();
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            return new DataTable();
        }

        public override DataTable ImageType(string DBName)
        {
            return new DataTable();
        }
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            return true;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            return true;
        }

        public override bool IsImgType(string typename, string DBName)
        {
            return true;
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            return true;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            return true;
        }

        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            return new DataTable();
        }
        #region 需求验证
        /// <summary>
        /// 设备最大注册数量
        /// </summary>
        public override DataTable GetWLTUserRegisterInfo(string DbName) {
            // Counts machine_code rows in the van32 database, whatever DbName is.
            string sql = "select  top 1 count(1) as regcounts,sys_basic_inf_id from van32.[dbo].[machine_code]";
            return DbHelperSQL.getDataBase("van32").Query(sql).Tables[0];
        }
        /// <summary>
        /// 设备注册列表
        /// </summary>
        public override DataTable GetRegisteList(string VirualName, string DbName)
        {
            // With no virtual name, the 1=2 condition keeps the column layout but returns no rows.
            string pidis;
            if (!string.IsNullOrEmpty(VirualName))
            {
                pidis = string.Format(@" and users.email='{0}'", SqlTextOrEmpty(VirualName));
            }
            else
            {
                pidis = " and 1=2 ";
            }
            // The status column maps ischeck 0 to pending and 1 to approved; any other value,
            // including NULL, falls to the rejected label.
            string sql = string.Format(@"select MachineCode 设备号,users.name 坐席,case ischeck when 0 then '待审核' when 1 then '审核通过' else '审核拒绝' end as 审核状态 FROM van32.dbo.machine_code 
left join newoa.dbo.users as users on van32.dbo.machine_code.pid=users.pid where 1=1 {0}", pidis);
            return DbHelperSQL.getDataBase("van32").Query(sql).Tables[0];
        }
        public override string GetIfRegister(string DbName)
        {
            string flay = "";
            string tijiao = "select ischeck FROM machine_code";
            // Only a first ischeck value of "1" leads on to reading the table; otherwise the
            // result stays "".
            if (Convert.ToString(DbHelperSQL.getDataBase("van32").GetSingle(tijiao, 0)) == "1")
            {
                string sql1 = "select * FROM machine_code";
                DataTable DT = DbHelperSQL.getDataBase("van32").Query(sql1).Tables[0];
                if (DT.Rows.Count > 0)
                {
                    // A blank IsCheck on the first row yields the registered label; any other
                    // value yields the pending label.
                    if (DT.Rows[0]["IsCheck"].ToString().Trim() == "")
                    {
                        flay = "已註冊";
                    }
                    else
                    {
                        flay = "待审核";
                    }                
                }
            }
            return flay;
        }
        /// <summary>
        /// 判断提交状态 
        /// </summary>
        public override string GetTijiao(string DbName)
        {  
            string flay = "";
            string sql = "select ischeck FROM machine_code";
            // The same query is run again for each comparison; its first row and column decide
            // between "1", "2" and "".
            if (DbHelperSQL.getDataBase("van32").Query(sql).Tables[0].Rows.Count > 0)
            {
                if (DbHelperSQL.getDataBase("van32").Query(sql).Tables[0].Rows[0][0].ToString() == "1")
                {
                    flay = "1";
                }
                else if (DbHelperSQL.getDataBase("van32").Query(sql).Tables[0].Rows[0][0].ToString() == "2")
                {
                    flay = "2";
                }
                else
                {
                    flay = "";
                }
            }
            return flay;
        }
        /// <summary>
        /// 判断设备是否已注册
        /// </summary>
        public override bool GetRegister(string DbName)
        { 
            int i = 0;
            // Any row in machine_code counts as registered, whatever its check state.
            i = DbHelperSQL.getDataBase("van32").Query("SELECT * FROM machine_code").Tables[0].Rows.Count;
            if(i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Doubles single quotes so the value stays inside the surrounding '...' literal: "a'b"
        /// becomes "a''b". Null becomes an empty string.
        /// </summary>
        private static string SqlTextOrEmpty(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}
