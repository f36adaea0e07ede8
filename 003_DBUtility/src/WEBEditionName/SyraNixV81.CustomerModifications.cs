/*
 * Reads and writes SQL Server data for one edition: it reorders price-priority rows in
 * PropertiesSetlist and handles customer change records in Customerlist (list, soft delete, image
 * lookup, load, save and a same-day check). Each method builds SQL text from its arguments and
 * runs it through SqlHelper on the connection that Dbbase.ConnectionStringsName resolves from
 * DBName. Before being spliced in, values pass through SqlNumber, SqlText or SqlColumn. The
 * methods share no instance state; they rely only on the state enum constants and the two static
 * helpers at the end.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using DBUtility;
using System.Data.SqlClient;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
    public  partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 保存价格相对优先的单据优先级顺序是否移动
        /// </summary>
        public override  bool  PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty; otherwise nothing runs and control drops to
            // the final return.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {

                // Copies PropertiesValue from the row whose key is commodityParametersAllocation
                // into the column named by Pricekey. The target row's key is Sort minus that
                // offset. Convert.ToInt32 throws if Sort is not an integer.
                string cmdStr = string.Format(@"UPDATE PropertiesSetlist SET {0}=(SELECT PropertiesValue FROM PropertiesSetlist WHERE {2}={3}) WHERE {2}={1}", SqlColumn(Pricekey), (Convert.ToInt32(Sort) - (int)state.commodityParametersAllocation), "PropertiesKey", (int)state.commodityParametersAllocation);
                // The second update goes into the same batch, keyed by Sorton plus
                // typeGoodsSizesAllocation. A single ExecuteNonQuery runs both, so the
                // affected-row count below covers them together.
                cmdStr += string.Format(@"UPDATE PropertiesSetlist SET {0}=(SELECT PropertiesValue FROM PropertiesSetlist WHERE {2}={3}) WHERE {2}={1}", SqlColumn(Pricekeyon), (Convert.ToInt32(Sorton)+(int)state.typeGoodsSizesAllocation),  "PropertiesKey", (int)state.groupCommodityBarCode);

                if (SqlHelper.ExecuteNonQuery(Dbbase.ConnectionStringsName(DBName), cmdStr) > (int)state.valueZero)
                {
                    // Compares a value with itself, so this branch returns true.
                    return (int)state.valueOne == (int)state.valueOne;
                }
                else
                {
                    return (int)state.valueZero == (int)state.valueOne;
                }
            }
            // Reached when any argument is null or empty, and returns the same comparison as the
            // failed-update branch.
            return  (int)state.valueZero == (int)state.valueOne;
        }
        /// <summary>
        /// 获取待修改客户
        /// </summary>
        public override   DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable dtc = new DataTable();
            string sqlWhere = string.Empty;
            StringBuilder strsql = new StringBuilder();
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                // Each filter is appended to the fixed Dstate=0 condition. The upload user, the
                // login user and the customer id each add a separate test on el.Userid.
                sqlWhere = sqlWhere + string.Format("and   el.Userid={0}", SqlNumber(uploadliginid));
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // Only the exact string of state.number (after trimming) selects unconfirmed rows.
                // Any other non-empty value selects IsSure=1.
                if (shnehezt.Trim() == ((int)state.number).ToString())
                {
                    sqlWhere = sqlWhere + "and el.IsSure=0";
                }
                else
                {
                    sqlWhere = sqlWhere + "and el.IsSure=1";
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                if (uploadzt.Trim() == ((int)state.number).ToString())
                {
                    sqlWhere = sqlWhere + "and el.Uploaded=0";
                }
                else
                {
                    sqlWhere = sqlWhere + "and el.Uploaded=1";
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                sqlWhere = sqlWhere + string.Format("and   el.Userid={0}", SqlNumber(loginUser));
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                // DATEDIFF(day, RiQi, start) <= 0 keeps rows dated on or after the start day. For
                // example, a RiQi two days after the start gives -2, so the row is kept.
                sqlWhere = sqlWhere + string.Format("and (DATEDIFF(day, el.RiQi, " + "'{0}'" + ")<=0)", SqlText(stardate));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                // The mirror test keeps rows dated on or before the end day. Time of day is
                // ignored because DATEDIFF counts day boundaries.
                sqlWhere = sqlWhere + string.Format("and (DATEDIFF(day, el.RiQi, " + "'{0}'" + ")>=0)", SqlText(enddate));
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                sqlWhere = sqlWhere + string.Format("and   el.Userid={0}", SqlNumber(customerId));
            }

            strsql.Append(@" select Celistkey,BtypeName,el.Btypeid,el.Created,el.Createdat,el.Person,el.Addr,el.Tel,el.Fax,el.tjr,el.khbz,a.Celistkey 
                                        ,el.UpdateTime
                                    from Customerlist el left join Atype a on el.Atypeid=a.Atypeid
where el.Dstate=0 " + sqlWhere);
            strsql.Append(@" ORDER BY el.UpdateTime DESC");
            return SqlHelper.ExecuteDataTable(Dbbase.ConnectionStringsName(DBName), strsql.ToString());
        }
        /// <summary>
        /// 删除待修改客户
        /// </summary>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Marks the record as deleted instead of removing the row. GetModifyCustomerList only
            // selects rows with Dstate=0.
            string str_SQL = string.Format(@"update Customerlist set dstate=1  where Celistkey={0}", SqlNumber(id));
            return SqlHelper.ExecuteNonQuery(Dbbase.ConnectionStringsName(DBName), str_SQL);
        }
        /// <summary>
        /// 通过客户ID查找客户图片信息
        /// </summary>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            string[] strs = new string[7];
            // Three SELECTs for the same customer are joined by UNION. The jiami literal (2, 1 or
            // 0) tags each branch. It also keeps the first two branches as separate rows, because
            // UNION would otherwise merge their identical columns.
            strs[(int)state.valueZero] = @"SELECT 2 as jiami,Customerlist.Celistkey,CGysListfj.Iname as BtypeName
                                    ,CGysListfj.Iimage,Customerlist.BtypeName,CGysListfj.Iimage102
                                    ,CGysListfj.Iimage103
                                    ,CGysListfj.Remarks
                                     FROM Customerlist INNER JOIN CGysListfj ON Customerlist.Celistkey=CGysListfj.Celistkey
                                     where Customerlist.celistkey=";
            strs[(int)state.valueOne] = SqlNumber(id);

            strs[(int)state.valueTwo] = @" union SELECT 1 as jiami,Customerlist.Celistkey,CGysListfj.Iname as BtypeName
                                    ,CGysListfj.Iimage,Customerlist.BtypeName,CGysListfj.Iimage102
                                    ,CGysListfj.Iimage103
                                    ,CGysListfj.Remarks
                                     FROM Customerlist INNER JOIN CGysListfj ON Customerlist.Celistkey=CGysListfj.Celistkey
                                     where Customerlist.celistkey=";
            strs[(int)state.valueThree] = SqlNumber(id);
            // This branch reads Customerlist alone, so the customer's own IImage comes back as
            // Iimage102 even when CGysListfj has no attachment rows.
            strs[(int)state.valueFour] = @"union SELECT 0 as jiami, Customerlist.Celistkey,Customerlist.BtypeName BtypeName,null as Iimage,Customerlist.BtypeName,Customerlist.IImage IImage102
                        ,null as Iimage103
                        ,null as Remarks
                        FROM Customerlist
                        where Customerlist.celistkey=";
            strs[(int)state.valueFive] = SqlNumber(id);
            strs[(int)state.valueSix] = string.Empty;
            // string.Concat treats a null element as empty, so a null id leaves nothing after each
            // "=".
            string str_SQL = string.Concat(strs);
            return SqlHelper.ExecuteDataTable(Dbbase.ConnectionStringsName(DBName), str_SQL);

        }
       /// <summary>
       ///通过ID获取要修改的客户
       /// </summary>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable storeHouseList = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // AtypeList is matched on its Celistkey against the customer's Atypeid, not against
            // the customer key.
            strSql.Append(@" select el.BtypeName,el.Btypeid,el.Created,el.Createdat,el.Person,el.Addr,el.Tel,el.Fax,el.tjr,el.khbz,
                        aj.Atypeid,a.Atypename
                        from Customerlist el left join Atype a on el.Atypeid=a.Atypeid
                       left join AtypeList aj on aj.Celistkey=el.Atypeid
                        where el.celistkey="+SqlNumber(typeid)+" ORDER BY el.Created DESC");
            return SqlHelper.ExecuteDataTable(Dbbase.ConnectionStringsName(DBName), strSql.ToString());

        }
        /// <summary>
        /// 保存修改后的客户
        /// </summary>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName,string DBName)
        {
            string UpdateTime;
            DateTime datetime = DateTime.Now;
            UpdateTime = Dbbase.GetDate(ref datetime);            
            // Placeholders map out of order: newPhone ({4}) is written to the Fax column and
            // btypeName ({5}) to btypename. UpdateTime ({6}) goes in unquoted, exactly as
            // Dbbase.GetDate returned it.
            string str_SQL = string.Format(@"update Customerlist set 
            Person='{0}',Tel='{1}',Addr='{2}',btypename='{5}',UpdateTime={6},Fax='{4}' where celistkey={3}", 
            SqlText(newPerson),SqlText(newTel),SqlText(newAddress),SqlNumber(typeid),SqlText(newPhone),SqlText(btypeName),UpdateTime);
            return SqlHelper.ExecuteNonQuery(Dbbase.ConnectionStringsName(DBName),str_SQL);
        }
        /// <summary>
        /// 检查该客户是否为当前用户当天新建
        /// </summary>
        public override bool CustomerCheck(string cid, string loginId,string DBName)
        {
            string[] strSqls = new string[9];
            // Counts rows for this key and user that have Created other than -1 and a Createdat
            // equal to the current date value.
            strSqls[(int)state.valueZero] = @" select count(Celistkey) from Customerlist where Created<>-1 AND Createdat=";
            DateTime datetime = DateTime.Now;
            strSqls[(int)state.valueOne] = Dbbase.GetDate(ref datetime);
            strSqls[(int)state.valueTwo] = " AND Userid=";
            strSqls[(int)state.valueThree] = SqlNumber(loginId);
            strSqls[(int)state.valueFour] = " AND Createdat=";
            // DateTime.Now is read again, so the two Createdat tests each use their own GetDate
            // result.
            datetime = DateTime.Now;
            strSqls[(int)state.valueFive] = Dbbase.GetDate(ref datetime);
            strSqls[(int)state.valueSix] = " AND Celistkey=";
            strSqls[(int)state.valueSeven] = SqlNumber(cid);
            strSqls[(int)state.number8] = string.Empty;
            string strsql = string.Concat(strSqls);
            // The check passes only when the ExecuteNonQuery result is above valueZero.
            return SqlHelper.ExecuteNonQuery(Dbbase.ConnectionStringsName(DBName), strsql) > (int)state.valueZero;
        }

        /// <summary>
        /// Normalises a numeric argument before it is spliced into SQL. Null passes through as
        /// null. Surrounding whitespace, a leading sign and a decimal point are accepted under the
        /// invariant culture. Thousands separators and exponents throw a FormatException. For
        /// example, " 42 " becomes "42" and "3.50" stays "3.50", because decimal keeps its scale.
        /// </summary>
        private static string SqlNumber(string value)
        {
            if (value == null)
            {
                return null;
            }
            decimal number;
            if (!decimal.TryParse(value.Trim(), NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                throw new FormatException("Value is not a number: " + value);
            }
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Wraps a column name in SqlCommandBuilder's default brackets and doubles any closing
        /// bracket, so "Price]x" becomes "[Price]]x]".
        /// </summary>
        private static string SqlColumn(string name)
        {
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                return builder.QuoteIdentifier(name);
            }
        }
    }
}
