using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL.Interface
{
    /// <summary>
    /// The phone's offline data packages (数据包), handed on to 003: the picture and data packages and a goods picture to
    /// UpdateWltDatabase, the differential download to UpdateRalmevelCYDatabase, for the site's edition (appSettings
    /// "EditionName"). DataID is the package's database; where the request names none, "" (003's default connection).
    /// </summary>
    public partial class UpdateRalmevelDatabase
    {
        private static string Edition { get { return SQLHelper.EditionVersion(EditionPath.WebEdition); } }

        /// <summary>Builds the picture package of the database; Count (the phone's retry count) is not passed on.</summary>
        public string GetRalmevelPicDatabase(string dataId, string count)
        {
            return new UpdateWltDatabase().UpdateWltPicDatabases(dataId, Edition);
        }

        /// <summary>Builds the data package of the database; Count is not passed on.</summary>
        public string GetRalmevelDatabase(string dataId, string count)
        {
            return new UpdateWltDatabase().UpdateWltDatabases(dataId, Edition);
        }

        /// <summary>The rows of table Type changed since TimeType / after number BillID; paging and parent are not passed on.</summary>
        public object GetRalmevelCyDatabaseJsonTable(string billId, string type, string timeType, string pageNum, string pageSize, string parentId)
        {
            return new UpdateRalmevelCYDatabase().GetRalmevelCYDatabase(Edition, "", timeType, billId, type);
        }

        /// <summary>The picture file names of the goods; Path and FileName are not passed on.</summary>
        public DataTable GetPTypeImage(string ptypeId, string path, string fileName)
        {
            return new UpdateWltDatabase().GetPTypeImage("", Edition, ptypeId, "");
        }
    }
}
