/*
 * Declares a data-access class that inherits everything from WebEditionDataAccess2.
 */
using System.Data.SqlClient;
using DBUtility;
using Maticsoft.DBUtility;

namespace DBUtility.WEBEditionName
{
	public class FZBANV55 : WebEditionDataAccess2
	{
	}
}
