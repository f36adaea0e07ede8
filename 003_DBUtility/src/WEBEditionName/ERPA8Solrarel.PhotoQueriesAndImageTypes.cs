/*
 * Reads and changes photo records, image types and user rows by building SQL text, escaping caller
 * values with EscapeSql, and running it on the connection that Get_LoginSql.GetLoginSql returns
 * for DBName. Get_Data.GetDataTable turns each result into the returned table. No state is kept
 * between calls, so each method opens its own connection lookup. The two photo queries build the
 * same date, store and type filter and splice it into query text from Get_Sql. Write methods
 * report true when at least one row was affected.
 */
#region

using System;
using System.Data;

#endregion

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Joins the DateChange values of every non-stopped row dated on or before weeks. The date
        /// is compared as style 111 text (yyyy/mm/dd), so weeks needs that same layout for the text
        /// comparison to order correctly.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            var time = "";
            // Only a filter fragment starting with "and" is handed to ExecuteDataTable here, not a
            // full statement.
            var strWhere = "and isnull(IsStop,0)<>1 and CONVERT(VARCHAR, DateChange, 111 ) <= '" + EscapeSql(weeks) + "'　";
            var dt = Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(strWhere));
            if (dt.Rows.Count > 0)
            {
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    // Each value is prefixed with 【, so rows d1 and d2 first build "【d1【d2".
                    time = time + "【" + dt.Rows[i]["DateChange"];
                }

                // Dropping the first character removes the leading separator, so "【d1【d2" becomes
                // "d1【d2". This only runs when there are rows; with none, the result stays "".
                time = time.Substring(1);
            }

            return time;
        }

        /// <summary>
        /// Returns true when the window holds no rows at all.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            var value = true;
            // This window starts with a slash-formatted date, matching the style 111 text it is
            // compared against.
            var strWhere = string.Format("and isnull(IsStop,0)<>1  and CONVERT(VARCHAR, DateChange, 111 ) between '{0}' and '{1}'",
                DateTime.Now.AddDays(-6).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), EscapeSql(weeks));
            var dt = Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(strWhere));
            if (dt.Rows.Count > 0)
            {
                // Only the first returned row is checked. The cutoff is five days before the first
                // of next month. For example, during June it is 1 July minus 5, which is 26 June,
                // so a DateChange of 20 June gives true and 27 June gives false.
                if (
                    Convert.ToDateTime(dt.Rows[0]["DateChange"]) < Convert.ToDateTime(DateTime.Now.AddMonths(1).ToString("yyyy-MM") + "-01").AddDays(-5))
                {
                    value = true;
                }
                else
                {
                    value = false;
                }
            }

            return value;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            // Returns the 50 highest FUSERID rows, with THF001 exposed as TID.
            var sql =
                "select top 50 FUSERID,FITEMID,FNAME,FPASSWORD,FISLOCK,FUSER_PHONE,FUSER_EMAIL,THF001 AS TID from Z_SelmeVo_Users	order by FUSERID desc";
            var strLoginSql = Get_LoginSql.GetLoginSql(DBName);
            return Get_Data.GetDataTable(strLoginSql.ExecuteDataTable(sql));
        }

        /// <summary>
        /// 查询盘点记录
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize,
            int page, ref int count, string DBName)
        {
            // Filters are appended in a fixed order and empty arguments are skipped. Photo.date is
            // compared as yyyy/mm/dd text, and StorId bounds compare as strings.
            var where = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                where = string.Format(" and Convert(varchar(32),Photo.date,111) >='{0}'", EscapeSql(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                where = where + string.Format(" and Convert(varchar(32),Photo.date,111) <='{0}'", EscapeSql(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                where = where + string.Format(" and Photo.StorId>='{0}'", EscapeSql(btypeid));
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + string.Format(" and Photo.StorId<='{0}'", EscapeSql(etypeid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                where = where + string.Format(" and Photo.TypeId = '{0}'", EscapeSql(imagetype));
            }

            var ss = string.Empty;
            // Only the exact value "1" sorts descending; anything else, null included, sorts
            // ascending.
            if (chk1 == "1")
            {
                ss = "desc";
            }
            else
            {
                ss = "asc";
            }

            // The sort word is inserted on both sides of "union". Paging keeps IDs from page+1 to
            // page+pagesize, so page is a row offset rather than a page number: page 20 with
            // pagesize 10 gives IDs 21 to 30.
            var strSql = Get_Sql.BillId + ss + " " + where + " union " + ss + ")t ) A where ID between " + (page + 1) + " and " + (page + pagesize);
            var strCountSql = Get_Sql.BillId + ss + " " + where + " union " + ss;
            var strLoginSql = Get_LoginSql.GetLoginSql(DBName);
            // The total comes from running the unpaged query and counting its rows, so the full
            // result is read once per call.
            var dtcount = Get_Data.GetDataTable(strLoginSql.ExecuteDataTable(strCountSql));
            count = dtcount.Rows.Count;
            return Get_Data.GetDataTable(strLoginSql.ExecuteDataTable(strSql));
        }

        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            var where = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                where = string.Format(" and Convert(varchar(32),Photo.date,111) >='{0}'", EscapeSql(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                where = where + string.Format(" and Convert(varchar(32),Photo.date,111) <='{0}'", EscapeSql(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                where = where + string.Format(" and Photo.StorId>='{0}'", EscapeSql(btypeid));
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + string.Format(" and Photo.StorId<='{0}'", EscapeSql(etypeid));
            }

            if (!string.IsNullOrEmpty(imagetype))
            {
                where = where + string.Format(" and Photo.TypeId = '{0}'", EscapeSql(imagetype));
            }

            // The same filter text fills both {0} placeholders, and the outer query orders the
            // rows by Date1.
            var strSql = string.Format(Get_Sql.BillId1 + " {0} {0}) t order by t.Date) as a order by  a.Date1", where);
            var strLoginSql = Get_LoginSql.GetLoginSql(DBName);
            return Get_Data.GetDataTable(strLoginSql.ExecuteDataTable(strSql));
        }

        public override DataTable ImageType(string DBName)
        {
            // Stopped types are left out, and the rest are ordered by typeid.
            var dt = "select TypeID,TypeName from U8_Alretix_Type where isnull(IsStop,0)<>1 order by typeid";
            return Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(dt));
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            // Writes isstop as quoted text for one TypeID. An unknown id changes nothing and gives
            // false.
            var type = string.Format("update  U8_Alretix_Type	 set  isstop='{0}'  where TypeID='{1}'", EscapeSql(isstop), EscapeSql(typeusercode));
            var sql = Get_LoginSql.GetLoginSql(DBName).ExecuteNonQuery(type);
            if (sql > 0)
            {
                return true;
            }

            return false;
        }

        public override bool AddImgType(string typename, string DBName)
        {
            var Sql0 = Get_Sql.Sql_Solrarel();
            var dt = Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(Sql0));
            // The next id is the value read from the Sql_Solrarel result plus one.
            var i = Convert.ToInt32(Get_Data.GetString(dt, 0)) + 1;
            string imag;
            // The number is padded with zeros: 7 becomes "007" and 12 becomes "012".
            if (i < 10)
            {
                imag = string.Format("00{0}", i);
            }
            else
            {
                imag = string.Format("0{0}", i);
            }

            // imag is not escaped because it is built only from an integer.
            var type = string.Format("insert into U8_Alretix_Type	 (TypeId,TypeName) values('{0}','{1}')", imag, EscapeSql(typename));
            var sql = Get_LoginSql.GetLoginSql(DBName).ExecuteNonQuery(type);
            if (sql > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True means the name is free, meaning no row has it. An empty name can never match,
        /// because the query also requires a non-empty TypeName, so it always returns true.
        /// </summary>
        public override bool IsImgType(string typename, string DBName)
        {
            var imagetype = string.Format("select count(1) from U8_Alretix_Type where  TypeName='{0}' and ISNULL(TypeName,'') <>''", EscapeSql(typename));
            var type = Get_Data.GetString(Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(imagetype)), 0, 0);
            if (Convert.ToInt32(type) <= 0)
            {
                return true;
            }

            return false;
        }

        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // When the name is already taken, the method returns false before the update. The
            // update only runs when the name is unused.
            if (!IsImgType(typename, DBName))
            {
                return false;
            }

            // num is matched against TypeID.
            var type = string.Format("update  U8_Alretix_Type	 set  TypeName='{0}'  where TypeID='{1}'", EscapeSql(typename), EscapeSql(num));
            var sql = Get_LoginSql.GetLoginSql(DBName).ExecuteNonQuery(type);
            if (sql > 0)
            {
                return true;
            }

            return false;
        }

        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Removes every photo row that has both this BillId and this TypeId, and gives true if
            // any were deleted.
            var ssql = string.Format(" delete U8_Alretix_Photos where BillId='{0}'and TypeId='{1}' ", EscapeSql(BillId), EscapeSql(typeid));
            var sql = Get_LoginSql.GetLoginSql(DBName).ExecuteNonQuery(ssql);
            if (sql > 0)
            {
                return true;
            }

            return false;
        }

        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // The typename argument is compared with TypeId, not with a type name.
            var ssql = string.Format(" select BillId,TypeId,BillImg,OpenDate,StorId,Status from U8_Alretix_Photos where BillId='{0}' and TypeId= '{1}'", EscapeSql(BillId), EscapeSql(typename));
            return Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DBName).ExecuteDataTable(ssql));
        }

        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Returns every column of every registration row, with no filter.
            var sName = "select * from U8_Solrarel_UserRegister";
            return Get_Data.GetDataTable(Get_LoginSql.GetLoginSql(DbName).ExecuteDataTable(sName));
        }
    }
}
