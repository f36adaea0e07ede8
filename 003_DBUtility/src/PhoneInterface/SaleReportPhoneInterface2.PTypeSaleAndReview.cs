/*
 * Runs a retail outbound sales report query and sends bill audit actions to the database for a
 * handheld client. GetPTypeSaleReport first loads the user's permission flags. It turns them into
 * warehouse and salesman subquery filters, then builds one SQL string from the filter arguments,
 * passing each string value through SqlSafe, and returns the result table. GetReview maps the bill
 * type to one of two codes and calls a stored procedure with typed parameters.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 零售出库
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            #region//根据用户权限
            //判断类型
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #endregion
            DataTable dt = new DataTable();//创建一个数据集
            StringBuilder strSql = new StringBuilder();//sql语句

            // StrKTypeID and StrEmp hold "%" to mean no restriction; otherwise they hold subquery
            // text that is later wrapped in an IN clause.
            string StrKTypeID = "";
            string StrEmp = "";
            string order = "";
            // Values "1" to "6" pick a descending sort column; any other value, or null, leaves
            // order empty, so no ORDER BY is added.
            if (SortID != null)
            {
                if (SortID.Trim().ToString() == "1")
                {
                    order = " order by m.FBillNumber desc";
                }
                else if (SortID.Trim().ToString() == "2")
                {
                    order = " order by m.FDate desc";
                }
                else if (SortID.Trim().ToString() == "3")
                {
                    order = " order by m.FInterID desc";
                }
                else if (SortID.Trim().ToString() == "4")
                {
                    // Converting to int sorts department IDs numerically, so 10 comes before 9 in
                    // descending order, where text sorting would put "9" first.
                    order = " order by convert(int,m.FDeptID) desc";
                }
                else if (SortID.Trim().ToString() == "5")
                {
                    order = " order by t.FName desc";
                }
                else if (SortID.Trim().ToString() == "6")
                {
                    order = " order by convert(int,m.FSaleStyle) desc";
                }
            }
            string STypeID_2 = "";
            // UserId "0" gets no warehouse or salesman restriction at all.
            if (UserId == "0")//非普通用户全部数据
            {
                StrKTypeID = "%";
                StrEmp = "%";
            }
            else
            {
                // With a non-zero Num, warehouses are limited to objects assigned to the user's
                // position with FSetting 0. The limit is applied both inside the derived table and
                // again through STypeID_2, which is appended at the end.
                if (Num == "0")//根据仓库权限查询
                {
                    StrKTypeID = "%";
                }
                else
                {
                    StrKTypeID = "(select por.SrcObjectID from plug_in_PositionObject por where por.PositionID = '" + SqlSafe(UserId) + "' and por.FSetting= 0)";
                    STypeID_2 = " and m.FStockID in (select por.SrcObjectID from plug_in_PositionObject por where por.PositionID = '" + SqlSafe(UserId) + "'  and por.FSetting= 0)";
                }
                // The order of these checks decides the salesman filter. BNum "0" lifts it. Num
                // "0" allows only position-assigned employees. ENum "0" adds the user themself.
                // Otherwise the filter allows employees whose FParentID is the user, plus
                // position-assigned ones.
                if (BNum == "0")//根据部门权限查询
                {
                    StrEmp = "%";
                }
                else if (Num == "0")//根据仓库权限查询
                {
                    StrEmp = "(select FItemID from t_Emp where (FItemID in (select por.SrcObjectID from plug_in_PositionObject por where por.PositionID = '" + SqlSafe(UserId) + "' and por.FSetting= 0)))";
                }
                else if (ENum == "0")
                {
                    StrEmp = "(select FItemID from t_Emp where (FItemID = '" + SqlSafe(UserId) + "') or (FItemID in (select por.SrcObjectID from plug_in_PositionObject por where por.PositionID = '" + SqlSafe(UserId) + "' and por.FSetting= 0)))";
                }
                else
                {
                    StrEmp = "(select FItemID from t_Emp where (FParentID = '" + SqlSafe(UserId) + "') or (FItemID in (select por.SrcObjectID from plug_in_PositionObject por where por.PositionID = '" + SqlSafe(UserId) + "' and por.FSetting= 0)))";
                }
            }

            strSql.Append(" select  ");

            strSql.Append("  m.FBillNo,m.FInterID, convert(char(19),m.FDate, 121)  as FDate,d.FName as FDeptName ,m.FTotalQty,m.FTotalAmount ,m.FTotalCostFee ,m.FHookStatus, ");
            strSql.Append("  t.FName as FSupplyName, t.FNumber as CustNum,  e.FName as FSalesManName ,e.FNumber as EmpNum ,u.FName as UserName ,m.FBillerID,check1.FName as Checker,m.FChecked ,m.FPayment , ");

            strSql.Append("  m.FDiscount,m.FPayAmount,m.FExplanation,  ");
            // The derived table m prefilters icsale on warehouse and customer before any join;
            // "1=1" keeps the WHERE valid when there is no warehouse filter.
            strSql.Append("   0 as AuditLevel ,p.FName as TRANTYPE ,m.FSaleStyle  from (select * from icsale where " + (StrKTypeID == "%" ? "1=1" : "FStockID in (" + StrKTypeID + ")") + " ");
            // A customer qualifies when its number starts with PTypeID_ and its level is at least
            // j. For example, PTypeID_ "01" with j 2 keeps customer "0105" at level 2.
            strSql.Append(" and FCustID in (select FItemID from t_Organization where FNumber like '" + SqlSafe(PTypeID_) + "%' and FLevel >= " + j + ")) m ");
            strSql.Append("      inner join t_Organization t   on m.FCustID= t.FItemID  ");
            // The inner joins drop bills whose customer, salesman or payment type has no matching
            // row, while the left joins keep bills that lack a department or user.
            strSql.Append("      left join t_Department d      on m.FDeptID   = d.FItemID   inner join t_Emp e on m.FSalesManID = e.FItemID" + (StrEmp == "%" ? "" : " and e.FItemID in (" + StrEmp + ")") + "  ");
            strSql.Append("      left join t_User u  on m.FBillerid = u.FUserID   Left join t_User check1 on m.FCheckerId=check1.FUserID   inner join t_PaymentType p on m.FSaleStyle = p.FItemID ");
            // These filters use LIKE, so the caller passes "%" to match everything. The date
            // bounds are sent as quoted strings for SQL Server to compare against FDate.
            strSql.Append(" where m.FTranType = 82 and m.FROB = 1 and m.FDate >= '" + SqlSafe(BeginDate) + "' and m.FDate <= '" + SqlSafe(EndDate) + "' and cast(m.FDeptID as varchar(20)) like '" + SqlSafe(BTypeID_) + "' ");
            strSql.Append(" and cast(m.FStockID as varchar(20)) like '" + SqlSafe(KTypeID_) + "' and m.FBillerType  like '" + SqlSafe(DTypeID_) + "' and cast(m.FSalesManID as varchar(20)) like '" + SqlSafe(ETypeID) + "' ");
            strSql.Append(" and t.FItemID in (select FItemID from t_Organization where FNumber like '" + SqlSafe(PTypeID_) + "%' and FLevel >= " + j + ")");
            strSql.Append(" and m.FCustID in (select FItemID from t_Organization where FNumber like '" + SqlSafe(PTypeID_) + "%' and FLevel >= " + j + ") ");
            strSql.Append(" and   m.FRelateBrID <>0 and m.FBillerID <> 16394 ");
            // PTypeID_ must also appear anywhere in the customer number or name; STypeID_2 and the
            // sort clause are appended last.
            strSql.Append(" and (t.FNumber like '%" + SqlSafe(PTypeID_) + "%' or t.FName like '%" + SqlSafe(PTypeID_) + "%')" + STypeID_2 + " " + order);

            return SqlHelper.Query(SqlHelper.GetConnection(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal, for example
        /// O'Neil becomes O''Neil; null is returned as null and concatenates as empty text.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// PDA端审核数据
        /// </summary>
        public override bool GetReview(string DbName,string STypeID_,string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            //兼容原有报表  产品更改为小程序减少改动传值参数为字符型    2020/6
            bool rule = string.IsNullOrWhiteSpace($"{BillIndexType}{EditionName}");
            // "0", "1" or the long code itself map to the long code; every other value, including
            // null, maps to "39412".
            if (BillIndexType == "0" || BillIndexType == "1"|| BillIndexType== "20150705010255427")
            {
                BillIndexType = "20150705010255427";
            }else{
                BillIndexType = "39412";
            }
            //end............2020/6
            IDataParameter[] Param =
            {
                SqlHelper.MakeInParam("@OperatorId",SqlDbType.NVarChar,50,OperatorId),
                SqlHelper.MakeInParam("@nBillID",SqlDbType.NVarChar,50,nBillID),
                SqlHelper.MakeInParam("@AudStat",SqlDbType.NVarChar,50,AudStat),
                SqlHelper.MakeInParam("@AudExplain",SqlDbType.NVarChar,255,AudExplain),
                SqlHelper.MakeInParam("@BillIndexType",SqlDbType.VarChar,50,BillIndexType),
                SqlHelper.MakeInParam("@strReturnBillCode",SqlDbType.NVarChar,255,strReturnBillCode)
            };
            // Returns true only when the procedure reports more than zero affected rows; zero or a
            // negative count gives false.
            if (SqlHelper.ExecuteNonQuery(SqlHelper.GetConnection(DbName), "sp_ERP_BillAuditOrNo", Param) > 0)
            {
                return true;
            }

            return false;
        }
    }
}
