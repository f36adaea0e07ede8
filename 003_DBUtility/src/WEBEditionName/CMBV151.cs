namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// The CMB edition that the product classes (StandardProduct, TrialProduct, ...) derive from. Like the other
    /// version classes (SyraNixV82 : SyraNixV81, ERPV3IITop91 : ERPV3IISolrarel), it takes every query from its
    /// line's edition, WebEditionDataAccess, whose SQL works on the Hi_CMBV13Combination database.
    /// </summary>
    public class CMBV151 : WebEditionDataAccess
    {
    }
}
