/*
 * Builds raw SQL Server query text for two reports, runs it through MSSqlServerDbHelper against
 * the connection string resolved for DbName, and returns the result. GetListBySignType unions
 * order detail rows with out-of-put detail rows into one listing. GetCostReport filters Sm_Master
 * bills by date and type, links them through Sm_LabelDis to PStoreM/PStoreD, and left-joins
 * OutStoreM rows on FBillID. Both methods splice caller strings into the SQL. GetCostReport first
 * passes them through EscapeSql and QuoteSqlList; strWhere goes in as given.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40:BasePhoneInterface
    {
        /// <summary>
        /// SignType only picks extra sort keys: "1" sorts by Dper then 单位, "2" by 类型 then 单位, and
        /// any other value (including null) leaves only the base ordering.
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string qualitySQL = "";
            if (SignType == "1")
            {
                qualitySQL = " Dper, 单位 ";
            }
            else if (SignType == "2")
            {
                qualitySQL = " 类型, 单位 ";
            }
            StringBuilder allsql = new StringBuilder();
            // DISTINCT belongs to this first SELECT only, so duplicate order rows collapse but
            // rows from the OP branch are all kept.
            allsql.Append(" SELECT Distinct 'OrderD' as 类型, ");
            // BillId joins the master and detail ids, so a detail row reads "<fBillID>_<FID>". OP
            // rows carry only OutOfPutM.FID, which lets callers tell the two sources apart.
            allsql.Append(" CAST(SM_OrderM.fBillID AS NVARCHAR(36)) + '_'+CAST(SM_OrderD.FID AS NVARCHAR(36)) as BillId, ");
            allsql.Append(" isnull(Sm_OrderD.FPackage,'')  as BarCode, ");
            allsql.Append(" Description.FName as 类型名称, ");
            allsql.Append(" Ptype.FNumber as 编号, ");
            allsql.Append(" Ptype.FName as 名称, ");
            allsql.Append(" SM_OrderD.Famount as 数量, ");
            allsql.Append(" FunitID.FNumber as 单位 ");
            allsql.Append(" FROM SM_OrderM ");
            allsql.Append("  Left JOIN SM_OrderD on SM_OrderD.FMasterID = SM_OrderM.fBillID ");
            allsql.Append(" Left join t_Description as Description  on Description.FitemID = SM_OrderM.ftypeid ");
            allsql.Append(" Left Join Cs_Item as Ptype on PType.FitemID =SM_OrderD.FptypeID ");
            allsql.Append(" Left join Cs_Unit FunitID on SM_OrderD.FunitID=FunitID.FUnitID ");

            // Both SELECTs must keep the same eight columns in the same order, because UNION ALL
            // matches columns by position.
            allsql.Append(" UNION ALL ");
            allsql.Append(" SELECT 'OP' as 类型, ");
            allsql.Append(" OutOfPutM.FID AS BillId,");
            allsql.Append(" OutOfPutD.FBarCode  as BarCode, ");
            allsql.Append(" OutOfPutType.FName as 类型名称, ");
            allsql.Append(" Ptype.FNumber as 编号, ");
            allsql.Append(" Ptype.FName as 名称, ");
            allsql.Append(" OutOfPutD.FReQty as 数量, ");
            allsql.Append(" FunitID.FNumber as 单位");

            allsql.Append(" FROM OutOfPutM ");
            allsql.Append(" LEFT JOIN OutOfPutD on OutOfPutM.FID=OutOfPutD.FMID ");

            allsql.Append("  Left join t_Description as OutOfPutType  on OutOfPutType.FitemID = OutOfPutM.FTypeID ");
            allsql.Append(" Left Join Cs_Item as Ptype on PType.FitemID =OutOfPutD.FPTypeID ");
            allsql.Append(" Left join Cs_Unit FunitID on OutOfPutD.FReunitID=FunitID.FUnitID ");
            // strWhere must not be null, since Trim is called on it. The WHERE is appended after
            // the second FROM, so in SQL it filters only the OP branch.
            if (strWhere.Trim() != "")
            {
                allsql.Append(" where " + strWhere);
            }

            // ORDER BY after a UNION applies to the whole combined result. With SignType "1" the
            // tail becomes " order by  类型,类型名称, Dper, 单位 ".
            allsql.Append(" order by  类型,类型名称" + (qualitySQL == "" ? "" : "," + qualitySQL));

            // The DataSet comes back as GetDataSet returns it; no table is selected here.
            return new MSSqlServerDbHelper().GetDataSet(DbHelperSQL.GetConnectionString(DbName), allsql.ToString());
        }

        /// <summary>
        /// Which rows are visible depends on loginid and ANum, checked in that order. ATypeID_ may
        /// be empty, a single id, or a comma-separated list of ids.
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            StringBuilder sql = new StringBuilder();
            string jurisdiction = "";
            string suffix = "";
            string addstore = "";
            // The "integrate" login takes precedence over ANum and applies no restriction (1=1)
            // and no department filter.
            if (loginid == "integrate")
            {
                jurisdiction = "1=1";
                suffix = "";
            }
            else if (ANum == "1")
            {
                jurisdiction = "FStayTypeID=1";
                suffix = "";
            }
            else
            {
                jurisdiction = "FIsWithin=1";
                // For ordinary users the OutStoreM rows are limited to one department. The inner
                // lookup finds the TypeID of the StayWork row for loginid with trystatus = 1, and
                // the outer lookup maps that to a departmentid.
                suffix = " and OutStoreM.FDepartmentID=(select departmentid from [StayWork] where [staypersonnelid]=(select TypeID from [StayWork] where [staypersonnelid]='" + EscapeSql(loginid) + "' and trystatus = 1))";
            }

            // An empty ATypeID_ is replaced by two fixed type ids. The same two ids are also added
            // to the OutStoreM filter.
            if (ATypeID_ == "")
            {
                ATypeID_ = "'53d70009-4cf9-4e40-aa90-ce3134a902a3','13DE523A-A5A9-4F82-94E7-530EB01E231E'";
                suffix = suffix + " and FTypeID in('53d70009-4cf9-4e40-aa90-ce3134a902a3','13DE523A-A5A9-4F82-94E7-530EB01E231E')";
            }
            else if (ATypeID_.Count() > 36)
            {
                // Count() on a string counts characters. One 36-character id therefore adds no
                // FTypeID filter to OutStoreM, while a longer value such as a list does.
                suffix = suffix + " and FTypeID in("+ QuoteSqlList(ATypeID_) +")";
            }
            sql.Append(" select  ");
            sql.Append(@" ORDERBILL.FBillID,  
                          Convert(nvarchar(36),PStoreM.FID) AS PStoreM_FID,
                          PStoreM.FlowNumber AS PStoreM_FlowNumber,
                          PStoreM.FDate AS PStoreM_FDate, 
                          PStoreM.FCheckDate AS PStoreM_FCheckDate,   
                          PStoreM.FBillDate AS PStoreM_FBillDate, 
                          PStoreM.FTypeName AS PStoreM_FTypeName,
                          PStoreM.FBillStatus AS PStoreM_FBillStatus,
                          PStoreM.FPersonnelName AS PStoreM_FPersonnelName,
                          PStoreM.FFPersonnelName AS PStoreM_FFPersonnelName,
                          PStoreM.FDepartmentName AS PStoreM_FDepartmentName,
                          PStoreM.FEDepartmentName AS PStoreM_FEDepartmentName
                        ");
            // jurisdiction restricts Sm_Master only in this first statement. The second statement
            // does not use it.
            sql.Append(@" from ( 
            SELECT 
                fBillID
            FROM Sm_Master WITH (NOLOCK) 
             WHERE " + jurisdiction);
            // QuoteSqlList re-quotes ATypeID_ whether it arrived quoted (the default) or bare, so
            // both forms yield the same IN list.
            sql.Append(" AND FTypeID in(" + QuoteSqlList(ATypeID_) + ") ");
            sql.Append(" AND FIsWithin=1 ");
            sql.Append(" AND Sm_Master.FBillDate >= '" + EscapeSql(StartTime) + "' AND Sm_Master.FBillDate <='" + EscapeSql(EndTime) + @"'  
            )  ORDERBILL  
               inner JOIN Sm_LabelDis WITH (NOLOCK) ON Sm_LabelDis.FSaleID = ORDERBILL.FBillId
              INNER JOIN PStoreM WITH (NOLOCK) ON Convert(nvarchar(36),PStoreM.FID) = Sm_LabelDis.FCallOffID ");

            // The semicolon separates two statements in one batch. The first returns PStoreM
            // header rows and the second returns header-plus-detail rows joined to OutStoreM.
            sql.Append(" ; ");
            sql.Append("Select * from");
            sql.Append("( ");

            // P holds one row per PStoreD line. The S columns use OutStoreD_ names but are all
            // read from OutStoreM itself.
            sql.Append(@" select  
                ORDERBILL.FBillID,
                Convert(nvarchar(36),PStoreM.FID) AS PStoreM_FID,
                PStoreM.FlowNumber AS PStoreM_FlowNumber,
                PStoreM.FDate AS PStoreM_FDate, 
                PStoreM.FCheckDate AS PStoreM_FCheckDate,   
                PStoreM.FBillDate AS PStoreM_FBillDate, 
                PStoreM.FTypeName AS PStoreM_FTypeName,
                PStoreM.FBillStatus AS PStoreM_FBillStatus,
                PStoreM.FPersonnelName AS PStoreM_FPersonnelName,
                PStoreM.FFPersonnelName AS PStoreM_FFPersonnelName,
                PStoreM.FDepartmentName AS PStoreM_FDepartmentName,
                PStoreM.FEDepartmentName AS PStoreM_FEDepartmentName,

                PStoreD.FID AS PStoreD_FID,
                PStoreD.FSTypeName AS PStoreD_FSTypeName,
                PStoreD.FSPersonnelName AS PStoreD_FSPersonnelName,
                PStoreD.FCSQty AS PStoreD_Pnum,
                PStoreD.FCSTaxPrice AS PStoreD_Pprice,
                PStoreD.FCSStandardMoney AS PStoreD_Pmoney,

                PStoreM.FPersonnelID,
                PStoreD.FSTypeID, 
                PStoreD.FSPersonnelID
                from ");
            sql.Append(@"
               (SELECT 
                fBillID
            FROM Sm_Master WITH (NOLOCK) 
             WHERE ");
            // addstore is appended here after the type filter. Dates are compared as quoted string
            // literals, so StartTime and EndTime must be in a format SQL Server can convert.
            sql.Append(" Sm_Master.FBillDate >= '" + EscapeSql(StartTime) + "' AND Sm_Master.FBillDate <='" + EscapeSql(EndTime) + "' AND FIsWithin=1 AND FTypeID in(" + QuoteSqlList(ATypeID_) + ") " + addstore + @"
            )  ORDERBILL 

            inner JOIN Sm_LabelDis WITH (NOLOCK) on Sm_LabelDis.FSaleID = ORDERBILL.FBillId
            inner join PStoreM WITH (NOLOCK) ON Convert(nvarchar(36),PStoreM.FID) = Sm_LabelDis.FCallOffID  
            INNER JOIN PStoreD WITH (NOLOCK) ON PStoreM.FID = PStoreD.FMasterID
             ) P 
                Left outer join (
                          Select  FBillID,
                                  FID as OutStoreM_FID,
                                  FlowNumber as OutStoreM_FlowNumber, 
                                  FBillDate as OutStoreM_FBillDate, 
                                  FTypeName as OutStoreM_FTypeName,
                                  FBillStatus as OutStoreM_FBillStatus,
                                  FPersonnelName as OutStoreM_FPersonnelName,
                                  FDepartmentName as OutStoreM_FDepartmentName, 
                                  FID as OutStoreD_FID,
                                  FTypeName as OutStoreD_FSTypeName,
                                  FPersonnelName as OutStoreD_FSPersonnelName,
                                  FQty as OutStoreD_Pnum, 
                                  FTaxPrice as OutStoreD_Pprice,
                                  FTaxMoney as OutStoreD_Pmoney,
                                  FPersonnelID as OutStoreM_FPersonnelID, 
                                  FTypeID as OutStoreD_FSTypeID,
                                  FPersonnelID as OutStoreD_FSPersonnelID
                          from OutStoreM");
            // The LEFT OUTER JOIN keeps every P row. Rows with no matching OutStoreM bill, or
            // whose bill is excluded by suffix, get NULLs in the S columns.
            sql.Append(@"
                       WHERE 1=1 " + suffix + @" ) S on  P.FBillID =  S.FBillID ;");

            // Only the first table of the returned DataSet is handed back to the caller.
            return new MSSqlServerDbHelper().GetDataSet(DbHelperSQL.GetConnectionString(DbName), sql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its literal, for example O'Brien
        /// becomes O''Brien. A null input returns null, which string concatenation treats as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Splits on commas, trims spaces and then any surrounding single quotes, escapes each
        /// item, and re-wraps it. For example, " a, 'b'" becomes "'a','b'". Empty items become '',
        /// and a null input throws.
        /// </summary>
        private static string QuoteSqlList(string values)
        {
            return string.Join(",", values.Split(',').Select(v => "'" + EscapeSql(v.Trim().Trim('\'')) + "'"));
        }
    }
}
