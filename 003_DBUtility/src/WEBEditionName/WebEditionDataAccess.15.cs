namespace DBUtility.WEBEditionName
{
    using System;
    using DBUtility;
    using System.Data;
    using System.Text;
    using ResourceStrings = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;

    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            StringBuilder strTemp = new StringBuilder();
            string str = empore;
            char[] separator = new char[1];
            separator[0] = '~';
            string[] strArray = str.Split(separator);
            if (!string.IsNullOrEmpty(OperationType) && (OperationType == "insert"))
            {
                strTemp.Append(string.Format("Insert into Userinfo (SysType,LoginID,Password,empore,Name,Emps,loginset,Comment,CreatedOn) values ({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}');", new object[] { SysType, EscapeSqlText(LoginID), EscapeSqlText(LoginName), EscapeSqlText(strArray[0]), EscapeSqlText(strArray[1]), EscapeSqlText(PassWord), EscapeSqlText(strArray[2]), EscapeSqlText(strArray[3]), EscapeSqlText(loginset), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"), EscapeSqlText(Comment) }));
                strTemp.Append(string.Format("Update userinfo set role='{0}'  where LoginID ='{1}';", EscapeSqlText(LoginID), EscapeSqlText(LoginID)));
                strTemp.Append(string.Format(ResourceStrings.GetString(29770) + EscapeSqlText(LoginID) + "','" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + ResourceStrings.GetString(29924)));
            }
            else if (!string.IsNullOrEmpty(OperationType) && (OperationType == "update"))
            {
                strTemp.Append(ResourceStrings.GetString(65794) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(65901) + EscapeSqlText(LoginID) + ResourceStrings.GetString(65996) + EscapeSqlText(LoginName) + ResourceStrings.GetString(66023) + EscapeSqlText(strArray[0]) + ResourceStrings.GetString(28025) + EscapeSqlText(strArray[1]) + ResourceStrings.GetString(66046) + EscapeSqlText(strArray[2]) + ResourceStrings.GetString(28050) + EscapeSqlText(strArray[3]) + ResourceStrings.GetString(66071) + EscapeSqlText(PassWord) + ResourceStrings.GetString(26393) + EscapeSqlText(Comment) + ResourceStrings.GetString(66098) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(66133) + EscapeSqlText(LoginID) + ResourceStrings.GetString(66214) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(66249) + EscapeSqlText(LoginID) + ResourceStrings.GetString(66334) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(66369) + EscapeSqlText(LoginID) + ResourceStrings.GetString(66334) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(66454) + EscapeSqlText(LoginID) + ResourceStrings.GetString(66334) + EscapeSqlText(LoginID) + ResourceStrings.GetString(16124));
                strTemp.Append(ResourceStrings.GetString(66539) + EscapeSqlText(LoginID) + ResourceStrings.GetString(66630) + EscapeSqlText(LoginID) + ResourceStrings.GetString(22679));
            }
            return UHelper.ExecuteNonQuerySQl(DBHelperBase.DBType(DBName), strTemp.ToString());
        }
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            string cmdText = "select count(*) from (\r\n\r\n\r\n                    select a.POLICENO,a.CLASSCODE,a.COMCODE,a.MAKEDATE,a.NAME,a.CHECKDATE,b.remark,f.userName from (\r\n\r\n                    Select F.POLICENO,cc.CLASSCODE,A.COMCODE,MAKEDATE,  NAME,CHECKDATE   FROM mdm_f_checkin F LEFT JOIN P_CAR_POLIDB A ON A.POLICENO =F.POLICENO LEFT  JOIN p_case_idcheck C ON C.POLICENO = F.POLICENO  LEFT JOIN p_case_name D ON D.POLICENO = F.POLICENO    LEFT JOIN p_case_label E ON E.POLICENO =F.POLICENO  left join p_endorse_idb endo on endo.policeno = f.policeno  INNER JOIN CLASSCODE CC ON CC.ClASSIFLY =FLAG  WHERE  isautoDeal='0' and endo.policeno is null and substr(summary_state,5,1)='1' and classifly='1' and cc.classcode in ('21','22','23')   order by MAKEDATE desc ) a         left join\r\n                            (select * from (select policeno,remark,print_time,rank() over(partition by policeno order by print_time desc) as rankId  from (\r\n                            select *from p_certify_idb where printnum>1  union\r\n                            select *from p_print_idb where printnum>1 and POLICENO not in (select POLICENO from p_certify_idb) and substr(printnum,0,1) != 'F') tab1 \r\n                            )where rankId=1)b on a.policeno = b.policeno left join\r\n                            (select * from (select fd.policeno,fd.inseruserid,User_Name as userName ,rank() over(partition by fd.policeno order by ExecDate desc) as rankId  from aic_filedispatch fd left join AIC_DEFAULT.aic_userinfo su on fd.inseruserid = su.User_ID) where rankId=1) f on a.policeno = f.policeno\r\n                            where a.POLICENO in( \r\n                            SELECT POLICENO FROM AIC_FORMULAINFOA WHERE 1=1 and packageid not in ('YAPjiekou00001','YAPjzp0001','nightyap001','dayYAP001')   AND INNERFLAG=0 \r\n                            AND INNERREMARK NOT LIKE '%1704%'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'VQR8')='0'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'vr07')='1' and REVIEWERROR='0' and\r\n                                (GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0' or ('5500003' = COMCODEA and GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0'))\r\n                                AND INSUREDFLAG='00' AND PA='0' AND FARMERFLAG='00'\r\n                                AND CURRENCY='CNY'\r\n                                AND PAYINTERVAL<=1\r\n                                AND ( CODETYPE IN ('0202','0204') OR CODETYPE IN ('0201','0203') AND GETEXTENDVALUE(EXTENDHEAD,'VQR9')='0')\r\n                                AND USERCODE IN ('test0001', 'hnprod01', 'lnwshzc001')\r\n                            )\r\n                                AND POLICENO LIKE '4406%%'   order by a.MAKEDATE  desc\r\n                                )";
            count = Convert.ToInt32(CheckAbnormalHelper.GetRecordCount(DBHelperBase.DBType(DBName), cmdText));
            StringBuilder sber = new StringBuilder();
            sber.Append(string.Format(" select m.* from ( select rownum, * from (select a.POLICENO,a.CLASSCODE,a.COMCODE,a.MAKEDATE,a.NAME,a.CHECKDATE,b.remark,f.userName from (\r\n\r\n\r\n          Select F.POLICENO,cc.CLASSCODE,A.COMCODE,MAKEDATE,  NAME,CHECKDATE   FROM mdm_f_checkin F LEFT JOIN P_CAR_POLIDB A ON A.POLICENO =F.POLICENO LEFT  JOIN p_case_idcheck C ON C.POLICENO = F.POLICENO  LEFT JOIN p_case_name D ON D.POLICENO = F.POLICENO    LEFT JOIN p_case_label E ON E.POLICENO =F.POLICENO  left join p_endorse_idb endo on endo.policeno = f.policeno  INNER JOIN CLASSCODE CC ON CC.ClASSIFLY =FLAG  WHERE  isautoDeal='0' and endo.policeno is null and substr(summary_state,5,1)='1' and classifly='1' and cc.classcode in ('21','22','23')   order by MAKEDATE desc ) a         left join\r\n                            (select * from (select policeno,remark,print_time,rank() over(partition by policeno order by print_time desc) as rankId  from (\r\n                            select *from p_certify_idb where printnum>1  union\r\n                            select *from p_print_idb where printnum>1 and POLICENO not in (select POLICENO from p_certify_idb) and substr(printnum,0,1) != 'F') tab1 \r\n                            )where rankId=1)b on a.policeno = b.policeno left join\r\n                            (select * from (select fd.policeno,fd.inseruserid,User_Name as userName ,rank() over(partition by fd.policeno order by ExecDate desc) as rankId  from aic_filedispatch fd left join AIC_DEFAULT.aic_userinfo su on fd.inseruserid = su.User_ID) where rankId=1) f on a.policeno = f.policeno\r\n                            where a.POLICENO in( \r\n                            SELECT POLICENO FROM AIC_FORMULAINFOA WHERE 1=1 and packageid not in ('YAPjiekou00001','YAPjzp0001','nightyap001','dayYAP001')   AND INNERFLAG=0 \r\n                            AND INNERREMARK NOT LIKE '%1704%'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'VQR8')='0'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'vr07')='1' and REVIEWERROR='0' and\r\n                                (GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0' or ('5500003' = COMCODEA and GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0'))\r\n                                AND INSUREDFLAG='00' AND PA='0' AND FARMERFLAG='00'\r\n                                AND CURRENCY='CNY'\r\n                                AND PAYINTERVAL<=1\r\n                                AND ( CODETYPE IN ('0202','0204') OR CODETYPE IN ('0201','0203') AND GETEXTENDVALUE(EXTENDHEAD,'VQR9')='0')\r\n                                AND USERCODE IN ('test0001', 'hnprod01', 'lnwshzc001')\r\n                            )\r\n                                AND POLICENO LIKE '4406%%'   order by a.MAKEDATE  desc\r\n                                )) m where rownum>={0} and rownum<={1} ", page + 1, page + pagesize));
            return ExecuteQuerySQL.GetSelectSQL(DBHelperBase.DBType(DBName), sber.ToString()).Tables[0];
        }
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder sber = new StringBuilder();
            sber.Append(" select a.POLICENO,a.CLASSCODE,a.COMCODE,a.MAKEDATE,a.NAME,a.CHECKDATE,b.remark,f.userName from (\r\n\r\n\r\n           Select F.POLICENO,cc.CLASSCODE,A.COMCODE,MAKEDATE,  NAME,CHECKDATE   FROM mdm_f_checkin F LEFT JOIN P_CAR_POLIDB A ON A.POLICENO =F.POLICENO LEFT  JOIN p_case_idcheck C ON C.POLICENO = F.POLICENO  LEFT JOIN p_case_name D ON D.POLICENO = F.POLICENO    LEFT JOIN p_case_label E ON E.POLICENO =F.POLICENO  left join p_endorse_idb endo on endo.policeno = f.policeno  INNER JOIN CLASSCODE CC ON CC.ClASSIFLY =FLAG  WHERE  isautoDeal='0' and endo.policeno is null and substr(summary_state,5,1)='1' and classifly='1' and cc.classcode in ('21','22','23')   order by MAKEDATE desc ) a         left join\r\n                            (select * from (select policeno,remark,print_time,rank() over(partition by policeno order by print_time desc) as rankId  from (\r\n                            select *from p_certify_idb where printnum>1  union\r\n                            select *from p_print_idb where printnum>1 and POLICENO not in (select POLICENO from p_certify_idb) and substr(printnum,0,1) != 'F') tab1 \r\n                            )where rankId=1)b on a.policeno = b.policeno left join\r\n                            (select * from (select fd.policeno,fd.inseruserid,User_Name as userName ,rank() over(partition by fd.policeno order by ExecDate desc) as rankId  from aic_filedispatch fd left join AIC_DEFAULT.aic_userinfo su on fd.inseruserid = su.User_ID) where rankId=1) f on a.policeno = f.policeno\r\n                            where a.POLICENO in( \r\n                            SELECT POLICENO FROM AIC_FORMULAINFOA WHERE 1=1 and packageid not in ('YAPjiekou00001','YAPjzp0001','nightyap001','dayYAP001')   AND INNERFLAG=0 \r\n                            AND INNERREMARK NOT LIKE '%1704%'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'VQR8')='0'\r\n                            AND GETEXTENDVALUE(EXTENDHEAD,'vr07')='1' and REVIEWERROR='0' and\r\n                                (GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0' or ('5500003' = COMCODEA and GETEXTENDVALUE(EXTENDHEAD , 'vr3c')='0'))\r\n                                AND INSUREDFLAG='00' AND PA='0' AND FARMERFLAG='00'\r\n                                AND CURRENCY='CNY'\r\n                                AND PAYINTERVAL<=1\r\n                                AND ( CODETYPE IN ('0202','0204') OR CODETYPE IN ('0201','0203') AND GETEXTENDVALUE(EXTENDHEAD,'VQR9')='0')\r\n                                AND USERCODE IN ('test0001', 'hnprod01', 'lnwshzc001')\r\n                            )\r\n                                AND POLICENO LIKE '4406%%' order by a.MAKEDATE  desc\r\n                                ");
            return ExecuteQuerySQL.GetSelectSQL(DBHelperBase.DBType(DBName), sber.ToString()).Tables[0];
        }
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder sber = new StringBuilder();
            sber.Append(" SELECT * FROM TIME_SPAN_AUTOCHECKIN ");
            return ExecuteQuerySQL.GetSelectSQL(DBHelperBase.DBType(DBName), sber.ToString()).Tables[0];
        }
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder sber = new StringBuilder();
            sber.Append(string.Format(@" UPDATE TIME_SPAN_AUTOCHECKIN SET TIME = '{0}' ", EscapeSqlText(tine)));
            return UHelper.ExecuteNonQuerySQl(DBHelperBase.DBType(DBName), sber.ToString());
        }

        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
