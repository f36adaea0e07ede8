/*
 * Reads and updates the single ConfigInfo row whose Control_id is 1, in the database named by
 * DBName. Each method builds its SQL as a string, doubling single quotes in values, and runs it
 * through a new DbHelperSQL. The update methods report success when at least one row is affected.
 */
using System;
using System.Data;
using System.Linq.Expressions;

namespace DBUtility.WEBEditionName
{
    using DBUtility;
    using System.Data.SQLite;

    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Each non-empty argument adds "Column='value'," to the SET list, and the column name is
        /// taken from the parameter's own name through GetVarName, so parameter names must match
        /// ConfigInfo columns exactly (for example Defaultpriceset). For DefaultStock "A" and
        /// UserPower "x'y", this gives "DefaultStock='A',UserPower='x''y',". DBName only selects
        /// the database.
        /// </summary>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            string sqlStr = "";
            if (!string.IsNullOrEmpty(DefaultStock))
            {
                sqlStr += string.Format("{1}='{0}',", DefaultStock.Replace("'", "''"), this.GetVarName(x => DefaultStock));
            }
            if (!string.IsNullOrEmpty(UsePriceTrack))
            {
                sqlStr += string.Format("{1}='{0}',", UsePriceTrack.Replace("'", "''"), this.GetVarName(x => UsePriceTrack));
            }
            if (!string.IsNullOrEmpty(IfNewDataUpdate))
            {
                sqlStr += string.Format("{1}='{0}',", IfNewDataUpdate.Replace("'", "''"), this.GetVarName(x => IfNewDataUpdate));
            }
            if (!string.IsNullOrEmpty(DefaultPriceWay))
            {
                sqlStr += string.Format("{1}='{0}',", DefaultPriceWay.Replace("'", "''"), this.GetVarName(x => DefaultPriceWay));
            }
            if (!string.IsNullOrEmpty(Defaultpriceset))
            {
                sqlStr += string.Format("{1}='{0}',", Defaultpriceset.Replace("'", "''"), this.GetVarName(x => Defaultpriceset));
            }
            if (!string.IsNullOrEmpty(UserPower))
            {
                sqlStr += string.Format("{1}='{0}',", UserPower.Replace("'", "''"), this.GetVarName(x => UserPower));
            }
            if (!string.IsNullOrEmpty(StockStandards))
            {
                sqlStr += string.Format("{1}='{0}',", StockStandards.Replace("'", "''"), this.GetVarName(x => StockStandards));
            }
            if (!string.IsNullOrEmpty(IsDefaultPrice))
            {
                sqlStr += string.Format("{1}='{0}',", IsDefaultPrice.Replace("'", "''"), this.GetVarName(x => IsDefaultPrice));
            }
            // TrimEnd drops the trailing comma left by the last appended pair.
            sqlStr = "update ConfigInfo set " + sqlStr.TrimEnd(',') + " where Control_id='1' ";
            return (new DbHelperSQL(DBName).ExecuteSql(sqlStr) > 0);
        }

        /// <summary>
        /// A lambda such as x =&gt; DefaultStock reads a captured variable, which the expression
        /// tree shows as a member access whose Member.Name is the variable's name. A body of any
        /// other kind makes the cast throw InvalidCastException.
        /// </summary>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            return ((MemberExpression) exp.Body).Member.Name;
        }

        public override bool UpdateMainImage(string DBName, string path)
        {
            // A null path is stored as an empty string.
            string sqlStr = "update ConfigInfo set StockTopPictures='" + (path ?? "").Replace("'", "''") + "' where Control_id='1' ";
            return (new DbHelperSQL(DBName).ExecuteSql(sqlStr) > 0);
        }

        public override bool UpdateMainLog(string DBName, string path)
        {
            // Writes to StockTopPictures, the same column that UpdateMainImage sets.
            string sqlStr = "update ConfigInfo set StockTopPictures='" + (path ?? "").Replace("'", "''") + "' where Control_id='1' ";
            return (new DbHelperSQL(DBName).ExecuteSql(sqlStr) > 0);
        }

        public override DataTable seleceMainImage(string DBName)
        {
            // Returns every column of the configuration row, taken from the first table of the
            // query result.
            string str = "select * from configinfo where Control_id=1";
            return new DbHelperSQL(DBName).Query(str).Tables[0];
        }
    }
}
