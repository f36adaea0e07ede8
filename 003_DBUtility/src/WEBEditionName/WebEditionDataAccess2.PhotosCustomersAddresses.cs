/*
 * Builds T-SQL text for the photodata, tc_type, TC_Unit and memo tables and runs it through
 * SQLHelper, using a command from GetSqlStringCommand for the named database. Each method returns
 * either the first result table or a row count. Numeric inputs pass through SqlNumber, which
 * throws unless the text parses as a decimal. String inputs are wrapped by SqlText and placed
 * inside quotes. SaveLatLong runs an update first and only inserts when that update changed no
 * rows.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        //图片展示开始图片
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder productY = new StringBuilder();
            // A type id that is empty, whitespace or "0" (after trimming) leaves productY empty,
            // so the query reads every photodata row with no filter or ordering clause. A null
            // ptypeid throws a NullReferenceException at Trim.
            if (ptypeid.Trim() != "" && !ptypeid.Trim().Equals("0"))
            {
                StringBuilder products = new StringBuilder();
                products.AppendFormat(" where ptypeid <> 0 and ptypeid={0} and attribute in (0,2)", SqlNumber(ptypeid));
                // Rows with dtop above numcount, or with an empty dtop, are kept; for example,
                // numcount "5" gives "dtop>5 or dtop=''". numcount is only checked by SqlNumber
                // inside this branch, so with no type id any numcount text is accepted.
                products.AppendFormat(" and (dtop>{0} or dtop='') order by dtop desc", SqlNumber(numcount));
                productY.Append(products);
            }

            StringBuilder coolproduct = new StringBuilder();
            // The optional WHERE and ORDER BY text is appended after FROM. rownumber always
            // follows dtop descending, whatever the outer ordering is.
            coolproduct.AppendFormat(@"select  Photo,ROW_NUMBER() over(order by dtop desc) 'rownumber' from photodata {0}", productY);  
            return SQLHelper.Query(GetSqlStringCommand(DBName, coolproduct.ToString())).Tables[0];
        }
        //图片展示结束
        //图片墙开始
        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {           
            StringBuilder productY = new StringBuilder();
            if (ptypeid.Trim() != "" && !ptypeid.Trim().Equals("0"))
            {
                StringBuilder products = new StringBuilder();
                // Same type and attribute filter as GetPhotosList, but with no dtop threshold, so
                // every photo of the type is returned.
                products.AppendFormat(" where ptypeid <> 0 and ptypeid={0}  and attribute in (0,2) order by dtop desc", SqlNumber(ptypeid));
                productY.Append(products);
            }

            StringBuilder coolproduct = new StringBuilder();
            coolproduct.AppendFormat(@"select  photoid, Title,SeriesTitle,Description, Photo,ROW_NUMBER() over(order by dtop desc) 'rownumber' from photodata {0}", productY);
            return SQLHelper.Query(GetSqlStringCommand(DBName, coolproduct.ToString())).Tables[0];
        }
        //图片墙结束

        //滚动图片开始
        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {            
            StringBuilder productY = new StringBuilder();
            if (ptypeid.Trim() != "" && !ptypeid.Trim().Equals("0"))
            {
                StringBuilder products = new StringBuilder();
                // Narrower than the other photo readers: only attribute 0 is matched. The later
                // dtop>numcount test has no "or dtop=''" alternative.
                products.AppendFormat(" where ptypeid <> 0 and ptypeid={0}  and attribute in (0) ", SqlNumber(ptypeid));
                products.AppendFormat(" and dtop>{0} order by dtop desc", SqlNumber(numcount));
                productY.Append(products);
            }

            StringBuilder coolproduct = new StringBuilder();
           // top 10 caps the result at ten rows, whether or not a filter was built.
           coolproduct.AppendFormat(@"select top 10  photoid, Title,SeriesTitle,Description, Photo,ROW_NUMBER() over(order by dtop desc) 'rownumber' from photodata {0}", productY);
             return SQLHelper.Query(GetSqlStringCommand(DBName, coolproduct.ToString())).Tables[0];
        }
        //滚动图片结束

        //图片插入开始
        public override int InsertImages(string typeid,string DBName)
        {
            int num = 0;
            StringBuilder products = new StringBuilder();
            // Selects the highest serialnum for the type, mapping null to 0.
            products.AppendFormat(" select top 1 (case when serialnum is null then 0 else convert(int,serialnum) end) as serialnum from photodata where ptypeid={0} order by serialnum desc", SqlNumber(typeid));
            // Only row existence matters, and the serialnum value is never read. The method
            // returns 1 when the type has at least one photo and 0 otherwise.
            if (SQLHelper.Query(GetSqlStringCommand(DBName, products.ToString())).Tables[0].Rows.Count > 0)
            {
                num += 1;
            }
            return num;
        }

        public override DataTable GetUnitName(string typeid,string DBName)
        {
            // SqlNumber throws ArgumentException for non-numeric typeid before any query is sent.
            string coolType = string.Format(@"where Type_ID ={0}", SqlNumber(typeid));
            StringBuilder productY = new StringBuilder();
            StringBuilder products = new StringBuilder();
            products.AppendFormat(" select Standby2 from tc_type {0}", coolType);
            productY.Append(products);
            return SQLHelper.Query(GetSqlStringCommand(DBName, productY.ToString())).Tables[0];
        }

        //微星购物车 获取客户的及级别信息
        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // Default filter: TC_Unit rows whose Unit_ID equals typeid.
            string coolType = string.Format(@"where Unit_ID ={0}", SqlNumber(typeid));
            if (!string.IsNullOrEmpty(leveal))
            {
                // A leveal of "0" turns the WHERE into a union of three parts: distributor units
                // (Standby1 '分销商'), customer-level memo rows titled with a '请选择>>' prefix, and a
                // fixed placeholder row with id '0'. Any other non-empty value keeps the default
                // filter.
                if (leveal.Equals("0"))
                {
                    string[] colls = new string[5];
                    colls[0] = @"where Unit_ID=";
                    colls[1] = SqlNumber(typeid);
                    colls[2] = @" and Standby1='分销商' union select ( '请选择>>'+mTitle) as Title,INo from memo where STitle='客户级" +
                    @"别' and Unit_ID=";
                    colls[3] = SqlNumber(typeid);
                    colls[4] = @" and Unit_ID !=0 and Unit_ID !='' union select ( '选择身份证上的姓名') as Title,'0'";
                    coolType = string.Concat(colls);
                }
            }
            // The count runs over the same derived set as the paged query, so count matches the
            // total the pages are cut from.
            string sby3 = string.Format(@"select COUNT(*) from (select Title,Unit_ID from TC_Unit {0}) u", coolType);
            count = DataConvert.ToInt(SQLHelper.ExecuteScalar(GetSqlStringCommand(DBName, sby3)));
            StringBuilder productY = new StringBuilder();
            // page is used as a row offset, not a page number. For example, page 20 and pagesize
            // 10 select rownumber 21 through 30, numbered by Unit_ID descending.
            productY.AppendFormat(@"select * from (select  Title,Unit_ID,ROW_NUMBER() over(order by Unit_ID desc) as 'rownumber' from (select Title,Unit_ID from TC_Unit {0}) u) p where rownumber between {2}+1 and {2}+{1}", coolType, pagesize, page);
            return SQLHelper.Query(GetSqlStringCommand(DBName, productY.ToString())).Tables[0];
        }

        //保存客户的座标
        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            StringBuilder products = new StringBuilder();
            // Longitude and Latitude are stored as quoted text, and Sby1 is stamped with the
            // server's current time.
            products.AppendFormat("Update TC_Unit set Longitude='{0}',Latitude='{1}',Sby1=getdate() ", SqlText(Long), SqlText(Lat));
            products.AppendFormat("Where Unit_ID='{0}' and (Sby1!='' or Sby1 is not null)", SqlText(typeid));
            int result = SQLHelper.ExecuteNonQuery(GetSqlStringCommand(DBName, products.ToString()));
            // When no row was updated, one new row is inserted for each existing TC_Unit row with
            // that Unit_ID, copying title, Unit_ID and jsr. If the unit has no rows at all,
            // nothing is inserted and 0 is returned.
            if (result == 0)
            {
                products = new StringBuilder();
                products.AppendFormat(" insert into TC_Unit(title,Unit_ID,jsr,Longitude,Latitude,Sby1)");
                products.AppendFormat(" select title,Unit_ID,jsr,'{0}','{1}',getdate()", SqlText(Long), SqlText(Lat));
                products.AppendFormat(" from TC_Unit where Unit_ID='{0}'", SqlText(typeid));
                result = SQLHelper.ExecuteNonQuery(GetSqlStringCommand(DBName, products.ToString()));
            }
            return result;
        }
        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder productY = new StringBuilder();
            // Returns every unit's title and id with no filter or ordering.
            productY.AppendFormat(@"select Title,Unit_ID from TC_Unit");
            return SQLHelper.Query(GetSqlStringCommand(DBName, productY.ToString())).Tables[0];
        }

        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder products = new StringBuilder();
            // The quoted value opens in this call and closes at the start of the next. Every memo
            // row whose Longitude equals the argument gets btypeid in Standby1 and Latitude in
            // Standby2. The return value is the number of rows updated.
            products.AppendFormat("update memo set Standby1='{0}", SqlText(btypeid));
            products.AppendFormat("', Standby2='{0}',Standby3=getdate()", SqlText(Latitude));
            products.AppendFormat(" where Longitude='{0}'", SqlText(Longitude));
            return SQLHelper.ExecuteNonQuery(GetSqlStringCommand(DBName, products.ToString()));
        }
       
        //更新客户的详细地址
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder products = new StringBuilder();
            // The Latitude argument is written to Maddress and the Longitude argument to Husband,
            // for the memo row keyed by INo.
            products.AppendFormat("update memo set Maddress='{0}", SqlText(Latitude));
            products.AppendFormat("',Husband='{0}',Standby3=getdate()", SqlText(Longitude));
            products.AppendFormat(" where INo='{0}'", SqlText(btypeid));
            return SQLHelper.ExecuteNonQuery(GetSqlStringCommand(DBName, products.ToString()));
        }
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder products = new StringBuilder();
             products.AppendFormat(" select INo from memo ");	
            // Counts memo rows for this INo whose Standby2 is non-empty. Standby2 is the column
            // GetAddressResolution fills, so a result above 0 means a value is already present.
            products.Append(string.Format("where INo='{0}' and len(Standby2)>0", SqlText(btypeid)));
            System.Data.DataTable dt = SQLHelper.Query(GetSqlStringCommand(DBName, products.ToString())).Tables[0];
            
            return dt.Rows.Count;
        }

        private static string SqlNumber(string value)
        {
            decimal parsed;
            // Allows surrounding whitespace, a leading sign and a decimal point under the
            // invariant culture. " -3.5 " returns "-3.5", while "1,000", "1e3", empty or null
            // throw. The original trimmed text, not the parsed decimal, is spliced into the SQL.
            NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            if (value == null || !decimal.TryParse(value, styles, CultureInfo.InvariantCulture, out parsed))
            {
                throw new ArgumentException("Value is not a number.", "value");
            }
            return value.Trim();
        }
    }
}
