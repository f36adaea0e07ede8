/*
 * Runs SQL text, taken from StringTable by number, against the database chosen by DBName for bill
 * gifts and exchange goods. InsertGift reads the rows of a bill, looks up each member's points and
 * card record, and builds a batch of insert statements that it runs in one ExecuteSql call. The
 * paged SavePromoGive first calls exists. When card IDs are given, it then calls the private
 * overload, which turns matching goods rows into inserts, before reading a total count and one
 * page. SetPtypeqty and delPromoPtype_List each run one statement and report whether any row
 * changed. Text values pass through EscapeSql before being formatted into SQL.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Model;
using Support;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
            
            /// <summary>
            /// --▲优惠赠送单据,根据单据编号获取客户积分赠送到会员卡
            /// 将新老积分信息记录在积分记录表中
            /// </summary>
            /// <param name="BillNumberID">单据编号</param>
            /// <param name="DBName">数据库名</param>
            /// <returns>执行影响的行数</returns>
            public int InsertGift(string BillNumberID, string DBName)
            {
                string sql = string.Format(StringTable.GetString(1035196), EscapeSql(BillNumberID), StringTable.GetString(22679));
                DataTable dt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
                // These are declared outside the loop, so jfCount and tzrq keep the previous
                // member's values when a member's points lookup returns no rows.
                string sumvipzf = string.Empty;
                string vipID = string.Empty;
                string jfCount = string.Empty;
                string tzrq = string.Empty;
                // When the bill has no rows, sql is never cleared, so the final ExecuteSql
                // receives this lookup query text itself.
                if (dt.Rows.Count > 0)
                {
                    // Cleared so that it can collect the insert statements appended on each pass
                    // of the loop.
                    sql = string.Empty;
                    int i = 0;
                    while (i < dt.Rows.Count)
                    {
                        sumvipzf = EscapeSql(Convert.ToString(dt.Rows[i][StringTable.GetString(1035289)]));
                        vipID = EscapeSql(Convert.ToString(dt.Rows[i][StringTable.GetString(1013724)]));
                        // The member lookup is concatenated from five pieces, with the already
                        // escaped member ID and amount placed between fixed fragments.
                        string[] infoa = new string[5];
                        infoa[0] = StringTable.GetString(1013739);
                        infoa[1] = vipID;
                        infoa[2] = StringTable.GetString(1013957);
                        infoa[3] = sumvipzf;
                        infoa[4] = StringTable.GetString(3626);
                        string vipsql = string.Concat(infoa);
                        DataTable vipNameJfdt = DbHelperSQL.getDataBase(DBName).Query(vipsql).Tables[0];
                        if (vipNameJfdt.Rows.Count > 0)
                        {
                            jfCount = EscapeSql(Convert.ToString(vipNameJfdt.Rows[0][StringTable.GetString(236874)]));
                            tzrq = EscapeSql(Convert.ToString(vipNameJfdt.Rows[0][StringTable.GetString(29112)]));
                        }
                        string vipdtsql = string.Format(StringTable.GetString(1035298), vipID, StringTable.GetString(75));
                        DataTable vipdt = DbHelperSQL.getDataBase(DBName).Query(vipdtsql).Tables[0];
                        // A member with no card row gets no insert statement. The i++ before
                        // continue is needed, or the loop would never end.
                        if (vipdt.Rows.Count == 0)
                        {
                            i++;
                            continue;
                        }
                        string tempstr = sql;
                        string insertsql = StringTable.GetString(278100);
                        // DateTime.Now is formatted by string.Format using the current culture,
                        // and the last slot is an empty string.
                        object[] info = new object[9];
                        info[0] = EscapeSql(BillNumberID);
                        info[1] = vipID;
                        info[2] = EscapeSql(Convert.ToString(vipdt.Rows[0][StringTable.GetString(1035452)]));
                        info[3] = EscapeSql(Convert.ToString(vipdt.Rows[0][StringTable.GetString(1035471)]));
                        info[4] = EscapeSql(Convert.ToString(dt.Rows[i][StringTable.GetString(1035490)]));
                        info[5] = jfCount;
                        info[6] = tzrq;
                        info[7] = DateTime.Now;
                        info[8] = "";
                        sql = tempstr + string.Format(insertsql, info);
                        i++;
                    }
                }
                // If every member was skipped, an empty string is passed here. Otherwise all
                // collected inserts run in one call.
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
            }



            /// <summary>
            /// --▲创建存放换购兑换商品的表，表已存在时直接返回
            /// </summary>
            /// <param name="DBName">数据库名</param>
            /// <returns></returns>
            public bool CreatePromoPtype_List(string DBName)
            {
            StringBuilder sql = new StringBuilder();
            string tableName = StringTable.GetString(280111);
            // When the scalar result equals the fixed marker string, nothing is created and true
            // is returned at once.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(tableName)) == StringTable.GetString(12982))
            {
                return true;
            }
            sql = new StringBuilder();
            // Twelve fragments are joined with no separator into one statement.
            sql.Append(StringTable.GetString(280232));
            sql.Append(StringTable.GetString(239420));
            sql.Append(StringTable.GetString(239507));
            sql.Append(StringTable.GetString(253581));
            sql.Append(StringTable.GetString(253662));
            sql.Append(StringTable.GetString(253745));
            sql.Append(StringTable.GetString(253832));
            sql.Append(StringTable.GetString(253917));
            sql.Append(StringTable.GetString(254004));
            sql.Append(StringTable.GetString(254091));
            sql.Append(StringTable.GetString(254172));
            sql.Append(StringTable.GetString(254249));

            int pl = DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sql.ToString());
            // Returns true whether or not rows were affected. Exceptions from ExecuteNonQuery are
            // not caught here.
            return true;

            }



            /// <summary>
            /// --▲优惠操作弹出换购兑换数据
            /// </summary>
            /// <param name="btypeid">卡Id</param>
            /// <param name="billNid">优惠赠送单据ID</param>
            /// <returns>true 成功   false 失败</returns>
            public bool SavePromoGive(string btypeid, string billNid ,string DBName)
            {
                try
                {
                    // Each comma-separated item must contain a single quote, and only the text
                    // before the first quote is used. For example, "A01'x" yields "A01". An item
                    // with no quote makes Substring throw, and the catch below turns that into
                    // false.
                    string[] btypeids = btypeid.Split(',');
                    string ptype_Ids = string.Empty;//商品ID序列
                    string sql;

                    for (int i = 0; i < btypeids.Length; i++)
                    {

                        string ptypeId = btypeids[i].Substring(0, btypeids[i].IndexOf('\''));

                        //判断优惠卡所属商品类别
                        if (ptypeId == StringTable.GetString(28256))
                        {
                            ptype_Ids = ptype_Ids + string.Format(StringTable.GetString(227301), (object)532);
                        }

                        else if (i == 0)
                        {
                            ptype_Ids = ptype_Ids + string.Format(StringTable.GetString(1008603), EscapeSql(ptypeId));
                        }

                        else
                        {
                            ptype_Ids = ptype_Ids + string.Format(StringTable.GetString(1008690), EscapeSql(ptypeId));
                        }
                    }

                    sql = string.Format(StringTable.GetString(1035507), ptype_Ids, EscapeSql(billNid));
                    DataTable dttttt = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[0];
                    // Rows.Count is read first, so this check has effect only when rows exist.
                    if (dttttt.Rows.Count > 0 && dttttt != null)
                    {
                        //数据添加
                        string alsql = string.Empty;
                        foreach (DataRow row in dttttt.Rows)
                        {
                            string alsqlstr = alsql;
                            string insertsql = StringTable.GetString(281441);
                            object[] addinfoList = new object[9];
                            addinfoList[0] = EscapeSql(billNid);
                            // An empty or null first column is replaced by a fixed default string.
                            addinfoList[1] = EscapeSqlValue(string.IsNullOrEmpty(Convert.ToString(row[StringTable.GetString(3666)])) ? StringTable.GetString(255738) : row[StringTable.GetString(3666)]);
                            addinfoList[2] = EscapeSqlValue(row[StringTable.GetString(255747)]);
                            addinfoList[3] = EscapeSqlValue(row[StringTable.GetString(236889)]);
                            addinfoList[4] = EscapeSqlValue(row[StringTable.GetString(281703)]);
                            addinfoList[5] = EscapeSqlValue(row[StringTable.GetString(255777)]);
                            addinfoList[6] = EscapeSqlValue(row[StringTable.GetString(29095)]);
                            addinfoList[7] = EscapeSqlValue(row[StringTable.GetString(255796)]);
                            addinfoList[8] = EscapeSqlValue(row[StringTable.GetString(228740)]);
                            alsql = alsqlstr + string.Format(insertsql, addinfoList);
                        }//END_foreach
                        // All generated inserts run in a single call.
                        int n = DbHelperSQL.getDataBase(DBName).ExecuteSql(alsql);
                    }
                    // Also true when no rows matched and nothing was inserted.
                    return true;
                }
                catch
                {
                    // Any exception from splitting, querying or inserting is reported only as
                    // false.
                    return false;
                }
            }//END_SavePromoGive



            /// <summary>
            /// --▲获得换购设置明细
            /// </summary>
            /// <param name="page">当前第几页</param>
            /// <param name="count">总记录数</param>
            /// <param name="pagesize">每页显示数量</param>
            /// <returns></returns>
            public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page ,string DBName)
            {
                // exists runs on every call, before any insert or read.
                exists(DBName);

                // An empty card ID list skips the insert step and goes straight to reading.
                if(!string.IsNullOrEmpty(btypeid))
                {
                    if (!SavePromoGive(btypeid, billNid, DBName))
                    {
                        // Null is returned with count left unchanged when the insert step fails.
                        return null;
                    }
                }
                // The page query is built only from pagesize and page. billNid takes no part in
                // the count or page reads.
                string jhRow = string.Format(StringTable.GetString(760840), (object)pagesize, (object)page);

                // Convert.ToInt32 turns a null scalar into 0.
                count = Convert.ToInt32(DbHelperSQL.getDataBase(DBName).GetSingle(StringTable.GetString(884588)));

                return DbHelperSQL.getDataBase(DBName).Query(jhRow).Tables[0];
            }//END_SavePromoGive;


            /// <summary>
            /// Formats the escaped quantity text and bill number into one statement, returning true
            /// when it changes at least one row.
            /// </summary>
            public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
            {
                string sql = string.Format(StringTable.GetString(290719), EscapeSql(pqty), EscapeSql(billNumberID));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > 0;
            }



            /// <summary>
            /// --▲根据商品类型ID将此商品所对应的对象从换购商品表中删除
            /// </summary>
            /// <param name="typeid"></param>
            /// <returns></returns>
            public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
            {
                // Both values are escaped as text. The result is true only when at least one row
                // is affected.
                string sql = string.Format(StringTable.GetString(282726), EscapeSql(typeid), EscapeSql(billnumberid));
                return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql) > 0;
            }


            /// <summary>
            /// Strings are escaped, and any other value, such as a number or DBNull, is returned
            /// unchanged so that string.Format uses its own ToString. For example, 5 stays 5, while
            /// "a" becomes EscapeSql("a").
            /// </summary>
            private static object EscapeSqlValue(object value)
            {
                string text = value as string;
                return text == null ? value : EscapeSql(text);
            }



    }//END_CLASS
}//END_NAMESPACE
