/*
 * Builds T-SQL text and runs it through DbHelperSQLP against the database named by DBName. It
 * works on group tables named after an id plus "_Group", on the Fast_Commodities list, on
 * User_Rights rows and on login lookups. Quoted literal values pass through SqlText and table or
 * column names through QuoteName. Statements that change data go to ExecuteSqlTranZOrZ, and the
 * methods return its integer result or compare it with zero. Reads go to Query and use the first
 * table of its result, and no state is kept between calls.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 添加指定品种组合的品牌
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            #region
            string comTypeBid = commodityBtypeid;
            // commodityBtypeid is a '|'-separated list of entries, each starting with a column tag
            // and then a comma, so "h3,x|h26,y" gives the tags h3 and h26. An entry without a
            // comma makes IndexOf return -1, and Substring then throws.
            string[] temTypeBStr = comTypeBid.Split('|');
            string sql = "";
            // sql collects the column list for a select over the group table. sql4first starts
            // with ptypeid as a quoted literal instead of a column, and it later ends with an
            // isEnable expression and its own FROM clause.
            string sql4first = "";
            sql += "ptypeid";
            sql4first += "'" + SqlText(ptypeid) + "'";
            for (int i = 0; i < temTypeBStr.Length; i++)
            {
                string num = temTypeBStr[i];
                string tag = num.Substring(0, num.IndexOf(','));
                if (tag == "h26")
                {
                    // Tag h26 always gets this fixed expression, whatever its position in the
                    // list.
                    sql += string.Format(",(case when h26=1 then {0} else 0 end) as h26", 1);
                    sql4first += string.Format(",(case when h26=1 then {0} else 0 end) as h26", 1);
                }
                else if (i == 0)
                {
                    sql += string.Format(",(case {0} when null then 0 else 1 end) as {0}", QuoteName(tag));
                    sql4first += string.Format(",(case {0} when null then 0 else 1 end) as {0}", QuoteName(tag));
                }
                else
                {
                    sql += string.Format(",(case {0} when null then 0 else {0} end) as {0}", QuoteName(tag));
                    sql4first += string.Format(",(case {0} when null then 0 else {0} end) as {0}", QuoteName(tag));
                }
            }
            sql4first += string.Format(",(case isEnable when null then 0 else 1 end) as isEnable from {0}", QuoteName(ptypeid + "_GROUP"));
            string sqlAll = string.Format("select {0} from {1}", sql, QuoteName(ptypeid + "_Group"));
            string sqlAllTwo = string.Format("select {0}", sql4first);
            // The two selects run as separate calls. The first result is discarded, and only the
            // second one's count decides the return value, which is true when it is above zero.
            DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, sqlAll);
            return DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, sqlAllTwo) > 0;
            #endregion
        }
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Returns every Fast_Commodities row in ascending fIndex order.
            sqlstr.Append("select * from Fast_Commodities order by fIndex ASC");
            return DbHelperSQLP.Query(DBName, sqlstr.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除分类品牌对应表
        /// </summary>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            #region
            // typeid is prefixed with "h" to form the column name, so typeid "26" targets column
            // h26. Rows where that column equals '1' are deleted from the table named ptypeId plus
            // "_Group", and true means at least one reported row.
            string sql = string.Concat("DELETE  FROM ", QuoteName(ptypeId + "_Group"), "    WHERE  ", QuoteName("h" + typeid), "='1'");
            return DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, sql) > 0;
            #endregion
        }
        /// <summary>
        /// 删除采集表
        /// </summary>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder sqlstr = new StringBuilder();
            // Removes the Fast_Commodities rows whose fIndex matches nub and returns
            // ExecuteSqlTranZOrZ's integer as is.
            sqlstr.Append(string.Concat("delete from Fast_Commodities where fIndex='", SqlText(nub), "'"));
            return DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, sqlstr.ToString());
        }
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // LoginID is escaped once here and reused in every statement of the batch below.
            LoginID = SqlText(LoginID);
            // Each delete ends in a space and is appended without a semicolon, so the whole text
            // runs as one batch in a single call. T-SQL accepts statements separated only by
            // whitespace. Once the first delete for a given Num has run, later deletes for the
            // same Num find nothing more to remove.
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=22679 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=75 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=75 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=15975 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=15975 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));
            strSql.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and  Num=16124 "));

            // str refers to the same builder as strSql, so this text joins the batch that is
            // executed below.
            StringBuilder str = strSql;
            str.Append(string.Concat("delete from User_Rights where LoginID='", LoginID, "' and Num='64420' delete from User_Rights where LoginID='", LoginID, "' and  Num=22679 "));

            return DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, strSql.ToString());
        }


        /// <summary>
        /// 验证预制用户名是否存在
        /// </summary>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            LoginID = SqlText(LoginID);
            // Only login rows with powercontrol=1 are counted, so a LoginID that exists with
            // another powercontrol value yields 0.
            strSql.Append("select count(1) as cnt from login where LoginID='" + LoginID + "' and powercontrol=1 ");
            // An aggregate count with no GROUP BY returns exactly one row, so Rows[0] is always
            // present.
            return Convert.ToInt32(DbHelperSQLP.Query(DBName, strSql.ToString()).Tables[0].Rows[0]["cnt"]);
        }

        /// <summary>
        /// 联网验证规则修改状态
        /// </summary>
        /// <param name="loginsetOrIsStop">修改条件 stop/其他</param>
        /// <param name="OperationType">修改类型Add/MOdify</param>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID,
            string OperationType, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            LoginID = SqlText(LoginID);
            // "MOdify", matched with exact case, deletes a User_Rights row, and "Add" inserts one.
            // A loginsetOrIsStop of "stop" selects Num 64420 in both branches. Any other value
            // selects 64519 for the delete and 64629 for the insert.
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "MOdify")
                {
                    if (loginsetOrIsStop == "stop")
                    {
                        strSql.Append("delete from User_Rights where LoginID='" + LoginID + "' and  Num=64420 ");
                    }
                    else
                    {
                        strSql.Append("delete from User_Rights where LoginID='" + LoginID + "' and  Num=64519 ");
                    }
                }
            }
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType == "Add")
                {
                    if (loginsetOrIsStop == "stop")
                    {
                        strSql.Append("insert into User_Rights (LoginID,Num)values ('" + LoginID + "',64420)");
                    }
                    else
                    {
                        strSql.Append("insert into User_Rights (LoginID ,Num)values ('" + LoginID + "',64629)");
                    }
                }
            }

            // When OperationType is null, empty or neither exact value, strSql stays empty and an
            // empty batch is passed to ExecuteSqlTranZOrZ.
            return DbHelperSQLP.ExecuteSqlTranZOrZ(DBName, strSql.ToString());
        }

        private static string QuoteName(string name)
        {
            // Wraps name in square brackets and doubles every ']' inside it, so "a]b" becomes
            // "[a]]b]". A name containing brackets therefore stays one identifier in the generated
            // SQL.
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
