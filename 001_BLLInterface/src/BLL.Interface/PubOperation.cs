using System.Data;
using Support;

namespace BLL.Interface
{
    public static class PubOperation
    {
        /// <summary>The report rows (as JSON) laid out in the column set that the server holds for the edition: that
        /// server and its column sets are not part of this source.</summary>
        public static DataSet GetServerSetColumnSetButo(string EditionName, string json) { throw new HiddenLiteralException("The server of PubOperation.GetServerSetColumnSetButo and its column sets are not part of this source."); }
    }
}
