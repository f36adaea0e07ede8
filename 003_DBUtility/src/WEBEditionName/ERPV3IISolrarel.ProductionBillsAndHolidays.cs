/*
 * Reads and updates bill, production-order, print-setting, image and holiday data through T-SQL
 * built as strings and run on the database that DbHelperSQL.getDataBase(DBName) selects. Caller
 * strings that are embedded as quoted literals pass through SqlValue first, and numeric paging
 * values are appended directly. The methods share no state. The only intermediate storage is the
 * per-call work table in GetBillListData, which that method creates, fills, reads and drops within
 * one call.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of the entries of a single bill and reports, through count, how many
        /// entries the whole bill has. The page data and the total come from two separate queries.
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // ROW_NUMBER orders the bill's entries by Number, and the outer filter keeps rows
            // (page-1)*pageSize+1 through page*pageSize. For example, page 3 with pageSize 20
            // keeps rows 41 to 60. NumberOn is normally the part of Number before its first '-'.
            // It switches to BatchNo only when the t_SelectFBillNo subquery matched a row with a
            // non-null Fnumber from a different bill. FlowID holds one status label while
            // WBUsedQty is zero or differs from Qty, and the other label when it is non-zero and
            // equal to Qty.
            string sqlcount = @"declare @pageSize int=" + pageSize + @"
declare @page int=" + page + @"
declare @billnumberid nvarchar(100)='" + SqlValue(billnumberid) + @"'
select * from ( select
ROW_NUMBER() OVER (ORDER BY ICStockBillentry.Number asc) AS RowNumber,
ICStockBillentry.InterID,
ICStockBillentry.FlowId as FlowIDCheck,
ICStockBillentry.BatchNo,
ICStockBillentry.FlowId as FLowID,  
ICStockBill.FBillNo,ICStockBillentry.Number,
ICStockBillentry.FlowId as FlowIDBatch,
ICStockBillentry.FlowId as FlowIDFI,
case when ICStockBill.FBillNo=t_SelectFBillNo.FBillNo
then
SUBSTRING( ltrim(ICStockBillentry.Number),1,Charindex('-',ICStockBillentry.Number)-1)
when (t_SelectFBillNo.FBillNo!=ICStockBill.FBillNo and t_SelectFBillNo.Fnumber IS  null)
then
SUBSTRING( ltrim(ICStockBillentry.Number),1,Charindex('-',ICStockBillentry.Number)-1)
when (t_SelectFBillNo.FBillNo!=ICStockBill.FBillNo and t_SelectFBillNo.Fnumber IS not null)
then BatchNo
end as NumberOn,
case when Icstockbillentry.WBUsedQty=0 or Icstockbillentry.WBUsedQty!=Icstockbillentry.Qty then N'待完成'
	 when Icstockbillentry.WBUsedQty!=0 and Icstockbillentry.WBUsedQty=Icstockbillentry.Qty then N'已完成'
end as FlowID
from ICStockBill with(nolock)
INNER JOIN ICStockBillentry with(nolock) ON ICStockBill.fInterID=ICStockBillentry.fInterID
left join
(select Fnumber,ICStockBillEntry.InterID
from ICStockBill with(nolock)
INNER JOIN ICStockBillEntry with(nolock) ON ICStockBill.fInterID=ICStockBillEntry.fInterID
inner join
(SELECT SUBSTRING(Number,1,CHARINDEX('-',ICStockBillentry.Number)-1) as  numberOn,FBillNo
  FROM ICStockBill with(nolock)
INNER JOIN ICStockBillentry with(nolock) ON ICStockBill.fInterID=ICStockBillentry.fInterID
WHERE  ICStockBill.FBillNo=@billnumberid
  )t1 ON t1.FBillNo=ICStockBill.FBillNo and t1.numberOn=ICStockBillEntry.FBillNo
WHERE  ICStockBill.FBillNo!= @billnumberid ) t_SelectFBillNo on t_SelectFBillNo.InterID=Icstockbillentry.FlowId
left join  t_Group on t_Group.FID=ICStockBillentry.FlowId
WHERE ICStockBill.FBillNo = @billnumberid  )t WHERE  RowNumber between   ((@page-1)*@pageSize+1) and @page*@pageSize and t.FBillNo='" + SqlValue(billnumberid) + "'";
            DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sqlcount).Tables[0];
            // The count covers every entry of the bill, not just the page, so callers can work out
            // the number of pages.
            string sql = @"select count(*)
FROM  dbo.ICStockBillentry with(nolock)
INNER JOIN  dbo.ICStockBill with(nolock)ON ICStockBill.fInterID=ICStockBillentry.fInterID
WHERE ICStockBill.FBillNo ='" + SqlValue(billnumberid) + "'";
            DataTable dtall = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
            // Reads the single scalar cell of the count result.
            count = Convert.ToInt32(dtall.Rows[0][0].ToString());
            return dt;
        }

        //获取列表数据
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            // When both btypeid and loginid are given, the second assignment replaces the first,
            // so only the FDataSourceItemId condition reaches the query.
            string sWhere = "";
            if (!string.IsNullOrWhiteSpace(btypeid))
            {
                sWhere = "and t_Base_ExtpropertyItem.FDataSourceId='" + SqlValue(btypeid) + "'";
            }
            if (!string.IsNullOrWhiteSpace(loginid))
            {
                sWhere = "and t_Base_ExtpropertyItem.FDataSourceItemId='" + SqlValue(loginid) + "'";
            }
            StringBuilder strSql = new StringBuilder();
            // A work table with a name of its own is built on every call, so two users listing bills at once do not share one.
            string billList = "t_WB_BillList_" + Guid.NewGuid().ToString("N");
            // Checks for a user table with the generated name and drops it before creating a new
            // one, so the create statement does not meet an existing table.
            string sqlExists = @"select count(*) from sysobjects where name='" + billList + "' and xtype='U'";
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sqlExists, 0)) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(@"drop table " + billList);
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(strSql.ToString());
            }
            strSql = new StringBuilder();
            strSql.Append(@"create table " + billList + "(");
            strSql.Append(@"InterID int,Number nvarchar(50),ProdOrderNo nvarchar(50),BillType nvarchar(50),BillTypeID nvarchar(150),OID nvarchar(50),OIDItem nvarchar(50),FlowID nvarchar(50),CompleteTime nvarchar(50),Details nvarchar(50),");
            strSql.Append(@"BilIType nvarchar(50),FlowIDOn nvarchar(50),BillGatherName nvarchar(50),CustName nvarchar(50),Adress nvarchar(150),Linker nvarchar(50),Phone nvarchar(50),Remark nvarchar(250),");
            strSql.Append(@"FlowIDCheck nvarchar(50),CloseDate nvarchar(50),ObjectID nvarchar(50),FlowIDFI nvarchar(150),FilingTime nvarchar(50),NodeFlowID nvarchar(150),NodeFlowName nvarchar(150),");
            strSql.Append(@"NodeFlowMark nvarchar(150),NodeFlowIDTo nvarchar(150),EquipName nvarchar(150),PrintTimes nvarchar(50))");
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(strSql.ToString());
            // Copies into the work table only entries whose FQtyCheckDate falls on the server's
            // current date. NodeFlowID is FProcessId when flowId is empty or equals the pending
            // label. Otherwise it is FProcessId1 joined to FProcessId2 with '-', or FProcessId1
            // followed by '-0' when the two are equal. PrintTimes is the highest FPrintTimes among
            // print records for the production order with the same bill number, and 0 when none
            // exist.
            string sqlInsert = @"INSERT INTO " + billList + @"(InterID,Number ,ProdOrderNo ,BillType ,BillTypeID ,OID ,OIDItem ,FlowID ,CompleteTime ,Details ,BilIType ,FlowIDOn , BillGatherName ,CustName ,Adress ,Linker ,Phone , Remark ,FlowIDCheck ,CloseDate ,ObjectID,FlowIDFI,FilingTime,NodeFlowID,NodeFlowName,NodeFlowMark,NodeFlowIDTo,EquipName,PrintTimes)
SELECT a.InterID, a.Number,a.FBillNo as ProdOrderNo,(case when isnull(t5.FName,'')='' then '普通工序' else t5.FName end) as BillType, t5.FId as BillTypeID,t5.FId OID,t5.FId OIDItem,a.flowId as FlowID
,convert(nvarchar(100),a.WBStartDate,120) as CompleteTime,case FCheckPass when 1 then '已经完成' else '待完成' end as Details,case when isnull(t5.FName,'')='' then '普通工序' else t5.FName end as BilIType,case when isnull(a.BillNo,'')='' then 'WB_ProcessCnonProdTrans' else a.BillNo end as FlowIDOn, isnull(a.BillNo,'WB_ProcessCnonProdTrans') as BillGatherName
,t5.FName as CustName,t4.FName as Adress,t7.FName as Linker,t7.FPhone as Phone, '' as Remark,a.flowid,t_ProdOrder.FEndDate as CloseDate
,t_Base_ExtpropertyItem.FItemId as ObjectID ,a.[flowId]  as FlowIDFI,convert(nvarchar(100),t_ProdOrder.FCreateDate,120) as FilingTime
,Case when isnull(a.[flowId],'')='' or isnull(a.[flowId],'')='待完成' then t3.FProcessId else (case when t3.FProcessId1=t3.FProcessId2 then t3.FProcessId1+'-0' else t3.FProcessId1+'-'+t3.FProcessId2 end) end  as NodeFlowID,t3.FProcessName as  NodeFlowName,
Case when isnull(a.FlowId,'')='' or  isnull(a.FlowId,'')='待完成' then 'WB_ProduceProcessCtrl' else t3.FBarcodeProcessId end as  NodeFlowMark,
case when isnull(a.FlowId,'')='' or isnull(a.FlowId,'')='待完成' then 'WB_ProduceProcessOperate' else t3.FBarcodePickId end as NodeFlowIDTo,isnull(t9.FName,'') as  EquipName
,isnull((select max(Isnull(r.FPrintTimes,0)) from t_PrintRecord r with(nolock) inner join t_ProdOrder t on t.FId=r.FSourceQueryId where t.FBillNo=v.FBillNo ),0) as PrintTimes
 from ICStockBill v with(nolock) inner join ICStockBillEntry a with(nolock) on a.FInterId=v.FInterID
 inner join t_ProdOrder with(nolock) on t_ProdOrder.FBillNo=v.FBillNo left join t_Base_ExtpropertyItem with(nolock) on t_Base_ExtpropertyItem.FItemId=t_ProdOrder.FClass2 left join t_Dept_Plan t3 with(nolock) on t3.FPlanTransId=t_Base_ExtpropertyItem.FItemId left join t_Stock t4 with(nolock) on t4.FItemID=t_ProdOrder.FStockID left join t_Department t5 with(nolock) on t5.FDeptID=t_ProdOrder.FDeptID left join t_Emp t7 with(nolock) on t7.FItemId=t_ProdOrder.FPlanerID left join t_Equipment t9 with(nolock) on t9.FEquipID=a.FEquipmentID  where cast(FQtyCheckDate  as DATE)=cast(getdate() as DATE) " + sWhere;
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sqlInsert);
            strSql = new StringBuilder();
            strSql.Append(@"select * from (");
            // Pages with TOP and NOT IN. The inner TOP selects the InterIDs of all earlier pages,
            // and the outer TOP takes the next pageSize rows, all ordered by CompleteTime
            // descending. For example, pIndex 2 with pageSize 10 skips the first 10 IDs and
            // returns the next 10. pIndex 1 gives TOP 0, so nothing is skipped.
            strSql.Append(@"select top " + pageSize + @" InterID,Number,ProdOrderNo,BillType,BillTypeID,OID,OIDItem,FlowID,CompleteTime,Details,");
            strSql.Append(@"BilIType,FlowIDOn,BillGatherName,CustName,Adress,Linker,Phone,Remark,");
            strSql.Append(@"FlowIDCheck,CloseDate,ObjectID,FlowIDFI,FilingTime,NodeFlowID,NodeFlowName,");
            strSql.Append(@"NodeFlowMark,NodeFlowIDTo,EquipName,PrintTimes from " + billList);
            strSql.Append(@" where InterID not in (");
            strSql.Append(@"select top " + (pageSize * (pIndex - 1)) + @" InterID from " + billList);
            strSql.Append(@" order by cast(CompleteTime as DateTime) desc");
            strSql.Append(@")");
            strSql.Append(@" order by cast(CompleteTime as DateTime) desc");
            strSql.Append(@") t order by cast(CompleteTime as DateTime) desc");
            // recordCount is the number of rows copied into the work table, which means all of
            // today's matching entries.
            string sqlCount = "select InterID from " + billList;
            DataTable dtcunt = DbHelperSQL.getDataBase(DBName).Query(sqlCount).Tables[0];
            recordCount = dtcunt.Rows.Count;
            // Both the count and the page are read before the drop below, because the work table
            // no longer exists after it.
            DataTable result = DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery("drop table " + billList);
            return result;
        }

        //生产单明细
        public override System.Data.DataTable GetTableSet(string DBName)
        {
            // Lists distinct print settings per production order by joining extended properties
            // and print records of class type 0. t_SelTran is full-joined, but the inner join to
            // t_Department that follows keeps only rows whose FOrgBillTypeID matches a department.
            // FPrintName is the department code, or an empty string when there is none, then '_'
            // and the t_SelTran name. The rows are sorted by that value.
            string sSql = @"SELECT distinct t6.FBrNo, t8.FId as FIndexId,t9.FId as FSourceId,t11.FId as FItemId,t11.FItemBlockId as FBlockId,
isnull(t4.FName,'生产单') as 'FSelTranType', ISNULL(t5.FCode,'')+'_'+t4.FName as 'FPrintName',t7.FPrintTimes FPrintTimes from t_ProdOrder t6
left join t_Extproperty t8 on t6.FClass2=t8.FBillType
left join t_Base_Extproperty (nolock) t11 on t11.FId=t8.FBillType
left join t_PoceExtProperty t9 on t8.FId=t9.FClassId
left join t_PrintRecord t7 on t7.FSourceQueryId=t6.FId and t7.FClassType=0
full join t_SelTran t4 on t7.FClassTypeID=t4.FInterID
inner join t_Department t5 on t5.FDeptID=t4.FOrgBillTypeID
where 1=1 order by ISNULL(t5.FCode,'')+'_'+t4.FName ASC";
            return DbHelperSQL.getDataBase(DBName).Query(sSql).Tables[0];
        }

        //获取生产单明细
        public override System.Data.DataTable GetTableSetAll(string DbName)
        {
            // Uses the same joins as GetTableSet but returns names alongside the ids. FBrNo is
            // always an empty string, and FIndexLength, FSourceLength and FItemLength are constant
            // literals instead of table values. The rows are sorted by FIndexName.
            string strSql = @"select FBrNo,FIndexId,FIndexName,FSourceId,FSourceName,FItemId,FItemName,FBlockId,FEntryID,FIndexLength,FSourceLength,FItemLength,FTableName from(
SELECT distinct '' as FBrNo, t8.FId as FIndexId,t8.FName as FIndexName,t9.FId as FSourceId,t9.FName as FSourceName,t11.FId as FItemId,t11.FName as FItemName,t11.FItemBlockId as FBlockId,t11.FEntryID as FEntryID,9 as FIndexLength,32 as FSourceLength,36 as FItemLength,t11.FTableName FTableName from t_ProdOrder t6
left join t_Extproperty t8 on t6.FClass2=t8.FBillType
left join t_Base_Extproperty (nolock) t11 on t11.FId=t8.FBillType
left join t_PoceExtProperty t9 on t8.FId=t9.FClassId
left join t_PrintRecord t7 on t7.FSourceQueryId=t6.FId and t7.FClassType=0
full join t_SelTran t4 on t7.FClassTypeID=t4.FInterID
inner join t_Department t5 on t5.FDeptID=t4.FOrgBillTypeID
)t order by t.FIndexName asc";
            return DbHelperSQL.getDataBase(DbName).Query(strSql).Tables[0];
        }

        //生产单设置上下移动
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four arguments must be non-blank. Otherwise nothing is written and the method
            // returns false.
            if (!string.IsNullOrWhiteSpace(Num) && !string.IsNullOrWhiteSpace(Sort) && !string.IsNullOrWhiteSpace(Numon) && !string.IsNullOrWhiteSpace(Sorton))
            {
                StringBuilder strSql = new StringBuilder();

                // Both updates run as one batch. Num's FOrder becomes Sort minus 1 and Numon's
                // becomes Sorton plus 1. For example, Sort "5" and Sorton "4" give Num order 4 and
                // Numon order 5, which swaps two neighbours.
                strSql.Append(@"update t_Extproperty set FOrder=" + (Utils.ObjToInt(Sort) - 1) + " where FBillType= '" + SqlValue(Num) + "'");
                strSql.Append(@"update t_Extproperty set FOrder=" + (Utils.ObjToInt(Sorton) + 1) + " where FBillType= '" + SqlValue(Numon) + "'");
                // Success means the count returned by ExecuteSql is above zero.
                if (DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql.ToString()) > 0) return true;
                else return false;
            }
            return false;
        }

        //更新
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Stores isHide as text in FIsShow for the rows whose FBillType equals BillName. It
            // returns true only when ExecuteSql reports a count above zero.
            string sSql = @"update dbo.t_Extproperty set FIsShow='" + SqlValue(isHide) + "' where FBillType = '" + SqlValue(BillName) + "'";
            if (DbHelperSQL.getDataBase(DBName).ExecuteSql(sSql) > 0) return true;
            else return false;
        }

        //获取图片列表
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string sType = string.Empty;
            // A blank typeName leaves the filter off, so images of every bill type for the bill
            // are returned.
            if (!string.IsNullOrWhiteSpace(typeName))
            {
                sType = @" and a.FBillType='" + SqlValue(typeName) + @"'";
            }

            // Only rows whose extended property has a non-empty FItemTypeID are kept. The left
            // join to child rows by FParentId yields one row per child. Img is assembled from
            // FItemTypeID, the parent FInterID and the child's FItemValue. Under SQL Server's
            // default null handling, a parent with no child produces a null Img.
            string strSql = @"SELECT a.FBillNo as Number,a.FInterID,b.FName as SourceName,c.FName as IndexName,'http://'+CONVERT(varchar(100), ISNULL(b.FItemTypeID,'')) +'/Download_File_'+cast(a.FInterID as nvarchar(20))+'/'+t1.FItemValue as Img FROM t_jzcol a left join t_jzcol t1 on a.FInterID=t1.FParentId left join t_Extproperty b on a.FBillType=b.FId left join t_Extpropertytype c on c.FInterID=a.FBillType WHERE isnull(b.FItemTypeID,'')!='' and a.FBillNO='" + SqlValue(Billid) + @"'" + sType + @"";
            return DbHelperSQL.getDataBase(DBName).Query(strSql).Tables[0];
        }

        //设置节假日保存
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // The insert runs only when no row already has the same date and type, so saving a
            // duplicate adds nothing. FEndDate records the web server's local time as a
            // 'yyyy-MM-dd HH:mm:ss' string.
            string strSQl = @"if not exists(select * from t_PositionAttendance where FAttendanceDate ='" + SqlValue(KaoqinDate) + "' and FType='" + SqlValue(type) + "') ";
            strSQl += @"insert into t_PositionAttendance(FAttendanceDate,FType,FEndDate) values('" + SqlValue(KaoqinDate) + "','" + SqlValue(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";

            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSQl);
        }

        //设置节假日查询
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Returns every row of t_PositionAttendance. RowNumber is the constant 0, IsCheckOne
            // is the constant '0', and FIndex numbers the rows from 1 in FAttendanceID order.
            string sqlCount = @"select 0 as RowNumber,ROW_NUMBER() OVER (ORDER BY FAttendanceID asc) AS FIndex,FAttendanceID as FNumber,'0' as IsCheckOne,* from t_PositionAttendance";
            return DbHelperSQL.getDataBase(DBName).Query(sqlCount).Tables[0];
        }

        //删除节假日
        public override int DelHolidayData(string num, string DBName)
        {
            // Deletes by FAttendanceID, which is the FNumber value that GetHolidayList returns.
            // The result of ExecuteSql is passed back unchanged.
            string strSQL = @"delete t_PositionAttendance where FAttendanceID = '" + SqlValue(num) + "'";
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSQL);
        }
    }
}
