/*
 * Subclass of WebEditionDataAccess; all state and behavior are inherited.
 */
namespace DBUtility.WEBEditionName
{
	public class NetGroupComponent:DBUtility.WEBEditionName.WebEditionDataAccess
	{
		public NetGroupComponent()
		{
		
		}
	}
}
