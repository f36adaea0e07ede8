/*
 * Both methods run SQL text held in Support.StringTable against the database named by DbName and
 * return one result table, picked by an index from Support.IntConstants.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName {
    public partial class LanriRix : BaseWEBEditionName {
        public override DataTable GetDataByDate(string contion,string DbName) {
            // The caller's condition text is appended unchanged after the stored query text, so it
            // must complete that SQL.
            string strsql = Support.StringConcatenator3.Concat(Support.StringTable.GetString(344095), contion);
            return DbHelperSQL.getDataBase(DbName).Query(strsql).Tables[Support.IntConstants.GetIndex(98024)];
        }
        public override DataTable GetImgType(string DbName) {
            string strsql = Support.StringTable.GetString(344451);
            return DbHelperSQL.getDataBase(DbName).Query(strsql).Tables[Support.IntConstants.GetIndex(98028)];
        }
    }
}
