/*
 * Builds and runs T-SQL against the database named by DBName for trading units in BTYPELODE and
 * the RECORDLODE, BTYPELODECUS and privilege tables linked to them. It covers insert, soft delete,
 * update and paged queries. Each method joins a statement together as a string and runs it on the
 * connection from ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp(). Values placed
 * inside quoted literals go through SqlValue first. Each paged query runs twice: once wrapped in
 * count(1) to fill the ref count, then with ROW_NUMBER windowing to return one page as the first
 * table of the result set.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Caching;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL文本值中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubling each single quote lets the value sit inside a '...' literal, so O'Neil
            // becomes O''Neil; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 新增商贸型进销存往来单位
        /// </summary>
        /// <param name="lodeusercode">编码</param>
        /// <param name="lodename">名称</param>
        /// <param name="etypeid">分类</param>
        /// <param name="lodecomment">简称</param>
        /// <param name="DBName">数据库名</param>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // col and val are filled in the same order, so the Nth column name lines up with the
            // Nth value.
            StringBuilder col = new StringBuilder();//列
            StringBuilder val = new StringBuilder();//值
            // Only non-null arguments add a column; an empty string still adds the column with the
            // value ''.
            if (lodeusercode != null)
            {
                col.Append(",LODEUSERCODE");
                val.Append(",'" + SqlValue(lodeusercode) + "'");
            }
            if (lodename != null)
            {
                col.Append(",LODENAME");
                val.Append(",'" + SqlValue(lodename) + "'");
            }
            if (lodecomment != null)
            {
                col.Append(",LODECOMMENT");
                val.Append(",'" + SqlValue(lodecomment) + "'");
            }
            if (etypeid != null)
            {
                col.Append(",ETYPEID");
                val.Append(",'" + SqlValue(etypeid) + "'");
            }
            strSql.Append("INSERT INTO BTYPELODE(");
            strSql.Append("LODEID,LOSTATE,CREATOR,CREATETIME,DELETETAG,");
            // Substring(1, ...) drops the leading comma of the first optional column. If all four
            // optional arguments are null, col is empty and Substring(1, -1) throws
            // ArgumentOutOfRangeException.
            strSql.Append("" + col.ToString().Substring(1, col.ToString().Length - 1) + ")");
            strSql.Append(" VALUES (");
            // These five values match the five fixed columns above: a new GUID for LODEID, LOSTATE
            // 1, an empty CREATOR, the server's current time and DELETETAG 'F'. The trailing comma
            // is followed by the optional values.
            strSql.Append("NEWID(),1,'',GETDATE(),'F',");
            strSql.Append("" + val.ToString().Substring(1, val.ToString().Length - 1) + ")");
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteNonQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除商贸型进销存往来单位
        /// </summary>
        /// <param name="num">编码</param>
        /// <param name="DBName">数据库名</param>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table and only DELETETAG changes to 'T'.
            strSql.Append("update BTYPELODE");
            strSql.Append(" set DELETETAG='T'");
            strSql.Append(" where LODEID=( ");
            // The LODEID comes from a join with RECORDLODE, so a unit with no RECORDLODE row is
            // not matched and 0 rows are returned. Because of "=", SQL Server raises an error if
            // the subquery yields more than one row.
            strSql.Append(string.Format(@"SELECT 
                                              RECORDLODE.LODEID 
                                              FROM RECORDLODE join btypelode
                                              on recordlode.lodeid=btypelode.lodeid WHERE btypelode.LODEUSERCODE='{0}')", SqlValue(num)));
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteNonQuery(strSql.ToString());
        }

        /// <summary>
        /// 修改商贸进销存往来单位
        /// </summary>
        /// <param name="lodeusercode">编码</param>
        /// <param name="lodename">名称</param>
        /// <param name="etypeid">分类</param>
        /// <param name="lodecomment">简称</param>
        /// <param name="num">原编码</param>
        /// <param name="DBName">数据库名</param>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update BTYPELODE set ");
            // Unlike the insert, every column is always written, and a null argument sets the
            // column to SQL NULL rather than leaving it unchanged.
            if (lodeusercode != null)
            {
                strSql.Append(",LODEUSERCODE='" + SqlValue(lodeusercode) + "'");
            }
            else
            {
                strSql.Append(",LODEUSERCODE=null");
            }
            if (lodename != null)
            {
                strSql.Append(",LODENAME='" + SqlValue(lodename) + "'");
            }
            else
            {
                strSql.Append(",LODENAME=null");
            }
            if (lodecomment != null)
            {
                strSql.Append(",LODECOMMENT='" + SqlValue(lodecomment) + "'");
            }
            else
            {
                strSql.Append(",LODECOMMENT=null");
            }
            if (etypeid != null)
            {
                strSql.Append(",ETYPEID='" + SqlValue(etypeid) + "'");
            }
            else
            {
                strSql.Append(",ETYPEID=null");
            }
            // "update BTYPELODE set " has no comma, so the first comma is the one before
            // LODEUSERCODE. Removing it gives "set LODEUSERCODE=...,LODENAME=...".
            int strSqL = strSql.ToString().IndexOf(",");
            strSql.Replace(",", "", strSqL, 1);
            strSql.Append(" where LODEID=( ");
            // num finds the row by its current code, while lodeusercode may give it a new one.
            strSql.Append(string.Format(@"SELECT 
                                                   RECORDLODE.LODEID 
                                                   FROM RECORDLODE join btypelode
                                                   on recordlode.lodeid=btypelode.lodeid WHERE btypelode.LODEUSERCODE='{0}')", SqlValue(num)));

            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteNonQuery(strSql.ToString());
        }

        /// <summary>
        /// 查询商贸型进销存往来单位权限
        /// </summary>
        /// <param name="page">开始记录的索引</param>
        /// <param name="pagesize">指定要查询记录的数量</param>
        /// <param name="count">记录数</param>
        /// <param name="loginid">用户名</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // strons reads the user's per-column visibility settings. It is embedded below as
            // derived table t1.
            string strons = string.Format(@" 
                                            SELECT COLNAME,ISSHOW,STATE
                                            FROM RIGHTQUERYUSERCOL 
                                            WHERE userid='{0}'"
                                            , SqlValue(loginid));
            StringBuilder strSql = new StringBuilder();
            // Placeholders: {0} is the TOP count, {1} the escaped login id, {2} strons, and {3}
            // the number of rows to skip. The union has three parts, tagged sortnum 1 to 3. Part 1
            // holds units whose type the user has a SALE_BtypeLode privilege for, with STRVALUE
            // taken from ERPPRIVILEGE. Part 2 holds units of 'callFuncType' types not named in
            // those privileges, tagged 'A'. Part 3 adds one row per such type name, with blank
            // unit fields.
            string strFormat =
                @" SELECT TOP {0} * from ( 
                    SELECT ROW_NUMBER() OVER (ORDER BY SortNum) NumRow,* from 
		                    (
				                    select btypelode.LODECOMMENT,RECORDLODE.LODEAREA,(SELECT TOP 1 RECORDLODEDEFINE.DEFINENAME FROM RECORDLODEDEFINE WHERE RECORDLODEDEFINE.lodeid = RECORDLODE.lodeid) LODEDEFINENAME,
							                     (SELECT RECORDLODEDEFINE.DEFINEUSERCODE FROM RECORDLODEDEFINE WHERE RECORDLODEDEFINE.lodeid = RECORDLODE.lodeid and DEFINEID=(
															 SELECT top 1 definedefine from claimdefine WHERE claimdefine.lodeid=recordLODE.lodeid)) DEFINEUSERCODE,
							                     (SELECT RECORDLODEDEFINE.DEFINENAME FROM RECORDLODEDEFINE WHERE RECORDLODEDEFINE.lodeid = RECORDLODE.lodeid and DEFINEID=(
															 SELECT top 1 definedefine from claimdefine WHERE claimdefine.lodeid=recordLODE.lodeid)) DEFINENAME,
							                     btypelode.LODEUSERCODE,btypelode.LODENAME,ERPPRIVILEGE.STRVALUE,1 as sortnum
							                     from RECORDLODE
							                     LEFT JOIN BTYPELODE on BTYPELODE.LODEID=RECORDLODE.LODEID
							                     , erpprivilege  where recordlode.ETYPEID in (
							                     SELECT 
							                     ERPLODEETYPE.DATACODE
							                     FROM 
							                     ERPLODEETYPE
							                     JOIN ERPPRIVILEGE B
							                     ON B.STRVALUE = ERPLODEETYPE.STRETYPENAME
							                     WHERE 
							                     ERPLODEETYPE.STRETYPECODE = 'callFuncType' and B.DataTag='SALE_BtypeLode'
							                     AND B.USERID = '{1}') and ERPPRIVILEGE.USERID = '{1}' and ERPPRIVILEGE.DataTag='SALE_BtypeLode' 
						                    union all
							                     select BTYPELODE.LODECOMMENT,b.LODEAREA,d.DEFINENAME,
							                     recordLODEDEFINE.DEFINEUSERCODE,
							                     recordLODEDEFINE.DEFINENAME,
							                     BTYPELODE.LODEUSERCODE,BTYPELODE.LODENAME,
							                     'A' STRVALUE, 2 as sortnum
							                     from BTYPELODE
							                     LEFT JOIN ERPLODEETYPE ON ERPLODEETYPE.DATACODE=BTYPELODE.ETYPEID
							                     LEFT JOIN RECORDLODE B ON B.LODEID=BTYPELODE.LODEID
							                     LEFT JOIN RECORDLODEDEFINE ON recordLODEDEFINE.lodeid=b.lodeid and recordLODEDEFINE.DEFINEID=(
							                     SELECT top 1 definedefine from claimdefine WHERE claimdefine.lodeid=b.lodeid)
							                     LEFT JOIN RECORDLODEDEFINE d ON d.lodeid=b.lodeid and d.DEFINEID=(
							                     SELECT top 1 definedefine from claimdefine WHERE claimdefine.lodeid=b.lodeid)
							                     WHERE ERPLODEETYPE.STRETYPECODE = 'callFuncType' and ERPLODEETYPE.STRETYPENAME not in(
							                     SELECT STRVALUE FROM ERPPRIVILEGE WHERE userid = '{1}' and ERPPRIVILEGE.DataTag='SALE_BtypeLode')
							                    union all
							                    select ERPLODEETYPE.STRETYPENAME,'' LODEAREA,'' DEFINENAME,'' DEFINEUSERCODE,'' DEFINENAME,'' LODEUSERCODE,'' LODENAME, 
                                                'A' STRVALUE,3 as sortnum
                                                from ERPLODEETYPE
                                                WHERE ERPLODEETYPE.STRETYPECODE = 'callFuncType' and ERPLODEETYPE.STRETYPENAME not in(
							                    SELECT STRVALUE FROM ERPPRIVILEGE WHERE userid = '{1}' and ERPPRIVILEGE.DataTag='SALE_BtypeLode' )
				                    ) T 
				                    left join ({2}) t1 on (STRVALUE=t1.COLNAME)
				                    where T1.COLNAME is null or ISSHOW='T'
		                    ) A WHERE  NumRow >{3} ORDER BY NumRow "
                                                ;
            // The count reuses the same text with TOP 100 PERCENT and skip 0, so it counts every
            // row the t1 filter keeps. A row is kept when no RIGHTQUERYUSERCOL entry matches its
            // STRVALUE, or when the match has ISSHOW='T'.
            count = Convert.ToInt32(ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteScalar("Select count(1) from (" +
                                       string.Format(strFormat, "100 PERCENT", SqlValue(loginid), strons, 0) + ") as T"));
            // page is a row offset, not a page number: page=20, pagesize=10 returns NumRow 21 to
            // 30. Rows are numbered by SortNum only, so the order within one part is not fixed.
            strSql.Append(string.Format(strFormat, pagesize, SqlValue(loginid), strons, page));
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteDataSet(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 查询往来单位(根据分类查询)
        /// </summary>
        /// <param name="page">开始记录的索引</param>
        /// <param name="pagesize">指定要查询记录的数量</param>
        /// <param name="count">记录数</param>
        /// <param name="strWhere">Where字符串</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is inserted as raw SQL without SqlValue, so the caller supplies a complete
            // condition with its own quoting. The LODEUSERCODE<>'' test also excludes NULL codes.
            string strCheck = string.Format("select * from btypelode j left join RECORDLODE r on r.lodeid=j.lodeid WHERE LODEUSERCODE<>'' and {0}", strWhere);
            // The count uses the same filter as the page query, so count is the total across all
            // pages.
            count = Convert.ToInt32(ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteScalar("Select count(1) from (" + strCheck +
                                       ") as T"));

            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by LODEID descending, and page is a zero-based offset. For
            // example, page=0, pagesize=20 gives num between 1 and 20, and page=20 gives 21 to 40.
            strSql.Append(
                string.Format(@"select * from (SELECT ROW_NUMBER() OVER (ORDER BY LODEID DESC) as num,* FROM 
                               (select * from btypelode j left join RECORDLODE r on r.lodeid=j.lodeid) as m 
                               WHERE m.LODEUSERCODE<>'' and {0})as a where num between {1} and {2}"
                                                , strWhere, (page + 1), (page + pagesize)));
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteDataSet(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 查询客户
        /// </summary>
        /// <param name="strWhere">Where查询</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Here strWhere holds a LODEID value, not a condition, so it is escaped and quoted.
            // Rows marked DATATAG 'DEL' are skipped.
            strSql.Append(string.Format(@"SELECT DATACODE,ETYPEID,LODEID FROM BTYPELODECUS where BTYPELODECUS.DATATAG<>'DEL' and LODEID='{0}'", SqlValue(strWhere)));
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteDataSet(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 根据往来单位查询客户分类
        /// </summary>
        /// <param name="page">开始记录的索引</param>
        /// <param name="pagesize">指定要查询记录的数量</param>
        /// <param name="count">记录数</param>
        /// <param name="strWhere">Where字符串</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {

            // strWhere is again a LODEID value. The join to ERPLODEETYPE keeps only customer rows
            // whose ETYPEID equals a type's DATACODE. LABERCTYPE comes from a scalar subquery, so
            // SQL Server raises an error if claimuser has more than one row for that ETYPEID.
            string strCheck = string.Format("SELECT b.DATACODE,b.DATATAG,b.ETYPEID,b.LODEID,(select laberctype from claimuser where claimuser.etypeid = b.ETYPEID) LABERCTYPE  FROM ERPLODEETYPE a ," +
                                            "BTYPELODECUS b WHERE b.DATATAG <> 'DEL' AND b.ETYPEID = a.DATACODE AND b.LODEID = '{0}'", SqlValue(strWhere));
            // The total is counted before paging, using the same SELECT text.
            count = Convert.ToInt32(ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteScalar("Select count(1) from (" + strCheck +
                                       ") as T"));

            StringBuilder strSql = new StringBuilder();
            // The page query wraps the same SELECT and numbers rows by ETYPEID descending. It uses
            // the same offset arithmetic: rows page+1 through page+pagesize.
            strSql.Append(
                string.Format(@"select * from (SELECT ROW_NUMBER() OVER (ORDER BY ETYPEID DESC) as num,* FROM 
                               (SELECT b.DATACODE,b.DATATAG,b.ETYPEID,b.LODEID,(select laberctype from claimuser where claimuser.etypeid = b.ETYPEID) LABERCTYPE  FROM ERPLODEETYPE a ," +
                                            "BTYPELODECUS b WHERE b.DATATAG <> 'DEL' AND b.ETYPEID = a.DATACODE AND b.LODEID = '{0}') as m "+
                               ")as a where num between {1} and {2}"
                                                , SqlValue(strWhere), (page + 1), (page + pagesize)));
            // Only the first table of the returned DataSet is used.
            return ConnectionStringFactory.GetInstance(DBName).DBOpenCommonApp().ExecuteDataSet(strSql.ToString()).Tables[0];
        }
    }
}
