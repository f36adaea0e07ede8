/*
 * Subclass of CMBV151; constructing it runs only the base constructor.
 */
namespace DBUtility.WEBEditionName
{
	public class TrialProduct: DBUtility.WEBEditionName.CMBV151
	{
		public TrialProduct()
		{
		}
	}
}
