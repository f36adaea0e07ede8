/*
 * Builds PostgreSQL statements as text for the btypelode customer table and runs each one through
 * DbHelperPgsql on the connection that ShareClassPgsql.ConnectingPgSqlServer returns for DBName.
 * Insert, update and delete return the affected-row count from ExecuteNonQuery. The list methods
 * return the first table of a Query result. Each paged method first runs a count query into the
 * ref count argument, then runs a WITH query that selects one page. Text arguments pass through
 * SqlText before they are quoted, but the strWhere given to the paged lists is appended exactly as
 * passed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 手机网站版客户端操作数据库客户资料的类
    /// </summary>
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        #region 新增客户
        /// <summary>
        /// 新增客户
        /// </summary>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            StringBuilder strField = new StringBuilder();
            StringBuilder strValue = new StringBuilder();

            // Only non-null arguments become columns, so an empty string still inserts ''. Columns
            // left out take the table's defaults.
            if (lodeusercode != null)
            {
                strField.Append("lodeusercode,");
                strValue.Append("'" + SqlText(lodeusercode) + "',");
            }
            if (lodename != null)
            {
                strField.Append("lodename,");
                strValue.Append("'" + SqlText(lodename) + "',");
            }
            if (lodecomment != null)
            {
                strField.Append("lodecomment,");
                strValue.Append("'" + SqlText(lodecomment) + "',");
            }
            if (etypeid != null)
            {
                strField.Append("etypeid,");
                strValue.Append("'" + SqlText(etypeid) + "',");
            }

            // If all four arguments are null, strField is empty and Remove(-1) throws
            // ArgumentOutOfRangeException before any SQL runs. Otherwise Remove drops the trailing
            // comma.
            StrSql.Append("Insert into btypelode (");
            StrSql.Append(strField.ToString().Remove(strField.Length - 1));
            StrSql.Append(")");
            StrSql.Append(" VALUES (");
            StrSql.Append(strValue.ToString().Remove(strValue.Length - 1));
            StrSql.Append(")");

            return DbHelperPgsql.ExecuteNonQuery(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString());
        }
        #endregion

        #region 客户删除
        /// <summary>
        /// 客户删除
        /// </summary>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();

            // The row is deleted only when no bd_sheettype row with sheettypeid '5', no
            // bd_orderdet row and no btypelode row with that lodenum refers to the number. A
            // referenced or missing customer yields 0.
            StrSql.Append(string.Concat(new string[] {
                "delete from btypelode d where not exists (select * from bd_sheettype where cstkey=d.number and sheettypeid = '5') and not exists (select * from bd_orderdet where cstkey=d.number) and not exists (select * from btypelode where lodenum='",
                SqlText(num),
                "') and d.number='",
                SqlText(num),
                "'" }));

            return DbHelperPgsql.ExecuteNonQuery(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString());
        }
        #endregion

        #region 客户资料修改
        /// <summary>
        /// 客户资料修改
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();


            StrSql.Append("Update btypelode set ");
            // A null argument assigns the column to itself, so the set list is never empty and
            // every branch ends with a comma.
            if (lodeusercode != null)
            {
                StrSql.Append("lodeusercode='" + SqlText(lodeusercode) + "',");
            }
            else
            {
                StrSql.Append("lodeusercode=lodeusercode,");
            }
            if (lodename != null)
            {
                StrSql.Append("lodename='" + SqlText(lodename) + "',");
            }
            else
            {
                StrSql.Append("lodename=lodename,");
            }
            if (lodecomment != null)
            {
                StrSql.Append("lodecomment='" + SqlText(lodecomment) + "',");
            }
            else
            {
                StrSql.Append("lodecomment=lodecomment,");
            }
            if (etypeid != null)
            {
                StrSql.Append("etypeid='" + SqlText(etypeid) + "',");
            }
            else
            {
                StrSql.Append("etypeid=etypeid,");
            }

            // The last comma is always the one appended after etypeid, because that text ends the
            // set list.
            int temp1 = StrSql.ToString().LastIndexOf(",");
            StrSql.Remove(temp1, 1);

            // A num that matches no Number updates nothing and returns 0.
            StrSql.Append(" where Number='" + SqlText(num) + "'");

            return DbHelperPgsql.ExecuteNonQuery(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString());
        }
        #endregion

        #region 客户列表
        /// <summary>
        /// 按使用次数分页获取登录用户的常用客户
        /// </summary>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // Counts the same set the page query ranks: customer numbers from sys_operationlog
            // with wtype '810' and one of the three sheettypeid codes. The union with the literal
            // and order by ... limit 1 compares against whichever of the two values sorts first,
            // or against the literal alone when loginid has no btypelode row. num must be a
            // btypelode number with dr=0 or a TmpCstKey cstkey for this loginid.
            string strConn = string.Format("select count(1) from(" +
                "select a.number from " +
                "(select num as number,count(1) as cs from sys_operationlog where wtype='810' and " +
                "classtype=(select right(c.number,2) as number from btypelode as c where c.number = '{0}' union select 'vvvvv' as number order by number limit 1) " +
                "and sheettypeid in ('5','86','241') and num in(select number from btypelode where dr=0 union all " +
                "select cstkey from TmpCstKey where classcode='{0}') group by num ) as a " +
                "inner join btypelode as b on a.number=b.number )as t", SqlText(loginid));
            count = Convert.ToInt32(DbHelperPgsql.GetSingle(ShareClassPgsql.ConnectingPgSqlServer(DBName), strConn));

            StringBuilder StrSql = new StringBuilder();
            // p holds the page size. t holds the numbers ranked above this page, limited to
            // size*(page-1). For page 3 with pagesize 10, t has the top 20 by cs, and the main
            // query skips them and takes the next 10. For page 1 the limit is 0 and t is empty.
            StrSql.Append("with p as (select " + pagesize + " as size), t as (");
            StrSql.Append("select a.number from ");
            // Grouping by num makes cs the number of matching log rows for each customer, which is
            // the ranking key.
            StrSql.Append("(select num as number,count(1) as cs from sys_operationlog where wtype='810' ");
            StrSql.Append(string.Concat(new string[] {
                "and classtype=(select right(c.number,2) as number from btypelode as c where c.number = '",
                SqlText(loginid),
                "' union select 'vvvvv' as number order by number limit 1) and sheettypeid in ('5','86','241') and num in(select number from btypelode where dr=0 union all select cstkey from TmpCstKey where classcode='",
                SqlText(loginid),
                "') group by num ) as a " }));
            // The inner join drops logged numbers with no btypelode row. The left join keeps
            // customers whose etypeid matches no t_Etype number, with typename null.
            StrSql.Append("inner join btypelode as b on a.number=b.number left outer join t_Etype as E on B.etypeid=E.number ");
            StrSql.Append("order by a.cs desc limit (select size from p) * (" + page + " - 1)) select a.number,lodeusercode,lodename,lodecomment,E.name as typename,A.cs from (select num as number,count(1) as cs from sys_operationlog where wtype='810' ");
            StrSql.Append(string.Concat(new string[] {
                "and classtype=(select right(c.number,2) as number from btypelode as c where c.number = '",
                SqlText(loginid),
                "' union select 'vvvvv' as number order by number limit 1) and sheettypeid in ('5','86','241') and num in(select number from btypelode where dr=0 union all select cstkey from TmpCstKey where classcode='",
                SqlText(loginid),
                "') group by num ) as a " }));
            StrSql.Append("inner join btypelode as b on a.number=b.number left outer join t_Etype as E on B.etypeid=E.number ");
            // Excluding t instead of using OFFSET carries the earlier pages' ranking into this
            // page.
            StrSql.Append("where a.number not in (select number from t) ");
            StrSql.Append("order by a.cs desc limit (select size from p)");
            return DbHelperPgsql.Query(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere follows "from btypelode " directly, so it must be empty or a complete
            // clause such as one starting with where. The same text filters the count, t and the
            // outer subquery, so count and page agree.
            string strConn = string.Format("select Count(*) from btypelode {0}", strWhere);
            count = Convert.ToInt32(DbHelperPgsql.GetSingle(ShareClassPgsql.ConnectingPgSqlServer(DBName), strConn));

            StringBuilder StrSql = new StringBuilder();
            // OFFSET size*(page-1) selects the page. With page 2 and pagesize 20, t holds rows
            // 21–40 by bdata descending. The outer query sorts again because IN does not keep t's
            // order.
            object[] parts = new object[] {
                "WITH p AS (SELECT ",
                pagesize,
                " AS size), t AS (SELECT number FROM btypelode ",
                strWhere,
                " ORDER BY bdata DESC LIMIT (SELECT size FROM p) OFFSET (SELECT size FROM p)*(",
                page,
                "- 1)) SELECT b.typeName AS etypeName,lodeusercode,lodeName,lodecomment,lastcount,lastsaledate,Dr,bdata,CreateDate,CreateTime,LastUptTime,RemindDate,RemindTime,ShopNumber,A.number FROM (SELECT * FROM btypelode ",
                strWhere,
                ") AS A LEFT JOIN t_Etype AS B ON A.etypeid=b.Number WHERE A.number IN (SELECT number FROM t) ORDER BY bdata DESC" };
            // The joined text goes through string.Format with no arguments, so braces are read as
            // format syntax: a single brace in strWhere throws FormatException, and a doubled one
            // becomes one brace.
            StrSql.Append(string.Format(string.Concat(parts), new object[0]));

            return DbHelperPgsql.Query(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Prefix match on lodeName with no paging or count. An empty strWhere gives like '%',
        /// which returns every row whose lodeName is not null.
        /// </summary>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();

            StrSql.Append(string.Format("SELECT number,lodeusercode from btypelode where lodeName like '{0}%'", SqlText(strWhere)));
            return DbHelperPgsql.Query(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Uses the same count-then-page scheme as GetTableBtypeLodeBysale, but without the t_Etype
        /// join, so it returns raw btypelode columns with number and lodename first.
        /// </summary>
        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string strConn = string.Format("select Count(*) from btypelode {0}", strWhere);
            count = Convert.ToInt32(DbHelperPgsql.GetSingle(ShareClassPgsql.ConnectingPgSqlServer(DBName), strConn));

            StringBuilder StrSql = new StringBuilder();
            object[] parts = new object[] {
                "WITH p AS (SELECT ",
                pagesize,
                " AS size), t AS (SELECT number FROM btypelode ",
                strWhere,
                " ORDER BY bdata DESC LIMIT (SELECT size FROM p) OFFSET (SELECT size FROM p)*(",
                page,
                "- 1)) SELECT number,lodename,lodeusercode,lodecomment,lastcount,lastsaledate,Dr,bdata,CreateDate,CreateTime,LastUptTime,RemindDate,RemindTime,ShopNumber FROM (SELECT * FROM btypelode ",
                strWhere,
                ") AS A WHERE number IN (SELECT number FROM t) ORDER BY bdata DESC" };
            // The same format rule applies here: braces in strWhere are read by string.Format.
            StrSql.Append(string.Format(string.Concat(parts), new object[0]));
            return DbHelperPgsql.Query(ShareClassPgsql.ConnectingPgSqlServer(DBName), StrSql.ToString()).Tables[0];
        }
        #endregion
    }
}
