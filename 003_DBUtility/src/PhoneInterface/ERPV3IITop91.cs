namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Version 9.1 of the ERPV3II edition, the base of ERPV3IITop92 (as in DBUtility.WEBEditionName):
    /// adds nothing; every query behaves exactly as in ERPV3IISolrarel.
    /// </summary>
    public class ERPV3IITop91 : ERPV3IISolrarel
    {
    }
}
