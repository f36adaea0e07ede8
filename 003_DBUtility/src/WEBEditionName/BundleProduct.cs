/*
 * Subclass of CMBV151 adding no members; BundleGroupProduct derives from it.
 */
namespace DBUtility.WEBEditionName
{
	public class BundleProduct : DBUtility.WEBEditionName.CMBV151
	{
		public BundleProduct()
		{
		}
	}
}
