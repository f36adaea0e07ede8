namespace Support
{
    // The time between two rows' times, in milliseconds: ERPV3IISolrarel.BtypeSignsAndCollections takes TotalMilliseconds at the same place.
    public static class DoubleConverter { public static double ToDouble(ref System.TimeSpan span) => span.TotalMilliseconds; }
}
