/*
 * Builds SQL text for the Btypelode table and the belratoruser list, and runs it through
 * DbHelperSQL on the database named by DBName. Insert, update and delete statements return the
 * count from ExecuteSql. Queries return the first table of the result. The paged queries also fill
 * the ref count from a separate scalar query before fetching the page. Every caller-supplied
 * literal passes through EscapeSqlLiteral, except strWhere, which is spliced into the SQL
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        //新建客户w
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            StringBuilder myInsert = new StringBuilder();
            // Each non-null argument adds its column name and its quoted value in the same order,
            // so the two lists stay aligned. For example, lodeusercode "A01" and lodename
            // "O'Neil", with the rest null, give INSERT INTO Btypelode(lodeusercode,lodename)
            // VALUES ('A01','O''Neil').
            if (lodeusercode != null)
            {
                strSql2.Append("lodeusercode,");
                myInsert.Append("'" + EscapeSqlLiteral(lodeusercode) + "',");
            }
            if (lodename != null)
            {
                strSql2.Append("lodename,");
                myInsert.Append("'" + EscapeSqlLiteral(lodename) + "',");
            }
            if (lodecomment != null)
            {
                strSql2.Append("lodecomment,");
                myInsert.Append("'" + EscapeSqlLiteral(lodecomment) + "',");
            }
            if (etypeid != null)
            {
                strSql2.Append("etypeid,");
                myInsert.Append("'" + EscapeSqlLiteral(etypeid) + "',");
            }
            strSql1.Append("INSERT INTO Btypelode(");
            // Substring drops the trailing comma. If every argument is null, the length is 0 and
            // Substring(0, -1) throws ArgumentOutOfRangeException before any SQL runs.
            strSql1.Append(strSql2.ToString().Substring(0, strSql2.Length - 1));
            strSql1.Append(")");
            strSql1.Append(" VALUES (");
            strSql1.Append(myInsert.ToString().Substring(0, myInsert.Length - 1));
            strSql1.Append(")");
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql1.ToString());
        }
        //删除客户
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // Removes the row with this num and the rows whose parentnum equals it. Rows further
            // down the parentnum chain are not matched by this statement.
            strSql1.Append("delete from Btypelode where num='" + EscapeSqlLiteral(num) + "' or num in(select num from Btypelode where parentnum='" + EscapeSqlLiteral(num) + "')");
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql1.ToString());
        }
        //更新客户
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append("update Btypelode set ");
            // A null argument writes the column back to itself. The column keeps its value and the
            // SET list is never empty.
            if (lodeusercode != null)
            {
                strSql1.Append("lodeusercode='" + EscapeSqlLiteral(lodeusercode) + "',");
            }
            else
            {
                strSql1.Append("lodeusercode=lodeusercode,");
            }
            if (lodename != null)
            {
                strSql1.Append("lodename='" + EscapeSqlLiteral(lodename) + "',");
            }
            else
            {
                strSql1.Append("lodename=lodename,");
            }
            if (lodecomment != null)
            {
                strSql1.Append("lodecomment='" + EscapeSqlLiteral(lodecomment) + "',");
            }
            else
            {
                strSql1.Append("lodecomment=lodecomment,");
            }
            if (etypeid != null)
            {
                strSql1.Append("etypeid='" + EscapeSqlLiteral(etypeid) + "',");
            }
            else
            {
                strSql1.Append("etypeid=etypeid,");
            }
            // Every branch above ends with a comma. One character is removed at the index the
            // helper returns for "," before the where clause is appended.
            int end = ModifytheStringReturnsnum(strSql1.ToString(), ",");
            strSql1.Remove(end, 1);
            strSql1.Append(" where num='" + EscapeSqlLiteral(num) + "'");
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(strSql1.ToString());
        }
        //获得业务员列表
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // count is the number of belratoruser rows whose id equals loginid. It is not the size
            // of the list returned below.
            string sqlFen = "SELECT count(*) num from belratoruser where id='" + EscapeSqlLiteral(loginid) + "'";
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlFen));
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by sort over the filtered set. maxsort carries the largest sort in
            // that set on every row.
            strSql.Append("select top " + pagesize + "* from ( SELECT id,name,headship,telephone,mobibephone,fax,eMail,address,zipCode,max(sort) over()maxsort,ROW_NUMBER() OVER( ORDER BY sort) as row FROM belratoruser ");
            // A user is kept when Iswork = 1 and one of these holds: it is the login itself; its
            // mker is the login; or treeidlodeuser links it to a treeid node. Those nodes are
            // reached by walking the tree from the login's nodes through pId, skipping nodes whose
            // pId is a node owned by the login. A loginid of ADMIN keeps every active user.
            strSql.Append($@" where (( 
                                    (id = '{EscapeSqlLiteral(loginid)}' or mker = '{EscapeSqlLiteral(loginid)}' or id in (
                                        select til.userid
                                        from treeidlodeuser til
                                        where til.treeid in (
                                            select a.tId
                                            from treeid a
                                            where a.pId not in (select b.tId from treeid b where b.userId = '{EscapeSqlLiteral(loginid)}')
                                            start with a.userId = '{EscapeSqlLiteral(loginid)}' connect by prior a.tId = a.pId
                                        )
                                    ))
                                    or '{EscapeSqlLiteral(loginid)}' = 'ADMIN'
                                )) AND Iswork = 1) all_data WHERE row between 1 and "+page+"");
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 根据客户查找客户
        /// </summary>
        //根据客户查找客户w
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is placed inside tree in(...), so it must be a value list or a subquery.
            string sqlFen = "SELECT count(*) num from (select ROW_NUMBER() OVER( ORDER BY Btypelode.num ) as row,Btypelode.* from Btypelode where tree in( "+strWhere+" ))as all_data";
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlFen));
            StringBuilder strSql = new StringBuilder();
            // page is a zero-based row offset. For example, page 20 with pagesize 10 fetches rows
            // 21 through 30 ordered by num.
            strSql.Append("select * from (select ROW_NUMBER() OVER( ORDER BY Btypelode.num ) as row,Btypelode.* from Btypelode where tree in(" + strWhere + " ))as all_data WHERE row between " + (page + 1) + " and " + (page + pagesize) + "");
            return DbHelperSQL.getDataBase(DBName).Query(strSql.ToString()).Tables[0];
        }
        //根据客户查找客户w
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // strWhere must be a complete condition; it is inserted verbatim after where.
            strSql1.Append("select num,lodename,lodeusercode from Btypelode where " + strWhere + " order by num");
            return DbHelperSQL.getDataBase(DBName).Query(strSql1.ToString()).Tables[0];
        }
        //客户查询客户
        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string sqlFen = "select count(*) num from Btypelode where " + strWhere + "";
            count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(sqlFen));
            StringBuilder strSql1 = new StringBuilder();
            // Uses the same offset paging as GetTableBtypeLodeBysale. count covers every row
            // matching strWhere.
            strSql1.Append("select * from (select ROW_NUMBER() OVER( ORDER BY Btypelode.num ) as row,Btypelode.* from Btypelode where "+strWhere+" )as all_data WHERE row between " + (page + 1) + " and " + (page + pagesize) + "");
            return DbHelperSQL.getDataBase(DBName).Query(strSql1.ToString()).Tables[0];
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, for example
            // O'Neil becomes O''Neil. Null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
