/*
 * Builds SQL text and runs it through DbHelperSQL against the connection that GetSqlTopV40 picks
 * from DBName. Insert, update and delete work on T_BaseTypeLode, and their int results come
 * straight from ExecuteSql. The list methods return the first table of a Query result. The paged
 * ones first run the same filter without paging and store that result's row count in the ref
 * count, so count covers every match while the returned table holds one slice. In each paged
 * method, page is a zero-based row offset, not a page number.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            // The column list (strSQL1) and the value list (strSQL2) are built in step, so a
            // column is inserted only when its argument is non-null, and omitted columns are left
            // to the table's defaults.
            StringBuilder strSQL = new StringBuilder();
            StringBuilder strSQL1 = new StringBuilder();
            StringBuilder strSQL2 = new StringBuilder();
            if (lodeusercode != null)
            {
                strSQL1.Append("LodeUserCode,");
                strSQL2.Append(" '" + SqlText(lodeusercode) + "',");
            }
            if (lodename != null)
            {
                strSQL1.Append("LodeName,");
                strSQL2.Append(" '" + SqlText(lodename) + "',");
            }
            if (lodecomment != null)
            {
                strSQL1.Append("LodeComment,");
                strSQL2.Append(" '" + SqlText(lodecomment) + "',");
            }
            if (etypeid != null)
            {
                strSQL1.Append("ETypeID,");
                strSQL2.Append(" '" + SqlText(etypeid) + "',");
            }
            // Each list ends with a trailing comma, which Remove strips. If all four arguments are
            // null, both builders are empty, Length - 1 is -1, and Remove throws
            // ArgumentOutOfRangeException before any SQL runs.
            strSQL.Append("insert into T_BaseTypeLode (");
            strSQL.Append(strSQL1.Remove(strSQL1.Length - 1, 1));
            strSQL.Append(" )");
            strSQL.Append(" values (");
            strSQL.Append(strSQL2.Remove(strSQL2.Length - 1, 1));
            strSQL.Append(" )");
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString());
        }

        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // Deletes the row whose Num matches and also every row whose parantnum equals that
            // Num. Only rows one level below are caught, so rows under those children stay.
            strSQL.Append("delete from T_BaseTypeLode where Num='" + SqlText(num) + "' or parantnum='" + SqlText(num) + "'");
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString());
        }
        /// <summary>
        /// Unlike NewBtypeLode, a null argument does not leave a column alone: it writes an empty
        /// string. All four columns are therefore overwritten on every call.
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("update T_BaseTypeLode set ");
            if (lodeusercode != null)
            {
                strSQL.Append("LodeUserCode = '" + SqlText(lodeusercode) + "' ,");
            }
            else
            {
                strSQL.Append("LodeUserCode = '' ,");
            }
            if (lodename != null)
            {
                strSQL.Append("LodeName = '" + SqlText(lodename) + "' ,");
            }
            else
            {
                strSQL.Append("LodeName = '' ,");
            }
            if (lodecomment != null)
            {
                strSQL.Append("LodeComment = '" + SqlText(lodecomment) + "' ,");
            }
            else
            {
                strSQL.Append("LodeComment = '' ,");
            }
            if (etypeid != null)
            {
                strSQL.Append("ETypeID = '" + SqlText(etypeid) + "' ,");
            }
            else
            {
                strSQL.Append("ETypeID = '' ,");
            }
            // The last comma is the one after the ETypeID clause, since that clause is always
            // appended last. Remove changes strSQL in place and returns the same builder, so
            // strSQL1 and strSQL are one object.
            int n = strSQL.ToString().LastIndexOf(',');
            StringBuilder strSQL1 = strSQL.Remove(n, 1);
            strSQL1.Append(" where Num = '" + SqlText(num) + "'");
            return DbHelperSQL.ExecuteSql(DbHelperSQL.GetSqlTopV40(DBName), strSQL1.ToString());
        }

        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Lists baseset rows joined to the lode rights found through T_BaseAccURightType for
            // loginid. 是否 is 1 when a matching right type (anum) exists and 0 otherwise. The whole
            // result is fetched only so its rows can be counted.
            string strsqlcount = "select loginid ID,name 名称,(case when anum IS NULL THEN 0 ELSE 1 end) 是否 from baseset full join (select alltype.num as anum,lode.parantnum from T_BaseTypeLode lode inner join (select T_BaseAccURightType.AccURightTypeID num from T_BaseAccURightType inner join T_BaseAccountList on T_BaseAccURightType.AccountID=T_BaseAccountList.Num where T_BaseAccURightType.LoginId = '" + SqlText(loginid) + "') alltype on alltype.num=lode.num) allright on baseset.num=allright.parantnum where parantnum <>'" + SqlText(loginid) + "'";
            count = DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strsqlcount).Tables[0].Rows.Count;
            StringBuilder strSQL = new StringBuilder();
            // p numbers rows by loginid, and q renumbers them by p. The outer query keeps rows
            // with q > page, limits them by top pagesize and orders them by q. For example, page =
            // 20 and pagesize = 10 return rows 21 to 30.
            strSQL.Append("select top " + pagesize + " * from (");
            strSQL.Append("select ROW_NUMBER() over(order by p) q, * from (");
            strSQL.Append("select * from (");
            strSQL.Append("select row_number() over(order by loginid) as p,loginid ID,name 名称,(case when anum IS NULL THEN 0 ELSE 1 end) 是否 from baseset full join (select alltype.num as anum,lode.parantnum from T_BaseTypeLode lode inner join (select T_BaseAccURightType.AccURightTypeID num from T_BaseAccURightType inner join T_BaseAccountList on T_BaseAccURightType.AccountID=T_BaseAccountList.Num where T_BaseAccURightType.LoginId = '" + SqlText(loginid) + "') alltype on alltype.num=lode.num) allright on baseset.num=allright.parantnum where parantnum <>'" + SqlText(loginid) + "'");
            strSQL.Append(") p_1 ");
            // The ID in (...) filter re-runs the same inner query, so it selects the same rows the
            // outer query already contains.
            strSQL.Append(") p_2 ) p_3 where p_3.q>" + page + " and p_3.ID in (select ID from (");
            strSQL.Append("select row_number() over(order by loginid) as p,loginid ID,name 名称,(case when anum IS NULL THEN 0 ELSE 1 end) 是否 from baseset full join (select alltype.num as anum,lode.parantnum from T_BaseTypeLode lode inner join (select T_BaseAccURightType.AccURightTypeID num from T_BaseAccURightType inner join T_BaseAccountList on T_BaseAccURightType.AccountID=T_BaseAccountList.Num where T_BaseAccURightType.LoginId = '" + SqlText(loginid) + "') alltype on alltype.num=lode.num) allright on baseset.num=allright.parantnum where parantnum <>'" + SqlText(loginid) + "'");
            strSQL.Append(") p_1 ");
            strSQL.Append(")");
            strSQL.Append(" order by q");

            return DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString()).Tables[0];
        }

        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is appended directly after the table name, so it must begin with a space,
            // such as " where ...", or be empty. The same string is reused below, so count and the
            // page use one filter.
            string strsqlcount = "select * from T_BaseTypeLode" + strWhere;
            count = DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strsqlcount).Tables[0].Rows.Count;
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select * from (");
            strSQL.Append("select ROW_NUMBER() over(order by q) p,* from (");
            strSQL.Append("select ROW_NUMBER() over(order by num) q,num 编码,LodeUserCode 检查员,LodeName 检查项目,lodecomment 备注,etypename 检测项目分类,etypeid,ParantNum,cntvalue,Aprice from T_BaseTypeLode" + strWhere);
            strSQL.Append(") p_1 ");
            // Keeps rows with p in (page, page + pagesize]. With page = 0 and pagesize = 15 that
            // is rows 1 to 15, ordered by num.
            strSQL.Append(") p_2 where p_2.p>" + page + " and p_2.p <=" + (page + pagesize) + "");
            return DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString()).Tables[0];
        }

        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSQL = new StringBuilder();
            // Not paged and sets no count. strWhere has the same leading-space requirement as in
            // the other methods.
            strSQL.Append("select * from T_BaseCustomer" + strWhere);
            return DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString()).Tables[0];
        }

        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // Same pattern as GetTableBtypeLodeBysale, applied to T_BaseTypeCustomerLode. Rows are
            // numbered by num, and the p range below selects rows page + 1 to page + pagesize.
            string strsqlcount = "select * from T_BaseTypeCustomerLode" + strWhere;
            count = DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strsqlcount).Tables[0].Rows.Count;

            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("select * from (");
            strSQL.Append("select ROW_NUMBER() over(order by q) p,* from (");
            strSQL.Append("select ROW_NUMBER() over(order by num) q,number 单位编码,lodeusercode 用户编码,Lodename 单位名称,Lodecomment 备注,CombinNo,AverageFee,lodeallusercode,CountNum from T_BaseTypeCustomerLode" + strWhere);
            strSQL.Append(") p_1 ");
            strSQL.Append(") p_2 where p_2.p>" + page + " and p_2.p <=" + (page + pagesize) + "");
            return DbHelperSQL.Query(DbHelperSQL.GetSqlTopV40(DBName), strSQL.ToString()).Tables[0];
        }
    }
}
