/*
 * Builds and runs four read-only SQL queries for the phone app: member consumption records, a
 * per-branch linear report, recent bill photos and workflow sign approvals. Each method turns its
 * non-empty filters into "AND ..." fragments after a "WHERE 1=1" base, passing caller values
 * through EscapeSqlValue. It runs the text via DbHelperSQLP.Query against the connection string
 * for DbName. Only GetLinearList depends on shared state: the permission fields that getUserPower
 * fills in before the query is built.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region  绑定会员消费记录用于App接口

        /// <summary>
        /// 绑定会员消费记录用于App接口
        /// </summary>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="LoginId">登录用户Id</param>
        /// <param name="StratDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="VipCardName">会员卡名称</param>
        /// <param name="VipCardPhone">会员卡电话</param>
        public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string sqlWhere = "";
            // The card code is compared with LIKE using the escaped value exactly as given; no
            // wildcards are added here.
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                sqlWhere = string.Concat(sqlWhere, " AND ec.VipCardCode LIKE '", EscapeSqlValue(VipCardCode), "'");
            }
            // The date window, and with it the IsUse restriction, is applied only when both
            // StratDate and EndDate are non-empty; a lone start or end date adds no condition at
            // all.
            if (!string.IsNullOrEmpty(StratDate))
            {
                if (!string.IsNullOrEmpty(EndDate))
                {
                    string[] sqllist = new string[6];
                    sqllist[0] = sqlWhere;
                    // The range is half-open: FinishDate >= start and FinishDate < end, so a row
                    // finishing exactly at EndDate is excluded.
                    sqllist[1] = " AND ec.IsUse in(1,4) and ec.FinishDate >='";
                    sqllist[2] = EscapeSqlValue(StratDate);
                    sqllist[3] = "' and ec.FinishDate<'";
                    sqllist[4] = EscapeSqlValue(EndDate);
                    sqllist[5] = "'";
                    sqlWhere = string.Concat(sqllist);
                }
            }
            // With no filters the query returns every row of VipCardConsumption.
            sql = string.Concat("SELECT ec.* FROM VipCardConsumption AS ec WHERE 1=1 ", sqlWhere);
            return DbHelperSQLP.Query(DbHelperSQL.GetConnectionString(DbName), sql, dt);
        }

        #endregion
        #region  线性报表查询

        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            // getUserPower fills PNum, BNum, KNum, ANum, SNum and ENum by ref; the PNum and KNum
            // checks below read these values, so this call must come first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();
            string BranchSql = "";
            string storageSql = "";
            string strSort = "";
            // SortID is trimmed before matching, so " 6 " picks the branch-name ordering. A null
            // or unmatched SortID leaves strSort empty, and then no ORDER BY is emitted.
            if (SortID != null)
            {
                if (SortID.Trim() == "0")
                {
                    strSort = " WHEN 1 THEN (db.BranchName+ '-'+Pjv.PJName) ";
                }
                else if (SortID.Trim() == "1")
                {
                    strSort = " WHEN 2 THEN (db.BranchName+ '-'+ISNULL(dp.Ptext,''))";
                }
                else if (SortID.Trim() == "2")
                {
                    strSort = " WHEN 3 THEN  (db.BranchName+ '-'+ISNULL(ds.Stext,''))";
                }
                else if (SortID.Trim() == "3")
                {
                    strSort = " WHEN 4 THEN (db.BranchName+'-'+Cast(YEAR(SUBSTRING(d.MakeTime,0,11)) AS NVARCHAR(5))+'年' ) ";
                }
                else if (SortID.Trim() == "4")
                {
                    strSort = " WHEN 5 THEN (db.BranchName+'-'+CAST(MONTH(SUBSTRING(d.MakeTime,0,11)) AS NVARCHAR(5))+'月' ) ";
                }
                else if (SortID.Trim() == "6")
                {
                    strSort = " WHEN 7 THEN db.BranchName ";
                }
            }
            if (PTypeID_ == "0")
            {
                j = 3000;
            }
            // When PNum is "0", branches come from the shared query_branch source. Otherwise the
            // object name embeds the user id, e.g. UserId "u1" gives "query_branchu1branchid".
            if (PNum == "0")
            {
                BranchSql = "query_branch.branchid";
            }
            else
            {
                BranchSql = "query_branch" + EscapeSqlValue(UserId) + "branchid";
            }
            // Storage follows the same pattern keyed on KNum, e.g. UserId "u1" gives
            // "query_StorageInfou11" when KNum is not "0".
            if (KNum == "0")
            {
                storageSql = "query_StorageInfo.StorageID";
            }
            else
            {
                storageSql = "query_StorageInfo" + EscapeSqlValue(UserId) + "1";
            }

            StrSql.Append("SELECT ( CASE convert(int,d.BmTypeCode)%7 ");
            StrSql.Append(" WHEN 8 THEN (db.BranchName+'-'+Remark)   END ) AS helpName,(CASE convert(int,d.BmTypeCode)%7  ");
            StrSql.Append(" WHEN 8 THEN Remark END ) AS helpvalue,(CASE convert(int,d.BmTypeCode)%7  ");
            StrSql.Append(" WHEN 8 THEN d.InNum END ) AS InAmount,(CASE convert(int,d.BmTypeCode)%7  ");
            StrSql.Append(" WHEN 8 THEN d.InPrice END) AS InPrice,(CASE convert(int,d.BmTypeCode)%7 ");
            StrSql.Append(" WHEN 8 THEN d.OutNum END ) AS OutAmount,( CASE convert(int,d.BmTypeCode)%7 ");
            StrSql.Append("  WHEN 8 THEN d.OutPrice END)  AS OutPrice ,2 FROM dbo.ICITEM AS d ");
            // The branch join is a LEFT JOIN, so ICITEM rows whose SupplyID is outside the
            // permitted branches are still returned, with null branch columns.
            StrSql.Append("   LEFT JOIN Branch AS db ON d.SupplyID =db.BranchId AND d.SupplyID IN(SELECT " + BranchSql + ") ");
            StrSql.Append(" LEFT JOIN dbo.PTypeInfo AS dp ON  (dp.PTypeID =d.BmTypeCode) LEFT JOIN dbo.ETypeInfo AS de ON ( de.ETypeID =d.BmTypeCode)");
            StrSql.Append(",dbo.StypeInfo AS ds WHERE  1=1 AND Remark!='' ");
            // KTypeID_ and STypeID_ are always compared for equality, so an empty value matches
            // only rows whose column is an empty string.
            StrSql.Append("and d.StorageID in(SELECT " + storageSql + ") AND d.KTypeID='" + EscapeSqlValue(KTypeID_) + "' AND d.STypeID='" + EscapeSqlValue(STypeID_) + "' ");
            StrSql.Append(" AND (d.RTypeCode=14501 OR d.RTypeCode=14502) ");
            // The ORDER BY reuses the same CASE expression as the select list, with the WHEN
            // branch picked from SortID above.
            StrSql.Append(" AND d.BmTypeCode='" + EscapeSqlValue(PTypeID_) + "'" + (strSort != "" ? " ORDER BY CASE convert(int,d.BmTypeCode)%7 " + strSort + " END" : ""));
            return DbHelperSQLP.Query(DbHelperSQL.GetConnectionString(DbName), StrSql.ToString(), dt);
        }

        #endregion

        #region 照片列表
        public override DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string ImageTypeStr = "";
            string WhereStr = "";

            // bdate, edate, imagetype, userid and btypeid must be non-null, because Trim is called
            // on each. Dates are compared as yyyy-mm-dd text (style 23).
            if (bdate.Trim() != "" || edate.Trim() != "")
            {
                string[] whereArr = new string[5];
                whereArr[0] = " and (convert(varchar(10),AppPostTime,23)>='";
                whereArr[1] = EscapeSqlValue(bdate);
                // An empty edate leaves only the lower bound. An empty bdate with edate "X" yields
                // ">='' and ...<='X'", which acts as an upper bound only.
                whereArr[2] = edate.Trim() != "" ? "' and convert(varchar(10),AppPostTime,23)<='" : "";
                whereArr[3] = edate.Trim() != "" ? EscapeSqlValue(edate) : "";
                whereArr[4] = "')";
                WhereStr = string.Concat(whereArr);
            }
            if (btypeid.Trim() != "")
            {
                WhereStr += " and BTypeCode='" + EscapeSqlValue(btypeid) + "'";
            }
            if (userid.Trim() != "")
            {
                WhereStr += " and UserName like '" + EscapeSqlValue(userid) + "'";
            }
            if (imagetype.Trim() != "")
            {
                ImageTypeStr = " and ImageType='" + EscapeSqlValue(imagetype) + "' ";
            }

            // Only the 20 most recent images by AppPostTime are returned. SubStringPath turns
            // "../UploadPic" paths into "UploadPic..." and is empty for other paths; TotalQty and
            // TotalAmount are always 0.
            sql = "select TOP 20 REPLACE(CodePath,'..','') as CodePath,SubStringPath, BillID,BillType,imageID, imageName,Remark,UserName,RealName,ImageType,BillNumber,AppPostTime,BTypeCode,BTypeName,PTypeCode,PTypeName,TotalQty,TotalAmount" +
 "                      FROM ( select i.BillID,i.BillType,i.imageID, i.imageName,i.Remark,userinfo.UserName,userinfo.RealName,i.ImageType,vm.BillNumber,i.AppPostTime,i.BTypeCode,br.BTypeName,i.PTypeCode,p.PTypeName,cast(0 as decimal(18,2)) as TotalQty,cast(0 as decimal(18,2)) as TotalAmount,REPLACE(i.CodePath,'..','') as CodePath,   CASE WHEN charindex('../UploadPic',CodePath)>0 " +
"THEN replace(CodePath,'../UploadPic','UploadPic') ELSE '' END AS SubStringPath" +
" from Image i right join DealBill vm on i.BillID=vm.BillID left join Userinfo on i.UserName=Userinfo.UserID left join BTypeInfo br on i.BTypeCode=br.BTypeID left join PTypeInfo p on i.PTypeCode =p.PTypeID where 1=1" + ImageTypeStr + WhereStr + " )f order by AppPostTime desc";

            return DbHelperSQLP.Query(DbHelperSQL.GetConnectionString(DbName), sql, dt);
        }
        #endregion

        #region  获取某工作流审批数据
        /// <summary>
        /// 获取某工作流审批数据
        /// </summary>
        public override DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            string whereSql = "";
            // SignType "1" or "2" limits rows to sign lists of that type that have IsToSign = 1;
            // any other value adds no restriction.
            if (SignType == "1")
            {
                whereSql = " AND Sign.SignListID IN(SELECT SignListID FROM SignList Where SignTypeID =1 AND IsToSign =1)";
            }
            else if (SignType == "2")
            {
                whereSql = " AND Sign.SignListID IN(SELECT SignListID FROM SignList Where SignTypeID =2 AND IsToSign =1)";
            }
            StringBuilder StrSql = new StringBuilder();
            StrSql.Append("SELECT * FROM (");
            // AmountIn is a text column. For TypeID 8 it sums DealBillDaFu.MoneyValue, and for 7
            // it sums MallProposal.MallValue. For the TypeIDs of the GetValueDealBill or DealBill
            // tables it sums DealBill.AmountIn; each sum is truncated to an integer. Any other
            // type gets an empty string.
            StrSql.Append(
                " SELECT *, 1 as juge_use, CASE WHEN TypeID = 8 THEN  CAST(CAST((SELECT SUM(MoneyValue) FROM DealBillDaFu WHERE DealBillDaFu.Fid = Sign.BillID) AS INT) AS VARCHAR(50))  WHEN TypeID = 7 THEN CAST(CAST((SELECT SUM(MallValue) FROM MallProposal WHERE MallProposal.Fid = Sign.BillID) AS INT) AS VARCHAR(50)) WHEN TypeID IN(SELECT TableID from SysTable st1 where st1.TableName in ('GetValueDealBill','DealBill')) THEN CAST(CAST((SELECT SUM(AmountIn) FROM DealBill WHERE DealBill.BillID = Sign.BillID) AS INT) AS VARCHAR(30)) ELSE '' END AS AmountIn	FROM Sign LEFT JOIN SignList ON Sign.SignListID = SignList.SignListID WHERE 1=1 ");
            StrSql.Append(" " + whereSql);
            // strWhere is appended unescaped inside the subquery, so it must be SQL text that
            // begins with AND or OR. It must also be non-null, because Trim is called on it.
            if (strWhere.Trim() != "")
            {
                StrSql.Append(" " + strWhere);
            }
            StrSql.Append(") t  ");
            StrSql.Append(" WHERE 1=1 ");
            // The outer WHERE 1=1 adds no filtering; the results come back as a DataSet rather
            // than a filled DataTable.
            return DbHelperSQLP.Query(DbHelperSQL.GetConnectionString(DbName), StrSql.ToString());
        }
        #endregion
    }
}
