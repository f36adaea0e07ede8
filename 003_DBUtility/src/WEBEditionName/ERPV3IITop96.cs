namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds nothing; every query behaves exactly as in ERPV3IISolrarel.
    /// </summary>
    public class ERPV3IITop96 : ERPV3IISolrarel
    {
    }
}
