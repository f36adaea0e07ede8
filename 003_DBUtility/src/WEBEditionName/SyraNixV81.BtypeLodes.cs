/*
 * Builds and runs ad-hoc SQL for the t_baseLode trading-partner table against whichever database
 * DBName names, through the static DbHelperSQL helper. The insert, update and delete methods put
 * their SQL text together from strings, doubling single quotes in each value they embed. The list
 * methods take WHERE fragments or a table name from the caller and splice them into the SQL
 * unchanged. The paged readers first set the ref count with a separate COUNT query, then fetch one
 * page. They skip rows with "top N ... not in (select top M ...)", where the page argument is the
 * number of rows to skip.
 */
using System;
using System.Data;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 食评V8数据库。
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 往来单位

        #region 往来单位_新增
        /// <summary>
        /// 往来单位
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            #region SQL
            // The column list and value list are built in step, so each appended column lines up
            // with its value in the same position.
            StringBuilder strSql = new StringBuilder();
            //往来单位编号
            StringBuilder strField = new StringBuilder();
            StringBuilder strValue = new StringBuilder();
            // A null argument leaves its column out of the insert, so the table default applies.
            // An empty string is still inserted as ''.
            if (lodeusercode != null)
            {
                strField.Append("lodeusercode,");
                // Doubling each single quote keeps the value inside its '...' literal, so O'Brien
                // becomes 'O''Brien'.
                strValue.Append("'" + lodeusercode.Replace("'", "''") + "',");
            }
            if (lodename != null)
            {
                strField.Append("lodename,");
                strValue.Append("'" + lodename.Replace("'", "''") + "',");
            }
            if (lodecomment != null)
            {
                strField.Append("lodecomment,");
                strValue.Append("'" + lodecomment.Replace("'", "''") + "',");
            }
            if (etypeid != null)
            {
                strField.Append("etypeid,");
                strValue.Append("'" + etypeid.Replace("'", "''") + "',");
            }
            strSql.Append(" insert into t_baseLode(state,");
            // Remove drops the trailing comma from the last appended field. If all four arguments
            // are null, strField is empty, and Remove(-1) throws ArgumentOutOfRangeException. At
            // least one field must therefore be non-null.
            strSql.Append(strField.ToString().Remove(strField.Length - 1));
            strSql.Append(")");
            // The literal 0 is paired with the state column that heads the field list, so every
            // new row starts with state 0.
            strSql.Append(" values (0,");
            strSql.Append(strValue.ToString().Remove(strValue.Length - 1));
            strSql.Append(" ) ");
            #endregion

            return DbHelperSQL.ExecuteSql_Scalar(DBName, strSql.ToString());
        }
        #endregion

        #region 往来单位 删除
        /// <summary>
        /// 删除往来单位
        /// </summary>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            #region sql
            StringBuilder strSql = new StringBuilder();

            // A null num is concatenated as nothing, which leaves the comparison as =''.
            // ISNULL(Num,0) makes rows with a NULL Num compare as 0.
            string safeNum = num == null ? null : num.Replace("'", "''");
            // One batch deletes the matching rows from both t_baseLode and t_baseLodeF using the
            // same key. The two statements are separated by a semicolon and a newline.
            strSql.Append("delete from t_baseLode where isnull (Num,0)='" + safeNum + "';\r\ndelete from t_baseLodeF where isnull (Num,0)='" + safeNum + "'");

            #endregion
            return DbHelperSQL.ExecuteSql_Scalar(DBName, strSql.ToString());
        }
        #endregion

        #region 往来单位 修改
        /// <summary>
        /// 修改往来单位
        /// </summary>
        /// <param name="lodeusercode"></param>
        /// <param name="lodename"></param>
        /// <param name="etypeid"></param>
        /// <param name="lodecomment"></param>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            #region SQL
            // For a null argument a column is assigned to itself, so it keeps its value. This also
            // guarantees that all four SET clauses are present.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update t_baseLode set ");
            if (lodeusercode != null)
            {
                strSql.Append(" lodeusercode='" + lodeusercode.Replace("'", "''") + "',");
            }
            else
            {
                strSql.Append(" lodeusercode = lodeusercode,");
            }
            if (lodename != null)
            {
                strSql.Append(" lodename='" + lodename.Replace("'", "''") + "',");
            }
            else
            {
                strSql.Append(" lodename = lodename,");
            }
            if (lodecomment != null)
            {
                strSql.Append(" lodecomment='" + lodecomment.Replace("'", "''") + "',");
            }
            else
            {
                strSql.Append(" lodecomment = lodecomment,");
            }
            if (etypeid != null)
            {
                strSql.Append(" etypeid='" + etypeid.Replace("'", "''") + "',");
            }
            else
            {
                strSql.Append(" etypeid = etypeid,");
            }

            // The etypeid clause is always appended last and always ends with a comma, and the
            // WHERE part is not yet added. The last comma is therefore that trailing one, even if
            // a value itself contains commas.
            int lastComma = strSql.ToString().LastIndexOf(",");
            strSql.Remove(lastComma, 1);

            // A null num has the same effect here as in DeleteBtypeLode: the WHERE compares
            // against ''.
            string safeNum = num == null ? null : num.Replace("'", "''");
            strSql.Append(" where ISNULL(Num,0)='" + safeNum + "'");
            #endregion

            return DbHelperSQL.ExecuteSql_Scalar(DBName, strSql.ToString());
        }
        #endregion

        #region 往来单位_获取当前用户下级往来单位
        /// <summary>
        /// 获取往来单位
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            #region SQL
            // loginid is inserted as a table or view name. A row counts only if its EntityID
            // appears there with IsExist=1, never with IsExist=0, and its state is 0 or NULL.
            string strCount = string.Format(@"select count(*) from t_baseLode L where L.EntityID in (select EntityID from {0} where IsExist=1 ) and L.EntityID not in (select EntityID from {0} where IsExist=0 ) and isnull(L.state,0)=0 ", loginid);
            // count is set before the page query runs, so the caller gets the total even if the
            // page comes back empty.
            count = Convert.ToInt32(DbHelperSQL.ExecuteScalar(DBName, strCount));

            StringBuilder strSql = new StringBuilder();
            // HasC is 0 only when the joined value is exactly 0. A NULL HasC, for example when no
            // t_users row matches, falls to the else branch and gives 1.
            strSql.Append("select top " + pagesize + " L.Entityid,UserId ,case when HasC=0 then 0 else 1 end  as HasC,MaxLevel,Num, lodename, Lodeusercode, etypeid, lodecomment, state,L.remark,linkman ");
            // A NULL paystate or outlimit comes back as 0, so callers see a number in these
            // columns.
            strSql.Append(" ,isnull(paystate,0) as paystate ,isnull(outlimit,0) as outlimit ");
            strSql.Append(" from t_baseLode L left join t_users U on  U.EntityID=L.EntityID ");
            strSql.Append(" where  L.EntityID in (select EntityID from " + loginid + " where IsExist=1 ) and L.EntityID not in (select EntityID from " + loginid + " where IsExist=0 ) ");
            strSql.Append(" and isnull(L.state,0)=0 ");
            // The inner query repeats the outer filters and the Num desc order, so the skipped
            // rows are the first ones of the outer ordering. For example, page=20 and pagesize=10
            // return the 21st to 30th rows.
            strSql.Append(" and L.Entityid not in (select top " + page + " L.Entityid from t_baseLode L left join t_users U on  U.EntityID=L.EntityID ");
            strSql.Append(" where  L.EntityID in (select EntityID from " + loginid + " where IsExist=1 ) and L.EntityID not in (select EntityID from " + loginid + " where IsExist=0 ) ");
            strSql.Append(" and isnull(L.state,0)=0 ");
            strSql.Append(" order by L.Num desc) ");
            strSql.Append(" order by L.Num desc ");

            #endregion 

            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }

        #endregion

        #region 往来单位 通过销售员获取往来单位
        /// <summary>
        /// 获取往来单位
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            #region SQL
            // strWhere goes inside IN (...), so it must be a list of EntityIDs or a subquery that
            // yields them. Unlike GetBelratorUserRight, this count does not filter on state.
            string strCount = string.Format(@"select count(*) from t_baseLode L where L.EntityID in ({0}) ", strWhere);
            count = Convert.ToInt32(DbHelperSQL.ExecuteScalar(DBName, strCount));

            StringBuilder strSql = new StringBuilder();
            // This call passes string.Format no arguments, so the text is used as built. The outer
            // query and the inner skip query filter with the same strWhere and both order by
            // lodecomment desc, so page again counts rows to skip.
            strSql.Append(string.Format(@"select top " + pagesize + @" L.Entityid,UserId ,case when HasC=0 then 0 else 1 end  as HasC,MaxLevel,Num, lodename, Lodeusercode, etypeid, lodecomment, state,L.remark,linkman
                ,isnull(paystate,0) as paystate
 from t_baseLode L
left join t_users U on  U.EntityID=L.EntityID
where  L.EntityID  in (" + strWhere + @")
and L.Entityid not in 
(    
select top " + page + @" p.Entityid from t_baseLode p 
left join (select distinct parentid from t_baseLode) l on l.parentid=p.Num
left join t_users U on  U.EntityID=P.EntityID
where  P.EntityID in (" + strWhere + ") order by lodecomment desc) order by lodecomment desc "));

            #endregion
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        #endregion

        #region 往来单位 通过【员工名称】查询往来单位
        /// <summary>
        /// 获取往来单位
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            #region SQL
            StringBuilder strSql = new StringBuilder();
            // strWhere is placed directly after "from t_Baselode b", so it supplies any joins and
            // the WHERE clause. distinct removes duplicate rows that those joins may produce.
            strSql.Append(string.Format(@"select distinct b.Num,b.Lodeusercode,b.lodename
,b.LinkMobilePhone,b.Address,b.outlimit,b.paystate 
from t_Baselode b
{0}", strWhere));
            #endregion

            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        #endregion

        #region 往来单位 获取跟进管理
        /// <summary>
        /// 获取往来单位
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="strWhere"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            #region SQL
             // The count joins b and L the same way as the page query, so a strWhere that refers
             // to those aliases works in both.
             string strCount = string.Format(@"   select count(id) from t_baselodecus
            left join t_baseLode b on b.Num=t_baselodecus.baseLodenum

            left join t_buser L on L.Num=t_baselodecus.userlinkname {0}", strWhere);

            // strWhere must start with a WHERE clause, because the page query below appends "and
            // t_baselodecus.id not in ..." straight after it.
            count = Convert.ToInt32(DbHelperSQL.ExecuteScalar(DBName, strCount)); 

            StringBuilder strSql = new StringBuilder();
            // processnum is the highest num in t_process and is the same on every row. saletimes
            // and demandcount count distinct demandid values in t_demand for this partner. The
            // partner is matched on baselodenum, or on customernum when baselodenum is ''.
            // demandcount leaves out demandid values that are NULL or 0.
            strSql.Append(string.Format(@"select top " + pagesize + @" t_baselodecus.id, lodename,lastdate,userlinkname,linktel
            ,b.Num,b.Lodeusercode,b.AreaName,t_baselodecus.user_num2,t_baselodecus.demandnum,(select top 1 num from t_process order by num desc ) processnum
"+
            //销售
          @",Users 
,  
(
select count(*) from (select distinct(demandid) as salenum from t_demand
where case when baselodenum='' then customernum else baselodenum end=t_baselodecus.baselodenum
) as a

)as saletimes

,(
select count(b.ssum1) from t_sale l
left join
(
select sum(csum1) - csum1 ssum1,len(
(
select distinct salenum from t_saleProcess p where p.processnum=a.processnum
)
)
/12 as danhao from t_saledetails as a
group by salenum,processnum ,csum1
) as b
on b.processnum=l.num
left join t_demand D on D.Num=l.demandid
where isnull(ssum1,0)=0 and auditor=b.danhao
and

(
case when baselodenum='' then customernum else baselodenum end
)


=t_baselodecus.baselodenum
)
 as salecount


,(
select count(b.ssum1) from t_sale l
left join
(
select sum(csum1) - csum1 ssum1,len(
(
select distinct salenum from t_saleProcess p where p.processnum=a.processnum
)
)
/12 as danhao from t_saledetails as a
group by salenum,processnum ,csum1
) as b
on b.processnum=l.num
left join t_demand D on D.Num=l.demandid
where isnull(ssum1,0)!=0 and auditor=b.danhao
and

(
case when baselodenum='' then customernum else baselodenum end
)

=t_baselodecus.baselodenum
)

 as backsalecount
,
(
select count(*) from (select distinct(demandid) as salenum from t_demand
where case when baselodenum='' then customernum else baselodenum end=t_baselodecus.baselodenum
and isnull(demandid,0)!=0
) as a

)
 as demandcount,b.Address,b.outlimit
from t_baselodecus
left join t_users U on U.EntityID=t_baselodecus.userlinkname
left join t_baseLode B on B.Num=t_baselodecus.baseLodenum
left join t_users U3 on U3.EntityID=b.EntityID
left join t_buser L on L.Num=t_baselodecus.userlinkname


"
+strWhere+@"

and t_baselodecus.id not in (select top " + page + @" id from t_baselodecus
left join t_baseLode b on b.Num=t_baselodecus.baseLodenum

left join t_buser L on L.Num=t_baselodecus.userlinkname

            
            "
+strWhere+
" order by lastdate DESC)  order by lastdate DESC"));

            #endregion

            // Rows come back ordered by lastdate desc. The skip subquery uses the same joins,
            // strWhere and order, so page counts rows to skip.
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        #endregion 

        #endregion
    }
}
