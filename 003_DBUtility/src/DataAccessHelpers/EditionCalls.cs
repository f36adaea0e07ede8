using System;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls of a method of the edition passed first whose name is hidden (as their Support namesakes' are):
    // they stop with Support.HiddenLiteralException. The named ones are in EditionMethods.Base.cs.

    public static class EmployeeCounter { public static int Count(object edition, object billNumberId, object dbName) { return Support.EmployeeCounter.Count(edition, billNumberId, dbName); } }
    /// <summary>
    /// Each of these passes its arguments unchanged to the Support class of the same name.
    /// </summary>
    public static class Holder0343 { public static bool Check(object edition, object billNumberId, object dbName) { return Support.Holder0343.Check(edition, billNumberId, dbName); } }
    public static class Holder121 { public static bool Check(object edition, object billNumberId, object dbName) { return Support.Holder121.Check(edition, billNumberId, dbName); } }
    public static class Nasturtium { public static bool Check(object edition, object billNumberId, object dbName) { return Support.Nasturtium.Check(edition, billNumberId, dbName); } }
    public static class SentinelHolder046 { public static string Check(object edition, object dbName) { return Support.SentinelHolder046.Check(edition, dbName); } }
    public static class SingletonHolder3
    {
        public static string Query(object edition, object sql, object dbName) { return Support.SingletonHolder3.Query(edition, sql, dbName); }
        public static string GetDayRecord(object edition, object sql, object dbName) { return Support.SingletonHolder3.GetDayRecord(edition, sql, dbName); }
    }
    public static class Holder1212 { public static int GetValue(object edition, object dbName) { return Support.Holder1212.GetValue(edition, dbName); } }

    /// <summary>
    /// These four throw on every call and never touch the database, so no caller can get a result
    /// from them.
    /// </summary>
    public static class PmStartChecker { public static bool Check(object edition, object billNumberId, object dbName) { throw Hidden.Member("PmStartChecker.Check"); } }
    public static class PromotionCounter { public static void Insert(object edition, object billNumberId, object value, object dbName) { throw Hidden.Member("PromotionCounter.Insert"); } }
    public static class PromotionTally { public static void Insert(object edition, object billNumberId, object value, object dbName) { throw Hidden.Member("PromotionTally.Insert"); } }
    public static class SharedSlot100 { public static string Evaluate(object edition) { throw Hidden.Member("SharedSlot100.Evaluate"); } }

    static class Hidden
    {
        /// <summary>
        /// This builds the exception rather than throwing it, so the call sites can write "throw
        /// Hidden.Member(...)" and the compiler treats those methods as never returning.
        /// </summary>
        public static Exception Member(string proxy)
        {
            // For example, "PromotionTally.Insert" gives a message naming
            // "DataAccessHelpers.PromotionTally.Insert".
            return new Support.HiddenLiteralException("The member that DataAccessHelpers." + proxy + " stands for is hidden; it is not part of this source.");
        }
    }
}
