/*
 * Builds T-SQL report queries and runs them against the database named by DbName, returning each
 * result as a DataTable. Two report methods choose shop and bill-type filters from the user id and
 * the BNum value left by getUserPower, assemble one batch in a single StringBuilder, and pass the
 * text and its @ parameters to FillParameterizedTable. GetBaiFangSaleReport builds a fixed query
 * with date and Btypeid parameters the same way. GetBillDateorPerson instead maps the bill type to
 * a list string and calls the stored procedure P_GetBillDateorPerson through
 * DbHelperSQL.RunProcite.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {

        /// <summary>
        /// 厂家批发明细表
        ///</summary>

        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {

            // BNum is passed by ref, so the value tested below is whatever getUserPower leaves in
            // it, not necessarily the caller's argument; the other ref arguments are fields of the
            // class.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // shopid and billtypeid are pasted into IN (...) lists, either as literal quoted
            // values or as subquery text that reads the @UserId parameter added when the batch is
            // run.
            string shopid = "";
            string billtypeid = "";
            if (Currency.Equals(UserId, "1234567891"))
            {
                shopid = "'1234567891'";
                billtypeid = "'ZS','YS','B8'";
            }
            // This is an else if, so the values set above for that user id are kept whatever
            // BNum holds.
            else if (Currency.Equals(BNum, "0"))
            {
                shopid = "'1234567891'";
                billtypeid = "'ZS','YS','B8'";
            }
            else
            {
                shopid = @" (select shopid from XtUser where EtypeId=@UserId)";

                // Picks the group numbers of the user's rate entries whose FarthDegree is 2, used
                // as the allowed bill types.
                billtypeid = @" (select f.groupnum from ETypeGratsRate e left outer join FixItemGrats f on e.Rateid=f.ID where e.Etypeid=@UserId and FarthDegree=2)";


            }

            // Every Append returns strSql itself, so all these locals point at one builder and the
            // batch runs in the order of the Append calls; moving a line moves its SQL.
            StringBuilder BTypeAPtotalReport = strSql.Append(@" declare @MaxDate as datetime,@MinDate as datetime,@MaxNum as int,@MinNum as int ");
            StringBuilder CreateOnce = strSql.Append(@" create table #Once(EtypeCode nvarchar(4000),CountNub int) ");
            StringBuilder CreateStu = strSql.Append(@" create table #Stu(FFID nvarchar(200),CountNub int) ");
            // @MaxDate and @MinDate span the bills of the selected shops only; the day window
            // below counts back from @MaxDate, not from today.
            StringBuilder MaxDate = strSql.Append(@" select @MaxDate=MAX(jxm.Date_),@MinDate=MIN(jxm.Date_) from jxcMain jxm");
            StringBuilder ShopSql = strSql.Append(@" where jxm.ShopID in(" + shopid + ") ");
            // Counts bills per buyer employee code_name for the business unit inside the window;
            // with j = 7 a bill qualifies when its date is at or after @MaxDate minus 7 days.
            StringBuilder SqlV = strSql.Append(@" insert into #Once(EtypeCode,CountNub)
	                    select et.EtypeCode+'_'+et.EtypeName,count(*)
	                    from jxcMain  jxm
	                    inner join JsCash jca on jca.number_=jxm.Number_
	                    inner join Etype et on jca.BuyerEtypeid=et.Etypeid
	                    where jca.bbtypeid=@BTypeID and jxm.Date_>=dateadd(day,-" + j + @",@MaxDate) and jxm.BillType in(" + billtypeid + @")
	                    group by et.EtypeCode+'_'+et.EtypeName ");
            // #Stu counts JsCash rows per bill number in the same window, without the bill-type
            // filter.
            StringBuilder SqlStu = strSql.Append(@" insert into #Stu(FFID,CountNub)
	                    select jxm.Number_,count(*)
	                    from jxcMain  jxm
	                    inner join JsCash jca on jca.number_=jxm.Number_
	                    where jca.bbtypeid=@BTypeID and jxm.Date_>=dateadd(day,-" + j + @",@MaxDate)
	                    group by jxm.Number_ ");
            // All rows of #Once come back when either exists test is true and none otherwise; the
            // min and max dates repeat on every row, and both temp tables are dropped in the same
            // batch.
            StringBuilder SqlN = strSql.Append(@" select a.EtypeCode,a.CountNub,@MinDate as MinDate,@MaxDate as MaxDate from #Once a
	                    where exists(select * from JsCash where bbtypeid=@BTypeID)
	                    or exists(select * from #Stu where FFID in(select Number_ from JsCash where bbtypeid=@BTypeID))
	                    drop table #Once
	                    drop table #Stu ");

            // Null arguments become empty strings so each parameter still carries a value when
            // sent.
            return FillParameterizedTable(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt,
                new SqlParameter("@UserId", UserId ?? string.Empty),
                new SqlParameter("@BTypeID", BTypeID_ ?? string.Empty));


        }
        /// <summary>
        /// Lists customer employees tied through XtShop to a business unit's parent whose
        /// Laborclient total is under 11, each with a bill count and the date range of the selected
        /// shops.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            string BTypeIDC = "";

            // BTypeID_ "0" compares XtShop.BTypeID with 0; any other value compares it with the
            // ParentID of the BType whose BType_Num is @BTypeID.
            if (Currency.Equals(BTypeID_, "0"))
            {
                BTypeIDC = "0";
            }
            else
            {
                BTypeIDC = @"(select ParentID from BType where BType_Num=@BTypeID)";

            }

            string shopid = "";
            string billtypeid = "";
            string shopidC = "";
            if (Currency.Equals(UserId, "1234567891"))
            {
                shopid = "'1234567891'";
                billtypeid = "'ZS','YS','B8'";
            }
            else if (Currency.Equals(BNum, "0"))
            {
                shopid = "'1234567891'";
                billtypeid = "'ZS','YS','B8'";
            }
            else
            {
                // In this branch the date range is taken over a fixed shop list, while shopidC
                // limits the matched XtShop rows to the user's own shops; in the other branches
                // shopidC stays empty and adds nothing.
                shopid = "'3025993','8732202','3941883','3025999','3025537','3025995'";
                shopidC = @" and ShopID in(select shopid from XtUser where EtypeId=@UserId)";
                billtypeid = @" (select f.groupnum from ETypeGratsRate e left outer join FixItemGrats f on e.Rateid=f.ID where e.Etypeid=@UserId and FarthDegree=2)";

            }



            StringBuilder BTypeAPtotalReport = strSql.Append(@" declare @MaxDate as datetime,@MinDate as datetime ");
            StringBuilder CreateClient = strSql.Append(@" create table #Client(EtypeCodeName nvarchar(4000),Num int) ");
            // #Client keeps only names whose summed Num is 10 or less, since the test is below 11.
            StringBuilder InsertClient = strSql.Append(@" insert into #Client(EtypeCodeName,Num)
	                    select EtypeCodeName,sum(Num) from Laborclient group by EtypeCodeName having sum(Num)<11 ");
            // This select ends at the bill-type filter, so the shop, KehuEtypeid and bill-type
            // conditions shape only @MaxDate and @MinDate, not the counted rows.
            StringBuilder MaxDate = strSql.Append(@" select @MaxDate=max(jxm.Date_),@MinDate=min(jxm.Date_) from jxcMain jxm");
            StringBuilder ShopSql = strSql.Append(@" where jxm.ShopID in(" + shopid + ") and jxm.KehuEtypeid>0 ");
            StringBuilder BillTypeSql = strSql.Append(@" and jxm.BillType in(" + billtypeid + ") ");
            // The key is built the same way as Laborclient.EtypeCodeName so the join can match:
            // code C01, name X and id 5 give C01_X_5.
            StringBuilder SqlV = strSql.Append(@" select et.EtypeCode+'_'+et.EtypeName+'_'+convert(nvarchar(10),jxm.KehuEtypeid) as EtypeCode,count(*) as CountNub,@MaxDate as MaxDate,@MinDate as MinDate
	                    from jxcMain  jxm
	                    inner join Etype et on jxm.KehuEtypeid=et.Etypeid
	                    inner join #Client c on (et.EtypeCode+'_'+et.EtypeName+'_'+convert(nvarchar(10),jxm.KehuEtypeid))=c.EtypeCodeName");
            // Grouping by the three parts gives one row per key string.
            StringBuilder SqlN = strSql.Append(@" where jxm.KehuEtypeid in(select EtypeID from XtShop where BTypeID=" + BTypeIDC + shopidC + @")
	                    group by et.EtypeCode,et.EtypeName,jxm.KehuEtypeid
	                    drop table #Client ");

            return FillParameterizedTable(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt,
                new SqlParameter("@UserId", UserId ?? string.Empty),
                new SqlParameter("@BTypeID", BTypeID_ ?? string.Empty));


        }

        /// <summary>
        /// XS and X1 both become the list 'XS','X1' and any other type becomes a pair of quotes;
        /// the list travels as one parameter value, and PType and SType_ are always sent as 0.
        /// </summary>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid) {
            DataTable dt = new DataTable();
            if (Currency.Equals(billtypeid, "XS") || Currency.Equals(billtypeid, "X1")) {
                billtypeid = "'XS','X1'";
            }
            else {
                billtypeid = "''";
            }
            IDataParameter[] arrOutPara ={
                new SqlParameter("@Etypeid", Etypeid),
                new SqlParameter("@Billid", Billid),
                new SqlParameter("@billtypeid", billtypeid),
                new SqlParameter("@PType", "0"),
                new SqlParameter("@SType_", "0")
            };
            dt = DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionString(DbName), "P_GetBillDateorPerson", arrOutPara, dt);
            return dt;
        }

        /// <summary>
        /// Per month and visit day, sums bill quantity and charge payments for employees whose Eid
        /// equals Btypeid, over bills dated between BeginDate and EndDate inclusive.
        /// </summary>
        public override DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate) {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            // The inner UNION ALL yields quantity rows with cRealPay 0 and payment rows with Qty
            // 0; the outer group adds them so each Date1, Date2 pair carries both totals.
            StringBuilder Begin = strSql.Append("select m.Date1,m.Date2,isnull(sum(m.Qty),0) As Qty,isnull(sum(m.cRealPay),0) As cRealPay from (");
            // Style 120 formats as yyyy-mm-dd hh:mi:ss, so varchar(7) keeps the year and month and
            // varchar(10) keeps the whole day.
            StringBuilder Date = strSql.Append(@" select convert(varchar(7),a.Date,120) as Date1,");
            StringBuilder Date2 = strSql.Append("convert(varchar(10),a.Visitdate,120) as Date2,");
            StringBuilder Mon = strSql.Append("isnull(sum(a.Number_),0) As Qty,");
            StringBuilder charge = strSql.Append("0 As cRealPay");
            StringBuilder fromA = strSql.Append(" from jxcMain a ");
            // Although this is a left join, the b.Eid test in the where clause drops bills without
            // a matching Etype.
            StringBuilder joinA = strSql.Append(" left join Etype b with(nolock) on a.ETypeID=b.ETypeID ");
            StringBuilder whereA = strSql.Append(" where a.Visitdate is not null ");
            StringBuilder qtyA = strSql.Append(" and isnull(a.Number_,0)<>0 ");
            StringBuilder dateA = strSql.Append(" and a.Date is not null ");
            // Btypeid must be numeric text and both dates convertible, or the casts raise a SQL
            // error and no table is filled.
            StringBuilder groupA = strSql.Append(@" and b.Eid=CAST(@Btypeid as int) and a.Date between convert(datetime,@BeginDate) and convert(datetime,@EndDate)");
            StringBuilder groupByA = strSql.Append(" group by convert(varchar(7),a.Date,120),convert(varchar(10),a.Visitdate,120)");
            StringBuilder unionAll = strSql.Append(" union all");
            StringBuilder DateB = strSql.Append(" select convert(varchar(7),a.Date,120) as Date1,");
            StringBuilder Date2B = strSql.Append("convert(varchar(10),a.Visitdate,120) as Date2,");
            StringBuilder MonB = strSql.Append("0 As Qty,");
            // RealPay is cast to decimal(9,2), so a value with more than seven integer digits
            // makes the cast fail.
            StringBuilder chargeB = strSql.Append("isnull(sum(cast(c.RealPay as decimal(9,2))),0) As cRealPay");
            StringBuilder fromB = strSql.Append(" from jxcMain a ");
            StringBuilder joinB = strSql.Append(" left join Etype b with(nolock) on a.ETypeID=b.ETypeID ");
            StringBuilder joinC = strSql.Append(" left join Charge c with(nolock) on a.Subitem=c.Number_ ");
            StringBuilder whereB = strSql.Append(" where a.Visitdate is not null ");
            // Keeps only bills whose Subitem matches a Charge row.
            StringBuilder payB = strSql.Append(" and c.Number_ is not null ");
            StringBuilder dateB = strSql.Append(" and a.Date is not null ");
            StringBuilder groupB = strSql.Append(@" and b.Eid=CAST(@Btypeid as int) and a.Date between convert(datetime,@BeginDate) and convert(datetime,@EndDate) ");
            StringBuilder groupByB = strSql.Append(" group by convert(varchar(7),a.Date,120),convert(varchar(10),a.Visitdate,120)) m");
            StringBuilder orderBy = strSql.Append(" group by m.Date1,m.Date2 order by m.Date1,m.Date2");

            return FillParameterizedTable(DbHelperSQL.GetConnectionString(DbName), strSql.ToString(), dt,
                new SqlParameter("@Btypeid", Btypeid ?? string.Empty),
                new SqlParameter("@BeginDate", BeginDate ?? string.Empty),
                new SqlParameter("@EndDate", EndDate ?? string.Empty));
        }

        /// <summary>
        /// Runs sql with the given parameters, appends the rows to dt and returns that same table;
        /// SqlDataAdapter.Fill opens and closes the connection itself, and the using blocks dispose
        /// the connection, command and adapter even when an exception is thrown.
        /// </summary>
        private static DataTable FillParameterizedTable(string connectionString, string sql, DataTable dt, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
