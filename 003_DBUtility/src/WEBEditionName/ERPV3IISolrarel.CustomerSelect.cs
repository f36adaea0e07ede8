/*
 * Serves paged customer lookups from Base_Customer, together with row counts for each lookup. Each
 * query is built as SQL text, with caller values spliced in through JQValid.sqlInsert or quote
 * doubling, and run on the connection for DBName. Each list method pairs with a count overload
 * that repeats its filters, so a caller can page a list and show a total. Every query labels a row
 * as supplier ('2') when succorsubmeber is 'Supplier' or EvaluateType is 'Seller', and as customer
 * ('1') otherwise, and keeps only customer-labelled rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json.Linq;


namespace DBUtility.WEBEditionName{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        #region 供应商及客户资源配置

        /// <summary>
        /// Returns one page of active customers (cust_state 'Y', openQueryPower null or above
        /// zero), joined to CW_Compinfo on the customer code. The final columns are the type label,
        /// the type code, changeFlag taken from SL_customer, and openQueryPower.
        /// </summary>
        public override System.Data.DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string sql = "select Id,cust_code,cust_name,cust_address,address,address2,address3,cust_nature,cust_level,cust_parent_id,tax_rate,cust_industry,credit_Limit,cust_account,EvaluateType,corporate,corporatePhone,dealings,dealingsPhone,tel,telephone,installaddress,cust_class" +
                " ,cust_user,data_range,cust_area,bank_account,bank_info,beizhu,IsEnd,industry_license,tax_card,use_state,pingzheng,city,official,Mail,submitdateset,tran_address_type,tran_address,cust_cooperation_state,in_user,page_memo,register_addres " +
                " ,regeditCapital,adderID,addUser,province,closeNum,product_cert,isparent,sales_geterid,sales_geter,is_vat,invoice_address,CustoMerOrderSetID,Area_Code,CompInfoAuditState,cwId,cwsalesstate,cwsales,ywsales,ZCSales,CqbzSales,HOMEIsSales,ElectricalSales,isOpenOther," +
                " ISNULL((case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商'  else '客户' end ),'客户')" +
                ",ISNULL((case when succorsubmeber='Supplier'  then '2' when EvaluateType='Seller' then '2'  else '1' end ),'1')," +
                "( select changeFlag from SL_customer where coustmer_id=Id )changeFlag," +
                "openQueryPower ";
            //父ID为子结点
            string disable = "";
            // With no parent id, only customers whose isparent marks them as a leaf are listed.
            if (string.IsNullOrWhiteSpace(parid))
            {
                disable = " and  succorsubmeber='Customer' and(isparent is null or isparent='' or isparent='False' or isparent='允许挂子节点' or isparent='0')";
            }
            else
            {
                disable = JQValid.sqlInsert(" and  succorsubmeber='Customer'  and (isparent is null or isparent='' or isparent='False' or isparent='允许挂子节点' or isparent='0') and  cust_parent_id", parid, "=");
            }

            //模糊查询 客户编码 客户名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                // For selType "caiwu" or "business", a non-empty search term replaces the whole
                // customer and parent filter with a LIKE test on code plus name. Any other selType
                // leaves the filter unchanged.
                if (selType == "caiwu")
                {
                    disable = JQValid.sqlInsert(" and  cust_code+cust_name", nameORcode, "LIKE");
                }
                else if (selType == "business")
                {
                    disable = JQValid.sqlInsert(" and cust_code+cust_name", nameORcode, "LIKE");
                }
            }
            // The query is joined from pieces: the select list, the FROM/WHERE base, the filter,
            // then the paging clause.
            object[] sqlParameter = new object[8];
            sqlParameter[0] = sql;
            sqlParameter[1] = "FROM [Base_Customer]   a1  left join CW_Compinfo as b1 on a1.cust_code = b1.Cwsup_code where succorsubmeber <> 'Supplier' and cust_state='Y' and isnull(openQueryPower,'1')>0 ";
            sqlParameter[2] = disable;
            sqlParameter[3] = " and a1.id not in (select top ";
            // Paging skips the Ids that a nested TOP returns, and its row count is written as
            // "(page-1)*pagesize". For example, page 3 with pagesize 20 yields "top 2*20", which
            // excludes the first 40 Ids in Id-descending order.
            sqlParameter[4] = page - 1;
            sqlParameter[5] = "*";
            sqlParameter[6] = pagesize;
            sqlParameter[7] = " Id from base_customer where customerClass='Customer'  order by  ID  DESC)\n and (case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商' else '客户' end) = '客户' order by a1.id desc";
            sql = string.Concat(sqlParameter);
            return DBNewAccess.ExecuteDataTable(DBClass.ConnStr(DBName),sql);
        }

        /// <summary>
        /// Counts the rows behind GetcustomerSelect using the same selType, search and parent
        /// rules. It has no paging and no openQueryPower condition.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid,string DBName){
            string sql = "";
            string disable = "";
            if (string.IsNullOrWhiteSpace(parid))
            {
                disable = " and  succorsubmeber='Customer' and(isparent is null or isparent='' or isparent='False' or isparent='允许挂子节点' or isparent='0')";
            }
            else
            {
                // Unlike the list query, a given parent id here filters on cust_parent_id only and
                // has no isparent condition.
                disable = JQValid.sqlInsert(" and  succorsubmeber='Customer' and cust_parent_id", parid, "=");
            }

            //模糊查询 客户编码 客户名称
            if (!string.IsNullOrWhiteSpace(nameORcode))
            {
                if (selType == "caiwu")
                {
                    disable = JQValid.sqlInsert(" and  cust_code+cust_name", nameORcode, "LIKE");
                }
                else if (selType == "business")
                {
                    disable = JQValid.sqlInsert(" and cust_code+cust_name", nameORcode, "LIKE");
                }
            }

            sql = sql + " Select count(*) FROM Base_Customer  a1  left join CW_Compinfo as b1 on a1.cust_code = b1.Cwsup_code  where succorsubmeber <> 'Supplier' and cust_state='Y'  " + disable + " and (case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商' else '客户' end) = '客户'  ";
            return DBNewAccess.ExecuteScalarInt(DBClass.ConnStr(DBName),sql);
        }




        #region 供应链客户后台列表页返回字符串

        /// <summary>
        /// Returns one page of active children of parid for the back-office list. Parent rows sort
        /// first (IsParent descending), then by Id descending. The paging subquery uses the same
        /// order.
        /// </summary>
        public override System.Data.DataTable GetBackcustomerSelect(int pagesize, int page, string parid,string DBName)
        {
            if (string.IsNullOrWhiteSpace(parid))
            {
                // An empty parent id falls back to "0", so the top-level rows are listed.
                parid = "0";
            }
            object[] sqlParameter = new object[7];
            sqlParameter[0] = "select Id,cust_code,cust_name,business_telephone,cell_phone,tel,cust_user,miscellaneous_content,isparent,mortgageRedemptionTime,customerRebateDay,customerRedemptionDay,customerRebateCard,isOpenCreditLimit,remittanceType,IsSalesContract ,(case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商' else '客户' end)," +
                "ISNULL((case when succorsubmeber='Supplier'  then '2' when EvaluateType='Seller' then '2'  else '1' end ),'1'),isnull(changeFlag,0),openQueryPower FROM [Base_Customer] where cust_state='Y'  and cust_parent_id='";
            // Single quotes are doubled so that parid stays inside its SQL string literal.
            sqlParameter[1] = parid.Replace("'", "''");
            sqlParameter[2] = "'and id not in(select top ";
            sqlParameter[3] = page - 1;
            sqlParameter[4] = "*";
            sqlParameter[5] = pagesize;
            // The skip subquery ranks active rows with openQueryPower above zero across the whole
            // table. It does not limit them to parid.
            sqlParameter[6] = " Id from base_customer  where  cust_state='Y' and openQueryPower>0 order by  ISNULL(IsParent,0) desc,ID  DESC)" +
                "and (case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商' else '客户' end) = '客户' and succorsubmeber <> 'Supplier' and cust_state='Y' and openQueryPower>0 order by ISNULL(IsParent,0) desc,id desc";
            string sql = string.Concat(sqlParameter);
            return DBNewAccess.ExecuteDataTable(DBClass.ConnStr(DBName),sql);
        }

        /// <summary>
        /// Counts the customer-labelled children of parid for GetBackcustomerSelect. Here parid is
        /// passed unchanged to JQValid.sqlInsert, with no fallback to "0".
        /// </summary>
        public override int GetBackcustomerSelect(string parid,string DBName)
        {
            string sql = JQValid.sqlInsert("Select count(*) FROM Base_Customer  where succorsubmeber <> 'Supplier' and cust_state='Y' and openQueryPower>0 and (case when succorsubmeber='Supplier'  then '供应商' when EvaluateType='Seller' then '供应商' else '客户' end) = '客户' and cust_parent_id", parid, "=");
            return DBNewAccess.ExecuteScalarInt(DBClass.ConnStr(DBName),sql);
        }
        #endregion

        #endregion
    }
}
