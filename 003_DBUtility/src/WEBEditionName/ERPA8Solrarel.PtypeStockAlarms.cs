/*
 * Runs three database operations against the database named by DBName through DbHelperSQL.
 * GetPtypeStock drops and rebuilds the scratch table Gys525_KCStockTemp, fills it with
 * per-product, per-Cusid totals from purchase bills, then counts its rows and returns one page of
 * them. GetPtypeById lists products found in Gys525_KCmzb, narrowed by a caller-supplied SQL
 * fragment. DelPtypeAlarmSetNull empties Gys525_KCSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DBUtility;
using Model;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPA8Solrarel
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 1.2.8 库存报警 慢

        /// <summary>
        /// 通过单据显示库存供应商明细
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid,
            int pageSize, int page, ref int count, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // Collects the optional filters; each one begins with " and" so it can follow the
            // fixed WHERE condition directly.
            string strField = "";
            if (!EmptyValidator.Empty(StartTime))
            {
                // The time suffixes make the range cover whole days: StartTime from its first
                // second, EndTime through 23:59:59. Single quotes are doubled so the value stays
                // inside its SQL literal.
                strField += " and a.date_time>= '" + StartTime.Replace("'", "''") + " 00:00:00'";
            }
            if (!EmptyValidator.Empty(EndTime))
            {
                strField += " and a.date_time<= '" + EndTime.Replace("'", "''") + " 23:59:59'";
            }
            if (!EmptyValidator.Empty(cusid))
            {
                strField += " and a.cusid= '" + cusid.Replace("'", "''") + "'";
            }
            if (!EmptyValidator.Empty(empid))
            {
                strField += " and a.empid= '" + empid.Replace("'", "''") + "'";
            }

            // Each result row is one product (d, looked up from detail line c) paired with the
            // Cusid of that line.
            strSql.Append("select d.Id as ItemProId,d.Code ItemProCode,d.Name as ItemProName,d.Specification as ItemProGG");
            strSql.Append(",c.Cusid");
            // Detail b is joined only where InNum>0, and detail c joins every line of the same
            // bill. Each bill's b lines therefore cross with its c lines, and b.ProId=c.ProId
            // keeps only matching pairs. For example, a bill with lines for products P and Q gives
            // four pairs, of which only P-P and Q-Q add to the sums.
            strSql.Append(",sum(case when b.ProId=c.ProId then b.InNum else 0 end) as SelPackageNum");
            // Constant zero columns keep the select list in the same order as the insert column
            // list.
            strSql.Append(",0  as PurRK");
            strSql.Append(",sum(case when a.ftypeid=15 and b.ProId=c.ProId then b.Num else 0 end)  as SelRK");
            // Types 16, 17 and 209 enter as negative amounts. Types 16, 100 and 103 scale BasicNum
            // by c.Rate, while the others take Num as it is.
            strSql.Append(",sum(case when a.ftypeid=16 and b.ProId=c.ProId then -b.BasicNum*c.Rate else 0 end)  as SelTH");
            strSql.Append(",sum(case when a.ftypeid=17 and b.ProId=c.ProId then -b.Num else 0 end)  as SelCK");
            strSql.Append(",sum(case when a.ftypeid=209 and b.ProId=c.ProId then -b.Num else 0 end)  as CallMat");
            strSql.Append(",0 as PurCZ");
            strSql.Append(",0 as WWRK");
            strSql.Append(",0 as WWTH");
            strSql.Append(",0 as WWCK");
            strSql.Append(",sum(case when a.ftypeid=100 and b.ProId=c.ProId then b.BasicNum*c.Rate else 0 end)  as CK");
            strSql.Append(",sum(case when a.ftypeid=103 and b.ProId=c.ProId then b.BasicNum*c.Rate else 0 end)  as HTCK");
            strSql.Append(" from B_POCPurBillMaster a");
            strSql.Append(" left join B_POCPurBillDetail b on a.Id=b.Pid and b.InNum>0");
            strSql.Append(" left join B_POCPurBillDetail c on a.Id=c.Pid ");
            strSql.Append(" left join Vw_Ptype d on c.ProId=d.Id ");
            // Only bills whose menu relation has fmenuitemid 5 and fisstandard 1 are counted. The
            // c.ProId>0 test also drops any bill row where c found no line.
            strSql.Append(" where a.FMenuItemRelationId in(select id from sys_fmenuitem_relation  where fmenuitemid=5 and fisstandard=1) and c.ProId>0" + strField);
            strSql.Append(" group by d.Id,d.Code,d.Name,d.Specification,c.Cusid");

            StringBuilder strTable = new StringBuilder();
            string strExists = "select count(*) from sysobjects where name='Gys525_KCStockTemp'";
            // The count is 1 only when the table already exists; dropping it first lets the create
            // below succeed on every call.
            if (Convert.ToString(DbHelperSQL.GetSingle(DBName, strExists, 30)) == "1")
            {
                strTable = new StringBuilder();
                strTable.Append("drop table Gys525_KCStockTemp");
                DbHelperSQL.ExecuteSql(DBName, strTable.ToString());
            }

            strTable = new StringBuilder();
            strTable.Append("create table Gys525_KCStockTemp(");
            // The identity Id records insertion order, and the paging query sorts by it.
            strTable.Append("Id int identity(1,1) primary key,");
            strTable.Append("ItemProId int,");
            strTable.Append("ItemProCode nvarchar(100),");
            strTable.Append("ItemProName nvarchar(200),");
            strTable.Append("ItemProGG nvarchar(200),");
            strTable.Append("Cusid int,");
            strTable.Append("SelPackageNum decimal(18,4),");
            strTable.Append("PurRK decimal(18,4),");
            strTable.Append("SelRK decimal(18,4),");
            strTable.Append("SelTH decimal(18,4),");
            strTable.Append("SelCK decimal(18,4),");
            strTable.Append("CallMat decimal(18,4),");
            strTable.Append("PurCZ decimal(18,4),");
            strTable.Append("WWRK decimal(18,4),");
            strTable.Append("WWTH decimal(18,4),");
            strTable.Append("WWCK decimal(18,4),");
            strTable.Append("CK decimal(18,4),");
            strTable.Append("HTCK decimal(18,4)");
            strTable.Append(")");
            DbHelperSQL.ExecuteSql(DBName, strTable.ToString());

            // The insert column list must match the column order of the aggregate select.
            string strInsert = "insert into Gys525_KCStockTemp(ItemProId,ItemProCode,ItemProName,ItemProGG,Cusid,SelPackageNum,PurRK,SelRK,SelTH,SelCK,CallMat,PurCZ,WWRK,WWTH,WWCK,CK,HTCK) " + strSql.ToString();
            // Runs the insert; the returned data set is not used.
            DbHelperSQL.Query(DBName, strInsert);

            string strQuery = "select count(*) from Gys525_KCStockTemp";
            DataTable dt = DbHelperSQL.Query(DBName, strQuery).Tables[0];
            // count receives the total row count before paging, so the caller can work out the
            // number of pages.
            count = Convert.ToInt32(dt.Rows[0][0].ToString());

            // Integer division assigns each row a page number. With pageSize 10, RowNum 11 gives
            // 10/10+1=2 and RowNum 20 gives 19/10+1=2, so page 2 returns rows 11 through 20.
            strQuery = "declare @pageSize int=" + pageSize + ";select * from (select row_number() over(order by Id) as RowNum,* from Gys525_KCStockTemp) temp where (RowNum-1)/@pageSize+1=" + page + " order by RowNum";
            dt = DbHelperSQL.Query(DBName, strQuery).Tables[0];
            return dt;

        }

        #endregion
        #region 1.2.8 库存报警

        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // typeId is appended as raw SQL after the IN condition, so the caller passes either
            // nothing or a clause starting with a connective. Only products with DataState 0 and
            // either InStockNum>0 or OutStockNum<0 qualify.
            string strSql = "select * from Vw_Ptype a where Id in (select ProId from Gys525_KCmzb where DataState=0 and (InStockNum>0 or OutStockNum<0)) " + typeId + " ";

            return DbHelperSQL.Query(DBName, strSql).Tables[0];
        }

        #endregion

        #region 删除报警设置

        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Deletes every row without a filter. The method returns true only if at least one row
            // was removed, so an already empty table gives false.
            string strSql = @"delete from Gys525_KCSet";
            return DbHelperSQL.ExecuteSql(DBName, strSql) > 0;
        }

        #endregion
    }
}
