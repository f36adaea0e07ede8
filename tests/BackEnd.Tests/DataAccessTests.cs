using System;
using System.Data;
using System.IO;
using DBUtility;
using Xunit;

namespace BackEnd.Tests
{
    public class DataAccessTests
    {
        // A database name becomes a connection string on the server of the configured ConnectionString.
        [Fact]
        public void DbHelperSQLRunsSqlOnTheDatabaseItIsNamed()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql("DataAccessSet", "IF OBJECT_ID('Stock') IS NOT NULL DROP TABLE Stock");
            DbHelperSQL.ExecuteSql("DataAccessSet", "CREATE TABLE Stock (PtypeID varchar(20), Qty int)");
            DbHelperSQL.ExecuteSql("DataAccessSet", "INSERT INTO Stock VALUES (@p, @q)",
                new System.Data.SqlClient.SqlParameter("@p", "00001"), new System.Data.SqlClient.SqlParameter("@q", 5));
            DataTable table = DbHelperSQL.Query("DataAccessSet", "SELECT PtypeID, Qty FROM Stock").Tables[0];
            Assert.Equal("00001", table.Rows[0]["PtypeID"]);
            Assert.Equal("DataAccessSet", new System.Data.SqlClient.SqlConnectionStringBuilder(DbHelperSQL.GetConnectionString("DataAccessSet")).InitialCatalog);
        }

        [Fact]
        public void SQLiteHelperWritesAndQueriesATempDatabaseFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            string conn = "Data Source=" + file;
            try
            {
                SQLiteHelper.ExecuteNonQuery(conn, "create table Goods (Code text, Qty integer)");
                Assert.Equal(2, SQLiteHelper.ExecuteNonQuery(conn, "insert into Goods values ('A1', 3), ('B2', 7)"));
                DataTable table = SQLiteHelper.Query(conn, "select Code, Qty from Goods order by Qty desc").Tables[0];
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("B2", table.Rows[0]["Code"]);
                Assert.Equal(10L, Convert.ToInt64(SQLiteHelper.GetSingle(conn, "select sum(Qty) from Goods")));
            }
            finally { File.Delete(file); }
        }
    }
}
