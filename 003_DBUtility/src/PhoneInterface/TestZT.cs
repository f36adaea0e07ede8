using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据访问类:TestZT, the account-set (账套) look-ups of BLL.Interface.TestZT, on the table Sys_Database
	/// (columns name = virtual name, code = account-set code) that BLL.LoginBLL reads, over the configured connection.
	/// </summary>
	public class TestZT
	{
		/// <summary>账套编码是否存在</summary>
		public bool GetList(string ZTCode)
		{
			return new DbHelperSQL().Exists("select count(1) from Sys_Database where code=@code", new SqlParameter("@code", (object)ZTCode ?? ""));
		}

		/// <summary>账套编码在该虚拟名下是否存在</summary>
		public bool GetListvirytual(string ZTCode, string name)
		{
			return new DbHelperSQL().Exists("select count(1) from Sys_Database where code=@code and name=@name",
				new SqlParameter("@code", (object)ZTCode ?? ""), new SqlParameter("@name", (object)name ?? ""));
		}

		/// <summary>获取账套信息 (the rows of that virtual name)</summary>
		public DataTable GetListvirtualData(string virtualname)
		{
			return new DbHelperSQL().Query("select * from Sys_Database where name=@name", new SqlParameter("@name", (object)virtualname ?? "")).Tables[0];
		}

		/// <summary>所有账套信息</summary>
		public DataTable GetListData()
		{
			return new DbHelperSQL().Query("select * from Sys_Database").Tables[0];
		}
	}

	/// <summary>Relay through which BLL.Interface's account-set and version look-ups hand on the tables they read.</summary>
	public static class PbGetTabValue
	{
		public static DataTable FZRelation_J42(DataTable table) { return table; }
	}
}
