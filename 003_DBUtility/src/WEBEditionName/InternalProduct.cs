/*
 * Subclass of CMBV151 with no members, visible only inside its assembly.
 */
namespace DBUtility.WEBEditionName
{
	internal class InternalProduct : DBUtility.WEBEditionName.CMBV151
	{
		public InternalProduct()
		{
		}
	}
}
