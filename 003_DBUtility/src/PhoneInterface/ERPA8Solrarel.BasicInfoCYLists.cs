/*
 * Builds SELECT statements for lookup lists (barcodes, units, stores, departments, products,
 * customers, SKU attributes, employees and stock) and runs them. Each method builds its text in a
 * StringBuilder, splices the caller's strWhere in verbatim at a fixed point, and passes the text
 * with DbName to SqlDbHelper.ExecuteDataTable, returning what that call returns. No state is kept
 * between calls, so the methods can be called in any order. Several queries keep only departments
 * whose depart_state is neither 9840 nor 9850.
 */
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// Starts from every barcode row and left-joins unit, then product, so a barcode with no
        /// matching unit or product still comes back with nulls in those columns.
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            //条码编号	material_no
            //SKU编号	unity_no
            //产品编号	ptype_id
            //规格编号	unity_code
            //伸缩SKU	WoolBLSph
            //铺货SKU	isLogo
            //保卖SKU	BtypeId
            //自动补货SKU	AutoSupplement

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select t1.material_no,t2.unity_no,t3.ptype_id,t1.unity_code,t3.WoolBLSph,t3.isLogo,t1.BtypeId,t1.AutoSupplement ");

            strSql.Append(" from copy_PreReceiveBarCode_info t1 ");
            strSql.Append(" left join copy_Ptype_Unity_info t2 on t1.unity_code = t2.unity_code ");
            strSql.Append(" left join copy_ptype_info t3 on t2.ptype_id = t3.ptype_id ");
            // strWhere goes in twice: once here after the joins and once after the looked-up
            // fragments below. The caller's text must therefore read correctly in both positions.
            strSql.Append(" " + strWhere);
            strSql.Append(StringTable.GetString(1250746));
            strSql.Append(StringTable.GetString(1250771));
            strSql.Append(StringTable.GetString(1250973));
            strSql.Append(StringTable.GetString(1251151) + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        /// <summary>
        /// The comma join with the condition in WHERE acts as an inner join, so units whose
        /// ptype_id has no product row are dropped.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  copy_Ptype_Unity_info.unity_code,unity_no ");
            strSql.Append("from copy_Ptype_Unity_info,copy_Ptype_info ");
            // strWhere follows the join condition directly, so it should begin with a connective
            // such as "and"; an empty string leaves the join condition alone before the appended
            // fragment.
            strSql.Append("where copy_Ptype_Unity_info.ptype_id = copy_Ptype_info.ptype_id " + strWhere + StringTable.GetString(12543));
            DataTable dt = new DataTable();

            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        public override DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select stype_id,stype_name,tostore ");
            strSql.Append("from copy_Stype_info ");
            // The query has no WHERE of its own, so a non-empty strWhere must supply the keyword
            // itself. An empty strWhere returns every store row.
            strSql.Append(" " + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            string departstatus = "";//不允许冲印的部门状态
            departstatus = "depart_state not in ( 9840,9850)";
            strSql.Append("select depart_id,depart_name,area_id ");
            // The status filter comes first, then the looked-up fragment, then strWhere, so the
            // caller's text extends a condition that already exists.
            strSql.Append("from copy_Department_info where " + departstatus + StringTable.GetString(1252640) + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            string departstatus = "";//不允许冲印的部门状态
            departstatus = "depart_state not in (  9840,9850)";
            strSql.Append("select ptype_id,ptype_name,ptype_code,SdtypeId,OrderNum,ptype_css ");
            strSql.Append("from copy_Ptype_info ");
            // Keeps only products flagged available, and only those whose depart_id belongs to a
            // department outside the excluded states.
            strSql.Append("where available = '是' ");
            strSql.Append("and depart_id in (select depart_id ");
            strSql.Append("                    from copy_Department_info where " + departstatus);
            strSql.Append("                 ) " + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        /// <summary>
        /// Customers come only through the store-customer relation table, so a customer with no
        /// relation row is never listed, and one tied to two stores appears twice.
        /// </summary>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            string departstatus = "";//不允许冲印的部门状态
            departstatus = "depart_state not in (  9840,9850)";
            strSql.Append("select b.dlevel,b.directory,b.btype_id,b.btype_name, b.btype_code, b.wayoflinkmans,b.area_id, ");
            strSql.Append("         d.area_name,b.tomobile,b.telephone,b.upperid,b.loginname,b.ladvanpaycash,b.is_deliver,b.is_base,b.warehouse,");
            strSql.Append("         b.address,b.emp_id,e.emp_name,b.depart_id,f.depart_name,g.child_category,h.child_name from ");
            strSql.Append("copy_StypeBtypeRelation_info a inner join copy_Btype_info b on a.btype_id=b.btype_id ");
            strSql.Append("left join copy_Area_info d on d.area_id=b.area_id ");
            strSql.Append("left join comm_Employee e on e.emp_id= b.emp_id ");
            // The status test sits in the join condition, not in WHERE, so a customer in an
            // excluded department is still returned. Only depart_name comes back null.
            strSql.Append("        left join copy_Department_info f on f.depart_id=b.depart_id and  f.depart_id in (select depart_id from copy_Department_info where " + departstatus);
            strSql.Append(" ) left join sample_Direct_info g on  g.btype_id=b.btype_id ");
            strSql.Append("left join sample_ChildCategory_info h on  h.child_code=g.child_category ");
            strSql.Append(" " + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }

        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // No space is added before strWhere here because the table name is already followed by
            // one.
            strSql.Append("select  SKUAttribute from CopyBelratorLatitude_info " + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }
        #region 员工加至返回
        /// <summary>
        /// Employees are reached through the provider map joined to customers. emp_name comes back
        /// null when the customer's emp_id has no employee row.
        /// </summary>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            string departstatus = "";//不允许冲印的部门状态
            departstatus = "depart_state not in (  9840,9850)";
            strSql.Append("select b.emp_id,e.emp_name ");
            strSql.Append("from comm_Employee_Btype_Map a inner join copy_Btype_info b on a.provider_id=b.btype_id ");
            strSql.Append("left join comm_Employee e on e.emp_id= b.emp_id ");
            strSql.Append("left join copy_Department_info f on f.depart_id=b.depart_id and  f.depart_id in (select depart_id from copy_Department_info where " + departstatus + " ) ");
            strSql.Append(" " + strWhere);

            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }
        #endregion
        #region 库存版本查询(n.num)
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            string departstatus = "";//不允许冲印的部门状态
            departstatus = "depart_state not in (  9840,9850)";
            strSql.Append("select n.unity_code,n.num, ");
            // Reports the mean of the stock price and the tax-included retail price, e.g. 10 and
            // 14 give 12.
            strSql.Append("(n.sale_price+d.sale_retail_tax_included)/2 as  sale_price,k.ptype_id ");
            strSql.Append("from copy_DeptPtypeUnity_Stock_info as n ");
            strSql.Append("inner join copy_Ptype_Unity_info as d on d.unity_code=n.unity_code ");
            strSql.Append("inner join copy_Ptype_info as k on k.ptype_id=d.ptype_id ");
            // n.num <> 0 drops only zero stock, so negative quantities are still listed. Both the
            // stock row's department and the product's department must be outside the excluded
            // states.
            strSql.Append("where " + departstatus + " and n.num <>0 and n.depart_id in (select depart_id from copy_Department_info where depart_state not in (  9840,9850) )  and k.depart_id in (select depart_id from copy_Department_info where depart_state not in (  9840,9850) ) ");
            strSql.Append(" " + strWhere);


            DataTable dt = new DataTable();
            return SqlDbHelper.ExecuteDataTable(DbName, strSql.ToString(), dt);
        }
        #endregion
    }
}
