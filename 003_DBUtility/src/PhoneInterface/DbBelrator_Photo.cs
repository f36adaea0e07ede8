namespace DBUtility.PhoneInterface
{
    /// <summary>The pictures of Belrator_Photo, read for the phone's SQLite file (DbTable.SQLServerReadToSQLitePicPublic.cs).</summary>
    public static class DbBelrator_Photo
    {
        /// <summary>The number of rows of the account set's table.</summary>
        public static int GetTableCount_Public(string dbName, string table)
        {
            return System.Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.GetConnectionString(dbName), "select count(1) from [" + table + "]"));
        }

        /// <summary>Scales the pictures and writes them to the SQLite file: the number written. The size and the paging are not part of this source.</summary>
        public static int SQLServerToSQLitePic(string dbName, string sqliteConn)
        {
            throw new Support.HiddenLiteralException("How DbBelrator_Photo.SQLServerToSQLitePic scales and pages the pictures is not part of this source.");
        }
    }
}
