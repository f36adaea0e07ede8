/*
 * Builds and runs one SQL query that lists received bill records for a bill code, picking among
 * several fixed query shapes by IsBusiness and BillTypeID. The two helpers at the end prepare the
 * caller's input first: BillNumberID has its single quotes doubled for use inside quoted literals,
 * and BillTypeID is checked to hold only digits, commas and whitespace before it is spliced into
 * IN lists. SortID only selects a suffix appended to the end of the ORDER BY list. The finished
 * text goes to DbHelperSQL for the database named by DbName, and an unrecognised IsBusiness yields
 * a query that matches no rows.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using DBUtility;
using Model;
using System.Security.Cryptography;
using ECDevC = System.Security.Cryptography.ECDiffieHellmanCng;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Support;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// CMB接口公共方法
    /// </summary>
    internal partial class CmbNetBusinessReport : ReportPhoneInterface
    {
        /// <summary>
        /// 按照申请日期段查询获取收发通知书单据【CMB业务单据列表查询】
        /// </summary>
        /// <param name="DbName">省库名称</param>
        /// <param name="SortID">类别ID</param>
        /// <param name="UsedType">账号类型(0 管理员 1 个人账户)</param>
        /// <param name="IsBusiness">是否业务办理(0 否 1 是 2 导出明细)</param>
        /// <param name="BillTypeID">可以办理的单据类型</param>
        /// <param name="BillNumberID">单据编码ID</param>
        /// <returns></returns>
        public override DataTable GetBusinessBillListReport(string DbName, String SortID, String UsedType, String IsBusiness, String BillTypeID, String BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // Stays empty when SortID is null or matches none of the six values below, so the
            // ORDER BY list is then left as written.
            string kind = "";

            if (SortID != null)
            {
                // Each match is exact after trimming: SortID " 889 " trims to "889" and sets kind
                // to ",1256894", whose leading comma lets it join the ORDER BY list of whichever
                // query is built.
                if (SortID.ToString().Trim() == "12982")
                {
                    kind = ",1341086";
                }
                else if (SortID.ToString().Trim() == "14008")
                {
                    kind = ",1341179";
                }
                else if (SortID.ToString().Trim() == "14197")
                {
                    kind = ",1256803";
                }
                else if (SortID.ToString().Trim() == "889")
                {
                    kind = ",1256894";
                }
                else if (SortID.ToString().Trim() == "1217111")
                {
                    kind = ",1256983";
                }
                else if (SortID.ToString().Trim() == "677")
                {
                    kind = ",1257074";
                }
            }

            // Both inputs are prepared before any branch tests them. ToIdList throws on bad
            // characters, so no query is built or run for such input, and it returns its input
            // unchanged, so the exact-string tests below see the caller's value.
            BillNumberID = ToSqlLiteral(BillNumberID);
            BillTypeID = ToIdList(BillTypeID);

            if (IsBusiness == "1")//业务办理
            {
                // Exact string match: a single type such as "889" takes this branch, but a list
                // like "889,921" falls through to the joined query in the else branch. This shape
                // reads only BSS_BILLINFO_RCV, supplies fixed link, operation and transaction-code
                // columns, and requires USESTATUS=0.
                if (BillTypeID == "921" || BillTypeID == "889" || BillTypeID == "805" || BillTypeID == "985")
                {
                    //账户管理-签约账户详细信息查询
                    strSql.Append("select a.BILLNO,'http://203.0.113.10:8099/perbank/JYP/QYJYPB' as BILLID,'签约账户详细信息查询操作' as YWCZ,'空' as CCLJ,a.BILLTYPEID,a.BILLNAME,a.BILLPRTTEMP,a.OUTUNITID,a.OUTERID,a.OUTERNAME, a.OUTTEL,a.OUTHDTEL,a.OUTNOW,a.OUTNOWTEL,a.OUTEMAIL,a.RCVUNITID,a.RCVORID,a.RCVORNAME,a.RCVTEL,a.RCVHDTEL,a.RCVNOW,a.RCVNOWTEL,a.RCVEMAIL,a.CCBANK,a.CCNAME,a.CCACCNO,a.CCCODECERT,a.CCCERTLEVEL,a.CCACCBRNNAME,a.BILLUNITPRICE,a.TOTALSET,a.TOTALAMT,a.BILLVALUE,a.POSTTYPE,a.POSTCOST,a.OPRNAME,a.OPRDATE,a.LASTOPR,a.LASTOPRDATE,a.DELOPR,a.DELOPRDATE, a.PAYWAY,a.BILLTITLE,a.BILLATTA,a.BILLMEMO,a.UPLEVEL,a.VERFCODE,a.USESTATUS,a.USEDTYPE,a.USEDUNITID,a.USEDDATE,a.CCADDRESS,a.SORTID,a.DYCHANNEL,a.OUTBANK,a.OUTCERTNO,a.OUTCERTTYPE,a.RCVBANK,a.RCVCERTNO,a.RCVCERTTYPE,a.PKGID,a.BAKDATE,a.JYSTATE,a.REASON, (select CORPNAME from CORP where CORPID=RCVUNITID) BILLUNITNAME, (select CORPPRTTEMP from CORP where CORPID=BILLUNITID) BILLUNITPRT,a.RCVUNITNAME, '未办理' JYBILLCODE,'8005-2-12-3' SUCCESSFUL_TCODE, a.ORDERTYPE from BSS_BILLINFO_RCV a,BILLCODENOINFO d where a.BILLCODENO=d.BILLCODENO and a.BILLCODENO not like '%XXXX%' and USESTATUS=0 and d.BILLCODENO='" + BillNumberID + "' and a.BILLTYPEID in (3627," + BillTypeID + ",3640) order by OPRDATE desc" + kind);
                }
                else
                {
                    // Link, operation name and transaction code come from BSS_SUCCESSFUL_TCODE per
                    // bill type, so a bill type with no row there yields no result. Both the d and
                    // a bill codes must equal BillNumberID, and USESTATUS must be 1.
                    strSql.Append("select a.BILLNO,b.SUCCESSFUL_HREF BILLID,b.SUCCESSFUL_OPR YWCZ,'' CCLJ,a.BILLTYPEID,a.BILLNAME,a.BILLPRTTEMP,a.OUTUNITID,a.OUTERID,a.OUTERNAME, a.OUTTEL,a.OUTHDTEL,a.OUTNOW,a.OUTNOWTEL,a.OUTEMAIL,a.RCVUNITID,a.RCVORID,a.RCVORNAME,a.RCVTEL,a.RCVHDTEL,a.RCVNOW,a.RCVNOWTEL,a.RCVEMAIL,a.CCBANK,a.CCNAME,a.CCACCNO,a.CCCODECERT,a.CCCERTLEVEL,a.CCACCBRNNAME,a.BILLUNITPRICE,a.TOTALSET,a.TOTALAMT,a.BILLVALUE,a.POSTTYPE,a.POSTCOST,a.OPRNAME,a.OPRDATE,a.LASTOPR,a.LASTOPRDATE,a.DELOPR,a.DELOPRDATE, a.PAYWAY,a.BILLTITLE,a.BILLATTA,a.BILLMEMO,a.UPLEVEL,a.VERFCODE,a.USESTATUS,a.USEDTYPE,a.USEDUNITID,a.USEDDATE,a.CCADDRESS,a.SORTID,a.DYCHANNEL,a.OUTBANK,a.OUTCERTNO,a.OUTCERTTYPE,a.RCVBANK,a.RCVCERTNO,a.RCVCERTTYPE,a.PKGID,a.BAKDATE,a.JYSTATE,a.REASON, (select CORPNAME from CORP where CORPID=RCVUNITID) BILLUNITNAME, (select CORPPRTTEMP from CORP where CORPID=BILLUNITID) BILLUNITPRT,a.RCVUNITNAME, '未办理' JYBILLCODE,b.SUCCESSFUL_TCODE, a.ORDERTYPE from BSS_SUCCESSFUL_TCODE b,BSS_BILLINFO_RCV a,BILLCODENOINFO d where a.BILLCODENO=d.BILLCODENO and a.BILLCODENO not like '%XXXX%' and d.BILLCODENO='" + BillNumberID + "' and a.BILLCODENO='" + BillNumberID + "' and a.BILLTYPEID in (3627," + BillTypeID + ") and USESTATUS=1 and a.BILLTYPEID=b.BILLTYPEID order by BILLTYPEID desc,OPRDATE desc" + kind);
                }
            }
            else if (IsBusiness == "0")//非业务办理所有待办
            {
                if (BillTypeID == "921" || BillTypeID == "889" || BillTypeID == "805" || BillTypeID == "985")
                {
                    // Same fixed-column shape as the IsBusiness "1" case, but filtered on
                    // USESTATUS=1 instead of 0.
                    strSql.Append("select a.BILLNO,'http://203.0.113.10:8099/perbank/JYP/QYJYPB' as BILLID,'签约账户详细信息查询操作' as YWCZ,'空' as CCLJ,a.BILLTYPEID,a.BILLNAME,a.BILLPRTTEMP,a.OUTUNITID,a.OUTERID,a.OUTERNAME, a.OUTTEL,a.OUTHDTEL,a.OUTNOW,a.OUTNOWTEL,a.OUTEMAIL,a.RCVUNITID,a.RCVORID,a.RCVORNAME,a.RCVTEL,a.RCVHDTEL,a.RCVNOW,a.RCVNOWTEL,a.RCVEMAIL,a.CCBANK,a.CCNAME,a.CCACCNO,a.CCCODECERT,a.CCCERTLEVEL,a.CCACCBRNNAME,a.BILLUNITPRICE,a.TOTALSET,a.TOTALAMT,a.BILLVALUE,a.POSTTYPE,a.POSTCOST,a.OPRNAME,a.OPRDATE,a.LASTOPR,a.LASTOPRDATE,a.DELOPR,a.DELOPRDATE, a.PAYWAY,a.BILLTITLE,a.BILLATTA,a.BILLMEMO,a.UPLEVEL,a.VERFCODE,a.USESTATUS,a.USEDTYPE,a.USEDUNITID,a.USEDDATE,a.CCADDRESS,a.SORTID,a.DYCHANNEL,a.OUTBANK,a.OUTCERTNO,a.OUTCERTTYPE,a.RCVBANK,a.RCVCERTNO,a.RCVCERTTYPE,a.PKGID,a.BAKDATE,a.JYSTATE,a.REASON, (select CORPNAME from CORP where CORPID=RCVUNITID) BILLUNITNAME, (select CORPPRTTEMP from CORP where CORPID=BILLUNITID) BILLUNITPRT,a.RCVUNITNAME, '未办理' JYBILLCODE,'8005-2-12-3' SUCCESSFUL_TCODE, a.ORDERTYPE from BSS_BILLINFO_RCV a,BILLCODENOINFO d where a.BILLCODENO=d.BILLCODENO and a.BILLCODENO not like '%XXXX%' and USESTATUS=1 and d.BILLCODENO='" + BillNumberID + "' and a.BILLTYPEID in (3627," + BillTypeID + ",3640) order by OPRDATE desc" + kind);
                }
                else
                {
                    // Bill type placed in the NOT IN list unless one of the type checks below
                    // replaces it.
                    string strBillTypeID = "1206552";//第一张非业务办理单据ID
                    string detailKind = string.Empty;

                    // Worked example: BillTypeID "775" leaves strBillTypeID at 1206552 and makes
                    // the IN list (3627,775,3640,1200116), while the NOT IN list stays
                    // (1206552,1199500,3681).
                    if (BillTypeID == "775")//签发批量明细
                    {
                        detailKind = ",1200116";//社保总流水下载收款凭证ID
                    }

                    // At most one replacement applies. Any other value keeps the default
                    // exclusion.
                    if (BillTypeID == "665" || BillTypeID == "677")//签发批量明细||业务批量明细
                    {
                        strBillTypeID = "1198805"; //银行签发批量明细
                    }
                    else if (BillTypeID == "601" || BillTypeID == "695")//复审批量明细||银行复核批量明细
                    {
                        strBillTypeID = "1200549";
                    }

                    // The derived table c keeps cbpbankcombo rows whose wckind is not '1' or is
                    // null. Joining it on billtypecode means only bill types with such a row are
                    // returned, on top of the BSS_SUCCESSFUL_TCODE join.
                    strSql.Append("select a.BILLNO,b.SUCCESSFUL_HREF BILLID,b.SUCCESSFUL_OPR YWCZ,'' CCLJ,a.BILLTYPEID,a.BILLNAME,a.BILLPRTTEMP,a.OUTUNITID,a.OUTERID,a.OUTERNAME, a.OUTTEL,a.OUTHDTEL,a.OUTNOW,a.OUTNOWTEL,a.OUTEMAIL,a.RCVUNITID,a.RCVORID,a.RCVORNAME,a.RCVTEL,a.RCVHDTEL,a.RCVNOW,a.RCVNOWTEL,a.RCVEMAIL,a.CCBANK,a.CCNAME,a.CCACCNO,a.CCCODECERT,a.CCCERTLEVEL,a.CCACCBRNNAME,a.BILLUNITPRICE,a.TOTALSET,a.TOTALAMT,a.BILLVALUE,a.POSTTYPE,a.POSTCOST,a.OPRNAME,a.OPRDATE,a.LASTOPR,a.LASTOPRDATE,a.DELOPR,a.DELOPRDATE, a.PAYWAY,a.BILLTITLE,a.BILLATTA,a.BILLMEMO,a.UPLEVEL,a.VERFCODE,a.USESTATUS,a.USEDTYPE,a.USEDUNITID,a.USEDDATE,a.CCADDRESS,a.SORTID,a.DYCHANNEL,a.OUTBANK,a.OUTCERTNO,a.OUTCERTTYPE,a.RCVBANK,a.RCVCERTNO,a.RCVCERTTYPE,a.PKGID,a.BAKDATE,a.JYSTATE,a.REASON, (select CORPNAME from CORP where CORPID=RCVUNITID) BILLUNITNAME, (select CORPPRTTEMP from CORP where CORPID=BILLUNITID) BILLUNITPRT,a.RCVUNITNAME, '未办理' JYBILLCODE,b.SUCCESSFUL_TCODE, a.ORDERTYPE from BSS_SUCCESSFUL_TCODE b,BSS_BILLINFO_RCV a,BILLCODENOINFO d,(select * from cbpbankcombo where (wckind!='1' or wckind is null)) c where a.BILLTYPEID not in (" + strBillTypeID + ",1199500,3681) and d.BILLCODENO='" + BillNumberID + "' and a.BILLCODENO=d.BILLCODENO and c.billtypecode = a.billtypeid and a.BILLCODENO='" + BillNumberID + "' and a.BILLTYPEID in (3627," + BillTypeID + ",3640" + detailKind + ") and USESTATUS=1 and a.BILLTYPEID=b.BILLTYPEID and a.BILLCODENO not like '%XXXX%' order by BILLTYPEID desc,OPRDATE desc" + kind);
                }
            }
            else if (IsBusiness == "2")//导出文件明细
            {
                // Rows must have both BILLMEMO and BILLCODENO equal to BillNumberID. Because
                // a.BILLTYPEID must also equal b.BILLTYPEID, only types in both IN lists survive:
                // with BillTypeID "734" that is 3627 and 734, and 3640 appears only if the caller
                // lists it.
                strSql.Append("select a.BILLNO,b.SUCCESSFUL_HREF BILLID,b.SUCCESSFUL_OPR YWCZ,'' CCLJ,a.BILLTYPEID,a.BILLNAME,a.BILLPRTTEMP,a.OUTUNITID,a.OUTERID,a.OUTERNAME, a.OUTTEL,a.OUTHDTEL,a.OUTNOW,a.OUTNOWTEL,a.OUTEMAIL,a.RCVUNITID,a.RCVORID,a.RCVORNAME,a.RCVTEL,a.RCVHDTEL,a.RCVNOW,a.RCVNOWTEL,a.RCVEMAIL,a.CCBANK,a.CCNAME,a.CCACCNO,a.CCCODECERT,a.CCCERTLEVEL,a.CCACCBRNNAME,a.BILLUNITPRICE,a.TOTALSET,a.TOTALAMT,a.BILLVALUE,a.POSTTYPE,a.POSTCOST,a.OPRNAME,a.OPRDATE,a.LASTOPR,a.LASTOPRDATE,a.DELOPR,a.DELOPRDATE, a.PAYWAY,a.BILLTITLE,a.BILLATTA,a.BILLMEMO,a.UPLEVEL,a.VERFCODE,a.USESTATUS,a.USEDTYPE,a.USEDUNITID,a.USEDDATE,a.CCADDRESS,a.SORTID,a.DYCHANNEL,a.OUTBANK,a.OUTCERTNO,a.OUTCERTTYPE,a.RCVBANK,a.RCVCERTNO,a.RCVCERTTYPE,a.PKGID,a.BAKDATE,a.JYSTATE,a.REASON, (select CORPNAME from CORP where CORPID=RCVUNITID) BILLUNITNAME, (select CORPPRTTEMP from CORP where CORPID=BILLUNITID) BILLUNITPRT,a.RCVUNITNAME, '未办理' JYBILLCODE,b.SUCCESSFUL_TCODE, a.ORDERTYPE from BSS_SUCCESSFUL_TCODE b,BSS_BILLINFO_RCV a where a.BILLTYPEID=b.BILLTYPEID and USESTATUS=1 and b.BILLTYPEID in (3640,734,3627) and a.BILLMEMO='" + BillNumberID + "' and a.BILLCODENO not like '%XXXX%' and a.BILLCODENO='" + BillNumberID + "' and a.BILLTYPEID in (3627," + BillTypeID + ") order by OPRDATE desc" + kind);
            }
            else
            {
                // 1=2 is never true, so the result has the table's columns and no rows.
                strSql.Append("select * from BSS_BILLINFO_RCV where 1=2");
            }

            // The query text is handed to the database object that DbHelperSQL.getDataBase
            // resolves for DbName, together with the empty dt, and that call's DataTable is
            // returned.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the '...' literals built above.
        /// Null stays null.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only ASCII digits, commas and whitespace and returns the input unchanged. For
        /// example, "665, 677" passes, while "665;1" throws ArgumentException naming BillTypeID.
        /// Null is returned as null.
        /// </summary>
        private static string ToIdList(string value)
        {
            if (value == null)
            {
                return null;
            }
            foreach (char c in value)
            {
                if (!(c >= '0' && c <= '9') && c != ',' && !char.IsWhiteSpace(c))
                {
                    throw new ArgumentException("BillTypeID must be a list of numeric IDs.", "BillTypeID");
                }
            }
            return value;
        }
    }
}
