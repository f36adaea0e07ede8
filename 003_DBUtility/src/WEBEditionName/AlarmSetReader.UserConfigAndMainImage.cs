/*
 * Writes user settings and main-image records to a SQL Server database whose connection is chosen
 * by a database name. Each method builds raw SQL text, passing every caller value through
 * EscapeSqlLiteral before splicing it between quotes, then runs it through
 * SqlHelper.ExecuteNonQuery and reports success when the affected-row count is above zero.
 * SaveUserConfiguration uses GetVarName to turn each parameter into the MainSet column of the same
 * name.
 */
using DBUtility.WEBEditionName.DataAccessHelpers;
using Model;
using System;
using System.Linq.Expressions;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName)
        {
            // Accumulates one UPDATE per non-blank argument into a single batch; none has a WHERE
            // clause, so each sets that column on every MainSet row.
            string strSql = "";
            if (!string.IsNullOrWhiteSpace(DefaultStock))
            {
                // The lambda captures the parameter, so GetVarName yields the parameter name, e.g.
                // "DefaultStock", as the column to set.
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(DefaultStock), GetVarName(x => DefaultStock));
            }
            if (!string.IsNullOrWhiteSpace(UsePriceTrack))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(UsePriceTrack), GetVarName(x => UsePriceTrack));
            }
            if (!string.IsNullOrWhiteSpace(IfNewDataUpdate))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(IfNewDataUpdate), GetVarName(x => IfNewDataUpdate));
            }
            if (!string.IsNullOrWhiteSpace(DefaultPriceWay))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(DefaultPriceWay), GetVarName(x => DefaultPriceWay));
            }
            if (!string.IsNullOrWhiteSpace(Defaultpriceset))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(Defaultpriceset), GetVarName(x => Defaultpriceset));
            }
            if (!string.IsNullOrWhiteSpace(UserPower))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(UserPower), GetVarName(x => UserPower));
            }
            if (!string.IsNullOrWhiteSpace(StockStandards))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(StockStandards), GetVarName(x => StockStandards));
            }
            if (!string.IsNullOrWhiteSpace(IsDefaultPrice))
            {
                strSql += string.Format(" UPDATE MainSet SET {1}='{0}'", EscapeSqlLiteral(IsDefaultPrice), GetVarName(x => IsDefaultPrice));
            }

            // Any batch whose statements together affect zero rows is reported as failure.
            if (SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A lambda that reads a captured variable compiles to a MemberExpression on the closure
        /// field, whose name matches the variable; any other body makes the cast yield null and the
        /// Member access throw NullReferenceException.
        /// </summary>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            return (exp.Body as MemberExpression).Member.Name;
        }

        public override bool UpdateMainImage(string DBName, string path)
        {
            // Only the path value is escaped; the column name is a fixed literal.
            var strSql = string.Format("UPDATE MainImages SET {1}='{0}'", EscapeSqlLiteral(path), "imagename");
            return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSql) > 0;
        }

        /// <summary>
        /// intfile selects a fixed script from 0 to 3; any other value returns false without
        /// touching the database.
        /// </summary>
        public override bool LoadMainImage(string DBName, int intfile)
        {
            // The escaped database name doubles as the image name stem, so "Shop" becomes "Shop1"
            // or "Shop0" after the digit is concatenated as text.
            string name = EscapeSqlLiteral(DBName);
            if (intfile == 1)
            {
                var strSqlTemp = "UPDATE MainImages SET imagename='" + name + 1 + "',FileType='Image/jpg'";
                return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSqlTemp) > 0;
            }
            if (intfile == 2)
            {
                // The two statements run in order within one batch.
                var strSqlTemp = "UPDATE MainImages SET imagename='" + name + 1
                    + "',FileType='Log/Ico';UPDATE MainImages SET imagename='" + name + 0
                    + "',FileType='Image/jpg'";
                return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSqlTemp) > 0;
            }
            if (intfile == 3)
            {
                var strSqlTemp = "UPDATE MainImages SET imagename='" + name + 1
                    + "',FileType='Log/Ico';UPDATE MainImages SET imagename='" + name + 0
                    + "',FileType='Log/Ico';UPDATE MainImages SET imagename='" + name + 0
                    + "',FileType='Image/jpg'";
                return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSqlTemp) > 0;
            }
            if (intfile == 0)
            {
                // Empties the table and resets its identity seed.
                var strSqlTemp = "DELETE FROM MainImages;DBCC CHECKIDENT ('MainImages', RESEED, 0)";
                return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSqlTemp) > 0;
            }
            return false;
        }

        public override bool UpdateMainLog(string DBName, string path)
        {
            var strSql = string.Format("UPDATE MainImages SET {1}='{0}'", EscapeSqlLiteral(path), "Dbfilepath");
            return SqlHelper.ExecuteNonQuery(new DbHelperSQL(DBName), strSql) > 0;
        }
    }
}
