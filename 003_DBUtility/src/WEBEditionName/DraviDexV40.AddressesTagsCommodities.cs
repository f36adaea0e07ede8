/*
 * Builds SQL command text for address coordinates, stock price entries, tags and commodity
 * listings, and runs it on the database whose connection string GetDBConnString returns for
 * DBName. Text is assembled with StringBuilder, String.Concat or interpolation, then handed to
 * SQLExcute. Reads go through ExecuteDataSet and then TransactSQLExcute.ConvertDataTable, and
 * writes return the integer from ExecuteNonQuery. Several filters keep only rows with IsDelete=75.
 * The paged reads fill the ref count first and then return rows numbered page+1 to page+pagesize,
 * and no state is kept between calls.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.WebSockets;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 保存地址经度纬度
        /// </summary>
        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder sb1 = new StringBuilder();

            // sb is the same builder as sb1, so the URL appended here and the XML fragment below
            // end up in one string.
            StringBuilder sb = sb1;
            sb.Append($"http://api.map.baidu.com/reverse_geocoding/v3/?ak=YOUR_BAIDU_AK&output=json&coordtype=wgs84ll&location=");

            // DT also refers to sb1 and is not read again, so the text executed is the URL
            // immediately followed by the ROOT fragment, stamped with the local time in yyyy-MM-dd
            // HH:mm:ss form.
            var DT = sb1.Append($"<ROOT><M id=\"{btypeid}\"/><Longitude>{Longitude}</Longitude><Latitude>{Latitude}</Latitude><D T=\"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}\"/></ROOT>");

            // The row count from ExecuteNonQuery is passed back unchanged as the method's result.
            return new SQLExcute().ExecuteNonQuery(this.GetDBConnString(DBName), CommandType.Text, sb1.ToString());
        }

        /// <summary>
        /// 更新地址经度纬度
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            var sb1 = new StringBuilder();
            sb1.Append($"<ROOT><Latitude>{Latitude}</Latitude><Longitude>{Longitude}</Longitude><D T=\"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}\"/></ROOT>");
            // The WHERE text follows the closing ROOT tag with no space between them, and btypeid
            // goes in without passing through SqlText.
            sb1.Append($"WHERE M=\"{btypeid}\"");

            return new SQLExcute().ExecuteNonQuery(this.GetDBConnString(DBName), CommandType.Text, sb1.ToString());
        }

        /// <summary>
        /// 查看是否存在经度纬度
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            var sb1 = new StringBuilder();
            // btypeid passes through SqlText before it is placed inside N'...' quotes. COUNT
            // always yields exactly one row, so Rows[0][0] below is present even when nothing
            // matches.
            var sb2 = sb1.Append(String.Concat("SELECT COUNT(id) as id from [dbo].[StockBrowserLongitudeLatitudeAddress] WITH (NOLOCK) where M=N'", SqlText(btypeid), "' AND IsDelete= 75"));

            return Convert.ToInt32(new TransactSQLExcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb2.ToString())).Rows[0][0]);
        }


        /// <summary>
        /// 前录入价格打印存盘
        /// </summary>
        public override int SaveStockStandard(string value1,string value2, string typeid,String DBName)
        {
            // typeid is joined in without quotes, and the SELECT text is then extended with the
            // tag fragment carrying value1 and value2, so the whole combined string is executed.
            string str = String.Concat("SELECT NUM AS a from BillStockStandard WITH (NOLOCK) where M=",typeid, " AND IsDelete=75");
            str = String.Concat(str,"</N><M>",typeid,"</M><D>",value1,"</D><K>",value2,"</K><I>75</I></ROOT>");
            return new SQLExcute().ExecuteNonQuery(this.GetDBConnString(DBName), CommandType.Text, str);
        }


        /// <summary>
        /// 获得tags
        /// </summary>
        /// <param name="ptypeid">App类型 </param>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            var sb = new StringBuilder();
            var DRname = "";
            // ptypeid is joined without quotes, so it is read as SQL text rather than as a string
            // literal.
            sb.Append(String.Concat("SELECT Tag FROM BillStockTypeTags WITH (NOLOCK) WHERE AppType= ", ptypeid, " and IsDelete=75"));

            var DT = new TransactSQLExcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb.ToString()));

            if (DT.Rows.Count > 0)
            {
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    // Each tag is followed by the separator "<_>". No rows leaves DRname empty,
                    // which is what the method then returns.
                    DRname = DRname + DT.Rows[i]["Tag"] + "<_>";
                }
            }


            // TrimEnd removes only trailing underscores. For tags A and B the text "A<_>B<_>" ends
            // in '>', so it comes back unchanged.
            return DRname.TrimEnd('_');
        }

        /// <summary>
        /// 获记录
        /// </summary>
        public override DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, String DBName)
        {
            var sb = new StringBuilder();
            var filedOrder = "NUM DESC";
            // strSql is capped at 5000 rows by TOP, so count can be at most 5000, while the paged
            // query below has no TOP.
            var strSql = String.Concat("SELECT top 5000 cmptypeId,NUM as id ,ApproveState,isnull(isapp,0) isapp,ApproveDate,cmpName,TypeName, L.AddDate as TypeAddDate,Tag,IsMobileticket,AppType FROM  BillStockTypeTags L WITH (NOLOCK),PubCommodity  WITH (NOLOCK),PubCompany   WITH (NOLOCK) WHERE LX=cmptypecode and COM=cmpId ", strWhere);

           
            count = Convert.ToInt32(new SQLExcute().ExecuteScalar(this.GetDBConnString(DBName), CommandType.Text, String.Concat("SELECT COUNT(1) FROM (", strSql, ") c")));

            sb.Append("SELECT cmptypeId,cmuId,id,ApproveState,isnull(isapp,0) isapp,ApproveDate,cmpName,TypeName, TypeAddDate,Tag,IsMobileticket,AppType from (");

            // Rows are numbered by NUM DESC. NUM is returned both as cmuId and, converted to
            // NVARCHAR(50), as id.
            sb.Append(String.Concat("select row_number() over(order by ", filedOrder, ")as num,", String.Concat("cmptypeId,NUM as cmuId,id = Convert(NVARCHAR(50),NUM)  ,ApproveState,isnull(isapp,0) isapp,ApproveDate,cmpName,TypeName, L.AddDate as TypeAddDate,Tag,IsMobileticket,AppType FROM  BillStockTypeTags L WITH (NOLOCK),PubCommodity  WITH (NOLOCK),PubCompany   WITH (NOLOCK) WHERE LX=cmptypecode and COM=cmpId ", strWhere), ")"));
            // page is a row offset, not a page index: page=20 with pagesize=10 returns rows 21 to
            // 30.
            sb.Append(String.Concat(" as t where t.num  between ", (object)(page + 1), " and ", (object)(page + pagesize)));

            return new TransactSQLExcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb.ToString()));
        }

        /// <summary>
        /// 查看是否存本控片
        /// </summary>
        public override int TagsIsExitsts(string classname, String DBName)
        {
            var sb = new StringBuilder();
            // Counts banner rows whose classname matches and whose IsDelete is 75, reading the
            // single COUNT cell below.
            sb.Append(String.Concat("SELECT COUNT(App_id) from [dbo].[banner] WITH (NOLOCK) WHERE classname=N'", SqlText(classname), "' AND IsDelete= 75"));

            return Convert.ToInt32(new TransactSQLExcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb.ToString())).Rows[0][0]);
        }

        /// <summary>
        /// 更新TAGS标签
        /// </summary>
        public override int UpdateTags(string operation, string nub, string classname, string comment, String DBName)
        {
         
            // Only the exact, case-sensitive string "TagAdd" takes this branch, and any other
            // operation value updates instead.
            if (operation == "TagAdd")
            {
                var sb1 = new StringBuilder();
                // nub, classname and comment are placed into the fragment as given, and that text
                // is executed.
                sb1.Append($"<ROOT><G>{nub}</G><F>{classname}</F><I>{comment}</I><S>75</S></ROOT>");
                return new SQLExcute().ExecuteNonQuery(this.GetDBConnString(DBName), CommandType.Text, sb1.ToString());
            } else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"UPDATE BillStockTypeTags SET ");
                sb.Append($"Tag=N'{SqlText(classname)}',");
                sb.Append($"AppDesc=N'{SqlText(comment)}' ");
                // NUM is compared with a quoted N'...' literal, and all three values pass through
                // SqlText.
                sb.Append($"WHERE NUM=N'{SqlText(nub)}' ");
               
               
                return new SQLExcute().ExecuteNonQuery(this.GetDBConnString(DBName), CommandType.Text, sb.ToString());
            }
        }


        /// <summary>
        /// 获得所有商品的分类树形
        /// </summary>
        public override DataTable GetWLTCommoditiesTreeList(String DBName)
        {
            var sb = new StringBuilder();

            // Only top-level rows are returned, since isnull maps a null ParentId to 0. TypeName
            // is also returned as tx, and results are ordered by TypeCode.
            sb.Append("select id=NUM,TypeName tx,TypeName,TypeCode FROM PubCommodity  WITH (NOLOCK) icmptype WHERE isnull(ParentId,0)=0 ORDER BY TypeCode");

            return new TransactSQLExcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb.ToString()));

        }

        /// <summary>
        /// 获取选择的商品记录
        /// </summary>
        public override DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, String DBName)
        {
            var sb = new StringBuilder();
            // By default parid is matched against the typeid column and typeid against pid, with
            // line2 fixed at -1.
            sb.Append($"typeid = N'{SqlText(parid)}' and pid = N'{SqlText(typeid)}' and line2 = -1");

            var where = sb.ToString();

            if (!String.IsNullOrEmpty(contion))
            {
                // Any contion containing "tag" anywhere, such as "tags", replaces the filter so
                // that typeid matches both columns and parid is ignored.
                if (contion.Contains("tag"))
                {
                    var tagsb = new StringBuilder();
                    tagsb.Append($"(typeid = N'{SqlText(typeid)}' and pid = N'{SqlText(typeid)}' and line2 = -1) ");
                    where = tagsb.ToString();
                }
            }

            // isb is 1 only when APP_ATAG and pid both equal the row's typeid column.
            string strSql = String.Concat("SELECT NUM ,tid=TYPEID,ATAG=APP_ATAG,CX,JG,MC,GG,PP,sf, CASE WHEN (APP_ATAG=typeid and pid=typeid) THEN 1 ELSE 0 END isb" +
                " from PubCommodity WITH (NOLOCK) WHERE ", where);

            // The count comes from running the full unpaged query and taking the row count, which
            // goes through a string into ConvertToInt.
            count = this.GetTransaSQLexcute().ConvertToInt(this.GetTransaSQLexcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, strSql)).Rows.Count.ToString());

            var sb1 = new StringBuilder();
            // Both halves of the UNION select rows under the same filter, tagged id1=0 and id1=1.
            // GROUP BY on all output columns collapses each pair, and row_number orders the groups
            // by max(id1).
            sb1.Append(" select * from (select NUM ,tid=TYPEID,ATAG=APP_ATAG,CX,JG,MC,GG,PP,sf,isb, num=row_number()over(order by max(id1) Asc) FROM ( ");
            sb1.Append(String.Concat("        select NUM ,TYPEID,APP_ATAG,CX,JG,MC,GG,PP,sf,isb, id1=0 ", $"from ({strSql}) a", " UNION ALL "));
            sb1.Append($"        SELECT NUM , tid=TYPEID,ATAG=APP_ATAG,CX,JG,MC,GG,PP  ,sf, CASE WHEN(APP_ATAG=typeid and pid=typeid) THEN 1 ELSE 0 END isb, id1=1 from PubCommodity WITH(NOLOCK) WHERE{where}");
            // As in GetTagsList, page is a row offset, so the window covers row numbers page+1
            // through page+pagesize.
            sb1.Append(String.Concat(" )t GROUP BY NUM ,TYPEID,APP_ATAG,CX,JG,MC,GG,PP,sf,isb ) as tt where num  between  ", (object)(page + 1), "  and ", (object)(page + pagesize)));


            return this.GetTransaSQLexcute().ConvertDataTable(new SQLExcute().ExecuteDataSet(this.GetDBConnString(DBName), CommandType.Text, sb1.ToString()));

        }
    }
}
