/*
 * Builds and runs two T-SQL reports of open payable balances, one summed and one line-level. Each
 * method first calls getUserPower, which can rewrite BNum and the PNum, KNum, ANum, SNum and ENum
 * members through ref. It then turns its filter arguments into SQL fragments, chooses column text
 * by the caller's identity, and appends one long statement to a StringBuilder. The statement
 * unions AP_OTHEROUGHT and HH_PURCHASEORDER account rows, computes settled and outstanding amounts
 * and day-based aging buckets, and groups the result. The text goes to CDBHelper.GetData against
 * the database that CDBHelper.GetDbNameById maps from DbName, and the method returns the resulting
 * DataTable.
 */
using Model;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;
using System.Data.OleDb;
using Newtonsoft;
using Newtonsoft.Json.Linq;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /// <summary>
        /// 业务员统计查询（总和）业务员选择查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">应付款类型（0，1，2，3，4，5，6，7）</param>
        /// <param name="BTypeID_">应收款业务员</param>
        /// <param name="j"></param>
        /// <param name="CountNub">累计金额</param>
        /// <param name="UserId">登录人</param>
        /// <param name="BNum">客户编码</param>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // Must run before the BNum test below: BNum is passed by ref, so the value tested
            // later is whatever getUserPower leaves in it, not necessarily the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // An empty table is handed to CDBHelper.GetData along with the SQL, and the method
            // returns what that call returns.
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // sqlBD and sqlV become column text spliced into the select lists. sqlWhere is
            // appended after existing conditions in several places, so it always starts with "and"
            // or " AND".
            string sqlBD = "";
            string sqlV = "";
            string sqlWhere = "";
            // STypeID_ must not be null, because calling ToString on null throws
            // NullReferenceException. A blank value falls back to the fixed two-id filter.
            if (STypeID_.ToString().Trim() == "")
            {
                sqlWhere = @"and T.STypeID in (1325108,472134)";
            }
            else
            {
                string STypeID = STypeID_;
                char[] separator = new char[] { ',' };
                // Split keeps empty entries, so "5," yields two items, the second one empty, and
                // takes the multi-value branch.
                string[] STypeIDs = STypeID.Split(separator);
                // A single value is placed between two fixed ids in one IN list.
                if (STypeIDs.Length == 1)
                {

                    sqlWhere = @"and T.STypeID  in (1325153," + SqlInList(STypeID_) + @",472134)";
                }
                else
                {
                    // Each value becomes its own IN condition, and the conditions are joined by
                    // AND. The parentheses balance across the loop: the first item opens one
                    // extra, middle items are neutral and the last item closes it. For "5,7" the
                    // text is " AND ((T.STypeID in (1325196,A,472134)) AND (T.STypeID in
                    // (1325241,B,1228787)))", where A and B are SqlInList's output for 5 and 7.
                    for (int i = 0; i < STypeIDs.Length; i++)
                    {
                        if (i == 0)
                        {
                            sqlWhere = sqlWhere + " AND ((" + "T.STypeID in (1325196," + SqlInList(STypeIDs[i]) + ",472134))";
                        }
                        else if (i == STypeIDs.Length - 1)
                        {
                            // The last item uses a different trailing id from the middle items and
                            // carries the closing parenthesis that the first item opened.
                            sqlWhere = sqlWhere + " AND (" + "T.STypeID in (1325241," + SqlInList(STypeIDs[i]) + ",1228787)))";
                        }
                        else
                        {
                            sqlWhere = sqlWhere + " AND (" + "T.STypeID in (1325241," + SqlInList(STypeIDs[i]) + ",472134))";
                        }
                    }


                }
            }


            // Two cases get the same schema-qualified column text: this exact UserId, or a BNum of
            // "0000" after getUserPower. Any other caller gets its own id as a quoted literal.
            if (UserId == "38804")
            {
                sqlBD = " hrpa90.STOCKAUX,";
                sqlV = @" hrpa90.AUXDATA,";
            }

            else if (BNum == "0000")
            {
                sqlBD = " hrpa90.STOCKAUX,";
                sqlV = @" hrpa90.AUXDATA,";
            }
            else
            {
                // Single quotes are doubled so the id stays inside one T-SQL string literal, and a
                // null UserId becomes an empty string. For example, a'b gives 'a''b', and sqlV is
                // the same literal with a leading comma.
                sqlBD = @"'" + (UserId ?? "").Replace("'", "''") + @"',";
                sqlV = @",'" + (UserId ?? "").Replace("'", "''") + @"',";
            }



            // j is overridden only when BTypeID_ is exactly "0"; otherwise the caller's j is used.
            // Both BTypeID_ and j are placed into the SQL text verbatim below.
            if (BTypeID_ == "0")
            {
                j = 3062;
            }

            // The period variables are declared inside the same text because a T-SQL variable
            // lives only for one batch. @finperiod gets the highest active iPeriod in the latest
            // year that has an active period, and the next line reads that period's day, month and
            // year.
            strSql.AppendLine(@" declare @finperiod as int,@begintday as int,@begintmonth as int,@begintyear as int ");
            strSql.AppendLine(@" select @finperiod=MAX(iPeriod) from GL_AccountPeriod where bisactive=1 and iYear=(select Max(iYear) from GL_AccountPeriod where bisactive=1) ");
            strSql.AppendLine(@" select @begintday=iDay,@begintmonth=iMonth,@begintyear=iYear from GL_AccountPeriod where iPeriod=@finperiod ");
            strSql.AppendLine(@" --代付账款 ");
            // The outer select returns one row per grouped voucher. It fills fixed empty
            // placeholder columns, rounds amounts to DECIMAL(18,2) and sets FVALEDITDT to today's
            // date in style 23, yyyy-mm-dd.
            strSql.AppendLine(@" select BUSDATE=CONVERT(nvarchar, T.DATE, 23),T.VOUCHNO,VOUCHCLASS=T.TYPE,SOURCEVOUCHCODE='',VOUCHID=T.TEMPNO,  ");
            strSql.AppendLine(@" DEPTID=T.DEPCODE,DEPTNAME=T.DEPNAME,BILLCODE='',BPMFormSN='',STATUS=0,FISNVER=0, FCHECKNICKNAME='', FCHECKDATE='', ");
            strSql.AppendLine(@" CPCODE,XM='', FCREATORNAME= T.COPERATOR,BPCODE='',BNAME='',ITEM='',FVALEDITDT=CONVERT(nvarchar,GETDATE(),23),  ");
            // NOVER1 and NOVER2 split outstanding amounts by whether U's year-plus-period sum
            // equals or precedes @begintyear+@begintmonth, with the values added as plain
            // integers. NOVER3 sums only negative outstanding amounts. A CASE without ELSE yields
            // NULL, which SUM skips, so a group with no match gives NULL rather than 0.
            strSql.AppendLine(@" TOTAL=CONVERT(DECIMAL(18,2),SUM(T.TOTAL)),HAS=CONVERT(DECIMAL(18,2),SUM(T.HAS)),NOVER=CONVERT(DECIMAL(18,2),SUM(T.NOTSUM)),  " +
                @" NOVER=CONVERT(DECIMAL(18,2),SUM(T.NOTSUM)),NOVER1= CONVERT(DECIMAL(18,2),SUM( CASE WHEN U.m_iyear+U.m_iperiod  =  @begintyear+@begintmonth   THEN  T.NOVER  END)),  " +
                @" NOVER2=CONVERT(DECIMAL(18,2),SUM(CASE WHEN  U.m_iyear+U.m_iperiod < @begintyear+@begintmonth THEN T.NOVER END)), " +
                @" NOVER3=CONVERT(DECIMAL(18,2),SUM(CASE WHEN T.NOVER<0 THEN T.NOVER  END)), ");
            // Only negative bucket values are summed at this level; positive ones become NULL and
            // drop out. The sqlBD text follows as the next column.
            strSql.AppendLine(@" H0T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H0T<0 THEN H0T END)),H30T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H30T<0 THEN H30T END)), H60T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H60T<0 THEN H60T END)), H90T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H90T<0 THEN H90T END)), " + sqlBD + @" ");
            // COUNT is a subquery over hrpa90.AA_person that takes the first four characters of
            // BEGINDATE and BACKDATE as years, with BTypeID_ and j spliced into the arithmetic.
            strSql.AppendLine(@"(SELECT  BACKYEAR  - 1 " + BTypeID_ + @" + " + j + @" - BEGINYEAR + 1   from  (select LEFT(BEGINDATE, 4) as BEGINYEAR ,LEFT(BACKDATE, 4) as BACKYEAR  FROM hrpa90.AA_person) as T1) as COUNT" + sqlV + @" " + sqlWhere);
            strSql.AppendLine(@" FROM " + BTypeID_ + @" + " + j + @" ");
            // U maps each active 2015 period to a year and month. For example, iperiod 5 becomes
            // year 2014, period 6, and iperiod 14 becomes year 2015, period 2.
            strSql.AppendLine(@" (select CASE WHEN t.iperiod<=12 THEN 2014 ELSE 2015 END AS m_iyear,CASE WHEN t.iperiod<=12 THEN t.iperiod+1 ELSE t.iperiod-12 END AS m_iperiod from GL_AccountPeriod t where bisactive=1 and iYear=2015) U ");
            // The day count from BUSDATE to today places NOVER in one bucket: H0T for 0 or fewer
            // days, H30T for 1–30, H60T for 31–60, H90T for 61–90, K0T for 91–365, K1T for
            // 366–730, K2T for 731–1095 and K3T for over 1095. Outside its range, each bucket adds
            // its ELSE column instead. A row 45 days old puts NOVER into H60T.
            strSql.AppendLine(@" LEFT JOIN (SELECT " + sqlBD + @" CPCODE=T.CPCODE,XM=t3.cInvName,H0T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=0 THEN NOVER ELSE H0T END), ");
            strSql.AppendLine(@" H30T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=30 AND DATEDIFF(dd,BUSDATE,GETDATE())>0 THEN NOVER ELSE H30T END), ");
            strSql.AppendLine(@" H60T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=60 AND DATEDIFF(dd,BUSDATE,GETDATE())>30 THEN NOVER ELSE H60T END), ");
            strSql.AppendLine(@" H90T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=90 AND DATEDIFF(dd,BUSDATE,GETDATE())>60 THEN NOVER ELSE H90T END), ");
            strSql.AppendLine(@" K0T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=365 AND DATEDIFF(dd,BUSDATE,GETDATE())>90 THEN  NOVER ELSE  OVER360   END), ");
            strSql.AppendLine(@" K1T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=730 AND DATEDIFF(dd,BUSDATE,GETDATE())>365 THEN  NOVER ELSE  OVER720  END),  ");
            strSql.AppendLine(@" K2T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=1095 AND DATEDIFF(dd,BUSDATE,GETDATE())>730 THEN NOVER ELSE OVER1065 END),  ");
            // In the inner sums, TOTAL is FCMONEY, and HAS is the whole FCMONEY when ACHECK is
            // '1', otherwise FSETTLEMONEY. NOVER is the difference. With FCMONEY 100 and
            // FSETTLEMONEY 40, ACHECK '0' gives HAS 40 and NOVER 60, while ACHECK '1' gives HAS
            // 100 and NOVER 0. NOVER1 here is month*100+year, so month 3 of 2015 gives 2315.
            strSql.AppendLine(@" K3T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())>1095 THEN NOVER ELSE  OVER1065 END),TOTAL=SUM(TOTAL),HAS=SUM(HAS),NOVER=SUM(NOVER),  " +
                @" NOTSUM=SUM (NOVER), " +
                @" NOVER1=MONTH(T.BUSDATE)*100+YEAR(T.BUSDATE),DEPCODE=MDEPCODE,DEPNAME=T3.cDepName,TYPE=T2.VCHNAME,TEMPNO=T.VOUCHNO  " +
                @" ,COPERATOR=T.COPERATOR,DATE=T.BUSDATE,UNITCODE=T.UNITCODE,STypeID=T.STypeID from " +
                @" (SELECT BUSDATE,Entry.INVCODE as CPCODE,MDEPCODE=T0.DEPCODE,T0.UNITCODE,STypeID,COPERATOR=T0.DEPCODE,VOUCHID= T0.VOUCHID,VOUCHNO,TYPE=T0.TYPE,TOTAL=SUM(FCMONEY), " +
                @" HAS=SUM(CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END)  " +
                @" OVER360=SUM(FCBALANCE), " +
                @" OVER720=SUM(FCBALANCE),OVER1065=SUM(FCBALANCE), " +
                @" NOVER=SUM(FCMONEY-  (CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END)), " +
                @" TEMPNO=T0.CCODE " +
                @" from " +
                @" (SELECT VOUCHID=V.ID,D.BUSDATE,BTYPEID=V.BTypeID,STypeID=V.STypeID,MDEPCODE=V.DEPTID, UNITCODE=V.UNITCODE,D.VOUCHNO, " +
                @" TYPE=E.VCHNAME,HAS=FSETTLEMONEY,NOHAS=D.FCMONEY-FSETTLEMONEY,TOTAL=D.FCMONEY,COPERATOR=RTRIM(LTRIM(MTS.cPersonName)),CUSCODE=D.CUSCODE,TEMPNO=V.CCODE " +
                @" FROM AP_OTHEROUGHT AS V " +
                @" left join (select cbTypecode BTypeCode,cBTypeName=cBTypeName,iBTypeID from hrpa90.dbo.bd_bCUSTOMERType ) T2 on V.BTypeId=T2.iBTypeId " +
                @" LEFT JOIN AP_OTHEROUGHTACCOUNT AS D ON D.ID=V.ID " +
                @" LEFT JOIN (SELECT USERID,VCODE,VCHNAME FROM sys_vouchers WHERE SYSID='NC') AS E " +
                @" ON V.CVOUCHTYPECODE=E.VCODE AND D.USERID=E.USERID " +
                @" LEFT JOIN (SELECT DEPCODE,CUSCODE,cUserDefine1 FROM bd_cusdepot) AS N " +
                @" ON D.CUSCODE=N.CUSCODE AND V.DEPTID=N.DEPCODE " +
                @" WHERE D.FCMONEY<>0 " + sqlWhere);
            // UNION ALL keeps duplicate rows from both sources. Both branches keep only rows with
            // nonzero FCMONEY and colsed '0', and both append sqlWhere.
            strSql.AppendLine(@" and colsed='0' " +
                @" UNION ALL ");
            // The second source is HH_PURCHASEORDER, with voucher names from sys_vouchers rows of
            // SYSID 'ERP'. Its columns line up by position with the first branch, so its DEPTID
            // takes BTypeID and its COPERATOR takes DEPTID.
            strSql.AppendLine(@" SELECT BUSDATE,INVCODE,DEPTID=V.BTypeID,UNITCODE,STypeID,COPERATOR=V.DEPTID,VOUCHID= V.ID,VOUCHNO,TYPE=V.CVOUCHTYPECODE,TOTAL=SUM(FCMONEY), ");
            strSql.AppendLine(@" HAS=SUM(CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END) " +
                @" OVER360=SUM(FCBALANCE), " +
                @" OVER720=SUM(FCBALANCE),OVER1065=SUM(FCBALANCE), ");
            strSql.AppendLine(@" NOVER=SUM(FCMONEY-  (CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END)), " +
                @" TEMPNO=V.CCODE " +
                @" FROM HH_PURCHASEORDER AS V " +
                @" LEFT JOIN HH_PURCHASEORDERACCOUNT  AS D ON D.ID=V.ID LEFT JOIN " +
                @" (SELECT USERID,VCODE,VCHNAME FROM sys_vouchers WHERE SYSID='ERP')AS E " +
                @" ON V.CVOUCHTYPECODE=E.VCODE AND V.USERID=E.USERID ");
            strSql.AppendLine(@" WHERE D.FCMONEY<>0 " + sqlWhere);
            strSql.AppendLine(@" and colsed='0' ) T ");
            // These lookup joins add inventory names, warehouse names and customer rows. LEFT JOIN
            // keeps unmatched rows, with NULLs in the looked-up columns.
            strSql.AppendLine(@" LEFT JOIN " +
                @" (SELECT iInvceCode,cInvName FROM hrpa90.dbo.bd_inventory) T3 ON T.CPCODE=T3.iInvceCode ");
            strSql.AppendLine(@" LEFT JOIN" +
                @" (SELECT cWhCode,cWhName FROM bd_cwh) T2 ON T.MDEPCODE=T2.cWhCode ");
            strSql.AppendLine(@" LEFT JOIN " +
                @" (select cbCUSCode CUSCode,cCUSName=cCUSName,iCUSID from hrpa90.dbo.bd_CUSTOMER ) T1 ON T.BTYPEID=T1.iCUSID ");
            // The department join is inner, so rows without a matching cDepCode are dropped.
            strSql.AppendLine(@" inner JOIN " + sqlWhere);
            strSql.AppendLine(@" (SELECT cDepCode,cDepName FROM bd_cdepart) T3 ON T.BTYPEID=T3.cDepCode ");
            // Keeps only open items, where TOTAL differs from HAS, dated up to @finterdate,
            // followed by BTypeID_ verbatim.
            strSql.AppendLine(@" where TOTAL <> HAS   and T.BUSDATE<=@finterdate " + BTypeID_ + @" ");
            // The inner GROUP BY works per voucher line; the outer one then folds those rows per
            // product, operator, department, type and voucher.
            strSql.AppendLine(@" GROUP BY STypeID,VOUCHID,VOUCHNO,TYPE,CPCODE,T3.cInvName,UNITCODE,BTYPEID,MDEPCODE,VOUCHID,BUSDATE,T.COPERATOR,T.TEMPNO,T.DEPCODE,T.DEPNAME,T.CCODE ");
            strSql.AppendLine(@" )T GROUP BY T.CPCODE,T.XM,T.COPERATOR,T.DEPCODE,T.DEPNAME,T.TYPE,T.VOUCHNO,UNITCODE,BUSDATE,T.TEMPNO ");
            // BTypeID_ is appended twice after the final GROUP BY, so the statement ends with
            // whatever it holds.
            strSql.AppendLine(@" " + BTypeID_ + @" " + BTypeID_ + @" ");
            // GetDbNameById maps the DbName id to the database that the query runs against.
            return CDBHelper.GetData(CDBHelper.GetDbNameById(DbName), strSql.ToString(), dt);
        }




        /// <summary>
        /// 业务员统计查询（明细）业务员选择查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_">应付款类型（0，1，2，3，4，5，6，7）</param>
        /// <param name="BTypeID_">应收款业务员</param>
        /// <param name="j"></param>
        /// <param name="UserId">登录人</param>
        /// <param name="BNum">客户编码</param>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // This is the same permission load as in the summed report, and the BNum tested below
            // is the value getUserPower leaves in it.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string sqlBD = "";
            string sqlV = "";
            string sqlUser = "";
            // sqlUser holds the "='id'," text appended right after sqlWhere in the final WHERE. It
            // stays empty for the two privileged cases.
            string sqlWhere = "";

            // Unlike the summed report, this filter is built from BTypeID_. "0" gives the fixed
            // six-id list, and any other value adds SqlInList(BTypeID_) to that list.
            if (BTypeID_ == "0")
            {
                sqlWhere = @"and T.STypeID in (1325108,1325153,1325196,1325241,472134,1228787)";
            }
            else
            {
                sqlWhere = @"and T.STypeID  in (1325108,1325153,1325241,1325196,1325241,472134,1228787," + SqlInList(BTypeID_) + @")";
            }



            // The identity split matches the summed report, except that other callers get an empty
            // literal in sqlBD and their quoted id in both sqlV and sqlUser.
            if (UserId == "38804")
            {
                sqlBD = " hrpa90.STOCKAUX,";
                sqlV = @" hrpa90.AUXDATA,";
            }
            else if (BNum == "0000")
            {
                sqlBD = " hrpa90.STOCKAUX,";
                sqlV = @" hrpa90.AUXDATA,";
            }
            else
            {
                sqlBD = @" '',";
                // Quotes are doubled and a null id is read as empty, as in the summed report. For
                // example, a'b becomes ='a''b', in sqlUser.
                sqlUser = @"='" + (UserId ?? "").Replace("'", "''") + @"',";
                sqlV = @"'" + (UserId ?? "").Replace("'", "''") + @"',";
            }
            strSql.AppendLine(@"  --代付账款 ");
            // The output columns match the summed report, except that VOUCHID comes from T.VOUCHID
            // and XM from T.XM instead of blanks.
            strSql.AppendLine(@" select BUSDATE=CONVERT(nvarchar, T.BUSDATE, 23),T.VOUCHNO,VOUCHCLASS=T.TYPE,SOURCEVOUCHCODE='',VOUCHID=T.VOUCHID, ");
            strSql.AppendLine(@" DEPTID=T.DEPCODE,DEPTNAME=T.DEPNAME,BILLCODE='',BPMFormSN='',STATUS=0,FISNVER=0, FCHECKNICKNAME='', FCHECKDATE='', ");
            strSql.AppendLine(@" CPCODE,XM=T.XM, FCREATORNAME= T.COPERATOR,BPCODE='',BNAME='',ITEM='',FVALEDITDT=CONVERT(nvarchar,GETDATE(),23), " +
                @" TOTAL=CONVERT(DECIMAL(18,2),SUM(T.TOTAL)),HAS=CONVERT(DECIMAL(18,2),SUM(T.HAS)),NOVER=CONVERT(DECIMAL(18,2),SUM(T.NOTSUM)), ");
            strSql.AppendLine(@" NOVER=CONVERT(DECIMAL(18,2),SUM(T.NOTSUM)),NOVER1= CONVERT(DECIMAL(18,2),SUM(CASE WHEN u.m_iyear+u.m_iperiod  =  @begintyear+@begintmonth   THEN  t.NOVER  END)), " +
                @" NOVER2=CONVERT(DECIMAL(18,2),SUM(CASE WHEN u.m_iyear+u.m_iperiod < @begintyear+@begintmonth THEN t.NOVER END)),NOVER3=CONVERT(DECIMAL(18,2),SUM( CASE WHEN t.NOVER<0 THEN t.NOVER END)), " +
                @" H0T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H0T<0 THEN H0T END)), " +
                @" H30T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H30T<0 THEN H30T END)), " +
                @" H60T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H60T<0 THEN H60T END)), " +
                @" H90T=CONVERT(DECIMAL(18,2),SUM(CASE WHEN H90T<0 THEN H90T END)), ");
            // sqlBD, the "COUNT=" text and sqlV are written on separate lines. The select list
            // therefore reads sqlBD, then COUNT=, then sqlV, then the year subquery.
            strSql.AppendLine(@" " + sqlBD + @" ");
            strSql.AppendLine(@" COUNT= ");
            // The count subtracts a fixed 2011 and BEGINYEAR from BACKYEAR and adds 1, with
            // SUBSTRING taking the first four characters of each date.
            strSql.AppendLine(@" " + sqlV + @" (SELECT  BACKYEAR - 2011 - BEGINYEAR + 1   from  (select substring(BEGINDATE, 1, 4) as BEGINYEAR , substring(BACKDATE,1,4) as BACKYEAR  from hrpa90.AA_person) as T2) ");
            // the_GL_M100 holds the gl_m100 rows for account 10, year 2014, period 9, and CROSS
            // JOIN pairs each of them with every u row. OVER360, OVER720 and OVER1065 count
            // FCMONEY-FSETTLEMONEY only when ACHECK is 1, when BUSDATE is after AA_PERSON's
            // BACKDATE, STARTD or STARTH, when CPCODE is '9999', or when BUSDATE plus BJDAY days
            // is still before that date. A bill 10 days before that date with BJDAY 5 gives
            // DATEDIFF 5 and counts; with BJDAY 15 the result is -5 and 0 is added.
            strSql.AppendLine(@" FROM  " +
                @" (SELECT  PAENDINGDATE from gl_m100 where m_cAcc_Id=10 and m_iYear=2014 and m_iPeriod=9)the_GL_M100 " +
                @" CROSS JOIN " +
                @" (select CASE WHEN t.iperiod<=12 THEN 2014 ELSE 2015 END AS m_iyear,CASE WHEN t.iperiod<=12 THEN t.iperiod+1 ELSE t.iperiod-12 END AS m_iperiod FROM GL_AccountPeriod t where bisactive=1 and iYear=2015)u " +
                @" LEFT JOIN " +
                @" (SELECT CPCODE=CPCODE,XM=CPNAME,H0T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=0 THEN NOVER ELSE H0T END), " +
                @" H30T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=30 AND DATEDIFF(dd,BUSDATE,GETDATE())>0 THEN NOVER ELSE H30T END), " +
                @" H60T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=60 AND DATEDIFF(dd,BUSDATE,GETDATE())>30 THEN NOVER ELSE H60T END), " +
                @" H90T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=90 AND DATEDIFF(dd,BUSDATE,GETDATE())>60 THEN NOVER ELSE H90T END), " +
                @" K0T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=365 AND DATEDIFF(dd,BUSDATE,GETDATE())>90 THEN  NOVER ELSE  OVER360   END), " +
                @" K1T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=730 AND DATEDIFF(dd,BUSDATE,GETDATE())>365 THEN  NOVER ELSE  OVER720  END), " +
                @" K2T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())<=1095 AND DATEDIFF(dd,BUSDATE,GETDATE())>730 THEN NOVER ELSE OVER1065 END), " +
                @" K3T=SUM(CASE WHEN DATEDIFF(dd,BUSDATE,GETDATE())>1095 THEN NOVER ELSE  OVER1065 END),TOTAL=SUM(TOTAL),HAS=SUM(HAS),NOVER=SUM(NOVER), " +
                @" NOTSUM=SUM (NOVER), " +
                @" NOVER1=MONTH(L.BUSDATE)*100+YEAR(L.BUSDATE),DEPCODE=MDEPCODE,DEPNAME=CDEPNAME,TYPE=VOUCHTYPE,TEMPNO=VOUCHNO " +
                @" ,COPERATOR=L.COPERATOR,BUSDATE=L.BUSDATE,UNITCODE=L.UNITCODE FROM " +
                @" (SELECT BUSDATE,Entry.INVCODE as CPCODE,MDEPCODE=T.DEPCODE,T.UNITCODE,COPERATOR=T.COPERATOR,VOUCHID= T.VOUCHID,VOUCHNO,TYPE=T.TYPE, " +
                @" TOTAL=SUM(FCMONEY),HAS=SUM(CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END) " +
                @" OVER360=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT BACKDATE FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT BACKDATE FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END),  " +
                @" OVER720=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT STARTD FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY  " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT STARTD FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END), " +
                @" OVER1065=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT STARTH FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY  " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT STARTH FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END), " +
                @" NOVER=SUM(FCMONEY-FSETTLEMONEY), " +
                @" CUSCODE=DEPCODE,TEMPNO=CCODE " +
                @" from " +
                @" (SELECT VOUCHID=V.ID,D.BUSDATE,BTYPEID=V.BTypeID,STypeID=V.STypeID,MDEPCODE=V.DEPTID, UNITCODE=V.UNITCODE,D.VOUCHNO,CPCODE=D.INVCODE, " +
                @" TYPE=E.VCHNAME,HAS=FSETTLEMONEY,NOHAS=D.FCMONEY-FSETTLEMONEY,TOTAL=D.FCMONEY,COPERATOR=V.Coperator,CUSCODE=D.CUSCODE,TEMPNO=V.CCODE " +
                @" FROM AP_OTHEROUGHT AS V " +
                @" LEFT JOIN AP_OTHEROUGHTACCOUNT AS D ON D.ID=V.ID " +
                @" LEFT JOIN (SELECT USERID,VCODE,VCHNAME FROM sys_vouchers WHERE SYSID='NC') AS E " +
                @" ON V.CVOUCHTYPECODE=E.VCODE AND D.USERID=E.USERID " +
                @" LEFT JOIN (SELECT DEPCODE,CUSCODE,cUserDefine1 FROM bd_cusdepot) AS N " +
                @" ON D.CUSCODE=N.CUSCODE AND V.DEPTID=N.DEPCODE " +
                @" WHERE D.FCMONEY<>0  and colsed='0' " +
                @" UNION ALL " +
                @" SELECT BUSDATE,CPCODE,DEPTID=V.BTypeID,UNITCODE,STypeID,COPERATOR=V.DEPTID,VOUCHID= V.ID,VOUCHNO,TYPE=V.CVOUCHTYPECODE,TOTAL=SUM(FCMONEY), " +
                @" HAS=SUM(CASE WHEN ACHECK='1' THEN FCMONEY ELSE FSETTLEMONEY END) " +
                @" OVER360=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT BACKDATE FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY  " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT BACKDATE FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END),  " +
                @" OVER720=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT STARTD FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY  " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT STARTD FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END), " +
                @" OVER1065=SUM(CASE WHEN ACHECK=1 OR BUSDATE>(SELECT STARTH FROM hrpa90.AA_PERSON) THEN FCMONEY-FSETTLEMONEY  " +
                @" ELSE CASE WHEN CPCODE='9999' THEN FCMONEY-FSETTLEMONEY WHEN DATEDIFF(DAY,BUSDATE+CAST(BJDAY AS INT),(SELECT STARTH FROM hrpa90.AA_PERSON))>0 THEN FCMONEY-FSETTLEMONEY ELSE 0 END END), " +
                @" NOVER=SUM(FCMONEY-FSETTLEMONEY), " +
                @" TEMPNO=V.CCODE " +
                @" FROM HH_PURCHASEORDER AS V " +
                @" LEFT JOIN HH_PURCHASEORDERACCOUNT  AS D ON D.ID=V.ID LEFT JOIN " +
                @" (SELECT USERID,VCODE,VCHNAME FROM sys_vouchers WHERE SYSID='ERP') AS E " +
                @" ON V.CVOUCHTYPECODE=E.VCODE AND V.USERID=E.USERID " +
                @" WHERE D.FCMONEY<>0  and colsed='0' )T " +
                @" LEFT JOIN " +
                @" (SELECT cInvCode,cInvName FROM bd_inventory) T3 ON T.CPCODE=T3.cInvCode " +
                @" LEFT JOIN" +
                @" (SELECT cWhCode,cWhName FROM bd_cwh) T2 ON T.MDEPCODE=T2.cWhCode " +
                @" LEFT JOIN " +
                @" (SELECT CUSCODE,cCUSName FROM customer) T1 ON T.BTYPEID=T1.CUSCODE " +
                @" left join " +
                @" (SELECT cDepCode,cDepName FROM bd_cdepart) T3 ON T.BTYPEID=T3.cDepCode ");
            // Applies the same open-item and date filter as the summed report, then sqlWhere and
            // sqlUser. The inner GROUP BY forms L per voucher, and the outer one folds L per
            // product, operator, department, type and voucher.
            strSql.AppendLine(@" where TOTAL <> HAS    and T.BUSDATE<=@finterdate " + sqlWhere + sqlUser + @" GROUP BY STypeID,VOUCHID,VOUCHNO,TYPE,CPCODE,CPNAME,UNITCODE,BTYPEID,MDEPCODE,VOUCHID,BUSDATE,L.COPERATOR,L.TEMPNO,L.DEPCODE,L.DEPNAME,L.CCODE) L  GROUP BY L.CPCODE,L.XM,L.COPERATOR,L.DEPCODE,L.DEPNAME,L.TYPE,L.VOUCHNO,UNITCODE,BUSDATE,L.TEMPNO ");

            // Runs the text against the database mapped from DbName and returns the filled result.
            return CDBHelper.GetData(CDBHelper.GetDbNameById(DbName), strSql.ToString(), dt);
        }

    }
}
