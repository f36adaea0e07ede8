/*
 * Reads and writes bill-index records for phone clients: it looks up bill numbers, checks whether
 * records exist, inserts a record, reads its state, deletes records and stores a completion
 * picture. Most methods build a new DbHelperSQL from the database name on each call, while
 * CheckVoucherCode reuses a helper the caller passes in. Values travel as SQL parameters, and null
 * inputs become DBNull. The methods share no fields, so they can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using System.Data.SqlTypes;
namespace DBUtility.PhoneInterface
{
    public partial class Belrator_BillIndex
    {
        //根据单据类型获取订单编号
        public DataTable GetBtypecard(string DbName, string btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            // A null btypeid becomes an empty string, so Split gives one empty id. For example,
            // "3, 5" splits into "3" and " 5", which are trimmed below to "3" and "5".
            string[] ids = (btypeid ?? "").Split(',');
            string[] names = new string[ids.Length];
            SqlParameter[] parameters = new SqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                // Each id gets its own numbered parameter, so "3,5" builds "in
                // (@btypeid0,@btypeid1)" and no id text enters the SQL itself.
                names[i] = "@btypeid" + i;
                parameters[i] = new SqlParameter(names[i], ids[i].Trim());
            }
            strSql.Append(" select Billnumberid from Belrator_BillIndex where billtypeid in (" + string.Join(",", names) + ")");
            // Only the first result table is returned, with one Billnumberid per matching row.
            return new DbHelperSQL(DbName).Query(strSql.ToString(), parameters).Tables[0];
        }
		//判断订单是否存在记录方法
		public bool Btypecardexists(string DbName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Belrator_BillIndex");
            strSql.Append(" where Btypeid =@Btypeid");
            // A null Btypeid is sent as DBNull, and in SQL "= NULL" matches no row.
            return new DbHelperSQL(DbName).Exists(strSql.ToString(), new SqlParameter("@Btypeid", (object)Btypeid ?? DBNull.Value));
        }
        //删除根据btypeid常规删除
        public bool BtypecardDelete(string DbName, string Btypeid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_BillIndex");
            strSql.Append(" where Btypeid =@Btypeid");
            // Only rows whose Billtypeid is 1 are removed; the method reports true when at least
            // one row was deleted.
            strSql.Append(" and Billtypeid =1");
            strSql.Append(" and Btypeid =@Btypeid");
            if (new DbHelperSQL(DbName).ExecuteSql(strSql.ToString(), new SqlParameter("@Btypeid", (object)Btypeid ?? DBNull.Value)) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        	//判断订单是否有货物
		public bool CheckVoucherCode(DbHelperSQL stock, string vchcode)
        {
            bool flag = false;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_MasterTable");
            strSql.Append(" where VchCode =@VchCode");

            // Only the first matching row is examined, and its Vchtype text is compared with
            // "160". An unknown voucher or any other type gives false.
            DataTable dt = stock.Query(strSql.ToString(), new SqlParameter("@VchCode", (object)vchcode ?? DBNull.Value)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["Vchtype"].ToString() == "160")
                {
                    flag = true;
                }
            }

            return flag;
        }


        public int BtypecardAdd(string DbName, Model.Belrator_BillIndex model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Belrator_BillIndex(Billtypeid,[state],StaffID,Btypeid,Combineid,Combinefaid,GPS) values (");
            strSql.Append("@Billtypeid,@state,@StaffID,@Btypeid,@Combineid,@Combinefaid,@GPS)");
            // The insert and the identity select run as one batch, so GetSingle returns the new
            // Billnumberid, which Convert.ToInt32 turns into the method's result.
            strSql.Append(" select @@identity as Billnumberid");
            SqlParameter[] parameters = {
                new SqlParameter("@Billtypeid", (object)model.Billtypeid ?? DBNull.Value),
                new SqlParameter("@state", (object)model.state ?? DBNull.Value),
                new SqlParameter("@StaffID", (object)model.StaffID ?? DBNull.Value),
                new SqlParameter("@Btypeid", (object)model.Btypeid ?? DBNull.Value),
                new SqlParameter("@Combineid", (object)model.Combineid ?? DBNull.Value),
                new SqlParameter("@Combinefaid", (object)model.Combinefaid ?? DBNull.Value),
                new SqlParameter("@GPS", (object)model.GPS ?? DBNull.Value)
            };

            return Convert.ToInt32(new DbHelperSQL(DbName).GetSingle(strSql.ToString(), parameters));
        }

        /// <summary>
        /// 获取订单状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select state from Belrator_BillIndex ");
            strSql.Append(" where Billnumberid = @Billnumberid");
            DataTable dt = new DbHelperSQL(DbName).Query(strSql.ToString(), new SqlParameter("@Billnumberid", (object)BillNumberID ?? DBNull.Value)).Tables[0];
            // An unknown Billnumberid leaves the result as the empty string, and a null state
            // column also reads as empty, because DBNull.ToString() returns an empty string.
            string state = "";
            if (dt.Rows.Count > 0)
            {
                state = dt.Rows[0]["state"].ToString();
            }
            return state;
        }




        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            // The bill number is looked up in fa_fabillindex.
            strSql.Append("select count(1) from fa_fabillindex");
            strSql.Append(" where Billnumberid = @Billnumberid");
            return new DbHelperSQL(DbName).Exists(strSql.ToString(), new SqlParameter("@Billnumberid", (object)BillNumberID ?? DBNull.Value));
        }


        /// <summary>
        /// 安卓端订单完成时司机上传图片
        /// </summary>
        public int UpdateBill(string DbName, string Billnumberid, byte[] imageBytes)
        {
            string sase2 = "";
            long billId;
            // A Billnumberid that is not a whole number returns 0 without touching the database.
            // After parsing, only the numeric value is concatenated into the where clause.
            if (!long.TryParse(Billnumberid, out billId))
            {
                return 0;
            }
            // CompleteState is set to 1 in the same statement that writes the picture, and the
            // image bytes go to the helper together with the @pic placeholder.
            sase2 = string.Format(" update Belrator_BillIndex " +
                      "set CompleteState = 1 " +
                      ", pic = @pic " +
                      "where Billnumberid =" + billId + "");

            return new DbHelperSQL(DbName).Agreement_ExecuteSqlWithBytes(sase2, imageBytes);
        }
    }
}
