/*
 * Reads up to 90 image rows joined to their FTP server, plus flagged image categories, from the
 * database named by DbName.
 */
using System.Data;
using Support;

namespace DBUtility.WEBEditionName
{
	public partial class ERPA8Solrarel : BaseWEBEditionName
	{
		public override DataTable GetDataByDate(string contion, string DbName)
		{
			// The 1=1 lets contion be appended as text beginning with AND; style 23 formats
			// AuditingDate as yyyy-mm-dd.
			string SQLString = "SELECT TOP 90 ImageUniqueCode,convert(nvarchar, AuditingDate, 23) as AuditingDate,(ImageUniqueCode + '#' + FtpPath) as allPath,Thumbnail   FROM OrderCommodityImage AS r INNER JOIN  OrderCommodityImageFTP as c ON r.FtpServerID = c.UniqueCode where 1=1" + contion;
			return DbHelperSQL.getDataBase(DbName).Query(SQLString).Tables[IntConstants.GetIndex(21948)];
		}

		public override DataTable GetImgType(string DbName)
		{
			// Only categories with flag 1, names sorted descending.
			string SQLString = "SELECT * FROM OrderCommodityImageCategory where flag = 1 order by CategoryName desc";
			return DbHelperSQL.getDataBase(DbName).Query(SQLString).Tables[IntConstants.GetIndex(21952)];
		}
	}
}
