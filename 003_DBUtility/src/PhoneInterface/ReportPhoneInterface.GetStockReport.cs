/*
 * Builds and runs one SQL Server batch that returns a per-product, per-stock quantity report as a
 * DataTable. The product and stock id lists are normalized, and the sort code is mapped to an
 * ORDER BY clause. The user's permission flags from getUserPower decide which stocks are visible
 * and which ZBQty subquery goes into each intermediate select. The batch fills temp table #A with
 * zeroed quantity columns, then fills them step by step from a reused temp table #B, and finally
 * selects the filtered rows.
 */
using DBUtility.PhoneInterface;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override System.Data.DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_,
            string STypeID_, int j, string UserId, int NotZreo)
        {
            // Fills the permission flags by reference; only PNum and KNum are read below, so it
            // must run before the SQL fragments are chosen.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();

            StringBuilder sb = new StringBuilder();
            string Phone_IfOrderBy = "";
            // A null SortID leaves Phone_IfOrderBy empty, so the final select has no ORDER BY; any
            // unrecognized non-null code falls back to PNumber ordering.
            if (SortID != null)
            {
                if (SortID.Trim() == "1")
                {
                    Phone_IfOrderBy = " ORDER BY P.PNumber  ";
                }
                else if (SortID.Trim() == "119")
                {
                    Phone_IfOrderBy = " ORDER BY P.PName  ";
                }
                else if (SortID.Trim() == "120")
                {
                    Phone_IfOrderBy = " ORDER BY P.PModel  ";
                }
                else if (SortID.Trim() == "889")
                {
                    Phone_IfOrderBy = " ORDER BY P.PStandard  ";
                }
                else if (SortID.Trim() == "1217111")
                {
                    Phone_IfOrderBy = " ORDER BY P.PSales  ";
                }
                else if (SortID.Trim() == "677")
                {
                    // The only sort key that is not a product column; StockQty is a column of #A,
                    // which the final select aliases as P.
                    Phone_IfOrderBy = " ORDER BY I.StockQty  ";
                }
                else
                {
                    Phone_IfOrderBy = " ORDER BY P.PNumber  ";
                }
            }

            string LimitStock = "";

            // Both lists are spliced into IN (...) clauses, so each element is reparsed as a
            // number; see ToIdList for what happens on bad input.
            KTypeID_ = ToIdList(KTypeID_);
            PTypeID_ = ToIdList(PTypeID_);

            string Phone_PTypeTree = PTypeID_;
            // Example: PTypeID_ "5,7" and j = 2 give "0,5,7,2", which is used as the set of
            // allowed STypeID values in every IN (...) filter below.
            string Phone_Zero = string.Concat("0,", PTypeID_, ",", j) ?? "";

            string Phone_ZBQtyV = "";
            string Phone_ZBQtySel = "";
            string Phone_ZBQtyAdd = "";
            string Phone_ZBQtyDtSel = "";

            // With no product ids, the tree list becomes "0" and the STypeID set becomes the
            // single fixed value, so the IN (...) clauses still receive one element.
            if (PTypeID_ == "")
            {
                Phone_PTypeTree = "0";
                Phone_Zero = "1217111";
            }

            // Doubling single quotes keeps the user name inside the '...' literals it is embedded
            // in; null becomes an empty name.
            string Phone_UserId = (UserId ?? "").Replace("'", "''");

            // Compared against the raw UserId, not the escaped copy; this account gets no stock
            // restriction and a constant ZBQty of 0.
            if (UserId == "administrator")
            {
                LimitStock = " ";
                Phone_ZBQtyV = " ,ZBQty = 0 ";
                Phone_ZBQtySel = " ,0 AS ZBQty ";
                Phone_ZBQtyAdd = " ";
                Phone_ZBQtyDtSel = "";
            }
            else
            {
                if (PNum == "1")
                {
                    LimitStock = " ";
                }
                else
                {
                    // Restricts #A to rows whose stock is joined to this user's t_UserStock
                    // entries.
                    LimitStock = " and t_UserStock.UserName = '" + Phone_UserId + "' ";
                }

                // KNum "1" takes precedence over PNum and replaces every ZBQty subquery with a
                // constant 0.
                if (KNum == "1")
                {
                    Phone_ZBQtyV = " ,ZBQty = 0 ";
                    Phone_ZBQtySel = " ,0 AS ZBQty ";
                    Phone_ZBQtyAdd = " ";
                    Phone_ZBQtyDtSel = "";
                }
                else if (PNum == "1")
                {
                    // Unlike the three subqueries that follow, this one also counts checkout rows
                    // with KTypeID 0.
                    Phone_ZBQtyV = " ,(select SUM(dctStock.InQty-dctStock.OutQty) from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND (dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" + Phone_UserId + "') OR dctStock.KTypeID = 0)) AS ZBQty ";
                    Phone_ZBQtySel = " ,(select SUM(dctStock.InQty) from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" + Phone_UserId + "')) AS ZBQty ";
                    Phone_ZBQtyAdd = " ,(select SUM(dctStock.OutQty) from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" + Phone_UserId + "')) AS ZBQty ";
                    Phone_ZBQtyDtSel = " ,(select COUNT(dctStock.PTypeID) from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" + Phone_UserId + "')) AS ZBQty ";
                }
                else
                {
                    // Same subqueries as the PNum branch, but every one excludes KTypeID 0; each
                    // three-part array is joined with no separator, so the result equals plain
                    // concatenation.
                    string[] Phone_ZBQtyVArray = { " , (select SUM(dctStock.InQty-dctStock.OutQty) as Qty from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID!=0" +
                        "  AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" , Phone_UserId , "')) AS ZBQty " };
                    Phone_ZBQtyV = String.Join("", Phone_ZBQtyVArray);

                    string[] Phone_ZBQtySelArray = { " , (select SUM(dctStock.InQty) as Qty from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID!=0" +
                        "  AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" , Phone_UserId , "')) AS ZBQty " };
                    Phone_ZBQtySel = String.Join("", Phone_ZBQtySelArray);

                    string[] Phone_ZBQtyAddArray = { " , (select SUM(dctStock.OutQty) as Qty from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID!=0" +
                        "  AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" , Phone_UserId , "')) AS ZBQty " };
                    Phone_ZBQtyAdd = string.Join("", Phone_ZBQtyAddArray);

                    string[] Phone_ZBQtyDtSelArray = { " , (select COUNT(dctStock.PTypeID) as Qty from t_StockCheckOut dctStock (NOLOCK) " +
                        " where dctStock.PTypeID = I.PTypeID AND dctStock.KTypeID!=0" +
                        "  AND dctStock.KTypeID in (select KTypeID from t_UserStock where UserName='" , Phone_UserId , "')) AS ZBQty " };
                    Phone_ZBQtyDtSel = string.Join("", Phone_ZBQtyDtSelArray);
                }
            }

            // Every quantity column of #A starts at 0 (CostAmount as 0.0, so it is a decimal
            // column); the later UPDATE statements fill in only the rows that match a #B row.
            sb.Append(" SELECT DISTINCT 0 SortID,ISNULL(PTypeTree.STypeID,0) as STypeID,Kind.TypeName as KindName,");
            sb.Append(" PType.TypeName as PType,P.PNumber, P.PName, ");
            sb.Append(" P.PModel, P.PStandard, P.PSales,convert(varchar(20),GetDate(),101) as BeginDate,");
            sb.Append(" convert(varchar(20),GetDate(),101) as EndDate,0 as StockQty,0 as StockQty2, ");
            sb.Append(" K.KTypeName AS KTypeName,0.0 as CostAmount, K.KTypeID as KTypeID, I.PTypeID as PTypeID INTO #A ");
            sb.Append(" FROM t_StockIO I LEFT JOIN t_Product P (NOLOCK) ON I.PTypeID = P.PTypeID ");
            sb.Append(" LEFT JOIN t_Type PType ON I.PTypeID = PType.TypeID AND PType.ClassID = 2");
            sb.Append(" LEFT JOIN (SELECT PTypeID,STypeID FROM t_ProductTree WHERE GradeID=2)PTypeTree ON PType.PTypeID = PTypeTree.PTypeID ");
            sb.Append(" LEFT JOIN t_Type Kind ON Kind.TypeID = PType.SortID AND Kind.ClassID = 30 LEFT JOIN t_StockType K (NOLOCK) ON I.KTypeID = K.KTypeID ");
            // This join is what LimitStock filters on; DISTINCT removes the duplicates it can add
            // when several users share a stock.
            sb.Append(" LEFT JOIN t_UserStock (NOLOCK) ON I.KTypeID = t_UserStock.KTypeID ");
            sb.Append(" WHERE 1=1 " + LimitStock + " ");
            sb.Append(" AND ISNULL(PTypeTree.STypeID,0) IN (" + Phone_Zero + ") ");
            // #B is created with SELECT INTO, which fails if the table already exists, so each
            // block drops #B before the next one recreates it.
            sb.Append(" SELECT I.PTypeID, I.KTypeID, SUM(ISNULL(I.InQty,0)-ISNULL(I.OutQty,0)) AS Qty " + Phone_ZBQtyV +
                " INTO #B FROM t_StockIO I (NOLOCK) LEFT JOIN t_ProductTree PTypeTree ON I.PTypeID = PTypeTree.PTypeID AND PTypeTree.GradeID=2 WHERE I.KTypeID in (" + KTypeID_ +
                ") AND I.PTypeID in (" + Phone_PTypeTree + ") AND ISNULL(PTypeTree.STypeID,0) IN (" + Phone_Zero + ") GROUP BY I.PTypeID, I.KTypeID ");
            // Only rows whose STypeID is in the Phone_Zero set receive the summed movement; other
            // rows keep StockQty 0.
            sb.Append(" UPDATE #A SET StockQty = #B.Qty FROM #B WHERE #A.PTypeID = #B.PTypeID AND #A.KTypeID = #B.KTypeID AND #A.STypeID IN (" + Phone_Zero + ") DROP TABLE #B ");
            sb.Append(" SELECT I.PTypeID, I.KTypeID, SUM(ISNULL(I.InQty,0)-ISNULL(I.OutQty,0)) AS Qty " + Phone_ZBQtySel +
                " INTO #B FROM t_StockCheckOut I (NOLOCK) WHERE I.KTypeID in (" + KTypeID_ + ") AND I.PTypeID in (" + Phone_PTypeTree + ") GROUP BY I.PTypeID, I.KTypeID ");
            // Runs after StockQty has been set, so it removes only rows that have no movement and
            // fall outside the STypeID set.
            sb.Append(" DELETE FROM #A WHERE StockQty = 0 AND STypeID NOT IN (" + Phone_Zero + ") ");
            sb.Append(" UPDATE #A SET StockQty2 = #B.Qty FROM #B WHERE #A.PTypeID = #B.PTypeID AND #A.KTypeID = #B.KTypeID AND #A.STypeID IN (" + Phone_Zero + ") DROP TABLE #B ");
            // Sums only checkout rows with InQty > 0; the next UPDATE stores that sum in the
            // CostAmount column.
            sb.Append(" SELECT I.PTypeID, I.KTypeID, SUM(ISNULL(I.InQty,0)-ISNULL(I.OutQty,0)) AS Qty " + Phone_ZBQtyAdd +
                " INTO #B FROM t_StockCheckOut I (NOLOCK) WHERE I.KTypeID in (" + KTypeID_ + ") AND I.PTypeID in (" + Phone_PTypeTree + ") AND I.InQty > 0 GROUP BY I.PTypeID, I.KTypeID ");
            sb.Append(" DELETE FROM #A WHERE StockQty = 0 AND STypeID NOT IN (" + Phone_Zero + ") ");
            sb.Append(" UPDATE #A SET CostAmount = #B.Qty FROM #B WHERE #A.PTypeID = #B.PTypeID AND #A.KTypeID = #B.KTypeID AND #A.STypeID IN (" + Phone_Zero + ") DROP TABLE #B ");
            sb.Append(" SELECT I.PTypeID, I.KTypeID, SUM(ISNULL(I.InQty,0)-ISNULL(I.OutQty,0)) AS Qty " + Phone_ZBQtyDtSel +
                " INTO #B FROM t_StockIO I (NOLOCK) WHERE I.OutQty > 0 AND I.KTypeID in (" + KTypeID_ + ") AND I.PTypeID in (" + Phone_PTypeTree + ") GROUP BY I.PTypeID, I.KTypeID DROP TABLE #B ");
            // j is written into the SQL as a literal, so j = 0 makes the filter true for every
            // row. AND binds tighter than OR, so the KTypeID = 0 test applies only together with
            // the PTypeID list.
            sb.Append(" DELETE FROM #A WHERE StockQty = 0 AND STypeID NOT IN (" + Phone_Zero + ") SELECT * FROM #A P WHERE (P.PTypeID IN (" + Phone_PTypeTree +
                ") OR " + j + " = 0 OR P.STypeID IN (" + Phone_PTypeTree + ") OR P.KTypeID = 0 AND P.PTypeID IN (" + Phone_PTypeTree + ")) " + Phone_IfOrderBy);

            // The caller's empty DataTable is passed in; the helper selected by DbName runs the
            // whole batch as one command.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// Normalizes a comma-separated id list by parsing each element as a long. Example: " 3,
        /// 05" becomes "3,5". Null or empty input is returned unchanged. A blank or non-numeric
        /// element, such as in "1,,2", makes long.Parse throw, and the exception propagates to the
        /// caller.
        /// </summary>
        private static string ToIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            return string.Join(",", ids.Split(',').Select(s => long.Parse(s.Trim())));
        }
    }
}
