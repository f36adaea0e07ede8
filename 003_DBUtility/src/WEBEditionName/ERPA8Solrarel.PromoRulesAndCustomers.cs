/*
 * Runs promotion-related SQL for bills, promotion rules and promotion customers against the
 * connection that GetDataBaseConn returns for a given database name. Each method builds its SQL
 * text by formatting caller values, run through EscapeSqlLiteral, into fixed statements or stored
 * procedure calls, then executes it once or twice through DBHelperSQLite. The paged list methods
 * run a count query first, filling the ref count, and then fetch the rows. GetPromoBtype calls
 * GetNoClient first and can stop early, and CreatePromoBtype only creates its table when the
 * catalog check finds none.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public int InsertPromotionStock(string billNumberID, string ktypeid, string DBName)
        {
            string sqlStr = string.Empty;
            string date;
            // The bill number is escaped once here and reused in both branches.
            billNumberID = EscapeSqlLiteral(billNumberID);
            // An empty ktypeid, or one equal to GetCK(), goes to the general third-party call; any
            // other value is stored through SP_BTypeInsertSoDD.
            if (string.IsNullOrEmpty(ktypeid) || ktypeid.Equals(GetCK()))
            {
                string xmlStr = billNumberID;
                // Casting the enum to char and adding "" sends a single character, not the member
                // name or its number.
                string businessType = (char)MCBXLX.GeneralBilling + "";
                // DateTime.Now.ToString() uses the current culture's format, so the text the
                // procedure receives depends on the machine's culture settings.
                date = DateTime.Now.ToString();
                sqlStr = string.Format("exec sp_CallThirdPartySystem '{0}', '', '{1}', '{2}'", xmlStr, businessType, date);
                return DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), sqlStr);
            }
            else
            {
                sqlStr = "exec SP_BTypeInsertSoDD '{0}','{1}','{2}','{3}'";
                // The four values fill the placeholders in order: bill number, escaped ktypeid,
                // the promo_out type character and the current time.
                object[] param = { billNumberID, EscapeSqlLiteral(ktypeid), (char)TableType.promo_out, DateTime.Now.ToString() };
                return DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), string.Format(sqlStr, param));
            }
        }

        /// <summary>
        /// Follows the same two paths as InsertPromotionStock, except that the deciding id is
        /// etypeid.
        /// </summary>
        public int InsertPromotionEtype(string billNumberID, string etypeid, string DBName)
        {
            string sqlStr = string.Empty;
            string date;
            billNumberID = EscapeSqlLiteral(billNumberID);
            if (string.IsNullOrEmpty(etypeid) || etypeid.Equals(GetCK()))
            {
                string xmlStr = billNumberID;
                string businessType = (char)MCBXLX.GeneralBilling + "";
                date = DateTime.Now.ToString();
                sqlStr = string.Format("exec sp_CallThirdPartySystem '{0}', '', '{1}', '{2}'", xmlStr, businessType, date);
                return DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), sqlStr);
            }
            else
            {
                sqlStr = "exec SP_BTypeInsertSoDD '{0}','{1}','{2}','{3}'";
                object[] param = { billNumberID, EscapeSqlLiteral(etypeid), (char)TableType.promo_out, DateTime.Now.ToString() };
                return DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), string.Format(sqlStr, param));
            }
        }

        public bool CreatePromoBtype(string DBName)
        {
            var sql = new StringBuilder();
            // sys.tables is the SQL Server catalog view, so this check looks for a table named
            // promo_btype in the target database.
            var sqlStr = "select count(*) from sys.tables where [name]='promo_btype'";
            if (DBHelperSQLite.Exists(GetDataBaseConn(DBName), sqlStr))//判断此用户的表里面有没有,如果没有就穿件促销客户表
            {
                // False means the table already existed and nothing was created.
                return false;
            }
            sql.Clear();
            sql.Append("CREATE TABLE [dbo].[promo_btype]");
            sql.Append("([status] [bit] NULL,");
            sql.Append("[id] [uniqueidentifier] NOT NULL,");
            sql.Append("[name] [nvarchar](100) NULL,");
            sql.Append("[effbtypeid] [uniqueidentifier] NULL,");
            sql.Append(" CONSTRAINT [PK_promo_btype] PRIMARY KEY CLUSTERED ");
            // id is a uniqueidentifier clustered primary key, so each promotion customer row needs
            // a distinct id.
            sql.Append("( [id] ASC)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]) ON [PRIMARY]");
            DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), CommandType.Text, sql.ToString());
            // Returns true after running the CREATE statement, whatever count the helper returns.
            return true;
        }

        /// <summary>
        /// 分页查询客户促销规则列表
        /// </summary>
        /// <param name="counts">返回总条数</param>
        /// <returns></returns>
        public override DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
        {
            // Each non-empty filter adds one AND clause; empty or null filters add nothing, so
            // with no filters every row of promo_list matches.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(ptypeId))
            {
                where = string.Concat(where, string.Format(" and a.ptypeid = '{0}'", EscapeSqlLiteral(ptypeId)));
            }
            // The date bounds are compared as SQL string literals, so the caller's format decides
            // how they compare. For example, ptypeId "P1" with no other filters gives where = "
            // and a.ptypeid = 'P1'".
            if (!string.IsNullOrEmpty(strDateLD))
            {
                where = string.Concat(where, string.Format(" and (a.BillDateLD >= '{0}')", EscapeSqlLiteral(strDateLD)));
            }
            if (!string.IsNullOrEmpty(endDateLD))
            {
                where = string.Concat(where, string.Format(" and (a.BillDateLD <= '{0}')", EscapeSqlLiteral(endDateLD)));
            }
            if (!string.IsNullOrEmpty(strDateCX))
            {
                where = string.Concat(where, string.Format(" and (a.BillDateCX >= '{0}')", EscapeSqlLiteral(strDateCX)));
            }
            if (!string.IsNullOrEmpty(endDateCX))
            {
                where = string.Concat(where, string.Format(" and (a.BillDateCX <= '{0}')", EscapeSqlLiteral(endDateCX)));
            }
            var sqlStr = string.Format("exec3 SelectRowNumber 'select * from promo_list where 1=1 {0} order by rule'", where, page + 1, page + pageSize);
            // The count uses the same where text as the list query, so counts reflects the
            // filtered total and not just the rows on one page.
            var countSql = string.Format("select count(*) from promo_list where 1=1 {0}", where);
            // counts is assigned before the rows are fetched.
            counts = Convert.ToInt32(DBHelperSQLite.GetScalar(GetDataBaseConn(DBName), countSql));
            return DBHelperSQLite.Query(GetDataBaseConn(DBName), sqlStr).Tables[0];
        }

        /// <summary>
        /// 删除促销规则单
        /// </summary>
        /// <param name="Id">传促销规则单ID</param>
        /// <returns>true:ok false:no</returns>
        public override bool DelPrmnotionData(string Id, string DBName)
        {
            Id = EscapeSqlLiteral(Id);
            // The five pieces are joined with no separators into a single statement, with the bill
            // date written as yyyyMMdd.
            string[] inventoryArray = new string[5];
            inventoryArray[0] = "delete,Begindate=";
            var currentDate = DateTime.Now;
            inventoryArray[1] = currentDate.ToString("yyyyMMdd");
            inventoryArray[2] = " where id = '";
            inventoryArray[3] = Id;
            inventoryArray[4] = "'";
            string sqlStr = string.Concat(inventoryArray);
            // The detail tables promo_mx, promo_tk, promo_zg, promo_gift and promo_order are
            // cleared by pid and sent in the same batch, one statement per line.
            sqlStr = sqlStr + string.Format("\r\n delete from promo_mx where pid = '{0}'", Id);
            sqlStr = sqlStr + string.Format("\r\n delete from promo_tk where pid = '{0}'", Id);
            sqlStr = sqlStr + string.Format("\r\n delete from promo_zg where pid = '{0}'", Id);
            sqlStr = sqlStr + string.Format("\r\n delete from promo_gift where pid = '{0}'", Id);
            sqlStr = sqlStr + string.Format("\r\n delete from promo_order where pid = '{0}'", Id);

            // True only when the helper reports more than zero affected rows for the whole batch.
            if (DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), sqlStr) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 供应链促销管理：根据单据code获取单据编码
        /// </summary>
        /// <param name="type">单据类型(单据类型="LD"-表示促销申请单   单据类型="CX"-表示促销规则单  单据类型="JD"-表示积分规则)  </param>
        public override DataTable GetMaxBIllcode(string type, string DBName)
        {
            // The type code, such as "LD", "CX" or "JD", is the only argument passed to
            // SelectBillNumberID, and the first result table is returned.
            var sqlStr = "exec SelectBillNumberID '" + EscapeSqlLiteral(type) + "'";
            return DBHelperSQLite.Query(GetDataBaseConn(DBName), sqlStr).Tables[0];
        }

        /// <summary>
        /// 判断此单据是否实在使用中
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public bool GetNoClient(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is read as a comma-separated list of entries; only the text before the
                // first '|' in each entry is used as an id.
                var btypeidArray = EscapeSqlLiteral(btypeid).Split(new[] { ',' });
                var sqlStr = "select a.SqlCommand,b.Code,b.Name from SQL_TABLE a left join b_BType b on a.BTypeid = b.ID where SqlWhere ='client'";
                for (var i = 0; i < btypeidArray.Length; i++)
                {
                    // An entry without '|' makes IndexOf return -1 and Substring throw, which the
                    // catch below turns into true.
                    var idString = btypeidArray[i].Substring(0, btypeidArray[i].IndexOf('|'));
                    if (idString.Equals(GetCK()))
                    {
                        // An id equal to GetCK() adds " and a.BTypeid !='0' " instead of joining
                        // the OR group.
                        sqlStr = sqlStr + string.Format(" and a.BTypeid !='{0}' ", 0);
                    }
                    else
                    {
                        if (i == 0)
                            sqlStr += string.Format(" and (a.BTypeid ='{0}'", idString);
                        else
                            sqlStr += string.Format(" or a.BTypeid ='{0}'", idString);
                    }
                }
                // The closing parenthesis is added only when the opening "(" group was written.
                if (sqlStr.Contains(" and (a.BTypeid"))
                    sqlStr += ")";
                var dt = DBHelperSQLite.Query(GetDataBaseConn(DBName), sqlStr).Tables[0];
                var countSql = string.Empty;
                // Each SQL_TABLE row names a table in SqlCommand. One count query per row is
                // appended, filtered by bill number and the joined customer Code and Name.
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    countSql = countSql + string.Format("select count(1) from {1} where BillNumberID ='{0}' and BTypeID ='{2}' and BTypeName ='{3}' ",
                        EscapeSqlLiteral(billNid),
                        EscapeSqlLiteral(Convert.ToString(dt.Rows[i]["SqlCommand"])),
                        EscapeSqlLiteral(Convert.ToString(dt.Rows[i]["Code"])),
                        EscapeSqlLiteral(Convert.ToString(dt.Rows[i]["Name"])));
                }
                // The batched counts return one table per statement, and any table with a count
                // above zero ends the loop with true.
                foreach (DataTable countTable in DBHelperSQLite.Query(GetDataBaseConn(DBName), countSql).Tables)
                {
                    if (countTable.Rows.Count > 0 && Convert.ToInt32(countTable.Rows[0][0]) > 0)
                        return true;
                }
                return false;
            }
            catch
            {
                // Any exception is treated as "in use", so failures report true.
                return true;
            }
        }

        /// <summary>
        /// 通过单据ID获取单据客户信息
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="billNid"></param>
        /// <returns></returns>
        public override DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool isckb = GetIsCKB(DBName);
            // With a non-empty btypeid, the bill must pass GetNoClient; a false result returns
            // null rather than an empty table.
            if (!string.IsNullOrEmpty(btypeid) && !GetNoClient(btypeid, billNid, DBName))
            {
                return null;
            }
            var sqlStr = string.Format("exec3 SelectRowNumber 'select * from promo_btype where 1=1 and BillNumberID = '{2}' order by rule'", page + 1, page + pagesize, EscapeSqlLiteral(billNid));
            // The count is filtered by bill number only and is written to count before the rows
            // are queried.
            var countSql = string.Format("select count(1) from promo_btype where 1=1 and BillNumberID = '{0}'", EscapeSqlLiteral(billNid));
            count = Convert.ToInt32(DBHelperSQLite.GetScalar(GetDataBaseConn(DBName), countSql));
            return DBHelperSQLite.Query(GetDataBaseConn(DBName), sqlStr).Tables[0];
        }

        public override bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName)
        {
            // Both the row id and the bill number must match, so a row that belongs to a different
            // bill is not deleted.
            string sqlStr = string.Format("delete from [promo_btype] where [id] = '{0}' and BillNumberID ='{1}'", EscapeSqlLiteral(btypeid), EscapeSqlLiteral(billnumberId));
            // True when at least one row was removed; a missing row gives false.
            if (DBHelperSQLite.ExecuteNonQuery(GetDataBaseConn(DBName), sqlStr) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
