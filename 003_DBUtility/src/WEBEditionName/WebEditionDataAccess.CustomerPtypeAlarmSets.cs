/*
 * Reads and maintains per-customer part alarm settings, and exports customer records, by building
 * SQL text and running it through DbHelperSQLP against the database named by DBName.
 * GetCusPtypeAlarmSet first makes sure the customer has a TSysID row. It then links the matching
 * TPType rows to that row through TPTypeDet and returns the joined alarm-setting rows with a
 * computed flag. GetExcelPtypeStock appends optional filters to a fixed customer query.
 * UpdatePtypeAlarmSetValue picks one of three GFC_PType updates by a type code, and caller values
 * go through EscapeSqlLiteral before being placed inside quoted literals.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using Newtonsoft.Json;
using System.Web;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 获取客户物料报警设置
        /// </summary>
        /// <param name="btypeid">客户</param>
        /// <param name="ptypeid">配件</param>
        /// <param name="DBName">公司</param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // btypeid is escaped once here, and the escaped value is reused in every later
            // statement of this method, including the insert and both filter clauses.
            btypeid = EscapeSqlLiteral(btypeid);
            // Finds a TSysID TypeID already linked, through TPTypeDet, to a part record of this
            // customer whose StopStatus is 'FALSE'; only the first returned row is used.
            string strSql = string.Format("select SysID.TypeID from Hi_CMBV13Combination.dbo.TPType Ptype join Hi_CMBV13Combination.dbo.TPTypeDet PtypeDet on Ptype.PID = PtypeDet.PID join Hi_CMBV13Combination.dbo.TSysID SysID on PtypeDet.SysIDID = SysID.TypeID where Ptype.BTypeID = '{0}' and Ptype.StopStatus = '{1}'", btypeid, "FALSE");
            DataTable dt = DbHelperSQLP.Query(DBName, strSql).Tables[0];
            //如果某个客户下所有配件见异动表都不存在,自动创建记录
            string sysidid = string.Empty;
            // If such an id exists, it becomes the id under which new part links are added below.
            // Otherwise a new id from GetSysIDID is inserted into TSysID for this customer, so the
            // later TPTypeDet inserts always point at an existing row.
            if (dt.Rows.Count > 0)
            {
                sysidid = dt.Rows[0]["TypeID"].ToString();
            }
            else
            {
                sysidid = this.GetSysIDID();
                string[] strsql = new string[5];
                strsql[0] = "insert into Hi_CMBV13Combination.dbo.TSysID (TypeID, BTypeID) values ('";
                strsql[1] = sysidid;
                strsql[2] = @"', '";
                strsql[3] = btypeid;
                strsql[4] = "');";
                // For example, id A1 and customer C9 give: insert into ...TSysID (TypeID, BTypeID)
                // values ('A1', 'C9');
                strSql = (string.Concat(strsql));
                int i = DbHelperSQLP.ExecuteSql(DBName, strSql);
            }
            string resultstr = "";
            //Where 过滤客户
            if (!string.IsNullOrEmpty(btypeid))
            {
                // Keeps only rows whose SysID is not linked to any of this customer's own parts.
                // With an empty btypeid no filter is added, so the final select covers every
                // customer.
                resultstr = string.Format(" Where SysID.TypeID NOT IN (Select TypeID From Hi_CMBV13Combination.dbo.TSysID Where TypeID IN (SELECT SysIDID FROM Hi_CMBV13Combination.dbo.TPTypeDet Where PID in(SELECT PID FROM Hi_CMBV13Combination.dbo.TPType Where BTypeID = '{0}'{1}", btypeid, "))) ");
            }
            string where = string.Empty;
            string selectstr = string.Empty;
            // Without ptypeid the method reads the existing links and returns at once, adding no
            // new links.
            if (string.IsNullOrEmpty(ptypeid))
            {
                // t2.flag is 'Y' when the part's MaxQty, MinQty, MaxWarningDays and OutHibernate
                // are all 0 and MinWarningDays is at most 1, otherwise 'N'. Sorting by flag desc
                // puts 'Y' rows first, and rows with no GFC_PType match have a NULL flag, which
                // SQL Server sorts last in descending order.
                selectstr = string.Format(@"SELECT t2.flag,ptypedet.SysIDID,t1.btypeid,t2.ptypeid,alarmset.* FROM Hi_CMBV13Combination.dbo.TPType alarmset INNER JOIN Hi_CMBV13Combination.dbo.TPTypeDet ptypedet ON alarmset.pid = ptypedet.pid INNER JOIN Hi_CMBV13Combination.dbo.TSysID SysID ON ptypedet.SysIDID = SysID.TypeID LEFT JOIN (SELECT * FROM Hi_CMBV13Combination.dbo.GFC_CustomerInfo WHERE typeid = '' AND template = 'CustomerInfo') t1 ON t1.btypeid = alarmset.BTypeID LEFT JOIN (SELECT *,flag = CASE WHEN MaxQty = 0 and MinQty = 0 and MinWarningDays <= 1 and MaxWarningDays = 0 and OutHibernate = 0 THEN 'Y' ELSE 'N' END FROM Hi_CMBV13Combination.dbo.GFC_PType WHERE typeid = '14388861' AND template = 'PType') t2 ON t2.ptypeid = alarmset.ptypeid {0} ORDER BY t2.flag desc", resultstr);
                return DbHelperSQLP.Query(DBName, selectstr).Tables[0];
            }
            char[] strArr = new char[] { ',' };
            // ptypeid is a comma-separated list of entries shaped like customer|rest, and only the
            // text before the first '|' is read. An entry without '|' makes IndexOf return -1, so
            // Substring throws ArgumentOutOfRangeException.
            string[] strs = ptypeid.Split(strArr);
            for (int i = 0; i < strs.Length; i++)
            {
                string customer = EscapeSqlLiteral(strs[i].Substring(0, strs[i].IndexOf('|')));
                // Customer "0" adds a condition matching rows whose csource lacks a fixed marker
                // or whose BTypeID is 0. Any other value adds a csource LIKE match, and every
                // condition ends in "or". For example, "a|x,b|y" yields "t1.csource like '%a%' or
                // t1.csource like '%b%' or ".
                if (customer == "0")
                {
                    where += string.Format("(t1.csource not like '%1390500874233931934%' or Ptype.BTypeID='{0}') or ", 0);
                }
                else if (i == 0)
                {
                    where += string.Format("t1.csource like '%{0}%' or ", customer);
                }
                else
                { 
                    where += string.Format("t1.csource like '%{0}%' or ", customer);
                }
            }
            // The trailing "1 = 0" completes the dangling "or" without matching anything. The
            // query returns part PIDs that meet any condition and are not yet linked to a SysID
            // this customer owns in TSysID.
            string strSql2 = string.Format(@"Select Ptype.PID pid from Hi_CMBV13Combination.dbo.TPType Ptype LEFT JOIN (SELECT * FROM Hi_CMBV13Combination.dbo.GFC_CustomerInfo WHERE template = 'CustomerInfo') t1 ON t1.btypeid = Ptype.BTypeID where ({0} 1 = 0) and Ptype.PID not in (Select PID from Hi_CMBV13Combination.dbo.TPTypeDet where SysIDID in (Select TypeID from Hi_CMBV13Combination.dbo.TSysID where BTypeID = '{1}'))", where, btypeid);
            DataTable dt2 = DbHelperSQLP.Query(DBName, strSql2).Tables[0];
            // All inserts are concatenated into one batch and sent in a single ExecuteSql call;
            // when no PIDs are found, nothing is executed.
            if (dt2.Rows.Count > 0)
            {
                string insertSql = string.Empty;
                for (int j = 0; j < dt2.Rows.Count; j++)
                {
                    string[] insertArr = new string[6];
                    // Element 0 carries the batch built so far, so each pass appends one
                    // statement. For example, pids P1 and P2 under id A1 give " insert ... ('A1',
                    // 'P1');  insert ... ('A1', 'P2'); ".
                    insertArr[0] = insertSql;
                    insertArr[1] = " insert into Hi_CMBV13Combination.dbo.TPTypeDet (SysIDID, PID) values ('";
                    insertArr[2] = sysidid;
                    insertArr[3] = @"', '";
                    insertArr[4] = dt2.Rows[j]["pid"].ToString();
                    insertArr[5] = "'); ";
                    insertSql = string.Concat(insertArr);
                }
                int count = DbHelperSQLP.ExecuteSql(DBName, insertSql);
            }
            // This is the same query as the empty-ptypeid branch, run after the new links exist so
            // that they appear in the result.
            selectstr = string.Format(@"SELECT t2.flag,ptypedet.SysIDID,t1.btypeid,t2.ptypeid,alarmset.* FROM Hi_CMBV13Combination.dbo.TPType alarmset INNER JOIN Hi_CMBV13Combination.dbo.TPTypeDet ptypedet ON alarmset.pid = ptypedet.pid INNER JOIN Hi_CMBV13Combination.dbo.TSysID SysID ON ptypedet.SysIDID = SysID.TypeID LEFT JOIN (SELECT * FROM Hi_CMBV13Combination.dbo.GFC_CustomerInfo WHERE typeid = '' AND template = 'CustomerInfo') t1 ON t1.btypeid = alarmset.BTypeID LEFT JOIN (SELECT *,flag = CASE WHEN MaxQty = 0 and MinQty = 0 and MinWarningDays <= 1 and MaxWarningDays = 0 and OutHibernate = 0 THEN 'Y' ELSE 'N' END FROM Hi_CMBV13Combination.dbo.GFC_PType WHERE typeid = '14388861' AND template = 'PType') t2 ON t2.ptypeid = alarmset.ptypeid {0} ORDER BY t2.flag desc", resultstr);
            return DbHelperSQLP.Query(DBName, selectstr).Tables[0];
        }

        /// <summary>
        /// 导出客户物料报警设置
        /// </summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="cusid">客户ID</param>
        /// <param name="empid">负责人</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string sql = "";
            // Each non-empty argument appends an " and ..." clause, and null or empty ones are
            // skipped. StartTime is inclusive and EndTime exclusive on MakeDate.
            if (!string.IsNullOrEmpty(StartTime))
            {
                sql += string.Concat(" and Stock.MakeDate >= '", EscapeSqlLiteral(StartTime), "' ");
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                sql += string.Concat(" and Stock.MakeDate < '", EscapeSqlLiteral(EndTime), "' ");
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                sql += string.Concat(" and BType.BTypeDID = '", EscapeSqlLiteral(cusid), "' ");
            }
            if (!string.IsNullOrEmpty(empid))
            {
                sql += string.Concat(" and cus.STypeID = '", EscapeSqlLiteral(empid), "' ");
            }
            // GeographyCoordinates joins latitude and longitude with a comma, for example
            // "31.2,121.5".
            sb.Append("select EmpInfo.TypeFullName EmpName,Dict.TypeFullName DictName,Dict.TypeID,TypeName BType,cus1.BTypeID,Address,CSource,CITitle,Worktel,Billdate,Contact,USource1,USource2,USource3,USource4,USource5 ");
            sb.Append(",CCode,CIName,FixedAssets,WorkLog,StockDate,OutHibernaDate,cus.OrderBy,cus.Remarks Remark,DictLibDet.TypeName SalesStatName,IsVIP,MinAlarmday,MaxAlarmday,NeedCheckQty ");
            // The database name in each table reference is assembled by concatenation into
            // Hi_...Combination.
            sb.Append(",ExpectOutDate,(cus.Latitude+','+cus.Longitude) GeographyCoordinates,cus.Department from Hi_"+ "BELNORA" + "Combination.dbo.GFC_CustomerInfo cus inner join Hi_"+ "BELNORA" + "Combination.dbo.TBaseType BType on cus.BTypeID = BType.BTypeID left join Hi_"+ "BELNORA" + "Combination.dbo.TBaseTypeDet cus1 on cus1.BTypeID = BType.BTypeID left join Hi_"+ "BELNORA" + "Combination.dbo.GFC_SetDictionaryLibraryDetail DictLibDet on DictLibDet.TypeID = cus.ISalesStat ");
            sb.Append("left join Hi_"+ "BELNORA" + "Combination.dbo.GFC_SupplyInfo supp on supp.typeid = cus.SecondModule left join Hi_"+ "BELNORA" + "Combination.dbo.GFC_Dictionary Dict on Dict.TypeID = supp.ATypeID left join Hi_"+ "BELNORA" + "Combination.dbo.GFC_EmployeetProfile EmpInfo on cus.STypeID = EmpInfo.TypeID ");
            // The base filter keeps only customers whose CutOff and ChckOut are '0', and the
            // optional clauses built above follow it.
            sb.Append("where cus.BTypeID = BType.BTypeID and cus.CutOff = '0' and cus.ChckOut = '0' " + sql);
            return DbHelperSQLP.Query(DBName, sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改报警值
        /// </summary>
        /// <param name="btypeid">客户ID</param>
        /// <param name="fieldValue">原始库存</param>
        /// <param name="fieldValue2">安全库存</param>
        /// <param name="type">1.原始库存 2.安全库存 3.上次盘点库存数量</param>
        /// <param name="billnumberid">配件ID</param>
        /// <param name="DBName">公司</param>
        /// <returns></returns>
        public override int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName)
        {
            string strSql = "";
            // type selects the columns to set: "1" sets MinQty and MinWarningDays from fieldValue
            // and fieldValue2, "2" sets OrderBy, and "3" sets PTypePara. Only "1" reads
            // fieldValue2. In every case, rows are matched where Remarks equals btypeid and
            // OutHibernate equals billnumberid.
            if (type == "1")
            {
                string[] strArr = { "update Hi_" + "BELNORA" + "Combination.dbo.GFC_PType set MinQty = '", EscapeSqlLiteral(fieldValue), @"' , MinWarningDays = '", EscapeSqlLiteral(fieldValue2), @"' where Remarks = '", EscapeSqlLiteral(btypeid), @"' and OutHibernate = '", EscapeSqlLiteral(billnumberid), @"'" };
                strSql = string.Concat(strArr);
            }
            else if (type == "2")
            {
                string[] strArr = { "update Hi_" + "BELNORA" + "Combination.dbo.GFC_PType set OrderBy = '", EscapeSqlLiteral(fieldValue), @"' where Remarks = '", EscapeSqlLiteral(btypeid), @"' and OutHibernate = '", EscapeSqlLiteral(billnumberid), @"'" };
                strSql = string.Concat(strArr);
            }
            else if (type == "3")
            {
                string[] strArr = { "update Hi_" + "BELNORA" + "Combination.dbo.GFC_PType set PTypePara = '", EscapeSqlLiteral(fieldValue), @"' where Remarks = '", EscapeSqlLiteral(btypeid), @"' and OutHibernate = '", EscapeSqlLiteral(billnumberid), @"'" };
                strSql = string.Concat(strArr);
            }
            // For any other type, strSql stays empty and is still passed to ExecuteSql, whose
            // result is returned unchanged.
            return DbHelperSQLP.ExecuteSql(DBName, strSql);
        }
    }
}
