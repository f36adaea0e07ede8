/*
 * Builds and runs single-row INSERT statements for the plan tables against the database named by
 * the caller. Each insert method adds a column for every non-null model property, writing the
 * column name to one builder and the quoted value to another in the same order. EscapeSql doubles
 * single quotes in each value so it stays inside its SQL literal. The text is then joined into one
 * INSERT statement followed by SELECT @@IDENTITY and executed through DbHelperSQLP, and the
 * resulting identity is returned as an int, or 0 when nothing comes back.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机版的数据接口层
    /// 该类中的所有方法的第一个参数都必须为一个用于设定最终被使用的数据库名称的处以变量
    /// 这些方法没有针对用户的验证(用户的后台管理已经从类的根本意义上设置了隔离)
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 供用户端使用,新增单个报单录入实例
        /// </summary>
        /// <param name="model"></param>
        /// <param name="DbName">最终要将数据保存到的数据库名称</param>
        /// <returns>成功返回其Belrator_EmBaiCusPlanID(>0)，失败返回0</returns>
        private int AddBelrator_EmBaiCusPlan(string DbName, Model.Belrator_EmBaiCusPlan model)
        {
            // strSql receives the final statement, while strSql1 collects column names and strSql2
            // collects matching literal values.
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            // Null properties are left out entirely, so the database uses that column's default or
            // NULL. Each block appends a name and a value together, which keeps both lists aligned
            // by position.
            if (model.PlanName != null)
            {
                strSql1.Append("PlanName,");
                // Every value is written as a quoted string literal, whatever the property's type;
                // for example PlanName A's becomes 'A''s',.
                strSql2.Append("'" + EscapeSql(model.PlanName) + "',");
            }
            if (model.IsCanRevenueRoundRatio != null)
            {
                strSql1.Append("IsCanRevenueRoundRatio,");
                strSql2.Append("'" + EscapeSql(model.IsCanRevenueRoundRatio) + "',");
            }
            if (model.IsConnectFactoryRoundProcess != null)
            {
                strSql1.Append("IsConnectFactoryRoundProcess,");
                strSql2.Append("'" + EscapeSql(model.IsConnectFactoryRoundProcess) + "',");
            }
            if (model.IsGuardAgainstRepeat != null)
            {
                strSql1.Append("IsGuardAgainstRepeat,");
                strSql2.Append("'" + EscapeSql(model.IsGuardAgainstRepeat) + "',");
            }
            if (model.IsIntentReturnRatio != null)
            {
                strSql1.Append("IsIntentReturnRatio,");
                strSql2.Append("'" + EscapeSql(model.IsIntentReturnRatio) + "',");
            }
            if (model.RevenueRoundRatio != null)
            {
                strSql1.Append("RevenueRoundRatio,");
                strSql2.Append("'" + EscapeSql(model.RevenueRoundRatio) + "',");
            }
            if (model.ProjectTemplate != null)
            {
                strSql1.Append("ProjectTemplate,");
                strSql2.Append("'" + EscapeSql(model.ProjectTemplate) + "',");
            }
            if (model.ProjectContent != null)
            {
                strSql1.Append("ProjectContent,");
                strSql2.Append("'" + EscapeSql(model.ProjectContent) + "',");
            }
            strSql.Append("insert into Belrator_EmBaiCusPlan(");
            // Removing the last character drops the trailing comma, so
            // "PlanName,RevenueRoundRatio," becomes "PlanName,RevenueRoundRatio". If every
            // property is null the builder is empty, and Substring with length -1 throws
            // ArgumentOutOfRangeException before any SQL runs.
            strSql.Append(strSql1.ToString().Substring(0, strSql1.Length - 1)); //去掉多余的逗号
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Substring(0, strSql2.Length - 1)); //去掉多余的逗号
            strSql.Append(")");
            // @@IDENTITY gives the last identity value created on this connection, so the insert
            // and this select must run as one batch.
            strSql.Append("; SELECT @@IDENTITY");
            // DbHelperSQLP is created for the caller's DbName, which decides which database
            // receives the row.
            object obj = new DbHelperSQLP(DbName).GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 turns the returned identity, which SQL Server gives as a numeric
                // value, into an int.
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 新增报单录入实例列表
        /// </summary>
        /// <param name="model"></param>
        /// <param name="DbName">最终要将数据保存到的数据库名称</param>
        /// <returns>成功返回其Belrator_EmBaiCusPlanTemplateID(>0),失败返回0</returns>
        public int AddBelrator_EmBaiCusPlan_list(string DbName, Model.Belrator_EmBaiCusPlan_list model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            if (model.PlanName != null)
            {
                strSql1.Append("PlanName,");
                strSql2.Append("'" + EscapeSql(model.PlanName) + "',");
            }
            if (model.ContactPerson != null)
            {
                strSql1.Append("ContactPerson,");
                strSql2.Append("'" + EscapeSql(model.ContactPerson) + "',");
            }
            if (model.ContactCellPhone != null)
            {
                strSql1.Append("ContactCellPhone,");
                strSql2.Append("'" + EscapeSql(model.ContactCellPhone) + "',");
            }
            if (model.RevenueRoundRatio != null)
            {
                strSql1.Append("RevenueRoundRatio,");
                strSql2.Append("'" + EscapeSql(model.RevenueRoundRatio) + "',");
            }
            if (model.ProjectTemplate != null)
            {
                strSql1.Append("ProjectTemplate,");
                strSql2.Append("'" + EscapeSql(model.ProjectTemplate) + "',");
            }
            if (model.ProjectContent != null)
            {
                strSql1.Append("ProjectContent,");
                strSql2.Append("'" + EscapeSql(model.ProjectContent) + "',");
            }
            // The leading SQL comment names this method so the statement can be identified in
            // database traces; it does not change the insert.
            strSql.Append("/*针对DBUtility.PhoneInterface.BasePhoneInterface.AddBelrator_EmBaiCusPlan_list*/ insert into Belrator_EmBaiCusPlan_list(");
            strSql.Append(strSql1.ToString().Substring(0, strSql1.Length - 1)); //去掉多余的逗号
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Substring(0, strSql2.Length - 1)); //去掉多余的逗号
            strSql.Append(")");
            strSql.Append("; SELECT @@IDENTITY");
            // Same path as the single-plan insert: run the batch, then read the identity from the
            // trailing SELECT.
            object obj = new DbHelperSQLP(DbName).GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// 将值转为字符串并转义其中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubling each single quote lets the value sit inside '...' as text, e.g. O'Neil
            // becomes O''Neil.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
