using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of DraviDexV40 call on the class by these names.
    public partial class DraviDexV40
    {
        /// <summary>The IsBusiness codes of the bill-list report; their values are not part of this source.</summary>
        protected static class CommandType
        {
            public static class IsBusiness
            {
                public static string purchase { get { throw Hidden("purchase"); } }
                public static string ProduceOutStore { get { throw Hidden("ProduceOutStore"); } }
                public static string SaleOutStock { get { throw Hidden("SaleOutStock"); } }
                public static string interbalanceing { get { throw Hidden("interbalanceing"); } }
                static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of CommandType.IsBusiness." + name + " is not part of this source."); }
            }
        }

        /// <summary>The bill table of a bill type; the mapping is not part of this source.</summary>
        protected static string GetTableNameByBillTypeID(string billTypeId) { throw new Support.HiddenLiteralException("The bill table of a bill type (GetTableNameByBillTypeID) is not part of this source."); }
        /// <summary>The detail table of a bill type; the mapping is not part of this source.</summary>
        protected static string GetSettableNameByBillTypeID(string billTypeId) { throw new Support.HiddenLiteralException("The detail table of a bill type (GetSettableNameByBillTypeID) is not part of this source."); }
        /// <summary>Account rows of the given tables; the query behind it is not part of this source.</summary>
        protected DataTable SearchData(string dbName, string stypeId, string cmode, string operatorId, string tables) { throw new Support.HiddenLiteralException("The query behind SearchData is not part of this source."); }
    }
}
