/*
 * Declares an internal class that inherits everything from WebEditionDataAccess2 unchanged.
 */
namespace DBUtility.WEBEditionName
{
	internal class FZBANV58 : WebEditionDataAccess2
	{
	}
}
