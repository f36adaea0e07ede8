/*
 * Data-access routines for the B_TypeModify table of customer change requests and related tables.
 * Each method builds a SQL string and runs it through OperateData against the connection named by
 * ConstString.DB_CMDP plus the DBName argument. The listing, image, detail, delete and save
 * methods work on rows keyed by a request id or a customer type id. CustomerCheck reads the login
 * log, and PricePrioritySetMove handles price ordering. Text arguments pass through EscapeSqlText
 * before concatenation, and the methods keep no state between calls.
 */
using Support;
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Returns false without querying unless all four arguments are non-empty. Sort and Sorton
        /// go through Convert.ToInt32, which throws on non-numeric text. The first clause uses Sort
        /// minus one and the second uses Sorton plus one, so Sort "5" and Sorton "3" both give
        /// Sort=4.
        /// </summary>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            if (!Sort.Cst_IsNullOrEmpty() && !Pricekey.Cst_IsNullOrEmpty() && !Sorton.Cst_IsNullOrEmpty() && !Pricekeyon.Cst_IsNullOrEmpty())
            {
                string upd_sql = ((") WHERE Sort=" + (System.Convert.ToInt32(Sort) - 1)) + " and " + Pricekey);
                upd_sql += ((") WHERE Sort=" + (System.Convert.ToInt32(Sorton) + 1)) + " and " + Pricekeyon);
                // Returns true only when the scalar result is exactly 2; any other count gives
                // false.
                if (OperateData.ExecuteScalarToInt(ConstString.DB_CMDP + DBName, upd_sql) == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Each non-empty argument appends one " and" clause after the constant 1=1. If every
        /// argument is empty, all rows are listed, ordered by xrowid. Every row also gets the
        /// constant columns new='0' and an empty typename. Only the first table of the result is
        /// returned.
        /// </summary>
        public override System.Data.DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            string uwhere = string.Empty;
            System.Text.StringBuilder sbsql = new System.Text.StringBuilder();
            if (!uploadliginid.Cst_IsNullOrEmpty())
            {
                // This clause and the loginUser clause test the same column, so two different
                // values give no rows.
                uwhere += (" and uploadliginid='" + EscapeSqlText(uploadliginid) + "\'");
            }
            if (!shnehezt.Cst_IsNullOrEmpty())
            {
                // A value that Cst_ToInteger turns into 0 selects unreviewed rows; any other
                // number selects rows whose reviewed is nonzero.
                if (shnehezt.Cst_ToInteger().Cst_Equals(0))
                {
                    uwhere += (" and a.reviewed=" + 0);
                }
                else
                {
                    uwhere += (" and a.reviewed<>" + 0);
                }
            }
            if (!uploadzt.Cst_IsNullOrEmpty())
            {
                // Uses the same rule as the review filter, applied to the upload column.
                if (uploadzt.Cst_ToInteger().Cst_Equals(0))
                {
                    uwhere += (" and a.upload=" + 0);
                }
                else
                {
                    uwhere += (" and a.upload<>" + 0);
                }
            }
            if (!loginUser.Cst_IsNullOrEmpty())
            {
                uwhere += (" and uploadliginid='" + EscapeSqlText(loginUser) + "\'");
            }
            if (!stardate.Cst_IsNullOrEmpty())
            {
                // Style 120 turns createtime into yyyy-mm-dd text, so both bounds compare as
                // strings and are inclusive. Arguments must use the same format for the comparison
                // to follow date order.
                uwhere += (" and CONVERT ( VARCHAR ( 10 ), createtime, 120 )>='" + EscapeSqlText(stardate) + "\'");
            }
            if (!enddate.Cst_IsNullOrEmpty())
            {
                uwhere += (" and CONVERT ( VARCHAR ( 10 ), createtime, 120 )<='" + EscapeSqlText(enddate) + "\'");
            }
            if (!customerId.Cst_IsNullOrEmpty())
            {
                uwhere += (" and uploadid='" + EscapeSqlText(customerId) + "\'");
            }
            sbsql.Append(string.Concat("select a.id,a.btypeid,a.btypename,a.createbyname,a.createtime,a.reviewed,'0' as new,'' as typename  from B_TypeModify a where 1=1 ", uwhere, "  order by a.xrowid"));
            return OperateData.Query(ConstString.DB_CMDP + DBName, sbsql.ToString()).Tables[0];
        }
        public override int DeleteModifyBtype(string id, string DBName)
        {
            string upd_sql = ("delete B_TypeModify where  id='" + EscapeSqlText(id) + "\'");
            // Returns whatever ExecuteScalarToInt yields for the delete statement.
            return OperateData.ExecuteScalarToInt(ConstString.DB_CMDP + DBName, upd_sql);
        }
        public override System.Data.DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // The id is escaped once here and reused in all six fragments below.
            id = EscapeSqlText(id);
            string[] cmd = new string[6];
            // The six selects are joined with union all into one column named btypename, each row
            // paired with the id. One matching request yields six rows: its name plus Image
            // through Image5.
            cmd[0] = "SELECT a.btypename,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'";
            cmd[1] = ("union all SELECT a.Image,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'");
            cmd[2] = ("union all SELECT a.Image2,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'");
            cmd[3] = ("union all SELECT a.Image3,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'");
            cmd[4] = ("union all SELECT a.Image4,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'");
            cmd[5] = ("union all SELECT a.Image5,'" + id + "\' as id from B_TypeModify a where id='" + id + "\'");
            string upd_sql = string.Concat(cmd);
            return OperateData.Query(ConstString.DB_CMDP + DBName, upd_sql).Tables[0];
        }
        public override System.Data.DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            System.Text.StringBuilder sbsql = new System.Text.StringBuilder();
            // Joins the request to B_type on btypeid to add the customer's current Tel and Phone.
            // Each Unitypercentum subquery returns the code itself when a row with that code
            // exists, or null otherwise, and appears as a named column.
            sbsql.Append(("select a.typename,a.address,a.Mobile,a.Image,a.Image2,a.Image3,a.Image4,a.Image5,b.Tel,b.Phone,(select code from Unitypercentum where code ='16')"
                            + " as mpf,(select Code from Unitypercentum where Code ='17') as price,(select Code from Unitypercentum where Code ='18') as buyprice,"
                            + ("(select Code from Unitypercentum where Code ='19') as addrate,(select Code from Unitypercentum where Code ='20') as port,(select Code from Unitypercentum where Code ='21') as payway,"
                            + ("(select Code from Unitypercentum where Code ='22') as maxDebt,(select Code from Unitypercentum where Code ='246') as instockAmount from B_TypeModify a"
                            + ("   inner join B_type b on a.btypeid =b.TypeId where id='" + EscapeSqlText(typeid) + "\'")))));
            return OperateData.Query(ConstString.DB_CMDP + DBName, sbsql.ToString()).Tables[0];
        }
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            string updTime;
            System.DateTime aa = System.DateTime.Now;
            // CommonFun.CodeState produces updTime from the current time, and the same value fills
            // both Update and UpdateTime.
            updTime = CommonFun.CodeState("create", ref aa);
            string sql = ("update B_type set linkman=@newPerson,Tel=@newTel,Phone=@newPhone,address=@newAddress,P_Name=@btypeName,[Update] = @updTime,UpdateTime = @updTime from B_TypeModify where b.TypeId=@typeid");
            var id_par = new SqlParameter[]
            {
                 new SqlParameter ("@btypeName",btypeName),/*新增客户名称*/
                 new SqlParameter ("@newPerson",newPerson),/*新增法人*/
                 new SqlParameter ("@newTel",newTel),/*新增电话*/
                 new SqlParameter ("@newAddress",newAddress),/*新增地址*/
                 new SqlParameter ("@typeid",typeid),
                 new SqlParameter ("@newPhone",newPhone),/*新增手机*/
                 new SqlParameter ("@updTime",updTime)/*保存时间*/
             };
            // ParameterConvert builds the SQL string from the statement and the parameter array,
            // and that string is then executed.
            string upd_sql = OperateData.ParameterConvert(sql, id_par);
            return OperateData.ExecuteScalarToInt(ConstString.DB_CMDP + DBName, upd_sql);
        }
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            string[] cmd = new string[6];
            // The fragments are concatenated unchanged. Together they limit the login log to
            // today's rows for this cid and driver_id, with fixed status and type values.
            cmd[0] = "select * from S_Login_LOG where 1= 1";
            // The window starts at the current local date, inclusive, and ends at the next date,
            // exclusive.
            cmd[1] = ("and updatetime >= convert(date,'" + System.DateTime.Now.ToString("yyyy-MM-dd") + "') and updatetime < convert(date,'" + 
                System.DateTime.Now.AddDays(1).ToString("yyyy-MM-dd") + "')");
            cmd[2] = ("and action_status = '" + "成功\'");
            cmd[3] = ("and driver_id = '" + EscapeSqlText(loginId) + "\'");
            cmd[4] = ("and action_type = '" + "移动\'");
            cmd[5] = ("and cid = '" + EscapeSqlText(cid) + "\'");
            string upd_sql = string.Concat(cmd);
            // Returns true only when the scalar result is positive.
            return OperateData.ExecuteScalarToInt(ConstString.DB_CMDP + DBName, upd_sql) > 0;
        }
    }
}
