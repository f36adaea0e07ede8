using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of ERPA8Top96 call by these names.
    public partial class ERPA8Top96
    {
        /// <summary>The relation-type numbers of the supplier table; their values are not part of this source.</summary>
        static class EnumSupplyRelationType
        {
            public static int 客户 { get { throw new Support.HiddenLiteralException("The number of EnumSupplyRelationType.客户 is not part of this source."); } }
        }

        /// <summary>The mnemonic code of a name (what ERPA8Top95 gets from SingletonHolder131); how it is made is not part of this source.</summary>
        static class MnemonicHelper
        {
            public static string GetMnemonic(string name) { return Support.SingletonHolder131.Invoke(name); }
        }

        static class erp2DBUtility
        {
            public static DataTable GetTable(DbHelperSQL db, string sql, DataTable table) { return db.Query(sql, table); }
        }
    }
}
