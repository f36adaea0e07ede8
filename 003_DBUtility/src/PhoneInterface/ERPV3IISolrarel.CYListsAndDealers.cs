/*
 * Reads ERP lookup lists, a dealer list and a per-unit, per-product quantity report from the SQL
 * Server database that DbName selects, returning each result as a DataTable. Each method builds
 * one SELECT statement in a StringBuilder, adds fixed filters and then the caller's text, and runs
 * it through DBHelperSQL.Query with the connection string from DbHelperSQL.GetConnectionString.
 * The dealer and report methods first call getUserPower, which can fill the shared PNum, BNum,
 * KNum, ANum, SNum and ENum fields; those values then decide whether rights filters are added.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel: BasePhoneInterface
    {
        /// <summary>
        /// The SQL ends in "and ", so strWhere must be a bare, non-empty condition with no leading
        /// AND, and only units whose codeclass is '01' are read.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            Sqlstr.Append("select PTypeUnitCYID,PTypeUnitCYName,pt.PTypeUnitID,Rate from T_PTypeUnitCY uc inner join T_PTypeUnit pt on pt.PTypeUnitID=uc.PTypeUnitID WHERE pt.codeclass='01' and ");
            Sqlstr.Append(strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            StringBuilder Sqlstr = new StringBuilder();
            string strDepartmentWhere = "";
            strDepartmentWhere = " AND DT.deletetag='0'";
            DataTable outData = new DataTable();
            Sqlstr.Append("SELECT DTCY.*,DT.DepartmentCode,DT.DepartmentName,DT.DepartmentTypeID ");
            Sqlstr.Append(" FROM T_Department DT,T_DepartmentCY DTCY ");
            // strWhere goes straight after the deletetag filter, so it must be empty or start with
            // " AND ...". Rows come from joining T_Department and T_DepartmentCY on DepartmentID.
            Sqlstr.Append(" WHERE DTCY.DepartmentID=DT.DepartmentID " + strDepartmentWhere + strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            string strPtypeWhere = "";
            strPtypeWhere = " and deletetag='0' ";
            Sqlstr.Append(" SELECT PTypeCYID, PTypeCYName,PTypeID,UnitID,OtherUnitID,Rate,DecNum_PurchasePrice ");
            Sqlstr.Append(" ,DecNum_SalePrice,DecNum_RetailPrice,DecNum_BestPrice,DecNum_LowestPrice,DecNum_LssPurchasePrice  ");
            Sqlstr.Append(" ,DecNum_LssSalePrice,DecNum_LssRetailPrice,DecNum_LssBestPrice,DecNum_LssLowestPrice ");
            Sqlstr.Append(" FROM T_PTypeCY ");
            // "1=1" lets both the fixed deletetag filter and any caller clause start with "and".
            // strWhere must be empty or begin with AND.
            Sqlstr.Append(" WHERE 1=1 " + strPtypeWhere + strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            string strBtypeWhere = "";
            strBtypeWhere = "and deletetag='0' ";
            Sqlstr.Append("SELECT BTypeCYID,BTypeCYName,c.BTypeID,BFullName,c.IsInvalid ");
            Sqlstr.Append(",DefaultSupplierTaxRate,DefaultClientTaxRate,DefaultCostingMethodID,DiscountRate_ ");
            Sqlstr.Append(" FROM T_Contact ");
            // Each T_Contact row is paired with its T_BTypeCY rows on BTypeID, so a unit with
            // several CY rows appears once per row.
            Sqlstr.Append(" INNER JOIN T_BTypeCY As C ON C.BTypeID = T_Contact.BTypeID ");
            Sqlstr.Append(" WHERE 1=1 " + strBtypeWhere + strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder Sqlstr = new StringBuilder();
            // No deletetag filter is applied here; strWhere is the only restriction and should
            // start with AND when not empty.
            Sqlstr.Append("SELECT TypeID,Fullname,TypeNo,Spell,OrderNum,DBname,BusinessRegCode FROM T_TypeDefined WHERE 1=1 " + strWhere);
            DataTable outData = new DataTable();
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            string strStockWhere = "";
            strStockWhere = "and deletetag='0' ";
            Sqlstr.Append("SELECT StockCYID,StockCYName,STypeID,StockID,Tel,address ");
            Sqlstr.Append(" FROM T_StockCY ");
            Sqlstr.Append(" WHERE 1=1 " + strStockWhere + strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            string strStockWhere = "";
            strStockWhere = "and deletetag='0' ";
            Sqlstr.Append("SELECT * ");
            Sqlstr.Append(" FROM T_Emp ");
            // Returns every column of T_Emp, so the table's shape follows the database schema.
            // strWhere must be empty or start with AND.
            Sqlstr.Append(" WHERE 1=1 " + strStockWhere + strWhere);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }

        /// <summary>
        /// 获取经销商
        /// </summary>
        /// <param name="EditionName">版本类型</param>
        /// <param name="SortID">分类条件</param>
        /// <param name="KTypeID_">仓库条件</param>
        /// <param name="PTypeID_">商品条件</param>
        /// <param name="STypeID_">业务类型条件</param>
        /// <param name="LoginID">登录者</param>
        /// <param name="DbName">Cookie名称</param>
        /// <returns></returns>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable outData = new DataTable();
            // This can overwrite the shared rights fields; KNum is read right after this call to
            // choose the rights filter.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder Sqlstr = new StringBuilder();
            string strSortid = "";
            // SortID is matched against the literals "AllType" to "AllType5" to pick which column
            // @SortID filters. For example, "AllType4" adds " and C.PTypeID=@SortID". Null or any
            // other value adds no sort filter.
            if (SortID != null)
            {
                if (SyncHelper.GetDBString(SortID.ToString()) == "AllType")
                {
                    strSortid = " and C.STypeID=@SortID";
                }
                else if (SyncHelper.GetDBString(SortID.ToString()) == "AllType1")
                {
                    strSortid = " and C.BTypeID=@SortID";
                }

                else if (SyncHelper.GetDBString(SortID.ToString()) == "AllType2")
                {
                    strSortid = " and C.DepartmentID=@SortID";
                }
                else if (SyncHelper.GetDBString(SortID.ToString()) == "AllType3")
                {
                    strSortid = " and C.EmpID=@SortID";
                }
                else if (SyncHelper.GetDBString(SortID.ToString()) == "AllType4")
                {
                    strSortid = " and C.PTypeID=@SortID";
                }
                else if (SyncHelper.GetDBString(SortID.ToString()) == "AllType5")
                {
                    strSortid = " and C.OtherField4=@SortID";
                }
            }
            string strRightWhere = "";
            // " AND 1=2 " is always false, so when LoginID is "AllType2" or KNum is "AllType" the
            // query returns an empty table with the right columns. Otherwise only brands linked to
            // KTypeID_ in T_BrandOfKtype are kept.
            if (LoginID == "AllType2")
            {
                strRightWhere = " AND 1=2 ";
            }
            else if (KNum == "AllType")
            {
                strRightWhere = " AND 1=2 ";
            }
            else
            {
                strRightWhere = " AND BT.BrandID in (select BrandID from T_BrandOfKtype WHERE KTypeID='" + EscapeSql(KTypeID_) + "')";
            }
            // PTypeID_ is returned as the constant column FSortField1 on every row. The contact,
            // CY and brand tables are joined so that each dealer CY row appears once per brand row
            // for that product.
            Sqlstr.Append("SELECT C.BTypeID SortField1,'" + EscapeSql(PTypeID_) + "' FSortField1,C.BTypeCYID SortField2,CT.STypeID SortField3,CT.DepartmentID SortField4,CT.EmpID SortField5,C.BTypeCYName SortField6 ");
            Sqlstr.Append(" FROM T_Contact CT,T_BTypeCY C,T_BTypeCYBrand BT ");
            Sqlstr.Append(" WHERE C.BTypeID=CT.BTypeID AND C.BTypeCYID=BT.BTypeCYID AND BT.PTypeID='" + EscapeSql(PTypeID_) + "' AND CT.DeleteTag=@DeleteTag AND CT.BTypeSelect @BTypeSelect" + strRightWhere + strSortid);
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString(), outData);
        }


        /// <summary>
        /// 获取指定供应商，客户的往来帐
        /// </summary>
        /// <param name="DbName">Cookie名称</param>
        /// <param name="STypeID_">业务类型</param>
        /// <param name="BTypeID_">往来单位</param>
        /// <param name="j">任务</param>
        /// <param name="UserId">登录者</param>
        /// <param name="BNum">往来单位默认CODE</param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            // BNum is both a parameter and a ref argument here, so getUserPower may replace the
            // caller's value before the "AllType" check below reads it.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable outData = new DataTable();
            StringBuilder Sqlstr = new StringBuilder();
            string strRightBill = "";
            string strDataRightWhere = "";
            string strFindBType = "";
            string strUserRightBType = "";

            // The literal "undefined" means no unit was chosen, so every contact is reported. Any
            // other value limits the report to that one BTypeID.
            if (BTypeID_ == "undefined")
            {
                strFindBType = "";
            }
            else
            {
                strFindBType = " AND CT.BTypeID='" + EscapeSql(BTypeID_) + "' ";
            }

            // If UserId is "AllType3" or BNum is "AllType", the always-false " AND 1=2 " yields no
            // rows. Otherwise rows are limited to units granted to UserId in T_UserRightOfBType
            // and to contacts whose EmpID equals UserId.
            if (UserId == "AllType3")
            {
                strRightBill = " AND 1=2 ";
                strDataRightWhere = "  AND CT.DeleteTag=@DeleteTag ";
            }
            else if (BNum == "AllType")
            {
                strRightBill = " AND 1=2 ";
                strDataRightWhere = "  AND CT.DeleteTag=@DeleteTag ";
            }
            else
            {
                strRightBill = "";
                strUserRightBType = " AND CT.BTypeID in (Select BTypeID FROM T_UserRightOfBType Where EmpID='" + EscapeSql(UserId) + "') ";
                strDataRightWhere = "  AND CT.EmpID='" + EscapeSql(UserId) + "' AND CT.DeleteTag=@DeleteTag ";
            }

            // T_Contact and T_PType have no join condition, so the result has one row per pair of
            // a selected contact and an undeleted product.
            Sqlstr.Append("SELECT CT.BTypeID,CT.BFullName,P.PTypeID,P.PTypeName,P.PTypeNo ");
            // Each correlated subquery sums one temp table for the current unit and product pair.
            // Its GROUP BY gives at most one row, and ISNULL turns a missing pair into 0. For
            // example, with no PTypeINTempData rows for that pair, SInQty is 0.
            Sqlstr.Append(" ,ISNULL((SELECT SUM(PTS.SInQty) FROM PTypeINTempData PTS WHERE PTS.BTypeID=CT.BTypeID AND PTS.PTypeID=P.PTypeID GROUP BY PTS.BTypeID,PTS.PTypeID),0) AS SInQty ");
            Sqlstr.Append(" ,ISNULL((SELECT SUM(PTEB.SEiQty) FROM PTypeEIBTempData PTEB WHERE PTEB.BTypeID=CT.BTypeID AND PTEB.PTypeID=P.PTypeID GROUP BY PTEB.BTypeID,PTEB.PTypeID),0) AS SEiQty ");
            Sqlstr.Append(" ,ISNULL((SELECT SUM(PTES.SEiQty) FROM PTypeEIStockTempData PTES WHERE PTES.BTypeID=CT.BTypeID AND PTES.PTypeID=P.PTypeID GROUP BY PTES.BTypeID,PTES.PTypeID),0) AS SEIStockQty ");
            Sqlstr.Append(" ,ISNULL((SELECT SUM(PTIB.SInQty) FROM PTypeINBTempData PTIB WHERE PTIB.BTypeID=CT.BTypeID AND PTIB.PTypeID=P.PTypeID GROUP BY PTIB.BTypeID,PTIB.PTypeID),0) AS SINBEIQty ");
            Sqlstr.Append(" ,ISNULL((SELECT SUM(PTIS.SInQty) FROM PTypeINStockTempData PTIS WHERE PTIS.BTypeID=CT.BTypeID AND PTIS.PTypeID=P.PTypeID GROUP BY PTIS.BTypeID,PTIS.PTypeID),0) AS SINStockQty ");
            // ReceiveQty comes from the product's unit row in T_PTypeUnit, and TAX is the
            // contact's AjdAmount_. Both default to 0 when null.
            Sqlstr.Append(" ,ISNULL((SELECT R.ReceiveQty FROM T_PTypeUnit R WHERE R.PTypeUnitID=P.UnitID),0) AS ReceiveQty ");
            Sqlstr.Append(" ,ISNULL(CT.AjdAmount_,0) AS TAX ");
            Sqlstr.Append(" FROM T_Contact CT,T_PType P WHERE CT.BTypeSelect @BTypeSelect " + strRightBill + " ");
            Sqlstr.Append(" AND P.DeleteTag=@DeleteTag " + strDataRightWhere + " ");
            // The order clause puts rows in contact-number order and, inside each contact, in
            // product-number order.
            Sqlstr.Append(" " + strFindBType + strUserRightBType + " ORDER BY CT.BTypeNo,P.PTypeNo ASC");

            // This Query overload returns a DataSet, and only its first table is returned.
            return DBHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), Sqlstr.ToString()).Tables[0];
        }
    }
}
