/*
 * Forwards database-name queries unchanged to one shared DBUtility.PhoneInterface.GetDBtime
 * instance: each public method passes DbName to the matching dal method and returns its string
 * result.
 */
using DBUtility.PhoneInterface;
using Newtonsoft.Json;

   
namespace BLL.Interface
{
    public class GetDBtime
	{
		private readonly DBUtility.PhoneInterface.GetDBtime dal=new DBUtility.PhoneInterface.GetDBtime();
		public GetDBtime()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获取网点单据
        /// </summary>
        public string GetTimes(string DbName)
        {
            return dal.GetTimes(DbName);
        }
		/// <summary>
		/// 获取配送商单据
		/// </summary>
        public string GetTimesDealers(string DbName)
        {
            return dal.GetTimesDealers(DbName);
        }
		
		#endregion  BasicMethod
	}
}
