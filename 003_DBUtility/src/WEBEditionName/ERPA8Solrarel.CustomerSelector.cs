/*
 * Lists active t_Container rows for a customer selector one page at a time, filtered by parent id
 * or by a code or name search, and also lists the rows whose ParentLevel contains a given id. Each
 * query is built as SQL text with escaped values and run on the connection chosen by DBName. Each
 * listing method has a count overload.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns rows ordered by id. page is a row offset, not a page number: page=20 and
        /// pagesize=10 yield rownumbers 21 to 30.
        /// </summary>
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string strSql = "", where = "";
            if (string.IsNullOrEmpty(parid))
            {
                where = " and  Parent_ID is null";
            }
            else
            {
                where = string.Format(" and Parent_ID='{0}'", EscapeSql(parid));
            }          
            // Search text replaces the parent filter rather than adding to it, so a code or name
            // search covers all parents. A selType other than 1 or 2 keeps the parent filter and
            // ignores the text.
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType.Equals("1"))
                {
                    where = string.Format(" and Code like '%{0}%'", EscapeSql(nameORcode));

                }
                else if (selType.Equals("2"))
                {
                    where = string.Format(" and Name like '%{0}%'", EscapeSql(nameORcode));
                }
            }
            // strSql is still empty here, so it adds nothing to the concatenation.
            object[] objArray2 = new object[] { strSql, @"select * from(
SELECT ROW_NUMBER() OVER(ORDER BY id ASC) AS rownumber,
cc_ID,Name,Code,Parent_ID,MemberCode,
odrderNo,cc_level,ContainerMode,Category
,BelongRegion
,Phone,Contact,UUCode,OIOCode

,OtherContact,

Name4,TaxRate,IsPermitSale,NeteaseBookId,CRMCustomerId,BelongOU
        from [t_Container] a where IsUsing=1 ", where, " ) t where rownumber>=", (page + 1), " and rownumber<=", (page + pagesize), " order by rownumber asc" };
            strSql = string.Concat(objArray2);
            return DataFactory.ERPSqlHelper.Query(DataFactory.ERPSqlHelper.GetERPSqlHelperConnection(DBName), strSql).Tables[0];
        }
        /// <summary>
        /// Counts the rows the paged overload filters, using the same parent and search rules, so
        /// the two must change together.
        /// </summary>
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {

            string strSql = "", where = "";
            if (string.IsNullOrEmpty(parid))
            {
                where = " and  Parent_ID is null";
            }
            else
            {
                where = string.Format(" and Parent_ID='{0}'", EscapeSql(parid));
            }
            if (string.IsNullOrEmpty(nameORcode) == false)
            {
                if (selType.Equals("1"))
                {
                    where = string.Format(" and Code like '%{0}%'", EscapeSql(nameORcode));

                }
                else if (selType.Equals("2"))
                {
                    where = string.Format(" and Name like '%{0}%'", EscapeSql(nameORcode));
                }
            }

           
            strSql = string.Format(@"SELECT COUNT(0) 	
        from [t_Container] a where IsUsing=1 {0} ", where);

            return Convert.ToInt32(DataFactory.ERPSqlHelper.ExecuteSqlForObject(DataFactory.ERPSqlHelper.GetERPSqlHelperConnection(DBName), strSql));
        }

        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // With no parent id, the LIKE matches ParentLevel values that contain -1.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "-1";
            }

            // The UNION appends active level-0 rows numbered 0. The outer range starts at page+1,
            // so those rows pass only when page is -1 or lower. UNION also drops duplicate rows.
            object[] objArray2 = new object[] { @"select * from (
SELECT ROW_NUMBER() OVER(ORDER BY t.cc_level) AS rownumber,
cc_ID,Name,Code,Parent_ID,MemberCode,
odrderNo,cc_level,ContainerMode,Category
,BelongRegion
,Phone,Contact,UUCode,OIOCode

,OtherContact,

Name4,TaxRate,IsPermitSale,NeteaseBookId,CRMCustomerId,BelongOU from 
(SELECT row_number() over(order by cc_level) num,* FROM dbo.t_container c
WHERE c.ParentLevel LIKE '%",
EscapeSql(parid),
@"%') t UNION SELECT rownumber=0,cc_ID,Name,Code,Parent_ID,MemberCode,odrderNo,
   cc_level,ContainerMode,Category,BelongRegion,Phone,Contact, UUCode,OIOCode,OtherContact,Name4,TaxRate,IsPermitSale,NeteaseBookId,CRMCustomerId,BelongOU from t_container where cc_level= 0 and IsUsing =1
) t
WHERE rownumber>=", (page + 1), " and rownumber<=", (page + pagesize), " order by rownumber asc"

};

            string strSql = string.Concat(objArray2);

            return DataFactory.ERPSqlHelper.Query(DataFactory.ERPSqlHelper.GetERPSqlHelperConnection(DBName), strSql).Tables[0];
        }
        /// <summary>
        /// Counts only the ParentLevel matches. It has no -1 default, no IsUsing filter and no
        /// level-0 rows, unlike the paged overload.
        /// </summary>
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            string strSql = @"SELECT COUNT(0) 	
    FROM dbo.t_container c
    WHERE 1=1 and c.ParentLevel like '%" + EscapeSql(parid) + "%'";          

            return Convert.ToInt32(DataFactory.ERPSqlHelper.ExecuteSqlForObject(DataFactory.ERPSqlHelper.GetERPSqlHelperConnection(DBName), strSql));
        }
       
    }
}
