/*
 * Builds a dot-separated string from the "k" column of a table that the data layer returns and
 * FZRelation_J42 transforms.
 */
using System.Data;
namespace BLL.Interface
{
    /// <summary>
    /// BLLå±âä¸éè¾å±
    /// </summary>
    public class TestVersion
    {
        private readonly DBUtility.PhoneInterface.TestVersion dal = new DBUtility.PhoneInterface.TestVersion();
        public TestVersion()
        { }
       
        /// <summary>
        /// ç¨æ·ä¿¡ææ¥è¯¢
        /// </summary>
        public string GetList(string DbName)
        {
            string strV = "";
            DataTable dtList = new DataTable();
            // The transform runs before any rows are read.
            dtList = DBUtility.PhoneInterface.PbGetTabValue.FZRelation_J42(dal.GetList(DbName));
            for (int i = 0, dtListi = dtList.Rows.Count; i < dtListi; i = i + 1)
            {
                // Each value gets a leading dot, so rows "a" and "b" give ".a.b".
                strV += "." + dtList.Rows[i]["k"].ToString();
            }
            if (strV.Length > 0)
            {
                // Dropping the first character turns ".a.b" into "a.b"; an empty table leaves "".
                strV = strV.Substring(1);
            }
            return strV;
           
        }
    }
}
