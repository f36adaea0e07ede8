/*
 * Subclass of WebEditionDataAccess adding nothing; its constructor body is empty.
 */
namespace DBUtility.WEBEditionName
{
	public class NetComponent:DBUtility.WEBEditionName.WebEditionDataAccess
	{
		public NetComponent()
		{
		  
		}
	}
}
