using DBUtility;
using DBUtility.PhoneInterface;

namespace Support
{
    /// <summary>
    /// Copies the rows of a query on the account set's database into a table of the local SQLite file
    /// (connectstr) for the edition: the same job as the DbTable.ISunTable calls in DbTable.*.
    /// </summary>
    public static class SentinelHolder102
    {
        public static bool Fill(DbHelperSQL db, string a, string b, string connectstr, string editionName) => DbTable.ISunTable(db, a, b, connectstr, editionName);
        public static bool CopyTable(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool FillTable(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool Format(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool Resolve(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool SyncToClient(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool TransferTable(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
        public static bool Update(DbHelperSQL db, string a, string b, string connectstr, string editionName) => Fill(db, a, b, connectstr, editionName);
    }
}
