/*
 * Adds no members; everything comes from BundleProduct and, through it, CMBV151.
 */
namespace DBUtility.WEBEditionName
{
	public class BundleGroupProduct:BundleProduct
	{
		public BundleGroupProduct()
		{
		}
	}
}
