/*
 * Reads Belrator_PRight from a named database through DbHelperSQLP.Query. It can return the full
 * table, the distinct values of its k_type or e_type columns, or one selected expression per row.
 * No state is kept between calls.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_PRight
    /// </summary>
    public class DbBelrator_PRight
    {
        public DbBelrator_PRight()
        { }

        #region  ExtensionMethod



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetCYList(string DbName, string typeid)
        {
            string ConStr = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PRight " + ConStr);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        public DataSet GetCYkTYPEList(string DbName, string typeid)
        {
            string ConStr = "";
            StringBuilder strSql = new StringBuilder();
            // distinct collapses repeated k_type values, so each value appears once in the result.
            strSql.Append("select distinct k_type from Belrator_PRight " + ConStr);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        public DataSet GetCYeTYPEList(string DbName, string typeid)
        {
            string ConStr = "";
            StringBuilder strSql = new StringBuilder();
            // Same as the k_type query, for the e_type column.
            strSql.Append("select distinct e_type from Belrator_PRight " + ConStr);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        public DataSet GetCYATYPEList(string DbName, string typeid)
        {
            string ConStr = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select @TypeID from Belrator_PRight " + ConStr);
            // @TypeID is bound as a value, not as a column name, so SQL Server returns the typeid
            // text itself once for each row of the table. A null typeid is sent as DBNull.
            return DbHelperSQLP.Query(DbName, strSql.ToString(), new SqlParameter("@TypeID", (object)typeid ?? System.DBNull.Value));
        }
        public DataSet GetCYsTYPEList(string DbName, string typeid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select @SMonth from Belrator_PRight ");
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
