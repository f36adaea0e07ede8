/*
 * Subclass of WebEditionDataAccess that adds no members or behavior.
 */
namespace DBUtility.WEBEditionName
{
	public class GroupComponent:DBUtility.WEBEditionName.WebEditionDataAccess
	{
		public GroupComponent()
		{
		}
	}
}
