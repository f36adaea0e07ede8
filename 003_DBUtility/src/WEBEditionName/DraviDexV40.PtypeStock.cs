/*
 * Builds and runs SQL Server statements against the database named by DBName to list product stock
 * a page at a time, to fetch one product's details and to clear stock alarm settings.
 * GetPtypeStock builds most of its SQL from numbered resource strings and appends a filter built
 * from its arguments. It then runs two setup statements, reads a total row count into count and
 * returns one page of rows. GetPtypeById and DelPtypeAlarmSetNull each run one inline statement.
 * Every call gets its connection string from
 * SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), so the methods share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {


        /// <summary>
        /// Returns one page of stock rows and sets count to the total. Each filter is optional: a
        /// null or empty StartTime, EndTime, cusid or empid adds no condition, so with all four
        /// empty the query has no extra filter.
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            // sqlString collects the main query. The filter text starts empty, and each present
            // filter appends " and ..." with single quotes doubled, e.g. cusid "A'B" gives " and
            // c.name='A''B'". StartTime and EndTime bound ZC.createtime inclusively at both ends,
            // and cusid and empid must match c.name and e.name exactly.
            StringBuilder sqlString = new StringBuilder();

            //查询条件
            string where = "";

            //时间查询条件
            if (!string.IsNullOrEmpty(StartTime))
            {
                where = string.Format("{0} and ZC.createtime>='{1}'", where, StartTime.Replace("'", "''"));
            }

            //时间查询条件
            if (!string.IsNullOrEmpty(EndTime))
            {
                where = string.Format("{0} and ZC.createtime<='{1}'", where, EndTime.Replace("'", "''"));
            }

            //客户查询条件
            if (!string.IsNullOrEmpty(cusid))
            {
                where = string.Format("{0} and c.name='{1}'", where, cusid.Replace("'", "''"));
            }

            //员工查询条件
            if (!string.IsNullOrEmpty(empid))
            {
                where = string.Format("{0} and e.name='{1}'", where, empid.Replace("'", "''"));
            }

            // The main query is these fragments joined in this order, so reordering or dropping
            // one changes the SQL text itself.
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(217602));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(218464));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(218596));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(218796));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(218946));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(219098));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(219464));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(219620));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(219828));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(220042));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(220390));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(220590));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(220788));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(220986));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(221190));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(221372));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(221558));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(221768));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(221972));
            // The filter text is appended right after this fragment. Every condition begins with "
            // and", so this fragment must end where further AND conditions are valid.
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(222162) + where);
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(222267));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(222405));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(222607));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(222817));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(223011));
            sqlString.Append(DataAccessHelpers.ResourceStrings.GetString(475854));

            StringBuilder strSql = new StringBuilder();
            // A check query runs first. Its scalar result, converted to a string, is compared with
            // a resource string, and only on a match is the next statement executed.
            string checkSql = DataAccessHelpers.ResourceStrings.GetString(223405);
            if (Convert.ToString(DbHelperSQL.GetSingle(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), checkSql, DataAccessHelpers.IntConstants.GetIndex(124460))) == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                strSql = new StringBuilder();
                strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223510));
                SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), strSql.ToString());
            }

            // A second statement, also built from ordered fragments, runs on every call, after the
            // conditional step and before the paging queries.
            strSql = new StringBuilder();
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223551));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(183101));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223598));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223645));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223702));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223755));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223808));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223865));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223922));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(223977));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224036));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224093));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224152));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(129397));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224209));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224268));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224327));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224386));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224443));
            strSql.Append(DataAccessHelpers.ResourceStrings.GetString(224500));
            SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), strSql.ToString());

            #region 数据库分页
            // The prefix is joined to the assembled main query and run here. The count and page
            // queries below do not include sqlString or the filter text, so the filters reach the
            // database only through this step.
            string ssql = DataAccessHelpers.ResourceStrings.GetString(224557) + sqlString.ToString();

            SqlHelper.Query(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), ssql);

            string sstrSql = DataAccessHelpers.ResourceStrings.GetString(224979);
            DataTable dts = SqlHelper.Query(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), sstrSql).Tables[0];

            // count is read from the first cell of the first row, so the count query must return
            // at least one row. Global.ToInt converts that cell's text form.
            count = Global.ToInt(dts.Rows[0][0].ToString());

            // pageSize and page are inserted as plain integers between three fixed fragments, e.g.
            // pageSize 20 and page 3 put the text 20 and 3 into the query, so no quoting is needed
            // for them.
            sstrSql = string.Concat(new object[]
            {
                DataAccessHelpers.ResourceStrings.GetString(183997),
                pageSize,
                DataAccessHelpers.ResourceStrings.GetString(225040),
                page,
                DataAccessHelpers.ResourceStrings.GetString(225450)
            });
            // The page query's first result table replaces the count table held in dts and is what
            // the method returns.
            dts = SqlHelper.Query(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), sstrSql.ToString()).Tables[0];
            #endregion

            return dts;
        }
        /// <summary>
        /// Returns the detail row for product typeId. A null typeId is treated as an empty string,
        /// and single quotes are doubled before the value goes into the literal.
        /// </summary>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Every join is a left outer join, so the product row appears even when lookups are
            // missing. Missing model, color, type, style and series names fall back to '无' through
            // ISNULL, while other lookup columns stay null. For each warehouse, the Vstock
            // subquery keeps only the row with the largest TypeId in that warehouse and joins
            // those rows on product id. So a product gets limit values only where it holds that
            // largest TypeId, with one row per such warehouse.
            string sqlString = @"select ptp.Name as PtypeName, --'商品名称',
ISNULL(Hrd.Name,'无') Hr, --'款号',
ISNULL(Cass.Name ,'无')Color, --'颜色',
ISNULL(spt.Name2,'无') Tp, --'类别',
ISNULL(pst.Name,'无') Style, --'款式',
ISNULL(pse.Name,'无') Serie, --'系列',
Ifield1 as InterNumber , --'货号',
Ifield2 as Note, --'备注',
Ifield3 as Secondtile, --'副抬头',
Ifield4 as SpareField, --'备用字段',
Ifield5 as Usetype, --'用途',
Ifield6 as ImportantType, --'重要性',
Ifield7 as Layout, --'用途',
MinStockLimit as MinLimit ,--'库存下限'
MaxStockLimit as MaxLimit ,--'库存上限'
ValidityCycle as AlarmCycle ,--'有效期'
ValidityCycleTp as Unit ,--'保质期单位',
ZBMinStockLimit  as ZBMinLimit, --'最低库存指标',
ZBValidityCycle as ZBAlarmCycle ,--'最低有效期指标'
ptp.State as Stop ,--'停用'
ptp.Usable as Uselble ,--'是否有效'
Creator as Register ,--'添加员',
cre.Name as CreatorName ,--'添加员名称'
CreateTime as RegisterTime ,--'添加时间',
cw.Name as HuoWeiName	,--'货位名称',
VS.QualityAssurance as CZQualityAssurance,--'保质期'
'' as BarCode ,--'条形码'
class.Name as Class,--'种类',
ptp.Color as Color2,--'颜色'
ptp.BussinessOrgId as BussinessOrgId--'经营机构'
 from PType ptp 
left outer join Vendor_Ex VS on ptp.ID = VS.TypeId 
left outer join MProduct_Ex hr on ptp.ID = hr.TypeID 
left outer join HrdClassHr_Ex hrd on hr.Class = hrd.Id 
left outer join ProductType spt on ptp.Tp = spt.Id 
left outer join ColorAssistant Cass on CAss.Id = hr.Color 
left outer join Cargo cw on cw.Id = VS.HuoWeiId 
left outer join Class class  on class .Id = ptp.Class 
left outer join Employe2_Ex cre on cre.Id = ptp.Creator 
left outer join Style pst on pst.Id=ptp.Style 
left outer join (select b.TypeId,MinStockLimit,MaxStockLimit,ValidityCycle,ValidityCycleTp,ZBMinStockLimit,ZBValidityCycle from Vstock b inner join (select max(TypeId) tid,Warehouse from Vstock group by Warehouse) as a on a.tid=b.TypeId and a.Warehouse=b.Warehouse) Vstock on Vstock.TypeId=ptp.ID 
left outer join Serie pse on pse.Id = ptp.Serie where ptp.ID='" + (typeId ?? "").Replace("'", "''") + "'";
            // The first result table is returned, and an id with no match gives a table with no
            // rows.
            return SqlHelper.Query(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), sqlString).Tables[0];
        }

        /// <summary>
        /// Sets ValidityCycle, ValidityCycleTp and StockLimit to null on every Vstock row, since
        /// the update has no WHERE clause.
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            string sql = "Update Vstock set ValidityCycle=null,ValidityCycleTp =null,StockLimit=null";
            // Returns true when at least one row was updated, so an empty Vstock table yields
            // false.
            return SqlHelper.ExecuteSql(SqlHelper.ConnectionStringLocalTransaction_DataBase(DBName), sql) > 0 ? true : false;
        }
    }
}
