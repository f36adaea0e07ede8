/*
 * Builds SQLite SELECT and DELETE statements as text for customer-dealer and billing-division
 * data, then runs each one on the connection named by DBName through DbHelperSQLite. The two
 * customer queries share one filter builder. It splits a comma-separated list of entries, each
 * holding a member id and a marker joined by character code 18, and appends one condition per
 * entry. Every numeric value goes through ToSqlInteger before it is placed in the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{



    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Parses the text as a long and prints it again in invariant culture, so only a plain
        /// integer reaches the SQL. For example, " 007 " becomes "7" and "-5" stays "-5". Text that
        /// is not a number throws FormatException, and a value outside the long range throws
        /// OverflowException.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }


        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // A null customerid throws here. An empty one gives a zero-length array, so the loop
            // below adds nothing and the filter keeps only the always-false condition.
            string[] customers = new string[customerid.Length];

            string cus = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                customers = customerid.Split(',');
            }
            else
            {
                cus = " and 1!=1";
            }

            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < customers.Length; i++)
            {
                string cuss = customers[i];
                // Each entry must contain the code-18 separator, or reading cusm[1] throws
                // IndexOutOfRangeException.
                string[] cusm = cuss.Split(
                    new char[] {
                        Convert.ToChar(18)
                    }
                );
                // The "a" branch and the fallback branch append the same member_id condition. Only
                // a marker that equals the resource string appends a fixed resource fragment
                // instead, and that fragment does not use the entry's id.
                if (cusm[1] == "a")
                {
                    cus = cus + " and c.member_id=" + ToSqlInteger(cusm[0]) + (char)20;
                }
                else if (cusm[1] == DataAccessHelpers.ResourceStrings.GetString(28256))
                {
                    cus = cus + DataAccessHelpers.ResourceStrings.GetString(157953);
                }
                else
                {
                    cus = cus + " and c.member_id=" + ToSqlInteger(cusm[0]) + (char)20;
                }
            }
            cus = cus.Remove(cus.Length - 7, 7);
            // The cc column is 'a' when the dealer-type code is 12 and 'b' otherwise. The WHERE
            // clause repeats that expression and keeps only 'b' rows, so dealers of type 12 are
            // left out. Results are further limited to active users and to the given bill through
            // tbbilldiv.
            strSql.Append(
                @"select c.member_id as memberid,c.customer_id as customerid, c.dealers_Name as dealersname, c.shoppingcardname as shoppingcardname, ct.code as shoppingcardcode,dts.code as dealerstypecode,c.code,
(case when dts.code="
+ "12" + " THEN " + "'a'" + " else " + "'b'" + " end" +
@") as cc from customerdealers as c inner join SysCode as ct on c.ShoppingCardType=ct.Id inner join SysUser su on su.dealersId = c.customer_id
left join SysCode as dts on c.DealersType=dts.Id 
left join tbbilldiv bd on bd.cusid = c.customer_id
where su.Istate=1 "
+ cus + @" and
(case when dts.code="
+ "12" + " THEN " + "'a'" + " else " + "'b'" + " end" +
@")="
+ "'b'" + @" and bd.billid="
+ ToSqlInteger(billid)
+ DataAccessHelpers.ResourceStrings.GetString(22323));


            return DbHelperSQLite.Query(DbHelperSQLite.GetConnection(DBName), strSql.ToString()).Tables[0];

        }
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The comparison is case-sensitive, so only the exact text "true" limits the delete to
            // unsaved rows (issave = 0). Any other value removes every tbbillsdiv row for that
            // BillsId.
            if (issave == "true")
            {
                strSql.AppendFormat(@"delete from tbbillsdiv where BillsId={0}{1}", ToSqlInteger(count), " and issave = 0");
            }
            else
            {
                strSql.AppendFormat(@"delete from tbbillsdiv where BillsId={0}{1}", ToSqlInteger(count), "");
            }
            return DbHelperSQLite.ExecuteSql(DbHelperSQLite.GetConnection(DBName), strSql.ToString());
        }
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {

            string[] customers = new string[customerid.Length];

            string cus = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                customers = customerid.Split(',');
            }
            else
            {
                cus = " and 1!=1";
            }
            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < customers.Length; i++)
            {
                string cuss = customers[i];
                string[] cusm = cuss.Split(
                    new char[] {
                        Convert.ToChar(18)
                    }
                );
                if (cusm[1] == "a")
                {
                    cus = cus + " and c.member_id=" + ToSqlInteger(cusm[0]) + (char)20;
                }
                else if (cusm[1] == DataAccessHelpers.ResourceStrings.GetString(28256))
                {
                    cus = cus + DataAccessHelpers.ResourceStrings.GetString(157953);
                }
                else
                {
                    cus = cus + " and c.member_id=" + ToSqlInteger(cusm[0]) + (char)20;
                }
            }
            cus = cus.Remove(cus.Length - 7, 7);
            // Placeholder {0} takes the built filter and {1} takes a resource string used as the
            // Istate value. The shoppingvolume subquery sums SalesOrders quantities for each
            // customer and is NULL for a customer with no orders. Type-12 dealers are dropped in
            // the same way as above.
            strSql.AppendFormat(" select c.member_id as memberid,c.customer_id as customerid, c.dealers_Name as dealersname, c.shoppingcardname as shoppingcardname, ct.code as shoppingcardcode,dts.code as dealerstypecode,c.code,c.dealers_linkname as dealerslinkname,c.dealers_linktel dealerslinktel,c.dealers_address as dealersaddress,c.dealers_linkmobile as dealerslinkmobile,c.dealers_bank as dealersbank,c.dealers_bankaccount as dealersbankaccount,c.dealers_accountname as dealersaccountname,c.dealers_buildingarea as dealersbuildingarea,(select sum(quantity) as total from SalesOrders where customerid=c.customer_id) as shoppingvolume,(case when dts.code=" + "12" + " THEN " + "'a'" + " else " + "'b'" + " end" + ") as cc from customerdealers as c inner join SysCode as ct on c.ShoppingCardType=ct.Id  inner join SysUser su on su.dealersId = c.customer_id left join SysCode as dts on c.DealersType=dts.Id where su.Istate={1} {0} and (case when dts.code=" + "12" + " THEN " + "'a'" + " else " + "'b'" + " end" + ")=" + "'b'" + "", cus, DataAccessHelpers.ResourceStrings.GetString(12543));
            return DbHelperSQLite.Query(DbHelperSQLite.GetConnection(DBName), strSql.ToString()).Tables[0];

        }
        public override DataTable GetDealersSysdata(string DBName)
        {
            // Returns active SysCode rows whose parent row has Code 'BILLING_ARMY'. Each row also
            // carries two empty text columns, weborunion and state.
            StringBuilder strSql = new StringBuilder(@"select Id,Code,ParentId,Level,Name,'' as weborunion,'' as state from SysCode where exists (select 1 from syscode where Code='BILLING_ARMY' and Id=SysCode.ParentId) and Istate=1");
            return DbHelperSQLite.Query(DbHelperSQLite.GetConnection(DBName), strSql.ToString()).Tables[0];
        }


    }




}
