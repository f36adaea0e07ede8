/*
 * Builds and runs one SQL query that lists purchase-order detail lines for goods of a given goods
 * type, filtered by date range, supplier, warehouse, department, employee and the caller's
 * permission settings. The method first loads the user's permission flags, then turns the
 * warehouse and department lists into OR groups and chooses permission clauses from those flags.
 * It then assembles two CTEs and the main SELECT and runs them against the connection chosen by
 * DbName. Text values pass through SqlText, and the user id passes through SqlNumber.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using Model;
using DBUtility;
using System.Data.SqlClient;


namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel:BasePhoneInterface
    {
        //采购订单物品统计
        public override System.Data.DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // This must run first: it fills the PNum, BNum, KNum, ANum, SNum and ENum fields by
            // ref, and the branches below read PNum, BNum and ENum.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            #region SQL
            string DBName = "", WherePNum = "", WhereBNum = "", WhereKNum = "", WhereSNum = "", WhereENum = "", TableKNum = "", TableENum = "";
            // A blank warehouse value still adds an equality filter, comparing K.TypeName against
            // that blank text.
            if (ERPBasicFunction.Provide.StringOpration.FilterBlank(KTypeID_.ToString()) == "")//没有仓库
            {
                WhereKNum = " and K.TypeName='" + SqlText(KTypeID_) + "'";
            }
            else
            {
                // A comma list becomes one parenthesised OR group, e.g. "a,b,c" gives " and
                // (K.TypeName='a' or K.TypeName='b' or K.TypeName='c')". A single value "a" gives
                // " and (K.TypeName='a')".
                string[] n = KTypeID_.ToString().Split(',');
                for (int i = 0; i < n.Length; i++)
                {
                    if (i == 0)
                    {
                        WhereKNum += " and (K.TypeName='" + SqlText(n[i]) + "'";
                        if (n.Length == 1)
                        {
                            WhereKNum += ")";
                        }
                    }
                    else if (i == (n.Length - 1))
                    {
                        WhereKNum += " or K.TypeName='" + SqlText(n[i]) + "')";
                    }
                    else
                    {
                        WhereKNum += " or K.TypeName='" + SqlText(n[i]) + "'";
                    }
                }
            }
            // The empty case and the single-department case build the same equality filter.
            if (ERPBasicFunction.Provide.ValidData.IsEmptyOrNull(STypeID_))//部门为都有
            {
                WhereSNum = " AND Sequence.BranchNumbers='" + SqlText(STypeID_) + "'";
            }
            else if (!STypeID_.Contains(","))//单个部门
            {
                WhereSNum = " AND Sequence.BranchNumbers='" + SqlText(STypeID_) + "'";
            }
            else
            {

                // A list "x,y" gives " AND (Sequence.BranchNumbers='x' OR
                // Sequence.BranchNumbers='y')". This branch is reached only when a comma is
                // present, so the list always has at least two entries and the closing parenthesis
                // is always added.
                string[] n = STypeID_.ToString().Split(',');
                for (int i = 0; i < n.Length; i++)
                {
                    if (i == 0)
                    {
                        WhereSNum += " AND (Sequence.BranchNumbers='" + SqlText(n[i]) + "'";
                    }
                    else if (i == (n.Length - 1))
                    {
                        WhereSNum += " OR Sequence.BranchNumbers='" + SqlText(n[i]) + "')";
                    }
                    else
                    {
                        WhereSNum += " OR Sequence.BranchNumbers='" + SqlText(n[i]) + "'";
                    }
                }
            }
            // A PNum value other than "0" also restricts rows to the user's CommonFiled entries.
            // SqlNumber throws if UserId is not an integer.
            if (PNum == "0") DBName = " Top 90 percent A.Num ";
            else { DBName = " TOP 90 PERCENT " + SqlNumber(UserId) + ".Num "; WherePNum = " AND CommonFiled.userid=" + SqlNumber(UserId) + " "; }

            // This clause is spliced into the ON condition of the WebBrandType LEFT JOIN, not into
            // WHERE. It limits which brand rows match, not which orders are returned.
            if (BNum == "0") { WhereBNum = ""; }
            else if (PNum == "0") { WhereBNum = " AND WebBrandType.userid=" + SqlNumber(UserId) + " "; }
            else { WhereBNum = " AND (WebBrandType.userid=" + SqlNumber(UserId) + " OR CommonFiled.userid=" + SqlNumber(UserId) + ")"; }
            // The WebEmpees join and its WHERE filter are set together, because the filter refers
            // to the joined table.
            if (ENum == "0") TableENum = " ";
            else { TableENum = " LEFT JOIN WebEmpees ON WebEmpees.EmployeeID=semployees.employeesnumber "; WhereENum = " AND WebEmpees.userid=" + SqlNumber(UserId) + " "; }

            strSql.Append(" WITH PurchaseOrder AS ( ");
            strSql.Append(" SELECT vw_Purchasing.id, vw_Purchasing.brid, vw_Purchasing.percode, vw_Purchasing.pername, vw_Purchasing.typename, vw_Purchasing.maxk, vw_Purchasing.maxkk, vw_Purchasing.staname, vw_Purchasing.[time] ");
            strSql.Append(" FROM vw_Purchasing WHERE vw_Purchasing.deletetag=0 ");
            strSql.Append(" ), PurchaseDetail AS ( ");
            strSql.Append(" SELECT vw_Tbpur_Details.operid, vw_Tbpur_Details.GoodsID, vw_Tbpur_Details.GoodsNum FROM vw_Tbpur_Details ");
            strSql.Append(" ) ");
            strSql.Append(" SELECT " + DBName + ", A.GoodsNumber, A.GoodsName, A.Specifications, ");
            // The scalar subquery must return at most one row; SQL Server raises an error if
            // several WWVV rows match.
            strSql.Append(" (SELECT WWVV.GoodsTypeID FROM WWVV WHERE WWVV.GoodsTypeID='" + SqlText(PTypeID_) + "' AND NodeID=" + j + ") GoodsTypeID, ");
            strSql.Append(" PurchaseOrder.pername BTypeName, PurchaseOrder.staname paystate, PurchaseOrder.maxk+'-'+PurchaseOrder.maxkk billnumber, PurchaseOrder.[time] AddDate, PurchaseDetail.GoodsNum Quantity FROM Web_GoodsProtertys A INNER JOIN PurchaseDetail ON PurchaseDetail.GoodsID=A.GoodsNumber INNER JOIN PurchaseOrder ON PurchaseOrder.id=PurchaseDetail.operid LEFT JOIN CommonFiled ON CommonFiled.GoodsID=A.ID ");
            strSql.Append(" LEFT JOIN Sequence ON Sequence.BranchNumbers=PurchaseOrder.brid LEFT JOIN semployees ON semployees.employeesnumber=Sequence.clerkcode " + TableENum + " LEFT JOIN WebBrandType ON WebBrandType.PerNum=PurchaseOrder.percode " + WhereBNum + " LEFT JOIN kindertype K ON K.Zh=PurchaseOrder.maxk ");
            // The leading "1=1" lets every later filter start with AND.
            strSql.Append(" WHERE 1=1 " + WhereENum);
            strSql.Append(" AND PurchaseOrder.[time]>='" + SqlText(BeginDate) + "' AND PurchaseOrder.[time]<='" + SqlText(EndDate) + "' AND PurchaseOrder.percode='" + SqlText(BTypeID_) + "'" + WhereKNum + WhereSNum);
            // Equality tests on semployees columns in WHERE drop rows where the LEFT JOIN found no
            // employee. In effect, the join must match.
            strSql.Append(" AND semployees.employeesnumber='" + SqlText(ETypeID) + "' AND semployees.sortid='" + SqlText(DTypeID_) + "' ");
            // j is an int, so it is concatenated directly without quoting.
            strSql.Append(" AND A.GoodsType IN (SELECT GoodsTypeName FROM WWVV WHERE GoodsTypeID='" + SqlText(PTypeID_) + "' AND NodeID=" + j + ") ");
            strSql.Append(" AND A.WebNodeTableID IN (SELECT WebNodeTableID FROM WebNodeTable WHERE GoodsTypeID='" + SqlText(PTypeID_) + "' AND NodeID=" + j + ") ");
            strSql.Append(" AND A.GoodsType<>'' ");
            strSql.Append(" AND (A.GoodsTypeID='" + SqlText(PTypeID_) + "' OR A.ParentTypeID='" + SqlText(PTypeID_) + "')" + WherePNum + " " + TableKNum);
            #endregion
            // The query runs on the connection string resolved from DbName, and the method returns
            // the filled table.
            return PubConstant.GetConnectionString(DbName).RunSqlDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Parses the value as a 64-bit integer under the invariant culture and writes it back out,
        /// so only digits and an optional sign reach the SQL. For example, " 42 " becomes "42".
        /// Text that is not an integer, or is out of range, throws.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
