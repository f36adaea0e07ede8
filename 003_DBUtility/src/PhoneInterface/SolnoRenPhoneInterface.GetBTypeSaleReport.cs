/*
 * Builds and runs one SQL query for a report of dealings with business units over a date range.
 * The query takes rows from four sources, joined with UNION ALL into a derived table M, then turns
 * their IDs into names through t_Type lookups. getUserPower first adjusts the caller's permission
 * codes. Those codes and UserId then decide which grouping column is shown and whether rows are
 * limited to one salesperson group. Optional warehouse, STypeID, business-unit and non-zero
 * filters are added as SQL fragments that each start with AND, so they can be appended in any
 * combination.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据接口类
    /// </summary>
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {

        #region 数据报表-往来买卖往来明细

        /// <summary>
        /// 数据报表-往来买卖往来明细
        /// </summary>
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            //数据的隔离性(主要针对双经营中心的的营销数据开放)


            string KNum = "";
            string ANum = "";
            string SNum = "";
            // PNum, BNum and ENum are passed by ref, so getUserPower can replace the caller's
            // values before the branches below read PNum and BNum. KNum, ANum and SNum start empty
            // and are filled only through that call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
          

            System.Data.DataTable ds = new DataTable();
            #region 变量声明

            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            // These four fragments are spliced into the SQL as raw text, and they stay empty when
            // a branch does not set them.
            string proeperType = "";
            string orderType = "";
            string exUserColumn = "";
            string exUserCondition = "";

            // Later code does not read j, so this assignment does not change the query.
            if (BTypeID_ == "全部")
            {
                j = 1;
            }

            // "全部" for UserId means no user scope. Rows are then grouped by P.TypeName, the parent
            // type of the business unit, and ordered by posting time.
            if (UserId == "全部")
            {
                proeperType = "P.TypeName";
                orderType = "T.DateTime";
            }
            else
            {
                // BNum equal to "BK" keeps the business-unit parent as the grouping column. Any
                // other value switches to PB, the parent of the salesperson, and restricts rows to
                // the group whose name equals UserId.
                if (BNum == "BK")
                {
                    proeperType = "P.TypeName";
                }
                else
                {
                    proeperType = "PB.TypeName";
                    // This condition is appended after the outer WHERE. A row whose salesperson
                    // has no PB match gets NULL there and is removed, even though the joins are
                    // LEFT JOINs.
                    exUserCondition += " AND PB.TypeName='" + SqlText(UserId) + "' ";
                }

                // PNum is checked before BNum. PNum "BK" therefore keeps date ordering even when
                // BNum is also "BK", and in that case no extra [往来类型] column is added.
                if (PNum == "BK")
                {
                    orderType = "T.DateTime";
                }
                else if (BNum == "BK")
                {
                    orderType = "P.TypeName";
                    exUserColumn += ", CASE WHEN '" + SqlText(UserId) + "'='全部' THEN '' ELSE ISNULL(RTRIM(PB.TypeName), '') END[往来类型] ";
                }
                else
                {
                    // Falls back to the business-unit parent name when the salesperson has no
                    // parent type.
                    orderType = "CASE WHEN PB.TypeName IS NULL THEN P.TypeName ELSE PB.TypeName END ";
                    string[] str1 = { exUserColumn, ", CASE WHEN '", SqlText(UserId), "'='全部' AND '", SqlText(UserId), "'='全部' THEN '' ELSE ISNULL(RTRIM(PB.TypeName), '') END[往来类型] " };
                    exUserColumn = string.Concat(str1);
                }
            }

            //仓库
            string exKTypeID = "";
            // A blank or whitespace-only KTypeID_ adds no warehouse filter. Only the emptiness
            // test trims, so the split values keep any spaces around the commas.
            if (KTypeID_.Trim() == "")
            {
                exKTypeID = "";
            }
            else
            {
                // Example: "K1" gives " AND T.KTypeID='K1'", and "K1,K2,K3" gives " AND T.KTypeID
                // IN ('K1','K2','K3') ". A trailing comma such as "K1," splits into two items, the
                // second being empty.
                string[] sdtKType = KTypeID_.Split(',');
                if (sdtKType.Length == 1)
                {
                    exKTypeID = " AND T.KTypeID='" + SqlText(KTypeID_) + "'";
                }
                else
                {
                    // The first item opens the IN list and the last item closes it, so the loop
                    // needs at least two items. The single-item case above covers the rest.
                    for (int l = 0; l < sdtKType.Length; l++)
                    {
                        if (l == 0)
                        {
                            exKTypeID += " AND T.KTypeID IN ('" + SqlText(sdtKType[l]) + "'";
                        }
                        else if (l == sdtKType.Length - 1)
                        {
                            exKTypeID += ",'" + SqlText(sdtKType[l]) + "') ";
                        }
                        else
                        {
                            exKTypeID += ",'" + SqlText(sdtKType[l]) + "'";
                        }
                    }
                }
            }

            // Builds the STypeID filter the same way as the warehouse filter, with an equality
            // test for one value and an IN list for several.
            string exSTypeID = "";
            if (STypeID_.Trim() == "")
            {
                exSTypeID = "";
            }
            else
            {
                string[] sdtSType = STypeID_.Split(',');
                if (sdtSType.Length == 1)
                {
                    exSTypeID = " AND T.STypeID='" + SqlText(STypeID_) + "'";
                }
                else
                {
                    for (int i1 = 0; i1 < sdtSType.Length; i1++)
                    {
                        if (i1 == 0)
                        {
                            exSTypeID += " AND T.STypeID IN ('" + SqlText(sdtSType[i1]) + "'";
                        }
                        else if (i1 == sdtSType.Length - 1)
                        {
                            exSTypeID += ",'" + SqlText(sdtSType[i1]) + "') ";
                        }
                        else
                        {
                            exSTypeID += ",'" + SqlText(sdtSType[i1]) + "'";
                        }
                    }
                }
            }

            string exCondition = "";
            // Applied to the combined rows of M. A row from View_RecePaySystem with FormType 2604
            // has 应收 and 本期核销 both 0, so this filter drops it even when its 本期发生 is non-zero.
            if (NotZreo == 1)
            {
                exCondition = "AND (M.应收<>0 OR M.本期核销<>0) ";
            }

            string ontoType_ = "";
            // "全部" means all business units, so T.BTypeID is left unfiltered.
            if (BTypeID_.Trim() != "全部")
            {
                ontoType_ = " AND T.BTypeID='" + SqlText(BTypeID_) + "' ";
            }

            #endregion

            #region 构建SqlCommand
            sbSql.Append("SELECT ");
            sbSql.Append("M.过账日期[过帐日期], ");
            // This column has no alias, so its name in the result comes from the underlying
            // column, TypeName, whichever of P or PB was chosen.
            sbSql.Append(proeperType);
            sbSql.Append(", ");
            sbSql.Append("B.TypeName[往来单位], ");
            sbSql.Append("E.TypeName[业务员], ");
            sbSql.Append("C.TypeName[部门], ");
            sbSql.Append("PJ.TypeName[费用项目], ");
            sbSql.Append("K.TypeName[仓库], ");
            sbSql.Append("M.应收[应收], ");
            sbSql.Append("M.实收[实收], ");
            sbSql.Append("M.本期发生[本期发生], ");
            sbSql.Append("M.本期核销[本期核销] ");

            // UNION ALL matches columns by position, so all four branches must list their columns
            // in the same order. Sources without a given amount put 0 in its place.
            sbSql.Append("FROM ");
            sbSql.Append("(");
            sbSql.Append("SELECT ");
            sbSql.Append("T.DateTime[过账日期], ");
            sbSql.Append("T.SaleDate[往来日期], ");
            sbSql.Append("T.Number[单据编号], ");
            sbSql.Append("T.BTypeID[往来单位], ");
            sbSql.Append("T.ETypeID[业务员], ");
            sbSql.Append("T.DepartmentNum[部门], ");
            sbSql.Append("T.Transactor[费用项目], ");
            sbSql.Append("T.KTypeID[仓库], ");
            sbSql.Append("T.ATOTAL[应收], ");
            sbSql.Append("T.TOTAL[实收], ");
            sbSql.Append("0[本期发生], ");
            sbSql.Append("0[本期核销], ");
            // The same [排序] expression and extra column go into every branch, which keeps the
            // branches' column counts equal.
            sbSql.Append(orderType);
            sbSql.Append(" [排序] ");
            sbSql.Append(exUserColumn);
            sbSql.Append("FROM View_Produce_Primary T ");
            sbSql.Append("WHERE ");
            // Both date bounds are inclusive and are compared as quoted literals against
            // StandardDate.
            sbSql.Append("T.StandardDate >= '");
            sbSql.Append(SqlText(BeginDate));
            sbSql.Append("' ");
            sbSql.Append("AND T.StandardDate<='");
            sbSql.Append(SqlText(EndDate));
            sbSql.Append("' ");
            sbSql.Append(ontoType_);
            // The salesperson and PTypeID filters are always equality tests, with no "all" option,
            // unlike the business-unit filter.
            sbSql.Append(" AND T.ETypeID='");
            sbSql.Append(SqlText(ETypeID));
            sbSql.Append("' AND T.PTypeID='");
            sbSql.Append(SqlText(PTypeID_));
            sbSql.Append("' ");
            sbSql.Append(exKTypeID);
            sbSql.Append(exSTypeID);

            // The second source has the same shape as the first, read from View_Other_Primary.
            sbSql.Append(" UNION ALL ");
            sbSql.Append("SELECT ");
            sbSql.Append("T.DateTime[过账日期], ");
            sbSql.Append("T.SaleDate[往来日期], ");
            sbSql.Append("T.Number[单据编号], ");
            sbSql.Append("T.BTypeID[往来单位], ");
            sbSql.Append("T.ETypeID[业务员], ");
            sbSql.Append("T.DepartmentNum[部门], ");
            sbSql.Append("T.Transactor[费用项目], ");
            sbSql.Append("T.KTypeID[仓库], ");
            sbSql.Append("T.ATOTAL[应收], ");
            sbSql.Append("T.TOTAL[实收], ");
            sbSql.Append("0[本期发生], ");
            sbSql.Append("0[本期核销], ");
            sbSql.Append(orderType);
            sbSql.Append(" [排序] ");
            sbSql.Append(exUserColumn);
            sbSql.Append("FROM View_Other_Primary T ");
            sbSql.Append("WHERE ");
            sbSql.Append("T.StandardDate >= '");
            sbSql.Append(SqlText(BeginDate));
            sbSql.Append("' ");
            sbSql.Append("AND T.StandardDate<='");
            sbSql.Append(SqlText(EndDate));
            sbSql.Append("' ");
            sbSql.Append(ontoType_);
            sbSql.Append(" AND T.ETypeID='");
            sbSql.Append(SqlText(ETypeID));
            sbSql.Append("' AND T.PTypeID='");
            sbSql.Append(SqlText(PTypeID_));
            sbSql.Append("'");
            sbSql.Append(exKTypeID);
            sbSql.Append(exSTypeID);

            sbSql.Append(" UNION ALL ");
            sbSql.Append("SELECT ");
            sbSql.Append("T.DateTime[过账日期], ");
            sbSql.Append("T.SaleDate[往来日期], ");
            sbSql.Append("T.Number[单据编号], ");
            sbSql.Append("T.BTypeID[往来单位], ");
            sbSql.Append("T.ETypeID[业务员], ");
            sbSql.Append("T.DepartmentNum[部门], ");
            sbSql.Append("T.Transactor[费用项目], ");
            sbSql.Append("T.KTypeID[仓库], ");
            sbSql.Append("0[应收], ");
            sbSql.Append("0[实收], ");
            sbSql.Append(" CASE WHEN T.FormType=2604 THEN T.Total ELSE 0 END [本期发生], ");
            sbSql.Append(" CASE WHEN T.FormType=2605 THEN T.Total ELSE 0 END [本期核销], ");
            sbSql.Append(orderType);
            sbSql.Append(" [排序] ");
            sbSql.Append(exUserColumn);
            sbSql.Append("FROM View_RecePaySystem T ");
            sbSql.Append("WHERE ");
            sbSql.Append("T.StandardDate >= '");
            sbSql.Append(SqlText(BeginDate));
            sbSql.Append("' ");
            sbSql.Append("AND T.StandardDate<='");
            sbSql.Append(SqlText(EndDate));
            sbSql.Append("' ");
            sbSql.Append(ontoType_);
            sbSql.Append(" AND T.ETypeID='");
            sbSql.Append(SqlText(ETypeID));
            sbSql.Append("' AND T.PTypeID='");
            sbSql.Append(SqlText(PTypeID_));
            sbSql.Append("'");
            sbSql.Append(" AND T.FormType IN (2604, 2605) ");
            sbSql.Append(exKTypeID);
            sbSql.Append(exSTypeID);

            // The fourth source reads the Other_Primary table directly, for FormType 2507 and 2508
            // only. It is the only branch with no T.ETypeID filter, so its rows are not limited to
            // the selected salesperson.
            sbSql.Append(" UNION ALL ");
            sbSql.Append("SELECT ");
            sbSql.Append("T.DateTime[过账日期], ");
            sbSql.Append("T.SaleDate[往来日期], ");
            sbSql.Append("T.Number[单据编号], ");
            sbSql.Append("T.BTypeID[往来单位], ");
            sbSql.Append("T.ETypeID[业务员], ");
            sbSql.Append("T.DepartmentNum[部门], ");
            sbSql.Append("T.Transactor[费用项目], ");
            sbSql.Append("T.KTypeID[仓库], ");
            sbSql.Append("T.ATOTAL[应收], ");
            sbSql.Append("T.TOTAL[实收], ");
            sbSql.Append("0[本期发生], ");
            sbSql.Append("0[本期核销], ");
            sbSql.Append(orderType);
            sbSql.Append(" [排序] ");
            sbSql.Append(exUserColumn);
            sbSql.Append("FROM Other_Primary T ");
            sbSql.Append("WHERE T.FormType IN (2507,2508) ");
            sbSql.Append("AND T.StandardDate >= '");
            sbSql.Append(SqlText(BeginDate));
            sbSql.Append("' ");
            sbSql.Append("AND T.StandardDate<='");
            sbSql.Append(SqlText(EndDate));
            sbSql.Append("' ");
            sbSql.Append(ontoType_);
            sbSql.Append(" AND T.PTypeID='");
            sbSql.Append(SqlText(PTypeID_));
            sbSql.Append("'");
            sbSql.Append(exKTypeID);
            sbSql.Append(exSTypeID);

            // The alias M lets the outer query read the unified column names, such as M.应收, when
            // joining and filtering.
            sbSql.Append(") M ");

            // Each LEFT JOIN keeps rows whose ID has no matching type record, and the name is then
            // NULL.
            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type B ");
            sbSql.Append("ON M.往来单位=B.TypeID ");

            // P is joined through B, so it is the parent type of the business unit.
            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type P ");
            sbSql.Append("ON B.ParentID=P.TypeID ");

            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type E ");
            sbSql.Append("ON M.业务员=E.TypeID ");

            // PB is joined through E, so it is the parent type of the salesperson.
            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type PB ");
            sbSql.Append("ON E.ParentID=PB.TypeID ");

            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type C ");
            sbSql.Append("ON M.部门=C.TypeID ");

            // Unlike the other lookups, the PJ lookup reads t_Type from the report's own database,
            // not from BaseData.
            sbSql.Append("LEFT JOIN ");
            sbSql.Append("t_Type PJ ");
            sbSql.Append("ON M.费用项目=PJ.TypeID ");

            sbSql.Append("LEFT JOIN ");
            sbSql.Append("BaseData.dbo.t_Type K ");
            sbSql.Append("ON M.仓库=K.TypeID ");

            // "1=1" lets each optional fragment start with AND, whether it is empty or not.
            sbSql.Append("WHERE 1=1 ");
            sbSql.Append(exCondition);
            sbSql.Append(exUserCondition);
            #endregion
            // Runs the text against the connection string for DbName and returns the first table.
            // With no ORDER BY, SQL does not define the order of the rows.
            ds = SQLDirectHelper.ExecuteDataSet(ToDelegates.SetConnectionString(DbName), sbSql.ToString()).Tables[0];
            return ds;

        }
        #endregion
    }
}
