/*
 * Reads and writes rows of the btypechange table of customer changes and, in one method, two price
 * priority values, always on the connection DBConnection gives for DBName. Each method builds its
 * SQL text by string formatting or concatenation and runs it through SQLHelper. Text values go
 * through EscapeSqlText and id values through ToSqlNumber before they enter the SQL. The methods
 * share no fields, so they can be called in any order; what they share is the btypechange table
 * and its flag and statues columns.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {

        /// <summary>
        /// 修改商品价格优先级
        /// </summary>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon,
            string Sorton, string DBName)
        {
            // All four arguments must be non-empty, or the method returns false without touching
            // the database. Sort and Sorton must parse as int, or int.Parse throws.
            if (!(string.IsNullOrEmpty(Sort) || string.IsNullOrEmpty(Pricekey) || string.IsNullOrEmpty(Sorton)
                || string.IsNullOrEmpty(Pricekeyon)))
            {
                // Sort is moved down by 9999 and Sorton up by 9999. For example, Sort "5" becomes
                // -9994 and Sorton "6" becomes 10005. The two formatted statements are joined into
                // one batch.
                string sql = string.Format(PriceSystemOp("AdvanceItemType", "AdvanceItemType"), int.Parse(Sort) - 9999, EscapeSqlText(Pricekey));

                sql += string.Format(PriceSystemOp("AdvanceItemType", "AdvanceItemType"), int.Parse(Sorton) + 9999, EscapeSqlText(Pricekeyon));

                // Returns true when ExecuteNonQuery reports more than zero affected rows for the
                // batch.
                if (SQLHelper.ExecuteNonQuery(DBConnection.ProvideConnection(DBName), sql) > 0)
                    return true;
                else
                    return false;
            }
            return false;
        }
        /// <summary>
        /// 修改信息审核
        /// </summary>
        public override System.Data.DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable dt = new DataTable();
            String wherestr = String.Empty;
            StringBuilder strSql = new StringBuilder();


            // Each filter adds a clause that begins with " and". The clauses are appended after
            // the base predicate in the WHERE text. Empty or null arguments add nothing.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                wherestr = string.Format("{0} and l.uploadloginid like '%{1}%' ", wherestr, EscapeSqlText(uploadliginid));
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // Only "2", after trimming, selects flag=0. Any other non-empty value, such as "1"
                // or "x", selects flag=1.
                if (shnehezt.Trim() == "2")
                {
                    wherestr += " and l.flag=0 ";
                }
                else
                {
                    wherestr += " and l.flag=1 ";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // Same mapping for statues: "2" gives statues=0, and any other non-empty value
                // gives statues=1.
                if (uploadzt.Trim() == "2")
                {
                    wherestr += " and l.statues=0 ";
                }
                else
                {
                    wherestr += " and l.statues=1 ";
                }
            }

            if (!string.IsNullOrEmpty(loginUser))
            {
                wherestr = string.Format("{0} and l.loginuser like '%{1}%' ", wherestr, EscapeSqlText(loginUser));
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                // The dates go into the SQL as quoted text, and both bounds are inclusive.
                wherestr = string.Format("{0} and l.uploadtime >='{1}' ", wherestr, EscapeSqlText(stardate));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                wherestr = string.Format("{0} and l.uploadtime <='{1}' ", wherestr, EscapeSqlText(enddate));
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                wherestr = string.Format("{0} and l.btypeid like '%{1}%' ", wherestr, EscapeSqlText(customerId));
            }

            strSql.Append("select l.id as lid,l.btypeid,l.loginuser,l.uploadloginid ,l.uploadusername,l.uploadtime,l.checkrestime,l.flag,l.oldname,l.oldtype,l.oldperson,l.oldphone,l.oldtel,l.oldaddress,l.newname,l.newtype,l.newperson,l.newphone,l.newtel,l.newaddress,l.uploadremarks,l.checkremarks,l.statues from btypechange l  ");


            // "l.id>0" is a base predicate, so every filter can start with "and". With no filters,
            // all rows with a positive id are returned.
            strSql.AppendFormat("WHERE l.id>0 {0} ", wherestr);

            // Only the first table of the result set is returned.
            return SQLHelper.Query(DBConnection.ProvideConnection(DBName), strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 修改信息审核
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // A non-numeric id becomes NULL, so the condition matches no row and the method
            // returns 0.
            string sql = string.Format("delete from btypechange where id={0}", ToSqlNumber(id));
            return SQLHelper.ExecuteNonQuery(DBConnection.ProvideConnection(DBName), sql);
        }
        /// <summary>
        /// 修改信息图片对比
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            string[] Params = new string[34];
            // Builds: Exec P_btypechangeImg 'id','id','id','' — the escaped id passed three times
            // plus an empty fourth argument. The array slots that are never set stay null, and
            // string.Concat treats them as empty.
            Params[0] = "Exec P_btypechangeImg ";
            Params[1] = "'";
            Params[2] = EscapeSqlText(id);
            Params[3] = "'";
            Params[4] = ",'";
            Params[5] = EscapeSqlText(id);
            Params[6] = "'";
            Params[7] = ",'";
            Params[8] = EscapeSqlText(id);
            Params[9] = "'";
            Params[10] = ",''";
            string sql = string.Concat(Params);
            return SQLHelper.Query(DBConnection.ProvideConnection(DBName), sql).Tables[0];
        }
        /// <summary>
        /// 修改信息更新界面
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override System.Data.DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            // Joins the change row to btype through newtype to get the type name and industry
            // name. It also joins users through uploadloginid to get the uploader's name.
            strSql.Append("SELECT b.typename,p.oldtype as btypeTypeName,p.newtype as newTypeName,p.uploadloginid as uploadId,u.username as uploadUserName,p.uploadtime,b.areaName as areaclassname,p.checkremarks,p.checkrestime,p.flag as checkflag,p.statues as uploadzt ");
            // flag 0 shows as '否', and any other flag value shows as '是'. statues 1 shows as '草稿'
            // and 9 as '正常'. Any other statues value gives NULL, because the CASE has no ELSE.
            strSql.Append(" ,case  when p.flag=0 then '否' else '是' end as checkstatus  ");
            strSql.Append(" ,case when p.statues=1 then '草稿' when p.statues=9 then '正常' end as documentstatus  ");
            strSql.Append(" FROM btypechange p  left join  ");
            strSql.Append(" (select  ex.typeid,ex.typename,b.industryclassname as areaName from btype ex  left join Industry b on b.id=ex.industryclassid) as b on p.newtype=b.typeid  ");
            strSql.Append(" left join users u on u.loginId=p.uploadloginid   ");
            strSql.AppendFormat("WHERE p.id={0} ", ToSqlNumber(typeid));
            return SQLHelper.Query(DBConnection.ProvideConnection(DBName), strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 保存修改信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="newPerson"></param>
        /// <param name="newTel"></param>
        /// <param name="newPhone"></param>
        /// <param name="newAddress"></param>
        /// <param name="btypeName"></param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            string checkresTime, sql;
            DateTime dt = DateTime.Now;
            // The check time is the server's local time in the form yyyy-MM-dd HH:mm:ss.
            checkresTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            // The placeholders are out of order: {4} is newAddress, {6} is newPhone, {2} is the
            // check time and {5} is the numeric id. The update also sets flag to 1.
            sql = string.Format("update btypechange set newperson='{0}',newtel='{1}',newaddress='{4}',newphone='{6}',flag=1,checkrestime='{2}',newname='{3}' where id={5}",
               EscapeSqlText(newPerson), EscapeSqlText(newTel), checkresTime, EscapeSqlText(btypeName), EscapeSqlText(newAddress), ToSqlNumber(typeid), EscapeSqlText(newPhone));
            return SQLHelper.ExecuteNonQuery(DBConnection.ProvideConnection(DBName), sql);
        }
        /// <summary>
        /// 验证是否有修改信息
        /// </summary>
        /// <returns></returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            // The SQL is joined from these pieces: the column list, a current timestamp, the
            // escaped loginId, a second timestamp, the escaped cid and a trailing flag of 0.
            string[] Params = new string[9];
            Params[0] = "insert into btypechange(btypeid,btypname,btype,person,tel,address,loginuser,uploadloginid,uploadusername,uploadtime,flag) values (";
            DateTime aa = DateTime.Now;
            Params[1] = aa.ToString("yyyy-MM-dd HH:mm:ss");
            Params[2] = "','";
            Params[3] = EscapeSqlText(loginId);
            Params[4] = "','";
            aa = DateTime.Now;
            Params[5] = aa.ToString("yyyy-MM-dd HH:mm:ss");
            Params[6] = "','";
            Params[7] = EscapeSqlText(cid);
            Params[8] = "',0)";
            string sql = string.Concat(Params);
            // Returns true only when the statement reports at least one affected row.
            return SQLHelper.ExecuteNonQuery(DBConnection.ProvideConnection(DBName), sql) > 0;

        }

        /// <summary>
        /// Turns an id string into a SQL number literal. For example, "42" gives "42" and " 7 "
        /// gives "7", since leading and trailing spaces are allowed. Null, empty, non-numeric or
        /// out-of-range input gives the literal NULL.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "NULL";
        }
    }
}
