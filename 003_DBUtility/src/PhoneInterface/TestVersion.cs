using System.Data;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:TestVersion, the version check of BLL.Interface.TestVersion: the rows (column "k") whose values,
	/// joined with ".", make the account set's version. The query that reads them is not part of this source.
	/// </summary>
	public class TestVersion
	{
		public DataTable GetList(string DbName)
		{
			throw new Support.HiddenLiteralException("The query of TestVersion.GetList (the account set's version rows) is not part of this source.");
		}
	}
}
