using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Xunit;

namespace BackEnd.Tests
{
    public class SqlHelperTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test. Once the
        /// server listens it returns at once.
        /// </summary>
        public SqlHelperTests() { StandIn.EnsureStarted(); }

        [Fact]
        public void WritesRowsAndReadsThemBackThroughTheConfiguredConnection()
        {
            SqlHelper.ExcueNoQuery("IF OBJECT_ID('SqlHelperRows') IS NOT NULL DROP TABLE SqlHelperRows");
            SqlHelper.ExcueNoQuery("CREATE TABLE SqlHelperRows (ID int IDENTITY(1,1), Name nvarchar(50), Qty int)");
            // The insert must report 2 affected rows for its two value rows.
            Assert.Equal(2, SqlHelper.ExcueNoQuery("INSERT INTO SqlHelperRows (Name, Qty) VALUES (N'甲', 3), (N'乙', 4)"));
            DataTable table = SqlHelper.GetDataTable("SELECT Name, Qty FROM SqlHelperRows ORDER BY ID");
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("乙", table.Rows[1]["Name"]);
            // ExecuteSql returns the scalar as an int: 3 + 4 = 7.
            Assert.Equal(7, SqlHelper.ExecuteSql("SELECT SUM(Qty) FROM SqlHelperRows"));
        }

        [Fact]
        public void WrongStatementRaisesSqlExceptionAndAnEmptyCountCannotBeRead()
        {
            // A statement the server cannot parse raises SqlException to the caller.
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteSql("SELEC 1"));
            // A null scalar cannot be read as a count. It raises FormatException rather than
            // giving 0.
            Assert.Throws<System.FormatException>(() => SqlHelper.ExecuteSql("SELECT NULL"));
        }
    }
}
