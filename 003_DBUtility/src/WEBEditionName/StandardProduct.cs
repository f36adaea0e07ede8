/*
 * Subclass of CMBV151 adding no fields, properties or methods of its own.
 */
namespace DBUtility.WEBEditionName
{
	public class StandardProduct: DBUtility.WEBEditionName.CMBV151
	{
		public StandardProduct()
		{
		   
		}
	}
}
