/*
 * Builds SQL text by pasting caller values, after quote-doubling by SqlText, into fixed queries,
 * and runs it through the helper that GetDataHelp returns for the named database. Read methods
 * return the first table of the result set. The photo queries read tb_PhotoWall. InsertImages
 * copies each linked user's images from tb_PhotoType into tb_photos. GetCustomersInfo finds
 * customer keys in the Treesdatainfo hierarchy, then counts and pages the matching WebNName rows.
 * SaveLatLong tries an update and falls back to an insert.
 */
using System;
using System.Data;
using System.Text;//引入动态字符

namespace DBUtility.WEBEditionName
{
   public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; a null value is passed through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获得照片图片
        /// </summary>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strp = new StringBuilder();
            // An empty ptypeid leaves out the WHERE clause, so every row of tb_PhotoWall comes
            // back; numcount filters only together with a non-empty ptypeid.
            if (Convert.ToString(ptypeid) != "")
            {
                strp.Append(" Where Unitid='" + SqlText(ptypeid) + "' And Type='" + SqlText(numcount) + "' ");
            }
            StringBuilder strsql = new StringBuilder();
            // The builder strp is turned into text by concatenation; the newest Phtotime comes
            // first.
            strsql.Append(" Select Photoid,Phtotime,Images,Ptypeid,Type From tb_PhotoWall " + strp + " Order by Phtotime desc ");
            return GetDataHelp(DBName).DataSetReturn(strsql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获得照片墙的图片
        /// </summary>
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder strp = new StringBuilder();
            if (Convert.ToString(ptypeid) != "")
            {
                strp.Append(" Where Unitid='" + SqlText(ptypeid) + "'");
            }
            StringBuilder strsql = new StringBuilder();
            // Unlike GetPhotosList there is no ORDER BY and no Type filter, so row order is left
            // to the database.
            strsql.Append(" Select Photoid,Phtotime,Images,Ptypeid,Type From tb_PhotoWall " + strp);
            return GetDataHelp(DBName).DataSetReturn(strsql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获得轮播图片
        /// </summary>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder strp = new StringBuilder();
            // Same filter and ordering as GetPhotosList; the two queries differ only in
            // whitespace.
            if (Convert.ToString(ptypeid) != "")
            {
                strp.Append(" Where Unitid='" + SqlText(ptypeid) + "' And Type='" + SqlText(numcount) + "'");
            }
            StringBuilder strsql = new StringBuilder();
            strsql.Append(" Select Photoid,Phtotime,Images,Ptypeid,Type  From tb_PhotoWall " + strp + " Order by Phtotime desc ");

            return GetDataHelp(DBName).DataSetReturn(strsql.ToString()).Tables[0];
        }

       /// <summary>
       /// 上传图片
       /// </summary>
        public override int InsertImages(string typeid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" Select Userid From tb_PhotoUser Where Ptypeid='" + SqlText(typeid) + "'");

            DataTable da = GetDataHelp(DBName).DataSetReturn(sql.ToString()).Tables[0];

            // -3 stays the result when no user is linked to typeid or none of the linked users has
            // tb_PhotoType rows; otherwise the result is what InsertRom returned for the last row
            // inserted.
            int kk = -3;
            if (da.Rows.Count > 0)
            {
                int a = 0;
                for (int i = 0; i < da.Rows.Count; i++)
                {
                    string useridstr = da.Rows[i]["Userid"].ToString();
                    StringBuilder sps = new StringBuilder();
                    sps.Append(" Select Userid,Images From tb_PhotoType Where Typeid='" + SqlText(typeid) + "' And Userid='" + SqlText(useridstr) + "'");
                    DataTable da1 = GetDataHelp(DBName).DataSetReturn(sps.ToString()).Tables[0];
                    if (da1 != null)
                    {
                        if (da1.Rows.Count != 0)
                        {
                            // Each tb_PhotoType row becomes one tb_photos row for the same user.
                            for (int j = 0; j < da1.Rows.Count; j++)
                            {
                                // A DBNull in Images makes this cast throw InvalidCastException
                                // and stops the remaining inserts.
                                byte[] imgss = (byte[])da1.Rows[j]["Images"];
                                // FileName is the 1-based position of the row within this user's
                                // result and restarts for each user, so three images give '1', '2'
                                // and '3'.
                                a = j + 1;
                                StringBuilder sql3 = new StringBuilder();

                                sql3.Append("INSERT INTO tb_photos(Userid,FileName,Pimages) VALUES ('" +
                                    SqlText(da1.Rows[j]["Userid"].ToString()) + "','" +
                                    a + "',@Pimages)");

                                // The image bytes are handed to InsertRom separately from the
                                // text, which refers to them as @Pimages.
                                kk = GetDataHelp(DBName).InsertRom(sql3.ToString(), imgss);
                            }

                        }
                    }
                }
            }
            return kk;
        }
       
      /// <summary>
       /// 获得项目名
       /// </summary>
        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // Returns a one-column table, empty when no unit has this UnitId.
            string unitname = string.Format(" Select UnitName From WebNName Where UnitId='{0}'", SqlText(typeid));
            return GetDataHelp(DBName).DataSetReturn(unitname).Tables[0];
        }

        /// <summary>
        /// 获得所属区域的单位分页列表
        /// </summary>
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            string str = string.Empty; ;

            // By default the customer keys come from the parent node of typeid in Treesdatainfo.
            str=string.Format("  Select Customerstr From Treesdatainfo where PrimaryKey in "+
                                  " (Select Parentkey From Treesdatainfo where PrimaryKey = '{0}')", SqlText(typeid));

            // Any non-empty leveal widens the set to the parent of typeid's parent as well as the
            // parent of typeid itself.
            if (!string.IsNullOrEmpty(leveal))
            {
                if (leveal != "")
                {
                    string[] value = { " Select Customerstr From Treesdatainfo where PrimaryKey in ",
                                                 "  (Select parentKey From Treesdatainfo Where "+ 
                                                 " PrimaryKey In (Select parentKey from  Treesdatainfo Where PrimaryKey = '", SqlText(typeid),
                                                 "') Or PrimaryKey = '", SqlText(typeid), "')" };
                    str = string.Concat(value);
                }
            }

            // The total is written through the ref parameter before the page query and counts
            // every match, not just the current page.
            string strCount = string.Format("Select Count(Unitid) from WebNName where Customers in ({0})", str);
            count = Convert.ToInt32(GetDataHelp(DBName).ExecuteScalar(strCount));

            StringBuilder cmdstr = new StringBuilder();
            // page is a row offset, not a page number: page 20 with pagesize 10 keeps RowNumber 21
            // to 30, numbered by UnitDesc descending.
            cmdstr.Append(string.Format(" Select*From " +
                              " (Select Unitid AS P_Key,Unitcode, "+
                              " UnitName,ADC,Builddate,UnitLinkMan,row_number()"+
                              " over(order by UnitDesc desc) as RowNumber "+
                              " From WebNName where Customers in({0}) ) " +
                              " AS T where RowNumber> {1} and RowNumber <{2}", str, page, page + pagesize + 1));
            return GetDataHelp(DBName).DataSetReturn(cmdstr.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存标点经纬度
        /// </summary>
        /// <param name="Lat">纬度</param>
        /// <param name="Long">经度</param>
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // The timestamp uses local server time as text in the yyyy-MM-dd HH:mm:ss form.
            string strsql = " Update WebNNameLatLong Set Longitude='" + SqlText(Long) + "',Latitude='" + SqlText(Lat) +
                            "',Adddate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' Where WNID='" + SqlText(typeid) + "'";
            int valuess = GetDataHelp(DBName).InsSql1(strsql);
            // When InsSql1 reports 0 for the update, the WNID row is taken to be missing and is
            // inserted with the same values.
            if (valuess == 0)
            {
                string sqltext = " INSERT INTO WebNNameLatLong( WNID,Longitude,Latitude,Adddate)" +
                                 " VALUES('" + SqlText(typeid) + "','" + SqlText(Long) + "','" + SqlText(Lat) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                valuess = GetDataHelp(DBName).InsSql1(sqltext);
            }
            // Holds the update result, or the insert result when the fallback ran.
            return valuess;
        }
        /// <summary>
        /// 获得企业树型列表
        /// </summary>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder cmdstr = new StringBuilder();
            // Only rows with Datatype 1 and IsDlete 1 are listed, ordered by Treekey.
            cmdstr.Append(" Select Treekey,Parentkey,Customerstr,Customername "+
                              " From Treesdatainfo"+
                              " Where  Datatype=1 And IsDlete = 1 Order By Treekey");
            return GetDataHelp(DBName).DataSetReturn(cmdstr.ToString()).Tables[0];
        }
    }
}
