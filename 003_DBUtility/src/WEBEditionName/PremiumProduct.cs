/*
 * Subclass of CMBV151 whose only member is an empty constructor.
 */
namespace DBUtility.WEBEditionName
{
	public class PremiumProduct :DBUtility.WEBEditionName.CMBV151
	{
		public PremiumProduct()
		{
		   
		}
	}
}
