namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Adds nothing; every query behaves exactly as in ERPV3IISolrarel.
    /// </summary>
    public class ERPV3IITop95 : ERPV3IISolrarel
    {
    }
}
