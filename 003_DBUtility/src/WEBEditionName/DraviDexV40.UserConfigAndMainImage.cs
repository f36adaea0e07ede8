/*
 * Reads and writes the optiondata table's sysdata column and the Accounts table, each call
 * building SQL text and running it on the database that SqlDB resolves from DBName. Queries go
 * through ExeSqlDataTable; updates go through ExeProc, and success means it returned more than
 * zero. SaveUserConfiguration names each sysdata member after a ReportSettings property, using
 * GetVarName. UpdateMainImage, UpdateMainLog and seleceMainImage all work on the same sysdata.skin
 * member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// Splits customerid on commas and reads every second entry (0, 2, 4…); each entry's first
        /// space-separated word picks an isnull column. Example: "Name a,x,OldCustCode Code2" gives
        /// "isnull(Name,''),isnull(Code2,'')", and the Value alias lands on the last expression
        /// only. An empty customerid leaves a zero-length array, so the query selects userid as
        /// Value.
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] arr = new string[customerid.Length];
            string oldCustCode = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                arr = customerid.Split(new char[]
                {
                    ','
                });
            }
            else
            {
                oldCustCode = "userid";
            }
            StringBuilder builderCustomer = new StringBuilder();
            int index = 0;
            while (index < arr.Length)
            {
                string accountid = arr[index];
                string[] temp = accountid.Split(new char[]
                {
                    " "[0]
                });
                // An OldCustCode entry needs a second word, because that word (temp[1]) is the
                // column name used.
                if (string.Equals(temp[0], "OldCustCode"))
                {
                    oldCustCode = oldCustCode + ",isnull(" + temp[1] + ",'')";
                }
                else
                {
                    if (string.Equals(temp[0], "CustomCus1"))
                    {
                        oldCustCode += ",cast(datastate as nvarchar(256))";
                    }
                    else
                    {
                        oldCustCode = oldCustCode + ",isnull(" + temp[0] + ",'')";
                    }
                }
                index += 2;
            }
            // Removes the leading comma, which is present whenever the list started empty.
            oldCustCode = oldCustCode.TrimStart(',');
            builderCustomer.Append("SELECT AccountId as Id," + oldCustCode + " as Value,'user' as Type from Accounts");
            return this.ExeSqlDataTable(this.SqlDB(DBName), builderCustomer.ToString());
        }

        public override DataTable GetDealersSysdata(string DBName)
        {
            StringBuilder sqlstr = new StringBuilder("select sysdata from optiondata");
            return this.ExeSqlDataTable(this.SqlDB(DBName), sqlstr.ToString());
        }

        /// <summary>
        /// Builds one update statement for each non-empty setting and sends them all as a single
        /// batch. For example, UserPower "1" adds "update optiondata set sysdata.UserPower='1';".
        /// Empty or null settings are left out.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            // The properties are copied into com so that GetVarName can read their names from the
            // lambdas below.
            DraviDexV40.ReportSettings com = new DraviDexV40.ReportSettings();
            com.DefaultStock = DefaultStock;
            com.UsePriceTrack = UsePriceTrack;
            com.IfNewDataUpdate = IfNewDataUpdate;
            com.DefaultPriceWay = DefaultPriceWay;
            com.Defaultpriceset = Defaultpriceset;
            com.UserPower = UserPower;
            com.StockStandards = StockStandards;
            com.IsDefaultPrice = IsDefaultPrice;
            string sqlstr = "";
            if (!string.IsNullOrEmpty(com.DefaultStock))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.DefaultStock), this.GetVarName(m => com.DefaultStock));
            }
            if (!string.IsNullOrEmpty(com.UsePriceTrack))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.UsePriceTrack), this.GetVarName(m => com.UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(com.IfNewDataUpdate))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.IfNewDataUpdate), this.GetVarName(m => com.IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(com.DefaultPriceWay))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.DefaultPriceWay), this.GetVarName(m => com.DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(com.Defaultpriceset))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.Defaultpriceset), this.GetVarName(m => com.Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(com.UserPower))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.UserPower), this.GetVarName(m => com.UserPower));
            }
            if (!string.IsNullOrEmpty(com.StockStandards))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.StockStandards), this.GetVarName(m => com.StockStandards));
            }
            if (!string.IsNullOrEmpty(com.IsDefaultPrice))
            {
                sqlstr = sqlstr + string.Format("update optiondata set sysdata.{1}={0};", DraviDexV40.ToSqlLiteral(com.IsDefaultPrice), this.GetVarName(m => com.IsDefaultPrice));
            }
            return this.ExeProc(this.SqlDB(DBName), sqlstr) > 0;
        }

        /// <summary>
        /// Returns the member name from a lambda whose body is a member access, such as m =&gt;
        /// com.UserPower giving "UserPower". The lambda parameter is ignored. Any other body shape
        /// fails the cast with an InvalidCastException.
        /// </summary>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            return ((MemberExpression)exp.Body).Member.Name;
        }

        /// <summary>
        /// Wraps the value in single quotes and doubles any quotes inside it, so O'B becomes
        /// 'O''B'. A null value becomes ''.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }

        public override bool UpdateMainImage(string DBName, string path)
        {
            // Escapes quotes the same way as ToSqlLiteral, so the path is stored as a quoted
            // string literal.
            string sqlstr = "update optiondata set sysdata.skin = '" + (path ?? string.Empty).Replace("'", "''") + "'";
            int result = this.ExeProc(this.SqlDB(DBName), sqlstr);
            return result > 0;
        }

        public override bool UpdateMainLog(string DBName, string path)
        {
            // Writes the same sysdata.skin member that UpdateMainImage writes, so the two methods
            // overwrite each other.
            string sqlstr = "update optiondata set sysdata.skin = '" + (path ?? string.Empty).Replace("'", "''") + "'";
            int result = this.ExeProc(this.SqlDB(DBName), sqlstr);
            return result > 0;
        }

        public override DataTable seleceMainImage(string DBName)
        {
            // Returns the value stored by UpdateMainImage or UpdateMainLog, with one row per
            // optiondata row.
            string sqlstr = "select sysdata.skin from optiondata";
            return this.ExeSqlDataTable(this.SqlDB(DBName), sqlstr);
        }
    }
}
