/*
 * Reads and writes a photo wall and customer records by building SQL text and running it against
 * the database named by DBName. Every query method follows the same path: it builds the statement
 * in a StringBuilder, has _singleInstance wrap it in a select command, and returns the DataTable
 * from _ExecuteCommander. Writes and counts go through WConvert instead. Text values pass through
 * QuoteSqlValue and numeric values through NumericSqlValue before being spliced into the SQL.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;//json
using Newtonsoft.Json.Linq;//json
using System.Data;
using System.Text.RegularExpressions;//一般匹配
using System.Web;
//添加web要用的命名空间
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Net.Mail;
using System.Security.Cryptography;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40:BaseWEBEditionName
    {
        


        /// <summary>
        /// 获取图片list
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
             StringBuilder sbuf = new StringBuilder();//拼接容器
           
            // An empty or whitespace type id leaves sbuf empty, so no wall-shown photos are
            // excluded.
            if (WTools.PStr(ptypeid).Trim() != "")
            {
                // The subquery picks wall-shown photos of the given type that are also among the
                // first numcount photos ordered by Prices and then Pid descending. A non-numeric
                // numcount becomes "top 0", so the subquery is empty.
                sbuf.Append("(select Pid from sysPhotos where Typeid='" + QuoteSqlValue(ptypeid) + "' and IsWallShow=1 and Pid in (select top " + NumericSqlValue(numcount) + " Pid from sysPhotos order by Prices,Pid desc))");
            }
            StringBuilder sbuf2 = new StringBuilder();//拼接容器
            // Remaining wall-shown photos come back newest Pid first. The "not in" clause appears
            // only when a type id was given.
            sbuf2.Append("select Pid,Title,PhotoPath from sysPhotos where " + (sbuf.Length > 0 ? "Pid not in" + sbuf + " and " : "") + " IsWallShow=1 order by Pid desc");
            return _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf2)), _strTableName);
        }


        /// <summary>
        /// 获取图片list
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetPhotosWallList( string ptypeid, string DBName)
        {
            StringBuilder sbuf = new StringBuilder();//拼接容器
          
            // Without a type id, the query has no where clause and returns every photo, whether or
            // not it is wall-shown.
            if (WTools.PStr(ptypeid).Trim() != "")
            {
                sbuf.Append("(select Pid from sysPhotos where Typeid='" + QuoteSqlValue(ptypeid) + "' and IsWallShow=1 )");
            }
            

            StringBuilder sbuf2 = new StringBuilder();//拼接容器
            // Excludes all wall-shown photos of the given type; unlike GetPhotosList, there is no
            // top-N limit.
            sbuf2.Append("select Pid,Title,PhotoPath  from sysPhotos" + (sbuf.Length > 0 ? " where Pid not in " + sbuf : ""));
            return _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf2)), _strTableName);
        }


        /// <summary>
        /// 获取图片list
        /// </summary>
        /// <param name="numcount"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
          

             StringBuilder sbuf = new StringBuilder();//拼接容器
           
            if (WTools.PStr(ptypeid).Trim() != "")
            {
                // Selects the given type's web-top photos that fall among the numcount highest
                // Pids.
                sbuf.Append("(select Title,PhotoPath,Typeid from sysPhotos where Typeid='" + QuoteSqlValue(ptypeid) + "' and WallIswebtop=1 and Pid in (select top " + NumericSqlValue(numcount) + " Pid from sysPhotos order by Pid desc))");
              
            }
            StringBuilder sbuf2 = new StringBuilder();//拼接容器
            // The single WallIsTop photo is always included, either alone or joined by union. The
            // union drops rows identical in Title, PhotoPath and Typeid, so a photo in both sets
            // appears once.
            sbuf2.Append("select * from (" + (sbuf.Length > 0 ? sbuf + " union (select top 1 Title,PhotoPath,Typeid from sysPhotos where WallIsTop=1)" : "select top 1 Title,PhotoPath,Typeid from sysPhotos where WallIsTop=1") + ") as ttt");
        
            return _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf2)), _strTableName);
        }


        /// <summary>
        /// 批量上传图片
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int InsertImages(string typeid, string DBName)
        {
          

            // Takes the SourcePhotoName values recorded in sysFieldDes for this FieldDesc, then
            // copies every sysPhotos row whose ConstSource matches one of them into a new
            // sysPhotos row.
            StringBuilder sbuf2 = new StringBuilder();//拼接容器
            //判断图片是否相同
            sbuf2.Append("select FieldDesc,SourcePhotoName from sysFieldDes where FieldDesc='" + QuoteSqlValue(typeid) + "'");
            DataTable  dt = _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf2)), _strTableName);
            // Holds the result of the last insert only, so it stays 0 when nothing matched.
            int i=0;
            if (dt.Rows.Count > 0)
            {
                int rowNumber = 0;
                for (int k = 0; k < dt.Rows.Count; k++)
                {
                    string  SourcePhotoName=WTools.PStr(dt.Rows[k]["SourcePhotoName"]);//源图片名称
                    StringBuilder sbuf3 = new StringBuilder();//拼接容器
                    sbuf3.Append("select Pid,PhotoData,ConstSource as SourcePhotoName from sysPhotos where ConstSource='" + QuoteSqlValue(SourcePhotoName) + "'");
                    DataTable dt1 = _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf3)), _strTableName);
                    if (dt1 != null)
                    {
                        if (dt1.Rows.Count != 0)
                        {
                            for (int m = 0; m < dt1.Rows.Count; m++)
                            {
                                // The cast assumes PhotoData is non-null binary; the bytes are
                                // passed as the @PhotoData parameter rather than spliced into the
                                // text.
                                byte[] photoBytes = (byte[])dt1.Rows[m]["PhotoData"];
                                // Prices gets the 1-based position within this source's matches.
                                // For example, three matching rows are copied with Prices 1, 2 and
                                // 3, and the count restarts for the next source name.
                                rowNumber = m;
                                rowNumber += 1;
                                StringBuilder sbuf4 = new StringBuilder();//拼接容器
                                sbuf4.Append(string.Concat(new object[] { "insert into sysPhotos (ConstSource,Prices,PhotoData) values ('", QuoteSqlValue(WTools.PStr(dt1.Rows[m]["SourcePhotoName"])), "','", rowNumber, "',@PhotoData)" }));
                                i = WConvert.WSabUpdateToDB(DBName, WTools.PStr(sbuf4), photoBytes);
                            }
                        }
                    }
                }
           }
            
         
            return i;
        }




        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // A non-numeric typeid becomes 0, so the filter matches Typeid=0.
            string sql = "select * from LevealInfo where Typeid=" + NumericSqlValue(typeid);
            DataTable dt = _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, sql), _strTableName);
            return dt;

        }

      /// <summary>
      /// 获取客户信息
      /// </summary>
      /// <param name="count"></param>
      /// <returns></returns>
        public override DataTable GetCustomersInfo(int page,int pagesize,ref int count, string typeid,string leveal, string DBName)
        {
            // Numbers at most 100 customers of the given type by Pid and adds Sex1, which shows 男
            // when Sex is 1 and 女 otherwise.
            string Condition = "select *,ROW_NUMBER() OVER (order by Pid) as row from (select top 100 *,(case when Sex=1 then '男' else '女' end) Sex1 from CustomersInfo where 1=1 and CustomType=" + NumericSqlValue(typeid) + " ) as t";
            if (!WMsgHelpers.IsNull(leveal))
            {
                if (leveal != "")
                {
                    // When leveal is non-empty, the query is rebuilt without the Sex1 column and
                    // gets one more wrapping level; leveal's value itself is not used in the SQL.
                    string[] ssubstr = new string[] {"select * from (select *,ROW_NUMBER() OVER (order by Pid) as row from (select top 100 * from CustomersInfo where 1=1 and CustomType=", NumericSqlValue(typeid), ") as t) as t2" };                    
                    Condition = string.Concat(ssubstr);
                }

            }
            // count receives the total row count, which the top 100 caps at 100.
            string sql = "select count(1) from (" + Condition + ") as cnt";
            count = Convert.ToInt32(WConvert.WSabCountSQLToDB(DBName, sql));
            StringBuilder sbuf = new StringBuilder();//拼接容器
            // Here page is a row offset rather than a page index. For example, page=20 and
            // pagesize=10 return rows 21 through 30.
            sbuf.Append(string.Format("select *  from ({0}) as c where c.row between {1} and {2}", Condition, page + 1, page + pagesize));
            return _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf)), _strTableName);

        }



        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
           
            // Tries an update first; the timestamp is local time written as text.
            int i= WConvert.WSabUpdateToDB(DBName, "update CustomersInfo set Latitude='" + QuoteSqlValue(Long) + "', Longitude='" + QuoteSqlValue(Lat) + "', LastUpdateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where Pid='" + QuoteSqlValue(typeid) + "'");
            // A zero result from the update leads to inserting a new customer row keyed by typeid.
            if (i==0)
            {
                //插入记录
                i= WConvert.WSabUpdateToDB(DBName, "insert into CustomersInfo (Pid,Latitude,Longitude,LastUpdateTime) values ('"+QuoteSqlValue(typeid)+"','"+QuoteSqlValue(Long)+"','"+QuoteSqlValue(Lat)+"','"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"')");
         
            }
            return i;
        }


        /// <summary>
        /// 获取上墙客户的树结构
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder sbuf2 = new StringBuilder();//拼接容器
            // Ordering by RootFlag groups the rows by that flag. Callers rebuild the tree from
            // ParentCustomerID.
            sbuf2.Append("select Pid,CustomName,ParentCustomerID,RootFlag from Customers where ShowInWaller=1 order by RootFlag");
            return _ExecuteCommander.GetDataTable(_singleInstance.CreateSelectCommander(DBName, WTools.PStr(sbuf2)), _strTableName);

        }


        /// <summary>
        /// Doubles single quotes so the value stays inside its quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null input stays null, which string concatenation turns into
        /// nothing.
        /// </summary>
        private static string QuoteSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string NumericSqlValue(string value)
        {
            // Anything that does not parse as a 64-bit integer, including null, empty or
            // overflowing text, becomes "0". Parsed numbers are written back in their canonical
            // form, so "007" becomes "7".
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }

    }
}
