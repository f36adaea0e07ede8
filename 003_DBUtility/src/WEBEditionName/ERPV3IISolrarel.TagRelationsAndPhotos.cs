/*
 * Runs single-batch SQL statements against the database named by DBName to maintain brand tags,
 * brand-to-shop links, brand photos, product-code checks and upper-shop settings. Each method
 * builds its SQL text with String.Format and passes every caller value through SqlText before it
 * is embedded. It then hands the text to either ExecuteSql or GetDataTable.
 * DeleteCommoditiesPhotoes is the only method that runs several statements in sequence, and it
 * chooses its second write from the result of a query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;


namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {        
        /// <summary> 删除配置标签
        /// </summary>
        /// <param name="nub">标签号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override Int32 DeleteTags(string nub, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Both deletes go in one batch keyed by the same tag, so the tag row and its
            // class-property rows are removed together by a single ExecuteSql call.
            cmdText.Append(String.Format(@"Delete From B_Tag Where Tag='{0}'  Delete From B_TagClassPro Where Tag='{0}' ", SqlText(nub)));
            return ExecuteSql(ConnectionString(DBName), cmdText.ToString());
        }

        /// <summary> 删除品牌店铺关系
        /// </summary>
        /// <param name="ptypeid"> 品牌编号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override Int32 DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Unlinks the brand rather than deleting rows: brand is cleared and DefaultRatio reset
            // to 0 on every commodity row with this Ptypeid.
            cmdText.Append(new StringBuilder(String.Format(@"update B_ShoppingCommodity set brand='',DefaultRatio=0 Where Ptypeid='{0}' ", SqlText(ptypeid))));
            return ExecuteSql(ConnectionString(DBName), cmdText.ToString());
        }

        /// <summary> 检查网店3000是否有两个店铺映射品牌
        /// </summary>
        /// <param name="ptypeid">品牌编号</param>
        /// <param name="classid"></param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override Int32 ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            cmdText.Append(new StringBuilder(String.Format(@"select * from  B_ShoppingCommodity a 
left join S_Web in3000 on a.nub=in3000.nub 
where a.Ptypeid='{0}' and ((in3000.erpbrand is not null and in3000.erpbrand!='') or (in3000.erpclass is not null and in3000.erpclass!='')) and a.nub='{1}' ", SqlText(ptypeid), SqlText(classid))));
            // The left join leaves in3000 columns null when no S_Web row matches, so such rows
            // fail the erpbrand/erpclass test; the result is the number of rows that have a
            // non-empty mapping.
            return GetDataTable(ConnectionString(DBName), cmdText.ToString()).Tables[0].Rows.Count;

        }

        /// <summary> 品牌建立 店铺关系
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="ptypeid"></param>
        /// <param name="classid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override Int32 NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder cmdText = new StringBuilder();
            // Re-points rows from the old Nub (classid) to the new one (nub), limited to the given
            // brand.
            cmdText.Append(String.Format(@"update B_ShoppingCommodity set Nub='{0}' where Ptypeid='{1}' and Nub='{2}'", SqlText(nub), SqlText(ptypeid), SqlText(classid)));
            return ExecuteSql(ConnectionString(DBName), cmdText.ToString());
        }

        /// <summary> 删除品牌图片
        /// </summary>
        /// <param name="ptypeid">品牌编号</param>
        /// <param name="count">20个编号</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override Int32 DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            //获取品牌下 更新图片后 删除其余得图片
            StringBuilder cmdText = new StringBuilder();
            // Removes photo rows for the brand that no longer appear in B_CommoditiesPhotoes for
            // it, sparing the one whose PimageID equals count.
            cmdText.Append(String.Format(@"delete a 
from  B_commoditiesPhoto a left join B_Photoes b on a.PimageID=b.PimageID   where Ptypeid='{0}' and a.PimageID  not In (select PimageID from B_CommoditiesPhotoes where Ptypeid='{0}') and a.PimageID!='{1}'", SqlText(ptypeid), SqlText(count)));            
            Int32 resu = ExecuteSql(ConnectionString(DBName), cmdText.ToString());

            StringBuilder cmdText13 = new StringBuilder();
            // Rows where PhotoAlbum differs from PimageID decide how the album column is realigned
            // below.
            cmdText13.Append(String.Format(@"select Ptypeid,PhotoAlbum ,PimageID from B_CommoditiesPhotoes where PhotoAlbum !=PimageID and Ptypeid ='{0}'", SqlText(ptypeid)));
            int result = GetDataTable(ConnectionString(DBName), cmdText13.ToString()).Tables[0].Rows.Count;
            StringBuilder cmdText15 = new StringBuilder();
            // Exactly one mismatched row: a numeric count points every album at the brand's
            // highest PimageID, while a letter-led count makes each row its own album.
            if (result == 1)
            {
                if (DBUtility.EnumChecks.IsNumeric(count))
                {//这个是数字编号开头的图片
                    cmdText15.Append(String.Format(@"Update B_CommoditiesPhotoes set PhotoAlbum =(select max(PimageID) from B_CommoditiesPhotoes where Ptypeid='{0}')  Where Ptypeid='{0}'", SqlText(ptypeid)));
                }
                else if (EnumChecks.IsCharacter(count))
                {//这个是字母开头的图片将会更新到相册表
                    cmdText15.Append(String.Format(@"Update B_CommoditiesPhotoes set PhotoAlbum =PimageID  Where Ptypeid='{0}'", SqlText(ptypeid)));
                }
                else
                {
                    // A count that is neither numeric nor letter-led skips the album update and
                    // reports only the delete result.
                    return resu;
                }
            }
            else if (result == 0)
            {
                // No mismatches: every row is reset to its own PimageID.
                cmdText15.Append(String.Format(@"Update B_CommoditiesPhotoes set PhotoAlbum =PimageID  Where Ptypeid ='{0}'", SqlText(ptypeid)));
            }
            else
            {
                // Two or more mismatched rows leave the album column untouched.
                return resu;
            }

            // When an update runs, its result is returned instead of the delete result held in
            // resu.
            return ExecuteSql(ConnectionString(DBName), cmdText15.ToString());
        }

        /// <summary> 同步参数是否符合云中台规格标准
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string IsStockStandards(string DBName)
        {
            // Flags codes that are not exactly 13 characters long or do not start with a digit;
            // for example "123" fails the length test.
            string cmdText = String.Format(@"select 
  Ptypeid
from 
B_Stock type where 
len(type.Ptypeid)!=13 or type.Ptypeid  Not like '[0-9]%'  ");
            DataTable dataTable = GetDataTable(ConnectionString(DBName), cmdText).Tables[0];
            if (dataTable.Rows.Count > 0)
            {//商品编码不规范
                // Only the first offending code the server returns is reported.
                return dataTable.Rows[0]["Ptypeid"].ToString();
            }
            // An empty string means every product code passed the check.
            return "";
        }

        /// <summary> 编辑品牌上级店铺
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="fullname"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override Int32 SetProducer(String btypeid, string fullname, string DBName)
        {
            StringBuilder cmdText = new StringBuilder(512);
            // In this batch btypeid fills {0} and fullname fills {1}: S_Web rows named fullname
            // get btypeid as Parent, and the B_Type row btypeid gets fullname as UpperName.
            cmdText.Append(new StringBuilder(String.Format(@"update S_Web set Parent='{0}' where SetName = '{1}'
update B_Type set UpperName = '{1}' where Btypeid = '{0}' ", SqlText(btypeid), SqlText(fullname))));
            return ExecuteSql(ConnectionString(DBName), cmdText.ToString());

        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value stays inside its quoted SQL literal, so O'Neil
            // becomes O''Neil; null passes through, and String.Format renders it as an empty
            // literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
