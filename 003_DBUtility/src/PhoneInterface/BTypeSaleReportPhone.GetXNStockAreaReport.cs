/*
 * Builds and runs a single aggregate SQL query over stock records and returns stock weight,
 * grouped by date, client, department or position. SortID picks the GROUP BY clause. The two class
 * filters are inserted as quoted literals in two places: inside the TypeInfo lookup subqueries and
 * in the outer WHERE. The steps run in order: load user permissions, choose the grouping, build
 * the filter fragments, assemble the SQL in one StringBuilder, then execute it against the
 * connection for DbName.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using DBUtility;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        /// <summary>
        /// Returns one row per group chosen by SortID, each holding the MAX of the identifying
        /// columns and a summed Weight. A PTypeID_ or KTypeID_ of "0" means no class filter. A null
        /// PTypeID_ or KTypeID_ throws at Trim, while a null SortID only leaves grouping off.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // Runs first so the permission values passed by ref are set from DbName and LoginID
            // before the query is built. BNum, ANum, SNum and ENum are class members, not
            // parameters.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dtResult = new DataTable();
            StringBuilder stringBN = new StringBuilder();
            string groupBy = "";
            // SortID values 0 to 5 each choose a grouping: even values also group by BillDate, and
            // odd values group by the entity alone. Any other value, or null, leaves groupBy
            // empty. Because every selected column is aggregated, the query then returns one
            // summary row over all stock.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "0")
                {
                    groupBy = " GROUP BY StockInfo.BillDate,StockInfo.C_ID,ClientInfo.FullName ";
                }
                else if (SortID.ToString().Trim() == "1")
                {
                    groupBy = " GROUP BY StockInfo.C_ID,ClientInfo.FullName ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    groupBy = " GROUP BY StockInfo.BillDate,StockInfo.D_ID,DepartmentInfo.BranchName ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    groupBy = " GROUP BY StockInfo.D_ID,DepartmentInfo.BranchName ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    // Groups by P_ID together with the Spare5 column that the P_ID-to-PositionInfo
                    // join supplies.
                    groupBy = " GROUP BY StockInfo.BillDate,StockInfo.P_ID,PositionInfo.Spare5 ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    groupBy = " GROUP BY StockInfo.P_ID,PositionInfo.Spare5 ";
                }
            }

            string inPTypeID = "";
            string PTypeID1 = "";
            string KTypeID1 = "";
            // PTypeID1 and KTypeID1 narrow the TypeInfo subqueries. With "0" there is no filter,
            // so every 8-character or all-zero ParentID stays. Single quotes are doubled so the
            // value remains inside its SQL string literal.
            if (PTypeID_.Trim() == "0")
            {
                PTypeID1 = "";
            }
            else
            {
                PTypeID1 = " AND TypeInfo.ParentID = '" + PTypeID_.Replace("'", "''") + "'";
            }

            if (KTypeID_.Trim() == "0")
            {
                KTypeID1 = "";
            }
            else
            {
                KTypeID1 = " AND TypeInfo.ParentID = '" + KTypeID_.Replace("'", "''") + "'";
            }

            // A filter inside a LEFT JOIN subquery only turns unmatched products into NULL type
            // columns. These outer WHERE terms are what actually drop rows of other classes.
            // Unlike the subquery filters, they are skipped for an empty string as well as for
            // "0".
            if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "0")
            {
                inPTypeID = inPTypeID + " AND PTypeT.ParentID = '" + PTypeID_.Replace("'", "''") + "'";
            }
            if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "0")
            {
                inPTypeID = inPTypeID + " AND KTypeT.ParentID = '" + KTypeID_.Replace("'", "''") + "'";
            }

            // Every output column is wrapped in MAX so the SELECT stays valid under every GROUP BY
            // choice. Within a group the grouped columns are constant, and the other columns take
            // their largest value.
            stringBN.Append("SELECT MAX(StockInfo.BillDate) AS BillDate, ");
            stringBN.Append("MAX(StockInfo.C_ID) AS C_ID, ");
            stringBN.Append("MAX(ClientInfo.FullName) AS FullName, ");
            stringBN.Append("MAX(StockInfo.D_ID) AS D_ID, ");
            stringBN.Append("MAX(DepartmentInfo.BranchName) AS BranchName, ");
            stringBN.Append("MAX(StockInfo.P_ID) AS P_ID, ");
            stringBN.Append("MAX(PositionInfo.Spare5) AS Spare5, ");
            stringBN.Append("MAX(PTypeT.TypeName) AS ProdClassName, ");
            stringBN.Append("MAX(KTypeT.TypeName) AS ProdHTName, ");
            // Weight adds the row's own Qty when TotalQty holds the literal '是', and otherwise the
            // product's ROUNDQtyInfo quantity. That quantity is NULL, and so ignored by SUM, when
            // the product has no ROUNDQtyInfo row.
            stringBN.Append("SUM(case when StockInfo.TotalQty ='是' then  StockInfo.Qty else ROUNDQtyInfo.Qty end) AS Weight ");
            // A product's class key is ClassName itself when it is at most 3 characters long, and
            // otherwise ClassName without its last 4 characters. For example, a 12-character
            // ClassName keys on its first 8 characters, which matches the 8-character ParentIDs
            // the subquery keeps.
            stringBN.Append("FROM (StockInfo LEFT JOIN ((ProductInfo LEFT JOIN ( " +
                        " SELECT TypeInfo.ParentID,  TypeInfo.TypeName From TypeInfo " +
                        " WHERE  (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + PTypeID1 +
                        " ) PTypeT ON (Case when Len(ProductInfo.ClassName) <= 3 Then ProductInfo.ClassName Else left(ProductInfo.ClassName,len(ProductInfo.ClassName)-4) End = PTypeT.ParentID ))" +
                        " LEFT JOIN ( SELECT TypeInfo.ParentID,  TypeInfo.TypeName From TypeInfo " +
                        " WHERE  (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + KTypeID1 +
                        " ) KTypeT ON (Case when Len(ProductInfo.ClassName) <= 3 Then ProductInfo.ClassName Else left(ProductInfo.ClassName,len(ProductInfo.ClassName)-4) End = KTypeT.ParentID )" +
                        "  ) ON (StockInfo.P_ID = ProductInfo.ProdID");
            stringBN.Append(")) LEFT JOIN ((PositionInfo LEFT JOIN DepartmentInfo ON (PositionInfo.D_ID");
            stringBN.Append(" = DepartmentInfo.BranchID)");
            // Positions are joined by casting the product id to varchar and comparing it with
            // PositionID. SQL Server gives a length-less varchar cast a length of 30.
            stringBN.Append(")) ON (Cast(StockInfo.P_ID as varchar)");
            stringBN.Append(" = PositionInfo.PositionID) LEFT JOIN ClientInfo ON (StockInfo.C_ID = ClientInfo.ClientID) LEFT JOIN ROUNDQtyInfo ON (ProductInfo.ProdID = ROUNDQtyInfo.P_ID)");
            // InT, OutT, AreaT and PosT are each grouped on exactly the columns they are joined
            // on. Each therefore matches at most one row per stock row and never repeats rows
            // counted in Weight. InT totals positive quantities per product and client.
            stringBN.Append(" LEFT JOIN ( SELECT S1.P_ID, ");
            stringBN.Append("S1.C_ID, ");
            stringBN.Append("SUM(S1.Qty) AS InQty ");
            stringBN.Append("FROM StockInfo S1 LEFT JOIN ProductInfo P1 ON (S1.P_ID = P1.ProdID) ");
            stringBN.Append("WHERE S1.Qty > 0 AND P1.ClassName IN ( ");
            stringBN.Append("SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + PTypeID1 +
                        " UNION SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + KTypeID1 +
                        " ) ");
            stringBN.Append("GROUP BY S1.P_ID, S1.C_ID ");
            stringBN.Append(") InT ON (InT.P_ID = StockInfo.P_ID ");
            stringBN.Append("AND InT.C_ID = StockInfo.C_ID) ");
            // OutT totals negative quantities per product and client, counting only rows where
            // BillDate, C_ID and P_ID are all present.
            stringBN.Append("LEFT JOIN ( SELECT S2.P_ID, ");
            stringBN.Append("S2.C_ID, ");
            stringBN.Append("SUM(S2.Qty) AS OutQty ");
            stringBN.Append("FROM StockInfo S2 LEFT JOIN ProductInfo P2 ON (S2.P_ID = P2.ProdID) ");
            stringBN.Append("WHERE S2.Qty < 0 ");
            stringBN.Append("AND S2.BillDate IS NOT NULL ");
            stringBN.Append("AND S2.C_ID IS NOT NULL ");
            stringBN.Append("AND S2.P_ID IS NOT NULL ");
            stringBN.Append("AND P2.ClassName IN ( ");
            stringBN.Append("SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + PTypeID1 +
                        " UNION SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + KTypeID1 +
                        " ) ");
            stringBN.Append("GROUP BY S2.P_ID, S2.C_ID ");
            stringBN.Append(") OutT ON (OutT.P_ID = StockInfo.P_ID ");
            stringBN.Append("AND OutT.C_ID = StockInfo.C_ID) ");
            // AreaT totals all quantities per product and department. Listing the K filter first
            // in the UNION here does not change the resulting set.
            stringBN.Append("LEFT JOIN ( SELECT S3.P_ID, ");
            stringBN.Append("S3.D_ID, ");
            stringBN.Append("SUM(S3.Qty) AS AreaQty ");
            stringBN.Append("FROM StockInfo S3 LEFT JOIN ProductInfo P3 ON (S3.P_ID = P3.ProdID) ");
            stringBN.Append("WHERE S3.D_ID IS NOT NULL ");
            stringBN.Append("AND S3.P_ID IS NOT NULL ");
            stringBN.Append("AND P3.ClassName IN ( ");
            stringBN.Append("SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + KTypeID1 +
                        " UNION SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + PTypeID1 +
                        " ) ");
            stringBN.Append("GROUP BY S3.P_ID, S3.D_ID ");
            stringBN.Append(") AreaT ON (AreaT.P_ID = StockInfo.P_ID ");
            stringBN.Append("AND AreaT.D_ID = StockInfo.D_ID) ");
            // PosT totals quantities per product across all clients and departments.
            stringBN.Append("LEFT JOIN ( SELECT S4.P_ID, ");
            stringBN.Append("SUM(S4.Qty) AS PosQty ");
            stringBN.Append("FROM StockInfo S4 LEFT JOIN ProductInfo P4 ON (S4.P_ID = P4.ProdID) WHERE P4.ClassName IN ( ");
            stringBN.Append("SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + KTypeID1 +
                        " UNION SELECT TypeInfo.ParentID From TypeInfo WHERE (len (TypeInfo.ParentID ) = 8 or TypeInfo.ParentID = '00000000' ) " + PTypeID1 +
                        " ) ");
            stringBN.Append("GROUP BY S4.P_ID ");
            stringBN.Append(") PosT ON (PosT.P_ID = StockInfo.P_ID) ");
            stringBN.Append("LEFT JOIN ( SELECT TypeInfo.ParentID, ");
            stringBN.Append("TypeInfo.TypeName ");
            stringBN.Append("FROM TypeInfo ");
            stringBN.Append("WHERE (len (TypeInfo.ParentID ) = 8 ");
            stringBN.Append("or TypeInfo.ParentID = '00000000' ) ");
            stringBN.Append(") AreaTypeT ON (AreaTypeT.ParentID = ");
            stringBN.Append("Case when Len(ProductInfo.ClassName) <= 3 ");
            stringBN.Append("Then ProductInfo.ClassName ");
            stringBN.Append("Else left(ProductInfo.ClassName,len(ProductInfo.ClassName)-4) End ");
            // AND binds tighter than OR, so this reads as (1 = 1 AND key in the K set) OR key in
            // the P set. With either filter at "0", its subquery returns every ParentID, so the
            // condition holds for any key present in TypeInfo.
            stringBN.Append("AND (1 = 1 ");
            stringBN.Append("AND AreaTypeT.ParentID IN ( SELECT TypeInfo.ParentID From TypeInfo WHERE 1=1 " + KTypeID1 + " ) ");
            stringBN.Append("OR AreaTypeT.ParentID IN ( SELECT TypeInfo.ParentID From TypeInfo WHERE 1=1 " + PTypeID1 + " ) ");
            stringBN.Append(")) ");
            stringBN.Append("LEFT JOIN DepartmentInfo AreaDept ");
            stringBN.Append("ON (AreaT.D_ID ");
            stringBN.Append("= AreaDept.BranchID) ");
            stringBN.Append("LEFT JOIN PositionInfo AreaPos ");
            stringBN.Append("ON (Cast(PosT.P_ID as varchar) = AreaPos.PositionID) ");
            // WHERE 1=1 lets inPTypeID start with AND whether or not it holds any terms. The GROUP
            // BY text has to follow it.
            stringBN.Append(" WHERE 1=1 " + inPTypeID + " " + groupBy);
            // The connection is looked up by DbName, and the result rows are filled into dtResult.
            return DbHelperSQL.FillDataBySql(hdbhelper.GetDbLink(DbName), stringBN.ToString(), dtResult);
        }
    }
}
