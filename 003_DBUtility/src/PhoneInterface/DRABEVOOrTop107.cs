/*
 * Builds and runs SQL Server queries and stored-procedure calls for phone-side bill lists,
 * customer creation, and approval or audit checks, overriding members inherited from LanriRix.
 * Each database method gets a fresh client from Helper.GetSqlServerClient(DbName) and returns
 * either a DataTable or a bool from that client. The list report puts caller values into SQL text
 * after doubling their single quotes through SqlSafe. The approval methods call
 * usp_GetNoApprovedBillByType or its _YK variant with the same six positional parameters, picking
 * one by bill index type or edition name. AddBtype creates the customer through usp_AddBtype, then
 * runs follow-up steps keyed on the id it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Newtonsoft.Json;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Declares no fields, so no state carries between calls; every call works only from its
    /// arguments and what the database returns.
    /// </summary>
    public class DRABEVOOrTop107 : DBUtility.PhoneInterface.LanriRix
    {
        public DRABEVOOrTop107()
        {
           
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' literal in the SQL text
        /// without closing it early. For example, O'Neil becomes O''Neil. A null input gives back
        /// null, and concatenating null into a string adds nothing, so a null id becomes '' in the
        /// SQL.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 客户回单列表
        /// </summary>
        public override System.Data.DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // The table starts empty with no columns and is handed to GetBilldata at the end,
            // which returns the table the method gives back.
            StringBuilder sql = new StringBuilder();
            DataTable tab = new DataTable();
            string cls = "";
            // Turns the short sort code into the value later written inside an SQL comment. A null
            // SortID, or one matching none of the six codes, leaves cls as the empty string.
            if (SortID!=null)
            {
                // Both sides are upper-cased, so the match ignores case. "stsk", "StSk" and "STSK"
                // all pick the first code, while "stsk " with a trailing space matches nothing.
                if (SortID.ToUpper() == ("stsk").ToUpper())
                {
                    cls = ("201300008" + "5").ToString();
                }
                else if (SortID.ToUpper() == ("STCK").ToUpper())
                {
                    cls = ("201300008" + "8").ToString();
                }
                else if (SortID.ToUpper() == ("STPD").ToUpper())
                {
                    cls = ("2013000" + "077").ToString();
                }
                else if (SortID.ToUpper() == ("DBCK").ToUpper())
                {
                    cls = ("2013000" + "072").ToString();
                }
                else if (SortID.ToUpper() == ("DBRK").ToUpper())
                {
                    cls = ("2013000" + "071").ToString();
                }
                else if (SortID.ToUpper() == ("SPCK").ToUpper())
                {
                    cls = ("201300008" + "6").ToString();

                }
            }

            // Only these escaped copies go into the SQL text. The branch tests below still compare
            // the raw BillTypeID, so escaping never changes which branch is chosen.
            string billNumber = SqlSafe(BillNumberID);
            string billType = SqlSafe(BillTypeID);

            // IsBusiness picks one of four query shapes: PO and XC share one, then FK, then XJ.
            // Any other value, null included, falls to the final else. The comparisons are exact
            // and case-sensitive.
            if (IsBusiness == "PO" || IsBusiness == "XC")
            {
                // Exact, case-sensitive string match against a fixed list. "FKD" takes this
                // branch, but "fkd" goes to the djzb-based else branch below.
                if (BillTypeID == ("FKD").ToString() || BillTypeID==("SKD").ToString()||
                   BillTypeID == ("SktzD").ToString()|| BillTypeID==("BXD").ToString()|| 
                   BillTypeID == ("ZFD").ToString()|| BillTypeID== ("RK_QTRK").ToString() || BillTypeID == ("QTZC").ToString() ||
                   BillTypeID == ("20160205132327").ToString() || BillTypeID == ("JJZFD").ToString() ||
                   BillTypeID == ("20160108141311").ToString() || BillTypeID == ("20160108141332").ToString() ||
                   BillTypeID == ("20160126135041").ToString()|| BillTypeID == ("20160127155209").ToString() ||
                   BillTypeID == ("20160127155233").ToString() || BillTypeID == ("20160128114823").ToString() ||
                   BillTypeID == ("20160222103852").ToString() || BillTypeID == ("20180214134841").ToString() ||
                   BillTypeID == ("20160222112432").ToString()
                 )
                {
                    // The text opens with an AND condition and a UNION ALL instead of a SELECT.
                    // The string passed to GetBilldata therefore starts mid-query.
                    sql.AppendFormat(@" AND T.TTLXID = '{0}' ", billNumber);
                    // UNION ALL keeps duplicate rows. The inner query takes JZD rows with SUMID
                    // '1', joined to BillOrder by billcode (inner, so a JZD without an order is
                    // dropped) and to operq, YHZ, tjgs and etype (outer). DF and DF1 are both
                    // whole-day counts from BDate to now. The nolock hints read without shared
                    // locks, so rows from uncommitted transactions can appear.
                    sql.Append(@" UNION all 
                        Select temptable.* from (
                        SELECT JZD.JZDID AS BILLNOID,JZD.PID,round(JZD.JE,2) as JE ,JZD.bz,JZD.BDate  as BILLDATE,JZD.Billcode AS BILLNO,JZD.BillTypeID,JZD.gs as cdt,JZD.TTLX1,JZD.TTLX1ID,
                             JZD.TTLX2,JZD.TTLX2ID,JZD.TTLX3,JZD.TTLX3ID,JZD.djr,BillOrder.dr,yhz.yhmz,JZD.sh,JZD.shyj,tjgs.TjGsMc,operq.OPERATORID AS djrID,
                        datediff(day,JZD.BDate, getdate(	)) AS DF , datediff(day,JZD.BDate,getdate(	)) AS DF1,ETypeid
                        FROM  JZD with(nolock) LEFT OUTER JOIN  operq  ON JZD.djr = operq.FULLNAME
                              INNER JOIN  BillOrder (nolock)  ON JZD.billcode = BillOrder.billcode 
                              LEFT OUTER JOIN rs_Order_PbTable (nolock)  ON BillOrder.DrInfoID = rs_Order_PbTable.DrInfoID
                              LEFT OUTER JOIN etype (nolock)  ON rs_Order_PbTable.UserType = etype.eid
                              LEFT OUTER JOIN YHZ (nolock) ON YHZ.yhid = BillOrder.yhid
                              LEFT OUTER JOIN  tjgs (nolock) ON tjgs.TjGsID = jzd.gs

                        WHERE (JZD.SUMID = '1') 
                        ) as temptable
                        where 1=1    
                            ");
                    sql.Append(@" AND temptable.BILLNOID IS NOT NULL ");
                    // In SQL, AND binds tighter than OR. With billNumber 'A' and billType 'B', a
                    // row passes if (TTLX1ID='A' and BillTypeID='B'), or TTLX2ID='A', or
                    // BillTypeID='B' alone.
                    sql.Append(@" AND (TTLX1ID = '" + billNumber + "' AND BillTypeID = '" + billType + "' OR TTLX2ID = '" + billNumber + "' OR BillTypeID = '" + billType + "')");
                    // cls is carried inside an SQL comment after "desc", so the sort stays on BILLDATE alone.
                    sql.Append(@" ORDER BY BILLDATE desc /* " + cls + " */ ");
                }
                else
                {
                    // Picks which djzb column is exposed as cdt. SPCK and FHD use the unit id, SHD
                    // and STD use ETypeid, and every other bill type uses the maker id ZDRID.
                    string ttlx = "";
                    if (BillTypeID == ("SPCK").ToString() || BillTypeID == ("FHD").ToString())
                    {
                        ttlx = "djzb.unid";
                    }
                    else if (BillTypeID == ("SHD").ToString() || BillTypeID == ("STD").ToString())
                    {
                        ttlx = "djzb.ETypeid";
                    }
                    else
                    {
                        ttlx = "djzb.ZDRID";
                    }
                    sql.AppendFormat(@" AND T.TTLXID = '{0}' ", billNumber);
                    // The escaped inputs are also selected back as the constant columns TTLXID and
                    // TTLXTYPE, so every row of this part carries the caller's ids.
                    sql.Append(@" union all select * from ( SELECT djzb.DJZBID AS BILLNOID, djzb.BillCode AS BILLNO, '" + billNumber + "' AS TTLXID, '" + billType + "' AS TTLXTYPE, " + ttlx + " AS cdt ");
                    sql.Append(@" ,djzb.unid AS rid, unit.unitgs, round(djzb.zje,2) as JE, djzb.bz, djzb.makedate as BILLDATE ");
                    sql.Append(@" ,djzb.zdrname AS djr, djzb.dr, unit.yhmz, djzb.sh, djzb.shyj, tjgs.TjGsMc AS TjGsMc ");
                    // DF is the number of second boundaries from the literal '1970-1-1 08:00' to
                    // makedate, cast to bigint. DF1 counts day boundaries from makedate to the
                    // current server time.
                    sql.Append(@" ,cast(DATEDIFF(ss, '1970-1-1 08:00', djzb.makedate) as bigint) AS DF, datediff(day, djzb.Makedate, getdate()) AS DF1 ");
                    sql.Append(@" FROM djzb (nolock) ");
                    // Grouping DJFB by DJZBID with MAX leaves one row per bill. The left join can
                    // then add the zyx1/zyx1id columns without repeating a djzb row once per
                    // detail line.
                    sql.Append(@" LEFT OUTER JOIN (SELECT DJZBID, MAX(zyx1) ttlx1, MAX(zyx1id) ttlx1id FROM DJFB GROUP BY DJZBID) ttlxfzb ON djzb.DJZBID = ttlxfzb.DJZBID ");
                    sql.Append(@" INNER JOIN vchtype (nolock) ON vchtype.VchCode = djzb.VchCode ");
                    sql.Append(@" LEFT JOIN tjgs (nolock) ON tjgs.TjGsID = djzb.tj_gs ");
                    sql.Append(@" LEFT JOIN unit (nolock) ON djzb.unid = unit.UNID ");
                    // ISNULL turns a null istemplet into '', so only rows whose istemplet is
                    // exactly '0' are kept. Null and any other value are excluded.
                    sql.Append(@" WHERE (ISNULL(djzb.istemplet, '') = '0') ");
                    // The escaped bill number is compared to djzb.VchType here, and at the next
                    // filter to BILLNOID.
                    sql.AppendFormat(@" AND djzb.VchType = '{0}' ", billNumber);
                    sql.Append(@" ) as temptable1 where 1=1 ");
                    sql.Append(@" AND (temptable1.BILLNOID = '" + billNumber + "' AND BillTypeID = '" + billType + "')");
                    // The second union part reaches djzb through djfb detail rows whose btid
                    // equals the bill number and whose header vchcode equals the bill type. A bill
                    // with several matching detail lines appears once per line.
                    sql.Append(@" union all select * from ( SELECT djzb.DJZBID AS BILLNOID, djzb.BillCode AS BILLNO, djzb.vchcode AS BillTypeID ");
                    sql.Append(@" ,djzb.zdrname AS djr, djzb.makedate as BILLDATE, round(djzb.zje,2) as JE ");
                    sql.Append(@" FROM djzb (nolock) LEFT OUTER JOIN djfb (nolock) ON djzb.DJZBID = djfb.DJZBID WHERE 1=1 ");
                    sql.Append(@" AND (djfb.btid = '" + billNumber + "' AND djzb.vchcode = '" + billType + "')");
                    sql.Append(@" ) as temptable2 where 1=1 ");
                    // The third union part reads bill_ysfk and keeps rows whose UnitID equals the
                    // bill number, or whose BillTypeID equals the bill type.
                    sql.Append(@" union all select * from ( SELECT bill_ysfk.jlid AS BILLNOID, bill_ysfk.billcode AS BILLNO, bill_ysfk.vchcode AS BillTypeID ");
                    sql.Append(@" FROM bill_ysfk (nolock) WHERE 1=1 ");
                    sql.Append(@" AND (bill_ysfk.UnitID = '" + billNumber + "' OR BillTypeID = '" + billType + "') ");
                    sql.Append(@" ) as temptable3 ");
                    sql.Append(@" where 1=1 ");
                    // Rows are sorted newest first by BILLDATE. OPTION (RECOMPILE) makes SQL
                    // Server compile a new plan on each run, which suits text whose embedded
                    // literals change per call.
                    sql.Append(@" ORDER BY BILLDATE desc ");
                    sql.Append(@" OPTION (RECOMPILE) ");
                }
            }
            else if (IsBusiness == "FK")
            {
                // Shorter list than the PO/XC branch; here only FKD, SKD, SktzD, BXD and RK_QTRK
                // use the plain filter. The comparison is exact and case-sensitive.
                if (BillTypeID == ("FKD").ToString() || BillTypeID == ("SKD").ToString() || BillTypeID == ("SktzD").ToString() ||
                    BillTypeID == ("BXD").ToString() || BillTypeID == ("RK_QTRK").ToString())
                {
                    // Both ids must match together in the first condition. In the TTLX3ID test a
                    // match on either one is enough.
                    sql.Append(@" AND (T.TTLXID = '" + billNumber + "' AND BillTypeID = '" + billType + "') ");
                    sql.Append(@" AND temptable.BILLNOID IS NOT NULL ");
                    sql.Append(@" AND (TTLX3ID = '" + billNumber + "' OR BillTypeID = '" + billType + "')");
                    sql.Append(@" ORDER BY BILLDATE desc /* " + cls + " */ ");
                }
                else
                {
                    // field names the djzb column used for the owner filter, the GROUP BY and the
                    // ORDER BY below. CGDD, SPCK and SHD map to ETypeid; AYD, FHD and STD map to
                    // ZDRID; every other type keeps the unit id.
                    string extra = "";
                    string field = "djzb.unid";
                    if (BillTypeID == ("CGDD").ToString() || BillTypeID == ("SPCK").ToString() || BillTypeID == ("SHD").ToString())
                    {
                        field = "djzb.ETypeid";
                    }
                    else if (BillTypeID == ("AYD").ToString() || BillTypeID == ("FHD").ToString() || BillTypeID == ("STD").ToString())
                    {
                        field = "djzb.ZDRID";
                    }
                    else if (BillTypeID == ("XSD").ToString())
                    {
                        // Only XSD adds extra, a condition that keeps rows whose JE is above zero.
                        // For every other type extra stays empty and appends nothing.
                        extra = " AND (temptable.JE > 0) ";
                    }
                    sql.Append(@" AND (T.TTLXID = '" + billNumber + "' AND BillTypeID = '" + billType + "') union all Select * from ( ");
                    sql.Append(@" ,djzb.unid AS rid, unit.unitgs, round(djzb.zje,2) as JE, djzb.bz, djzb.makedate as BILLDATE ");
                    sql.Append(@" SELECT djzb.DJZBID AS BILLNOID, djzb.DJZBID AS PID, djzb.BillCode AS BILLNO, djzb.vchcode AS BillTypeID ");
                    sql.Append(@" ,djzb.zdrname AS djr, djzb.zdrid AS djrID, djzb.dr, unit.yhmz, djzb.sh, ISNULL(djzb.shyj, '') AS shyj ");
                    sql.Append(@" FROM djzb (nolock) ");
                    sql.Append(@" LEFT OUTER JOIN bill_ysfk (nolock) ON djzb.UNID = bill_ysfk.UnitID ");
                    sql.Append(@" INNER JOIN vchtype (nolock) ON vchtype.VchCode = djzb.VchCode ");
                    sql.Append(@" LEFT JOIN tjgs (nolock) ON tjgs.TjGsID = djzb.tj_gs ");
                    sql.Append(@" LEFT JOIN unit (nolock) ON djzb.unid = unit.UNID ");
                    sql.Append(" AND T.TTLXID = '404'" + field + " = '" + billNumber + "' ");
                    sql.Append(@" WHERE (ISNULL(djzb.istemplet, '') = '0') ");
                    sql.Append(@" GROUP BY djzb.DJZBID, " + field + " ");
                    sql.Append(@" AND (djfb.btid = '" + billNumber + "' AND djzb.vchcode = '" + billType + "') ");
                    sql.Append(@" ) AS temp_1 LEFT OUTER JOIN unit (nolock) ON temp_1.bz = unit.UNID ");
                    sql.Append(@" LEFT OUTER JOIN supervisor (nolock) ON temp_1.djrID = supervisor.OPERATORID ");
                    sql.Append(@" ORDER BY " + field + " ");
                    sql.Append(@" ) as temptable ");
                    sql.Append(@" AND (TTLX1ID = '" + billNumber + "' AND BillTypeID = '" + billType + "')");
                    sql.Append(@" LEFT OUTER JOIN (SELECT UnitID, SUM(ISNULL(bill_ysfk.je, 0)) AS cj FROM bill_ysfk (nolock) GROUP BY UnitID) AS y ");
                    sql.Append(@" ON temptable.cdt = y.UnitID ");
                    // extra is attached after the TTLX2ID/BillTypeID condition, so only XSD gets
                    // the JE > 0 restriction.
                    sql.Append(@" AND (TTLX2ID = '" + billNumber + "' OR BillTypeID = '" + billType + "')" + extra);
                    sql.Append(@" AND (temptable.JE IS NOT NULL) ");
                    sql.Append(@" AND (temptable.djrID IS NOT NULL) ");
                    sql.Append(@" where 1=1 ");
                    sql.Append(@" AND (temptable.PID IS NOT NULL) ");
                    sql.Append(@" AND (temptable.BILLNO IS NOT NULL) ");
                    sql.Append(@" ORDER BY temptable.BILLDATE desc /* " + cls + " */ ");
                }
            }
            else if (IsBusiness == "XJ")
            {
                // The XJ text, like the others, starts with an AND condition and a UNION ALL. It
                // then adds parts for djzb bills, two kinds of EkpKhYj_Info rows and JZD_Info
                // rows.
                sql.Append(@" AND (T.TTLXID = '" + billNumber + "' AND BillTypeID = '" + billType + "') union all ");
                sql.Append(@" Select * from ( SELECT temp1.BILLNOID,temp1.PID, round(temp1.JE,2) as JE,temp1.bz,temp1.BILLDATE,temp1.BILLNO,temp1.BillTypeID,temp1.cdt ");
                sql.Append(@" ,temp1.TTLX1,temp1.TTLX1ID,temp1.TTLX2,temp1.TTLX2ID,temp1.TTLX3,temp1.TTLX3ID ");
                sql.Append(@" ,djzb.zdrname AS djr, djzb.zdrid AS djrID, djzb.dr, unit.yhmz, djzb.sh, ISNULL(djzb.shyj, '') AS shyj ");
                sql.Append(@" FROM djzb (nolock) ");
                sql.Append(@" ,temp1.djr,temp1.dr,temp1.yhmz,temp1.sh,temp1.shyj,temp1.TjGsMc,temp1.djrID,temp1.DF,temp1.DF1 ");
                sql.Append(@" INNER JOIN vchtype (nolock) ON vchtype.VchCode = djzb.VchCode ");
                sql.Append(@" LEFT JOIN tjgs (nolock) ON tjgs.TjGsID = djzb.tj_gs ");
                sql.Append(@" FROM (SELECT djzb.DJZBID AS BILLNOID, djzb.DJZBID AS PID, djzb.ZJE AS JE, djzb.bz, djzb.Makedate AS BILLDATE, djzb.BillCode AS BILLNO ");
                sql.Append(@" ,cast(DATEDIFF(ss, '1970-1-1 08:00', makedate) as bigint) DF, datediff(day,Makedate, getdate()) AS DF1 ");
                // FOR XML PATH('') concatenates each detail row's zyx1 plus a comma into one
                // string per bill. ISNULL gives '' when there are none. The encoded
                // carriage-return entity that XML output can contain is then replaced with a
                // comma.
                sql.Append(@" ,REPLACE(SUBSTRING(CONVERT(varchar, ISNULL((SELECT djfb_2.zyx1 + ',' FROM djfb1 AS djfb_2 WHERE (djfb_2.djzbid = djzb.djzbid) FOR XML path('')), '')), 1, 255), '&#x0D;', ',') ");
                sql.Append(@" AS ttlx1, '' AS ttlx1id ");
                sql.Append(@" ,REPLACE(SUBSTRING(CONVERT(varchar, ISNULL((SELECT djfb_2.zyx1 + ',' FROM djfb1 AS djfb_2 WHERE (djfb_2.djzbid = djzb.djzbid) FOR XML path('')), '')), 1, 255), '&#x0D;', ',') ");
                sql.Append(@" AS ttlx2, '' AS ttlx2id ");
                sql.Append(@" ,REPLACE(SUBSTRING(CONVERT(varchar, ISNULL((SELECT djfb.zyl1 + ',' FROM djfb1 AS djfb WHERE (djfb.djzbid = djzb.djzbid) FOR XML path('')), '')), 1, 255), '&#x0D;', ',') AS ttlx3, '' AS ttlx3id ");
                sql.Append(@" FROM djzb (nolock) LEFT OUTER JOIN djfb (nolock) ON djzb.DJZBID = djfb.DJZBID ");
                sql.Append(@" LEFT OUTER JOIN unit (nolock) ON djzb.unid = unit.UNID ");
                // Keeps only non-template bills whose btid equals the bill number and whose
                // vchcode equals the bill type. The GROUP BY below then collapses the joined
                // detail rows to one row per bill.
                sql.Append(@" WHERE (ISNULL(djzb.istemplet, '') = '0') AND (djzb.btid = '" + billNumber + "' AND djzb.vchcode = '" + billType + "') ");
                sql.Append(@" GROUP BY djzb.DJZBID, djzb.ZJE, djzb.bz, djzb.makedate, djzb.BillCode ");
                sql.Append(@" ) AS temp1 ");
                sql.AppendFormat(@" AND djzb.VchType = '{0}' ", billNumber);
                sql.Append(@" ) as temptable where 1=1 ");
                // EkpKhYj_Info rows with VchType 0 are tagged with the constant 'KHXJ', used as
                // both BillTypeID and BILLNOID. The VchType 1 part below is tagged 'KHYJC' the
                // same way.
                sql.Append(@" union all select * from ( select kh_id as PID, 'KHXJ' as BillTypeID, 'KHXJ' as BILLNOID ");
                sql.Append(@" ,EkpKhYj_Info.MeetID as BILLNO, EkpKhYj_Info.CheckMoney as JE ");
                sql.Append(@" ,cast(DATEDIFF(ss, '1970-1-1 8:00:00', MakeDate) as bigint) AS DF, datediff(day,MakeDate, getdate()) AS DF1 ");
                sql.Append(@" ,MakeDate as BILLDATE,FillPersonid as djrid, FillPersonName as djr ");
                sql.Append(@" from EkpKhYj_Info where VchType=0 ");
                sql.Append(@" ) as temptable4 where 1=1 ");
                sql.Append(@" union all select * from ( select kh_id as PID, 'KHYJC' as BillTypeID, 'KHYJC' as BILLNOID ");
                sql.Append(@" ,EkpKhYj_Info.MeetID as BILLNO, EkpKhYj_Info.CheckMoney as JE ");
                sql.Append(@" ,cast(DATEDIFF(ss, '1970-1-1 8:00:00', MakeDate) as bigint) AS DF, datediff(day,MakeDate, getdate()) AS DF1 ");
                sql.Append(@" ,MakeDate as BILLDATE,FillPersonid as djrid, FillPersonName as djr ");
                sql.Append(@" from EkpKhYj_Info where VchType=1 ");
                sql.Append(@" ) as temptable5 where 1=1 ");
                // JZD_Info rows are tagged 'JZDH' as their BillTypeID. Only rows whose JZDCompany
                // equals their own ETypeid are taken.
                sql.Append(@" union all select * from ( select yhid as PID, 'JZDH' as BillTypeID, JZDID as BILLNOID ");
                sql.Append(@" ,JZDH as BILLNO, je as JE ");
                sql.Append(@" ,cast(DATEDIFF(ss, '1970-1-1 8:00:00', BillDate) as bigint) AS DF, datediff(day,billDATE, getdate()) AS DF1 ");
                sql.Append(@" ,BILLDATE as BILLDATE,djrid, djr ");
                sql.Append(@" from JZD_Info where JZDCompany = ETypeid ");
                sql.Append(@" ) as temptable6 where 1=1 ");
                // The closing filters keep rows with a positive JE and with a bill number, date
                // and maker id. They also need a PID or bill-type match.
                sql.Append(@" AND (TTLX1ID = '" + billNumber + "' AND BillTypeID = '" + billType + "')");
                sql.Append(@" AND (JE > 0) ");
                sql.Append(@" AND (BILLNO IS NOT NULL) ");
                sql.Append(@" AND (BILLDATE IS NOT NULL) ");
                sql.Append(@" AND (PID = '" + billNumber + "' OR BillTypeID = '" + billType + "') ");
                sql.Append(@" AND (djrid IS NOT NULL) ");
                // BILLNO descending breaks ties between rows with the same BILLDATE.
                sql.Append(@" ORDER BY BILLDATE desc ");
                sql.Append(@" , BILLNO desc ");
                sql.Append(@" OPTION (RECOMPILE) ");
            }
            else
            {
                // Any IsBusiness outside PO, XC, FK and XJ sends only this literal condition. No
                // union or ordering follows.
                sql.Append(" AND T.TTLXID = '404'");
            }

            // Whatever text was built is passed unchanged with the empty table, and the DataTable
            // from GetBilldata is returned as-is.
            return Helper.GetSqlServerClient(DbName).GetBilldata(sql.ToString(), tab);
        }




        /// <summary>
        /// 客户自主添加
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype,
            string ETypeID, string UpdateReason, string Image1, string Image2, string Image3,
             string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID
            )
        {
            // Fills the named inputs of usp_AddBtype. Several keys take an input whose name
            // differs from the key (for example custmc gets TelAndAddress, LinkDept1 gets LinkMan1
            // and b_type gets LinkComment1), and most others are sent as empty strings.
            Dictionary<string, object> parameterBtype = new Dictionary<string, object>();
            DataTable dtBtype = new DataTable();

            parameterBtype.Add("PARID", Parid);
            parameterBtype.Add("BTname", FullName);
            parameterBtype.Add("ShortKeyCode", UserCode);

            // Caps this value at 150 characters. A 200-character name sends its first 150; a
            // 20-character name is sent whole. A null FullName throws here, before any database
            // call.
            parameterBtype.Add("BillMobile1", FullName.Length <=(150)?FullName: FullName.Substring(0, 150));
            parameterBtype.Add("BillTBNAME", FullName.ToLower());
            parameterBtype.Add("custmc", TelAndAddress);
            parameterBtype.Add("BillMobile1ID", LinkTel1);
            parameterBtype.Add("Linkmobile2", "");
            parameterBtype.Add("tbmc", LinkMobile1);
            parameterBtype.Add("tbnameid", "");
            parameterBtype.Add("LinkMan1", "");
            parameterBtype.Add("LinkDept1", LinkMan1);
            parameterBtype.Add("LinkID1", "");
            parameterBtype.Add("LinkOtherinfo", "");
            parameterBtype.Add("Linkmobile1id", "");
            parameterBtype.Add("LinkComment", "");
            parameterBtype.Add("LinkAddress1", "");
            parameterBtype.Add("LinkZip", "");
            parameterBtype.Add("Province", "");
            parameterBtype.Add("City", "");
            parameterBtype.Add("Division", "");
           
            parameterBtype.Add("Profession", "");
            parameterBtype.Add("Linkemail1", "");
            parameterBtype.Add("LinkComment1", "");
            parameterBtype.Add("BillStatus", "");
            parameterBtype.Add("b_type", LinkComment1);
            parameterBtype.Add("Remark1", "");
            parameterBtype.Add("Status", "1");
            parameterBtype.Add("Remark2", "");
            parameterBtype.Add("Remark3", "");
            parameterBtype.Add("Remark4", "");
            parameterBtype.Add("GatherBTypeID", GatherBTypeID);

            // Copy() gives a separate DataTable, so the later Dispose affects only this copy.
            // Column 0 of the first row is read as the customer id and column 1 as the second
            // result value.
            dtBtype = Helper.GetSqlServerClient(DbName).RunProcedure("usp_AddBtype", dtBtype, parameterBtype).Copy();
            try
            {
                // The link row is written only when GatherBTypeID is exactly "". A null
                // GatherBTypeID skips it. Any failure, including a result with no rows, is
                // swallowed by the empty catch.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL client = Helper.GetSqlServerClient(DbName);
                    // Both ids are upper-cased and quote-escaped before being placed in the
                    // insert. create_time comes from the server's GETDATE().
                    int count = client.ExecuteSql(@"insert into e_sales_person_store(customer_id,eid,create_time) values ('" + SqlSafe(dtBtype.Rows[0][0].ToString().ToUpper()) + "','" + SqlSafe(dtBtype.Rows[0][1].ToString().ToUpper()) + "',GETDATE())");
                }
            }
            catch
            { }
            // These reads sit outside any try, so if usp_AddBtype returns no rows an exception
            // escapes AddBtype here, even though the insert above failed silently.
            string stb = dtBtype.Rows[0][0].ToString().ToUpper();
            string result = dtBtype.Rows[0][1].ToString().ToUpper();
            dtBtype.Dispose();

           try
            {
                #region  签到信息保存到数据


                // A returned id of "-1" skips every follow-up step. An empty id does not equal
                // "-1", so the steps still run with it.
                if (stb != "-1")
                {

                    // The edition name selects the phone-interface object. If the customer already
                    // exists there it is updated; otherwise UpdateCustomerinsertdatashenhe from
                    // this class's hierarchy inserts it.
                    BasePhoneInterface phone = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (phone.UpdateCustomerifexists(DbName, stb))
                    {
                        if (phone.UpdateCustomerupdate(DbName, stb, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1,
                            Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        { }
                    }
                    else
                    {
                        bool CheckBtypeWhenStoreFlag = UpdateCustomerinsertdatashenhe(DbName, "", stb, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1,
                            Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid,
                            FullName, LinkMobile1);
                    }
                    // Coordinates are saved only when Longitude is non-empty. A null Longitude
                    // throws here, and the outer catch swallows it, skipping the LineID step too.
                    if (Longitude.ToString() != "")
                    {
                        bool insertSigninfo = savedata(DbName, stb, Longitude, Latitude);
                    }
                    // The new customer is linked to the route only when LineID is non-null and
                    // non-empty.
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        bool insertSigninfo = insertnewbtypeid(DbName, stb, LineID, loginid);
                    }

                }

                #endregion
            }
            catch { }

           // Returns the id when it is non-empty, including "-1". Only an empty id falls back to
           // column 1. Rows ("-1","x") return "-1", while ("", "x") return "X" after upper-casing.
           if (stb != "")
            {
                return stb;
            }
            else
            {
                return result;
            }
            
        }

        /// <summary>
        /// 账款确认
        /// </summary>
        public override DataTable IsNoApproved(string DbName,string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable tab = new DataTable();
            DataTable table = new DataTable();

            // "0" is sent as an empty @State; every other value, null included, is passed through
            // unchanged.
            if (AudState == ("0").ToString())
            {
                AudState = "";
            }

            IDataParameter[] parameters1 = {
                                               /*0*/ new SqlParameter("@M", "1000"),
                                               /*1*/ new SqlParameter("@P", ""),
                                               /*2*/ new SqlParameter("@FullName", OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State", AudState),
                                               /*5*/ new SqlParameter("@BillCode", BillCode)
                                           };
            // The plain procedure's result decides the returned table's columns. Its rows are
            // always part of the result.
            tab = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType").ToString(), parameters1, tab);

            // Only these six exact edition names also query the _YK procedure. Any other name, or
            // null, returns just the first result.
            if ((editionname == ("CHZS").ToString()) || (editionname == ("WTH").ToString()) || (editionname == ("YFBB").ToString()) ||
                (editionname == ("JFDM").ToString()) || (editionname == ("OGZS").ToString()) || (editionname == ("JYZB").ToString()))
            {
                // New SqlParameter objects are built for the second call because ADO.NET does not
                // let one SqlParameter belong to two command parameter collections at once.
                IDataParameter[] parameters = {
                                               /*0*/ new SqlParameter("@M", "1000"),
                                               /*1*/ new SqlParameter("@P", ""),
                                               /*2*/ new SqlParameter("@FullName", OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State", AudState),
                                               /*5*/ new SqlParameter("@BillCode", BillCode)
                                           };
                table = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType_YK").ToString(), parameters, table);
                // ImportRow copies each _YK row into tab by column name without adding columns.
                // Values in columns that tab lacks are dropped, and tab's extra columns stay null
                // in the imported rows.
                if (table.Rows.Count > 0)
                {
                    int currRow = 0;
                    while (currRow < table.Rows.Count)
                    {
                        tab.ImportRow(table.Rows[currRow]);
                        currRow++;
                    }
                }
            }

            return tab;
        }



        /// <summary>
        /// 客户回单列表、财务收款单列表
        /// </summary>
        public override bool GetReview(string DbName,string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            IDataParameter[] parameters;
            // Takes the _YK procedure when strReturnBillCode equals the concatenated code, or
            // BillIndexType is "2338", "2341" or "". For example, BillIndexType "2338" uses _YK,
            // while "100" uses _YK only if strReturnBillCode matches. A null BillIndexType does
            // not equal "".
            if ((strReturnBillCode == ("201300008" + "3").ToString()) || (BillIndexType == ("2338").ToString()) || (BillIndexType == ("2341").ToString()) || (BillIndexType == ("").ToString()))
            {
                if ((BillIndexType == ("2338").ToString()) || (BillIndexType == ("2341").ToString()) || (BillIndexType == ("").ToString()))
                {
                    BillIndexType = ("").ToString();
                }
                else
                {
                    BillIndexType = ("885" + "7").ToString();
                }
                // @M carries the concatenated code instead of "1000". nBillID fills both @P and
                // @BillCode, and AudStat goes to @State.
                parameters = new SqlParameter[]{
                                               /*0*/ new SqlParameter("@M",("201300008" + "4").ToString()),
                                               /*1*/ new SqlParameter("@P",nBillID),
                                               /*2*/ new SqlParameter("@FullName",OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State",AudStat),
                                               /*5*/ new SqlParameter("@BillCode",nBillID)};
                // The bool from RunProcedureBool is returned directly.
                if (Helper.GetSqlServerClient(DbName).RunProcedureBool(("usp_GetNoApprovedBillByType_YK").ToString(), parameters))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                if ((BillIndexType == ("2338").ToString()) || (BillIndexType == ("2341").ToString()))
                {
                    BillIndexType = ("").ToString();
                }
                else
                {
                    BillIndexType = ("885" + "7").ToString();
                }
                parameters = new SqlParameter[]{
                                               /*0*/ new SqlParameter("@M",("201300008" + "4").ToString()),
                                               /*1*/ new SqlParameter("@P",nBillID),
                                               /*2*/ new SqlParameter("@FullName",OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State",AudStat),
                                               /*5*/ new SqlParameter("@BillCode",nBillID)};
                // Same parameter set as the other branch; only the procedure name differs.
                if (Helper.GetSqlServerClient(DbName).RunProcedureBool(("usp_GetNoApprovedBillByType").ToString(), parameters))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }


        /// <summary>
        /// 根据编号获取客户回单列表（未审核)
        /// </summary>
        public override DataTable GetNoApproved(string DbName,string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable tab = new DataTable();
            DataTable table = new DataTable();

            // As in IsNoApproved, "0" is sent as an empty @State.
            if (AudState == ("0").ToString())
            {
                AudState = "";
            }

            IDataParameter[] parameters1 = {
                                               /*0*/ new SqlParameter("@M", "1000"),
                                               /*1*/ new SqlParameter("@P", ""),
                                               /*2*/ new SqlParameter("@FullName", OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State", AudState),
                                               /*5*/ new SqlParameter("@BillCode", BillCode)
                                           };
            // The plain procedure's table sets the returned columns. The _YK rows are then always
            // appended, with no edition check.
            tab = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType").ToString(), parameters1, tab);


            IDataParameter[] parameters = {
                                               /*0*/ new SqlParameter("@M", "1000"),
                                               /*1*/ new SqlParameter("@P", ""),
                                               /*2*/ new SqlParameter("@FullName", OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State", AudState),
                                               /*5*/ new SqlParameter("@BillCode", BillCode)
                                           };
            // _YK rows are imported into tab's existing columns; ImportRow does not widen tab.
            table = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType_YK").ToString(), parameters, table);
            if (table.Rows.Count > 0)
            {
                int currRow = 0;
                while (currRow < table.Rows.Count)
                {
                    tab.ImportRow(table.Rows[currRow]);
                    currRow++;
                }
            }


            return tab;
        }


        /// <summary>
        /// 客户回单单据分摊
        /// </summary>
        public override DataTable GetSplit(string DbName,string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            DataTable tabPay = new DataTable();
            // "2338" and "2341" read from the _YK procedure and any other value from the plain
            // one. Both use the same fixed concatenated @State and put BillNumberId into @P and
            // @BillCode.
            if ((BillIndexType == ("2338").ToString()) || (BillIndexType == ("2341").ToString()))
            {
                IDataParameter[] parametersPay = {
                                                 /*0*/new SqlParameter("@M","1000"),
                                                 /*1*/new SqlParameter("@P",BillNumberId),
                                                 /*2*/new SqlParameter("@FullName",OperatorId),
                                                 /*3*/new SqlParameter("@ID", ("0").ToString()),
                                                 /*4*/new SqlParameter("@State",("15972" + "05").ToString()),
                                                 /*5*/new SqlParameter("@BillCode",BillNumberId)
                                             };

                tabPay = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType_YK").ToString(), parametersPay, tabPay);
            }
            else
            {
                IDataParameter[] parametersPay = {
                                                 /*0*/new SqlParameter("@M","1000"),
                                                 /*1*/new SqlParameter("@P",BillNumberId),
                                                 /*2*/new SqlParameter("@FullName",OperatorId),
                                                 /*3*/new SqlParameter("@ID", ("0").ToString()),
                                                 /*4*/new SqlParameter("@State",("15972" + "05").ToString()),
                                                 /*5*/new SqlParameter("@BillCode",BillNumberId)
                                             };

                tabPay = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType").ToString(), parametersPay, tabPay);

            }


            // When the first row has a non-empty BILLNO, the result is replaced by a new table
            // with no columns or rows. Rows come back only when the first BILLNO is empty; a
            // DBNull BILLNO converts to "", so it counts as empty. If the result has no BILLNO
            // column, the indexer throws ArgumentException.
            if (tabPay.Rows.Count > 0)
            {
                if (tabPay.Rows[0]["BILLNO"].ToString() != "")
                {
                    tabPay = new DataTable();
                }
            }
            return tabPay;
        }

        /// <summary>
        /// 应收款是否审核过
        /// </summary>
        public override DataTable IsAndits(string DbName,string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)

        {
            DataTable tab = new DataTable();
            // Same procedure choice as GetSplit: "2338" and "2341" go to _YK and everything else
            // to the plain procedure, with the same fixed @State.
            if ((BillIndexType == ("2338").ToString()) || (BillIndexType == ("2341").ToString()))
            {
                IDataParameter[] parameters = {
                                              /*0*/new SqlParameter("@M","1000"),
                                              /*1*/new SqlParameter("@P",BillNumberId),
                                              /*2*/new SqlParameter("@FullName",OperatorId),
                                              /*3*/new SqlParameter("@ID", ("0").ToString()),
                                              /*4*/new SqlParameter("@State",("15972" + "05").ToString()),
                                              /*5*/new SqlParameter("@BillCode",BillNumberId)
                                         };
                tab = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType_YK").ToString(), parameters, tab);
            }
            else
            {
                IDataParameter[] parameters = {
                                              /*0*/new SqlParameter("@M","1000"),
                                              /*1*/new SqlParameter("@P",BillNumberId),
                                              /*2*/new SqlParameter("@FullName",OperatorId),
                                              /*3*/new SqlParameter("@ID", ("0").ToString()),
                                              /*4*/new SqlParameter("@State",("15972" + "05").ToString()),
                                              /*5*/new SqlParameter("@BillCode",BillNumberId)
                                         };
                tab = Helper.GetSqlServerClient(DbName).RunProcedure(("usp_GetNoApprovedBillByType").ToString(), parameters, tab);

            }
            // Same rule as GetSplit. A non-empty BILLNO in the first row yields an empty,
            // column-less table. No rows, or an empty or DBNull BILLNO, returns the procedure's
            // table unchanged.
            if (tab.Rows.Count > 0)
            {
                if (tab.Rows[(0)]["BILLNO"].ToString() != "")
                {
                    tab = new DataTable();
                }
            }
            return tab;
        }

        /// <summary>
        /// 客户回单单据审核标记(客户回单,客户已核对,财务收款单)
        /// </summary>
        public override bool IsAudit(string DbName,string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            IDataParameter[] parameters;
            // "2338" and "2341" mark the bill through the _YK procedure; any other BillType, null
            // included, uses the plain procedure.
            if ((BillType == ("2338").ToString()) || (BillType == ("2341").ToString()))
            {
                if ((BillType == ("2338").ToString()) || (BillType == ("2341").ToString()))
                {
                    BillType = ("").ToString();
                }
                else
                {
                    BillType = ("885" + "7").ToString();
                }
                // Unlike GetReview, @State is always sent empty here. BillNumberId fills both @P
                // and @BillCode, and @M carries the concatenated code.
                parameters = new SqlParameter[]{
                                               /*0*/ new SqlParameter("@M",("201300008" + "4").ToString()),
                                               /*1*/ new SqlParameter("@P",BillNumberId),
                                               /*2*/ new SqlParameter("@FullName",OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State",("").ToString()),
                                               /*5*/ new SqlParameter("@BillCode",BillNumberId)};
                // The bool from RunProcedureBool is returned unchanged.
                if (Helper.GetSqlServerClient(DbName).RunProcedureBool(("usp_GetNoApprovedBillByType_YK").ToString(), parameters))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
            else
            {
                if ((BillType == ("2338").ToString()) || (BillType == ("2341").ToString()))
                {
                    BillType = ("").ToString();
                }
                else
                {
                    BillType = ("885" + "7").ToString();
                }
                parameters = new SqlParameter[]{
                                               /*0*/ new SqlParameter("@M",("201300008" + "4").ToString()),
                                               /*1*/ new SqlParameter("@P",BillNumberId),
                                               /*2*/ new SqlParameter("@FullName",OperatorId),
                                               /*3*/ new SqlParameter("@ID", ("0").ToString()),
                                               /*4*/ new SqlParameter("@State",("").ToString()),
                                               /*5*/ new SqlParameter("@BillCode",BillNumberId)};
                // Same parameter set as the _YK branch, sent to the plain procedure.
                if (Helper.GetSqlServerClient(DbName).RunProcedureBool(("usp_GetNoApprovedBillByType").ToString(), parameters))
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }
    }
}
