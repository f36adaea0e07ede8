/*
 * Builds and runs report and bill-lookup queries against the database that
 * DataHelper.GetContection picks for DbName. GetSaleTotalReport puts together one large query that
 * sums sales, transaction and payment figures per stypeid over a date range. GetSplit maps a bill
 * type code, reads the bill's transfers value, then loads the matching Sale rows. It then empties
 * that result depending on jj and remarkfield1. Every caller-supplied value is passed through
 * SqlText before it is placed inside quotes.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            DataTable tempTable = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select '' as bzv, sale.stypeid, ");
            // Each sale row counts +1 and a returned row (rebackFlag 2) counts -1, unless qyly is
            // '1', which counts 0. Example: three normal rows, one return with qyly '0' and one
            // with qyly '1' give 3 - 1 + 0 = 2.
            strSql.Append("sum(case when rebackFlag = 2 and qyly = '1' then 0 when rebackFlag = 2 and qyly != '1' then -1 else 1 end) as soldnum, ");
            strSql.Append("sum(case when saletranstype = 12 then 1 else 0 end) as saletranstypenum, ");
            // fsalemny and qssalemny both carry a.total, and dis and qdfsalemny both carry a.dis.
            strSql.Append("sum(a.totalje) as totalje, sum(a.total) as fsalemny, sum(b.bigmny) as bigmny, sum(a.dis) as dis, sum(a.dis) as qdfsalemny, sum(a.total) as qssalemny, ");
            strSql.Append("isnull((sum(c.total)),0) as subsalegoodsmny, isnull((sum(c.snum)),0) as subsalegoodsnum, ");
            strSql.Append("sum(d.totalcash) as totalcash, sum(d.totalcard) as totalcard, sum(d.totalcash) as totalother, '' as djzt, '1' as byusecard, '' as Notes, '' as NotesType, ");
            strSql.Append("isnull(sum(e.Cash),0) as Cash, isnull(sum(f.BDYH),0) as BDYH, isnull(sum(g.WX),0) as WX, isnull(sum(h.ZFB),0) as ZFB, isnull(sum(i.SJ),0) as SJ ");
            // whole is used as a percentage of totalje. A row with totalje 200 and whole 80 gives
            // total 160 and dis 40.
            strSql.Append("from JH_TODAYSALE as sale inner join (select stypeid, sum(totalje) as totalje, sum(whole*totalje/100) as total, sum((100-whole)*totalje/100) as dis from JH_TODAYSALETRAN ");
            // The dates are compared as quoted literals, and both ends of the range are included.
            strSql.Append("where zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) as a on a.stypeid = sale.stypeid ");
            // This is an inner join, so only stypeids with at least one saletranstype 0
            // transaction in the range appear in the report.
            strSql.Append("inner join (select stypeid, sum(totalje * whole / 100) as bigmny from JH_TODAYSALETRAN ");
            strSql.Append("where saletranstype = 0 and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            // c sums sales whose saletranstype is not 0. It is a left join, so the isnull in the
            // select list turns a missing match into 0.
            strSql.Append("as b on a.stypeid = b.stypeid left join (select STYPEID, sum(totalje) as total, sum(case when rebackFlag = 2 and qyly = '1' then 0 when rebackFlag = 2 and qyly != '1' then -1 else 1 end) as snum from JH_TODAYSALE where saletranstype != 0 and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            // d leaves out WXZF payments, and totalother repeats its totalcash.
            strSql.Append("as c on a.stypeid = c.stypeid left join (select STYPEID, sum(totalcash) as totalcash, sum(totalcard) as totalcard from JH_TODAYPAY where cardno <> 'WXZF' and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            // e sums cash over all payments, WXZF included. This is why Cash can differ from
            // totalcash.
            strSql.Append("as d on d.STYPEID = a.stypeid left join (select STYPEID, sum(totalcash) as Cash from JH_TODAYPAY where zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            // f, g, h and i split card totals by cardno code. The isnull calls in the select list
            // report 0 for a code with no payments.
            strSql.Append("as e on a.stypeid = e.STYPEID left join (select STYPEID, sum(totalcard) as BDYH from JH_TODAYPAY where cardno = 'BDYH' and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by STYPEID) as f ");
            strSql.Append("on a.stypeid = f.STYPEID ");
            strSql.Append("left join (select STYPEID, sum(totalcard) as WX from JH_TODAYPAY where cardno = 'WXZF' and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            strSql.Append("as g on a.stypeid = g.STYPEID left join (select STYPEID, sum(totalcard) as ZFB from JH_TODAYPAY where cardno = 'ZFB' and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by stypeid) ");
            strSql.Append("as h on a.stypeid = h.STYPEID left join (select STYPEID, sum(totalcard) as SJ from JH_TODAYPAY where cardno = 'SJ' and zdrq >= '" + SqlText(BeginDate) + "' and zdrq <= '" + SqlText(EndDate) + "' ");
            strSql.Append("group by STYPEID) as i on a.stypeid = i.STYPEID group by sale.stypeid");
            // The query fills tempTable on the connection chosen for DbName.
            return DbHelperSQL.Query(DataHelper.GetContection(DbName), strSql.ToString(), tempTable);
        }
        
        public override DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            DataTable tempTable = new DataTable();
            // XSD maps to 1 and JHD maps to 6. Any other code is used as the Billindex value
            // unchanged.
            if ("XSD".Equals(BillIndexType))
            {
                BillIndexType = "1";
            }
            if ("JHD".Equals(BillIndexType))
            {
                BillIndexType = "6";
            }

            // Table and column names are fixed literals formatted into brackets. Only the values
            // go through SqlText.
            string strSql = string.Format("select transfers from {0} where [{1}] = '{2}' and [{3}] = '{4}'", "Sale", "Billindex", SqlText(BillIndexType), "Billnumberid", SqlText(BillNumberId));
            // The transfers value from the first matching bill narrows the second query. If no
            // bill matches, an empty table is returned.
            DataTable tempTransfers = DataHelper.ExecuteScalar(DataHelper.GetContection(DbName), strSql).Tables[0];
            if (tempTransfers.Rows.Count == 0) return tempTable;
            // The second query narrows the rows further by operatorid and by the transfers value
            // read above.
            strSql = string.Format("select * from {0} where [{1}] = '{2}' and [{3}] = '{4}' and [{5}] = '{6}' and [{7}] = '{8}'", "Sale", "Billnumberid", SqlText(BillNumberId), "Billindex", SqlText(BillIndexType), "operatorid", SqlText(OperatorId), "transfers", SqlText(tempTransfers.Rows[0][0].ToString()));
            tempTable = DataHelper.ExecuteScalar(DataHelper.GetContection(DbName), strSql).Tables[0];
            // Only the first row's remarkfield1 is checked. With jj "93" the result is dropped
            // when remarkfield1 is "93". Otherwise it is dropped when remarkfield1 is "11". So jj
            // "93" with remarkfield1 "11" keeps the rows.
            if (tempTable.Rows.Count > 0 && "93".Equals(jj))
            {
                if (tempTable.Rows.Count > 0 && "93".Equals(tempTable.Rows[0]["remarkfield1"].ToString()))
                {
                    tempTable = new DataTable();
                }
            }
            else if (tempTable.Rows.Count > 0)
            {
                if (tempTable.Rows.Count > 0 && "11".Equals(tempTable.Rows[0]["remarkfield1"].ToString()))
                {
                    tempTable = new DataTable();
                }
            }
            // The caller gets either the loaded rows or an empty table with no columns.
            return tempTable;
        }
    }
}
