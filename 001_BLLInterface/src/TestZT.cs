/*
 * Business-layer front for account lookups. Every method forwards to one shared
 * DBUtility.PhoneInterface.TestZT instance, and only GetListData adds a step of its own. None of
 * the methods takes a database name, so they rely on whatever connection the data layer uses by
 * default.
 */
using System.Data;
namespace BLL.Interface
{
	/// <summary>
	/// BLLå±âä¸éè¾å±
	/// </summary>
	public class TestZT
	{
        private readonly DBUtility.PhoneInterface.TestZT dal = new DBUtility.PhoneInterface.TestZT();
		public TestZT()
		{}

        /// <summary>
        /// 20120517 ä¸éº¦ç æ¥æ¾ è´¦å·æ¯å¦åå¨
        /// </summary>
        public bool GetList(string ZTCode)
        {
            return dal.GetList(ZTCode);
        }

        /// <summary>
        /// 20120517 ä¸éº¦ç æ¥æ¾ è´¦å·æ¯å¦åå¨
        /// </summary>
        public bool GetListvirytual(string ZTCode,string name)
        {
            return dal.GetListvirytual(ZTCode,name);
        }

        /// <summary>
        /// è·åè´¦å·ä¿¡æ¯
        /// </summary>
        public System.Data.DataTable GetListvirtualData(string virtualname)
        {
            return dal.GetListvirtualData(virtualname);
        }
        /// <summary>
        /// 20120517 ç½çº¿æ¥è¯¢ä¿¡æ¯
        /// </summary>
        public System.Data.DataTable GetListData()
        {
            // This result is passed through FZRelation_J42, as in TestVersion.GetList, whereas the
            // other lookups here return the data layer's values directly.
            return DBUtility.PhoneInterface.PbGetTabValue.FZRelation_J42(dal.GetListData());
        }
	}
}
