using System;
using System.Data;
using System.IO;
using System.Linq;
using DBUtility;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Tests of the data access helpers. They run against the SQL Server that StandIn starts,
    /// except the SQLite test, which uses a temporary file.
    /// </summary>
    public class DataAccessTests
    {
        // A database name becomes a connection string on the server of the configured ConnectionString.
        [Fact]
        public void DbHelperSQLRunsSqlOnTheDatabaseItIsNamed()
        {
            StandIn.EnsureStarted();
            // "DataAccessSet" is shared by several tests and survives between runs, so the table
            // is dropped first; otherwise CREATE TABLE would fail on the second run.
            DbHelperSQL.ExecuteSql("DataAccessSet", "IF OBJECT_ID('Stock') IS NOT NULL DROP TABLE Stock");
            DbHelperSQL.ExecuteSql("DataAccessSet", "CREATE TABLE Stock (PtypeID varchar(20), Qty int)");
            // The values go in as SqlParameters, not as literals inside the statement.
            DbHelperSQL.ExecuteSql("DataAccessSet", "INSERT INTO Stock VALUES (@p, @q)",
                new System.Data.SqlClient.SqlParameter("@p", "00001"), new System.Data.SqlClient.SqlParameter("@q", 5));
            DataTable table = DbHelperSQL.Query("DataAccessSet", "SELECT PtypeID, Qty FROM Stock").Tables[0];
            Assert.Equal("00001", table.Rows[0]["PtypeID"]);
            // GetConnectionString must put the name it is given into Initial Catalog. The other
            // parts of the connection string come from the configured ConnectionString.
            Assert.Equal("DataAccessSet", new System.Data.SqlClient.SqlConnectionStringBuilder(DbHelperSQL.GetConnectionString("DataAccessSet")).InitialCatalog);
        }

        // Belrator_CusCard: a card read with GetModel and saved with Update keeps its other columns, and DeleteList deletes by Num.
        [Fact]
        public void CusCardKeepsItsColumnsThroughUpdateAndIsDeletedByNum()
        {
            StandIn.EnsureStarted();
            // Each run gets a new database, named with a Guid in "N" form (32 hex digits, no
            // hyphens). The identity therefore starts at 1 and the Num values below are known,
            // with no drop needed.
            string db = "CusCard" + Guid.NewGuid().ToString("N");
            // Num is the identity key, so the two inserts get Num 1 and Num 2 in that order.
            DbHelperSQL.ExecuteSql(db, "CREATE TABLE Belrator_BillIndex (ID int, Num int IDENTITY(1,1) PRIMARY KEY, BillNumberID nvarchar(50), BillProject nvarchar(50), CompanyCode nvarchar(50), CutPID nvarchar(50), BillText3 nvarchar(50), BillDate nvarchar(50), BillText2 nvarchar(50), BillText8 nvarchar(50), TextArea1 nvarchar(50), TextBox1 nvarchar(50), TextBox2 nvarchar(50), TextBox6 nvarchar(50), TextBox7 nvarchar(50), TextBox8 nvarchar(50), TextBox9 nvarchar(50), TextBox10 nvarchar(50), TextBox11 nvarchar(50), TextBox12 nvarchar(50), TextBox13 nvarchar(50), TextBox14 nvarchar(50), TextBox15 nvarchar(50), TextBox16 nvarchar(50), TextBox17 nvarchar(50), TextBox18 nvarchar(50), TextBox19 nvarchar(50), TextBox20 nvarchar(50), TextBox21 nvarchar(50), TextBox64 nvarchar(50), TextBox65 nvarchar(50), TextBox66 nvarchar(50), TextBox67 nvarchar(50), Textbox22 nvarchar(50), Textbox23 nvarchar(50), EnterpriseID nvarchar(50), StoreID nvarchar(50), Content2 nvarchar(50))");
            // The ID values run opposite to Num (ID 2 is on Num 1). The lookup by 1, the check
            // WHERE Num = 1 and the delete of "1" below therefore fail if ID is used in place of
            // Num.
            DbHelperSQL.ExecuteSql(db, "INSERT INTO Belrator_BillIndex (ID, BillNumberID, TextBox1, TextBox16, TextBox64) VALUES (2, 'C01', 'card', 'red', '5%')");
            DbHelperSQL.ExecuteSql(db, "INSERT INTO Belrator_BillIndex (ID, BillNumberID) VALUES (1, 'C02')");
            var card = new DBUtility.PhoneInterface.Belrator_CusCard();
            // Only TextBox1 is changed after this. TextBox16 and TextBox64 must come back through
            // Update exactly as GetModel read them.
            Model.Belrator_CusCard model = card.GetModel(db, 1);
            model.TextBox1 = "card 2";
            Assert.True(card.Update(db, model));
            DataTable row = DbHelperSQL.Query(db, "SELECT TextBox1, TextBox16, TextBox64 FROM Belrator_BillIndex WHERE Num = 1").Tables[0];
            Assert.Equal("card 2", row.Rows[0]["TextBox1"]);
            Assert.Equal("red", row.Rows[0]["TextBox16"]);
            // The stored '5%' holds a percent sign, and it must come back unchanged.
            Assert.Equal("5%", row.Rows[0]["TextBox64"]);
            Assert.True(card.DeleteList(db, "1"));
            // The remaining row is C02, which has Num 2 and ID 1. That shows DeleteList removed
            // Num 1 and not ID 1.
            Assert.Equal("C02", DbHelperSQL.Query(db, "SELECT BillNumberID FROM Belrator_BillIndex").Tables[0].Rows[0][0]);
        }

        // Daily (the Maticsoft-style DAL of 003) adds a row with the fields that are set, and GetModel reads them back.
        [Fact]
        public void DailyAddStoresTheSetFieldsThatGetModelReadsBack()
        {
            StandIn.EnsureStarted();
            DbHelperSQL.ExecuteSql("DataAccessSet", "IF OBJECT_ID('Daily') IS NOT NULL DROP TABLE Daily");
            // Nub defaults to 1 because Add is given no Nub. GetModel below asks for 1.
            DbHelperSQL.ExecuteSql("DataAccessSet", "CREATE TABLE Daily (Nub int DEFAULT 1, Date varchar(20), " +
                "PF_ET_TOU_COLD_POWER_RECEIVED varchar(20), PF_ET_TOU_HOT_POWER_RECEIVED varchar(20), PS_ET_TOU_COLD_POWER_RECEIVED varchar(20), PS_ET_TOU_HOT_POWER_RECEIVED varchar(20), PB_ET_TOU_COLD_POWER_RECEIVED varchar(20), PB_ET_TOU_HOT_POWER_RECEIVED varchar(20), PV_ET_TOU_COLD_POWER_RECEIVED varchar(20), PV_ET_TOU_HOT_POWER_RECEIVED varchar(20), PF_ET_TOU_COLD_VOLUME_RECEIVED varchar(20), PF_ET_TOU_HOT_VOLUME_INDICATED varchar(20), PS_ET_TOU_COLD_VOLUME_RECEIVED varchar(20), PS_ET_TOU_HOT_VOLUME_INDICATED varchar(20), PB_ET_TOU_COLD_VOLUME_RECEIVED varchar(20), PB_ET_TOU_HOT_VOLUME_INDICATED varchar(20), PV_ET_TOU_COLD_VOLUME_RECEIVED varchar(20))");
            var daily = new DBUtility.PhoneInterface.Daily();
            // Only two of the sixteen reading fields are set; the other columns stay null.
            daily.Add("DataAccessSet", new Model.Daily { PF_ET_TOU_COLD_POWER_RECEIVED = "12", PV_ET_TOU_COLD_VOLUME_RECEIVED = "34" });
            Model.Daily model = daily.GetModel("DataAccessSet", 1);
            Assert.Equal("12", model.PF_ET_TOU_COLD_POWER_RECEIVED);
            Assert.Equal("34", model.PV_ET_TOU_COLD_VOLUME_RECEIVED);
        }

        [Fact]
        public void SQLiteHelperWritesAndQueriesATempDatabaseFile()
        {
            // Each run uses a new file in the temp folder, and it is always deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            string conn = "Data Source=" + file;
            try
            {
                SQLiteHelper.ExecuteNonQuery(conn, "create table Goods (Code text, Qty integer)");
                // The multi-row insert must report 2 affected rows.
                Assert.Equal(2, SQLiteHelper.ExecuteNonQuery(conn, "insert into Goods values ('A1', 3), ('B2', 7)"));
                DataTable table = SQLiteHelper.Query(conn, "select Code, Qty from Goods order by Qty desc").Tables[0];
                Assert.Equal(2, table.Rows.Count);
                Assert.Equal("B2", table.Rows[0]["Code"]);
                // SQLite returns sum() as a 64-bit integer, so it is compared as Int64: 3 + 7 =
                // 10.
                Assert.Equal(10L, Convert.ToInt64(SQLiteHelper.GetSingle(conn, "select sum(Qty) from Goods")));
            }
            finally { File.Delete(file); }
        }

        // An entity of the web site with a generated key is inserted through a DataContext and gets its ID back.
        [Fact]
        public void AnInvoiceAmountIsInsertedThroughItsEntity()
        {
            // Entities drops and recreates the mapped table, so each run starts empty.
            using (var context = Entities<EVTAVIA.FaPiaoAmountRecord>())
            {
                var record = new EVTAVIA.FaPiaoAmountRecord { Amount = 7 };
                context.GetTable<EVTAVIA.FaPiaoAmountRecord>().InsertOnSubmit(record);
                context.SubmitChanges();
                // The entity's table and column are mapped as fb_a and A. record.ID is only known
                // because SubmitChanges read back the generated key.
                Assert.Equal(7, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT A FROM fb_a WHERE ID = " + record.ID)));
            }
        }

        // Two lines of one depot bill share its BillNumberID; both are inserted.
        [Fact]
        public void BothLinesOfADepotBillAreInsertedThroughTheEntity()
        {
            using (var context = Entities<EVTAVIA.FactDepotInOut>())
            {
                // Both lines carry BillNumberID 5. If the mapping made BillNumberID the only key,
                // the DataContext would refuse the second line as a duplicate identity.
                context.GetTable<EVTAVIA.FactDepotInOut>().InsertAllOnSubmit(new[] { new EVTAVIA.FactDepotInOut { BillNumberID = 5, ptypeid = "P1" }, new EVTAVIA.FactDepotInOut { BillNumberID = 5, ptypeid = "P2" } });
                context.SubmitChanges();
            }
            // The count is read after the context is disposed, through a separate connection.
            Assert.Equal(2, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT COUNT(*) FROM FactDepotInOut WHERE BillNumberID = 5")));
        }

        /// <summary>
        /// Drops and recreates the table that T maps to on the default database, then returns a
        /// DataContext for it. The caller owns the context and must dispose it.
        /// </summary>
        static System.Data.Linq.DataContext Entities<T>()
        {
            StandIn.EnsureStarted();
            var context = new System.Data.Linq.DataContext(DbHelperSQL.DefaultConnectionString);
            var table = context.Mapping.GetTable(typeof(T));
            // TableName is the mapped name and may carry a schema. The same text goes into
            // OBJECT_ID and DROP TABLE.
            DbHelperSQL.ExecuteSql(null, "IF OBJECT_ID('" + table.TableName + "') IS NOT NULL DROP TABLE " + table.TableName);
            // Each column takes the DbType text of its mapping, for example "Int NOT NULL
            // IDENTITY", so the table gets the identity and nullability the entity declares. Every
            // persisted member must declare a DbType, or its column would have no type.
            DbHelperSQL.ExecuteSql(null, "CREATE TABLE " + table.TableName + " (" + string.Join(", ", table.RowType.PersistentDataMembers.Select(m => m.MappedName + " " + m.DbType)) + ")");
            return context;
        }

        // Yapi_PtypeRelation and Old_CompleteGoodTotal: the identity is the key, so a DataContext inserts a row, reads back the key and saves an edit.
        [Fact]
        public void DataContextInsertsAndUpdatesThroughTheIdentityKey()
        {
            using (var context = Entities<EVTAVIA.Yapi_PtypeRelation>())
            {
                var relation = new EVTAVIA.Yapi_PtypeRelation { Ptypeid = "P01" };
                context.GetTable<EVTAVIA.Yapi_PtypeRelation>().InsertOnSubmit(relation);
                context.SubmitChanges();
                // The second SubmitChanges issues an UPDATE keyed on the Id that the insert read
                // back. Without that key the edit would not reach the row.
                relation.SkuId = 7;
                context.SubmitChanges();
                Assert.Equal(7, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT SkuId FROM Yapi_PtypeRelation WHERE Id = " + relation.Id)));
            }
            using (var context = Entities<EVTAVIA.Old_CompleteGoodTotal>())
            {
                var total = new EVTAVIA.Old_CompleteGoodTotal { GoodsBillID = 3 };
                context.GetTable<EVTAVIA.Old_CompleteGoodTotal>().InsertOnSubmit(total);
                context.SubmitChanges();
                // This edit is likewise saved through the ID read back after the insert.
                total.CompleteGoodQTY = 4;
                context.SubmitChanges();
                Assert.Equal(4, Convert.ToInt32(DbHelperSQL.GetSingle(null, "SELECT CompleteGoodQTY FROM Old_CompleteGoodTotal WHERE ID = " + total.ID)));
            }
        }
    }
}
