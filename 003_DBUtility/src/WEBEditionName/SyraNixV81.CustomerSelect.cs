/*
 * Builds paged customer queries over cscode1, left-joined to cscode2 and csrec_1, and runs them
 * through DBHelper on the connection DBConnFactory builds from DBName and the SQL text. Each name
 * has a DataTable overload returning one page of rows and an int overload returning a COUNT(*).
 * The two GetcustomerSelect overloads build the same filter, so their count matches the rows that
 * can be paged. Filter values are spliced into the SQL text with every single quote doubled.
 */
using DBUtility;
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string str = "";
            string str2 = "";
            // An empty parid leaves only ce1_num = 0; otherwise rows are limited to that
            // ce1_cuscls class.
            if (string.IsNullOrEmpty(parid))
            {
                str2 = "ce1_num = 0";
            }
            else
            {
                str2 = string.Format("ce1_num = 0 AND ce1_cuscls = '{0}'", parid.Replace("'", "''"));
            }
            // A matching selType replaces str2 as a whole, so the class filter is dropped. Any
            // other selType keeps the class filter and ignores nameORcode.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "客户拼音")
                {
                    str2 = string.Format("ce1_num = 0 AND ce1_pycode LIKE '%{0}%' ", nameORcode.Replace("'", "''"));
                }
                else if (selType == "客户名称")
                {
                    str2 = string.Format("ce1_num = 0 AND ce1_cusnam LIKE '%{0}%' ", nameORcode.Replace("'", "''"));
                }
            }
            // The filter appears twice, and LIMIT {1},{2} takes page as a row offset. For example,
            // page = 20 and pagesize = 10 skips 20 customer codes and keeps the next 10. Derived
            // table A adds each customer's latest cr1_redat, and the outer rowno bound caps the
            // result at pagesize rows.
            str = string.Format("SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY ce1_cuscod) AS rowno, ce1_num,ce1_cusnam, ce1_cuscod,ce1_tel,ce1_adr,ce1_negmny,ce2_rgdat,A.* FROM cscode1 LEFT JOIN cscode2 ON ce1_cuscod = ce2_cuscod LEFT JOIN (SELECT cr1_cuscod, MAX(cr1_redat) AS cr1_redat FROM csrec_1 WHERE cr1_cuscod in (SELECT ce1_cuscod FROM cscode1 WHERE {0} order by ce1_cuscod limit {1},{2}) GROUP BY cr1_cuscod) A ON ce1_cuscod = A.cr1_cuscod WHERE ce1_cuscod in (SELECT ce1_cuscod FROM cscode1 WHERE {0} order by ce1_cuscod limit {1},{2})) as A WHERE rowno BETWEEN 1 AND {2}", str2, page, pagesize);
            return DBHelper.GetDataTable(DBConnFactory.GetDBConnStr(DBName, str), CommandType.Text);
        }
        public override int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName)
        {
            string str = "";
            string str2 = "";
            if (string.IsNullOrEmpty(parid))
            {
                str2 = "WHERE ce1_num = 0";
            }
            else
            {
                str2 = string.Format("WHERE ce1_num = 0 AND ce1_cuscls = '{0}'", parid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "客户拼音")
                {
                    str2 = string.Format("WHERE ce1_num = 0 AND ce1_pycode LIKE '%{0}%' ", nameORcode.Replace("'", "''"));
                }
                else if (selType == "客户名称")
                {
                    str2 = string.Format("WHERE ce1_num = 0 AND ce1_cusnam LIKE '%{0}%' ", nameORcode.Replace("'", "''"));
                }
            }
            str = "SELECT COUNT(*) FROM cscode1 " + str2;
            // int.Parse throws if the scalar text is not an integer.
            return int.Parse(DBHelper.ExecuteScalar(DBConnFactory.GetDBConnStr(DBName, str)));
        }
        public override DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName)
        {
            // An empty parid is replaced by the fixed class code, so this query always filters by
            // class.
            if (string.IsNullOrEmpty(parid))
            {
                parid = "40";
            }
            // page is again a row offset into ce1_num = 0 customers. Rows with an empty name are
            // dropped, the rest are sorted by ce2_rgdat newest first, and at most 10 are returned.
            string str = string.Format("SELECT ce1_num,ce1_cusnam,ce1_cuscod,ce1_tel,ce1_adr,ce1_negmny,ce2_rgdat,cr1_mny,cr1_lastdate FROM ( SELECT ce1_num, ce1_cuscod, ce1_cusnam, ce1_tel, ce1_adr, ce1_negmny FROM ( SELECT * FROM cscode1 WHERE ce1_num = 0  ORDER BY ce1_cuscod LIMIT {0} , {1}) e) a LEFT JOIN (( SELECT ce2_cuscod, ce2_rgdat FROM cscode2 ORDER BY ce2_cuscod ) d) b ON a.ce1_cuscod = b.ce2_cuscod LEFT JOIN  ( SELECT cr1_cuscod, cr1_lastdate%2csmall_datetime(), SUM(cr1_mny) AS cr1_mny FROM csrec_1 WHERE cr1_redat = cr1_lastdate GROUP BY cr1_cuscod ) c ON c.cr1_cuscod = a.ce1_cuscod WHERE ce1_cusnam != '' " + " and ce1_cuscod in (select ce1_cuscod from cscode1 where ce1_cuscls = '{2}' )" + " ORDER BY ce2_rgdat DESC LIMIT 10 ", page, pagesize, parid.Replace("'", "''"));
            return DBHelper.GetDataTable(DBConnFactory.GetDBConnStr(DBName, str), CommandType.Text);
        }
        public override int GetBackcustomerSelect(string parid, string DBName)
        {
            // parid is reused to hold the SQL clause. If it is empty it stays empty, and the count
            // covers all rows with ce1_num > 0.
            if (!string.IsNullOrEmpty(parid))
            {
                parid = string.Format(" and ce1_cuscod in (select ce1_cuscod from cscode1 where ce1_cuscls = '{0}' )", parid.Replace("'", "''"));
            }
            string str = string.Format("SELECT count(*) FROM cscode1 where ce1_num >0{0}", parid);
            return int.Parse(DBHelper.ExecuteScalar(DBConnFactory.GetDBConnStr(DBName, str)));
        }
    }
}
