/*
 * Pages and counts customer rows from t_a_cust for a selector. Each list overload numbers rows
 * with ROW_NUMBER ordered by cust_id and keeps one slice. Its paired count overload runs count(*)
 * over the same filter so the caller can size the pages. The Back pair filters on parid and also
 * returns cust_cellphone and cust_tel as th1 and th2.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40:BaseWEBEditionName
    {
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // The outer select wraps the filtered query so that rownumber can be used in a WHERE
            // clause.
            string strSql = "select * from(select row_number() over(order by t.cust_id) as rownumber,t.* from(";
            string strWhere3 = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere3 = "";
            }
            else
            {
                strWhere3 = " and parid='" + SqlText(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "客户名称")
                {
                    // A name matches anywhere in cust_unit because of the leading and trailing
                    // wildcards, while a code must match the start of cust_no.
                    strWhere3 = " and cust_unit like '%" + SqlText(nameORcode) + "%'";
                }
                else if (selType == "客户编码")
                {
                    strWhere3 = " and cust_no like '" + SqlText(nameORcode) + "%'";
                }
            }

            // page is a row offset, not a page index: page=20 and pagesize=10 keep rownumber 21
            // through 30.
            strSql = strSql + "select cust_id,cust_unit,cust_no from t_a_cust where 1=1 " + strWhere3 + ") as t) as t where rownumber>" + page + " and rownumber<=" + (page + pagesize);
            return SQLHelper.GetDataTable(SQLHelper.GetConnDB(DBName), strSql);
        }

        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string strSql = "";
            string strWhere3 = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere3 = "";
            }
            else
            {
                strWhere3 = "and parid='" + SqlText(parid) + "'";
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "客户名称")
                {
                    strWhere3 = " and cust_unit like '%" + SqlText(nameORcode) + "%'";
                }
                else if (selType == "客户编码")
                {
                    strWhere3 = " and cust_no like '" + SqlText(nameORcode) + "%'";
                }
            }
            strSql = strSql + "select count(*) from  t_a_cust where 1=1 " + strWhere3;
            // The count comes back as one object and is parsed through its string form.
            return int.Parse(SQLHelper.GetSingle(SQLHelper.GetConnDB(DBName), strSql).ToString());
        }


        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            if (string.IsNullOrEmpty(parid))
            {
                // An empty parid is spliced in as the bare word NULL, while any other value is
                // quoted.
                parid = "NULL";
            }
            else
            {
                parid = "'" + SqlText(parid) + "'";
            }
            string strSql = "select * from(select row_number() over(order by t.cust_id) as rownumber,t.* from(select cust_id,cust_unit,cust_no,cust_cellphone th1,cust_tel th2 from t_a_cust where parid=" + parid + ") as t) as t where rownumber>" + page + " and rownumber<=" + (page + pagesize);
            return SQLHelper.GetDataTable(SQLHelper.GetConnDB(DBName), strSql);
        }

        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // parid is always quoted here, with no separate empty case.
            string strSql = "select count(*) from  t_a_cust where parid='" + SqlText(parid) + "'";
            return int.Parse(SQLHelper.GetSingle(SQLHelper.GetConnDB(DBName), strSql).ToString());
        }
    }
}
