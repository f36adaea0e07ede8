/*
 * Reads and writes photo lists, customer (BaseType) records and their map coordinates in a SQLite
 * database chosen by DBName. Each public method builds one SQL string by concatenation. Caller
 * text is first passed through EscapeSql, SqlTextQuoted or SqlTextList, and the SQL then runs
 * through SQLiteHelper on a connection opened for that call. The photo queries share one column
 * shape, photoid aliased as sortid plus photopath, with an optional ptypeid filter. The coordinate
 * methods share the Longitude, MLatitude and rtime columns of BaseType, and SaveLatLong falls back
 * to an insert when its update touches no row.
 */
using Model;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        public override DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            StringBuilder builderfill = new StringBuilder();
            // The ptypeid filter and the row limit are added together, so a blank ptypeid returns
            // every photo with no limit. int.Parse throws on a non-numeric numcount only inside
            // this branch.
            if (ptypeid.ToString().Trim() != "")
            {
                string[] strfill = { "AND ptypeid in (", SqlTextList(ptypeid), ") AND ROWNUM <= ", int.Parse(numcount).ToString(), " " };
                builderfill.Append(string.Concat(strfill));
            }

            StringBuilder builder = new StringBuilder();
            // WHERE 1 = 1 lets the optional fragment begin with AND. Rows come back newest rtime
            // first.
            builder.Append(string.Concat("select photoid sortid, photopath FROM dbo.Photos   WHERE 1 = 1  ", builderfill, "order by rtime desc "));
            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        public override DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            StringBuilder builderfill = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                // Unlike the other photo queries, no row limit or ordering is added here.
                builderfill.Append(string.Concat("AND ptypeid in (", SqlTextList(ptypeid), ") "));
            }

            StringBuilder builder = new StringBuilder();
            builder.Append(string.Concat("select photoid sortid, photopath FROM dbo.Photos   WHERE 1 = 1  ", builderfill));

            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        public override DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            StringBuilder builderfill = new StringBuilder();
            if (ptypeid.ToString().Trim() != "")
            {
                string[] strfill = { "AND ptypeid in (", SqlTextList(ptypeid), ") AND ROWNUM <= (", int.Parse(numcount).ToString(), ") " };
                builderfill.Append(string.Concat(strfill));
            }

            StringBuilder builder = new StringBuilder();
            // order by 1 sorts on the first selected column, photoid, descending.
            builder.Append(string.Concat("select photoid sortid, photopath FROM dbo.Photos WHERE 1 = 1  ", builderfill, "order by 1 desc    "));

            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        public override int InsertImages(string typeid, string DBName)
        {
            // Starts at -1 and becomes 2 once any of Photos, SysInfo or Administer has a row. The
            // tables are checked in that order, and each later query runs only when the earlier
            // ones returned nothing, so -1 means all three are empty.
            int istate = -1;

            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT PHOTOID FROM  Photos  ");
            // The number of rows read is tested. Any count of 1
            // or more counts as data found.
            if (SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString()).Rows.Count >= 1)
            {
                istate += 3;
            }
            else
            {
                StringBuilder builder2 = new StringBuilder();
                builder2.Append("SELECT SETID FROM  SysInfo  ");
                if (SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder2.ToString()).Rows.Count >= 1)
                {
                    istate += 3;
                }
                else
                {
                    StringBuilder builder3 = new StringBuilder();
                    builder3.Append("SELECT AID FROM  Administer  ");
                    if (SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder3.ToString()).Rows.Count >= 1)
                    {
                        istate += 3;
                    }
                }
            }

            return istate;
        }

        public override DataTable GetUnitName(string typeid, string DBName)
        {
            // The id is compared as a quoted text literal.
            string strsql = string.Format("select name from BaseType where  typeid ={0} ", SqlTextQuoted(typeid));
            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), strsql);
        }

        public override DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            // By default only the single type itself matches.
            string strwhere = string.Concat(" typeid =", SqlTextQuoted(typeid), " ");
            // A non-empty leveal widens the filter to the type itself plus every BaseType whose
            // parent is that type.
            if (!string.IsNullOrEmpty(leveal))
            {
                if (leveal != "")
                {
                    string[] strfill = { " typeid =", SqlTextQuoted(typeid), " OR typeid IN (select BaseType.typeid from BaseType where BaseType.parent = ", SqlTextQuoted(typeid), ") " };
                    strwhere = string.Concat(strfill);
                }
            }

            // count receives the total number of matches for paging, counted on BaseType alone
            // without the joins.
            string strsqledp = string.Format("select count(*) from BaseType where {0}", strwhere);
            count = Toolius.CInt(SQLiteHelper.ExecuteScalar(SQLiteHelper.OpenConnection(DBName), strsqledp));

            StringBuilder builder = new StringBuilder();
            // Rows are numbered by utime, newest first, and the window keeps row numbers page+1
            // through page+pagesize, so page acts as a row offset: page 20 with pagesize 10 gives
            // rows 21 to 30. The left joins pull file names through the photo stored in images and
            // leave them null when none matches.
            builder.Append(string.Format("SELECT t.* FROM  " +
                " (SELECT row_number()over(order by BaseType.utime desc)as row,BaseType.typeid,BaseType.name,BaseType.images,FileInfos.fname1,FileInfos.fname2,FileInfos.filter,BaseType.rtime,BaseType.utime  FROM  BaseType  " +
                " LEFT JOIN Photos ON Photos.photoid=BaseType.images  " +
                " left join FileInfos on FileInfos.fileid=Photos.fileid WHERE {0}  " +
                " ) AS t   " +
                " WHERE row >= {1}  and  row <={2}  ", strwhere, page + 1, page + pagesize));

            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        public override int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            // The update stamps rtime with the local time formatted as text.
            string[] strupdate = { "UPDATE BaseType SET Longitude = '", EscapeSql(Long), "',MLatitude = '", EscapeSql(Lat), "',rtime='", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "' WHERE typeid = ", SqlTextQuoted(typeid), "" };
            string strwheresql = string.Concat(strupdate);
            int istate = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenConnection(DBName), strwheresql);
            // Zero affected rows means no BaseType row has this typeid, so a new row is inserted
            // with only the id, coordinates and timestamp. The returned count comes from whichever
            // statement ran last.
            if (istate == 0)
            {
                string[] strinsert = { "INSERT INTO BaseType(typeid,Longitude,MLatitude,rtime) VALUES ('", EscapeSql(typeid), "','", EscapeSql(Long), "','", EscapeSql(Lat), "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "')" };
                strwheresql = string.Concat(strinsert);
                istate = SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenConnection(DBName), strwheresql);
            }
            return istate;
        }

        public override DataTable GetWLTCustomersTreeList(string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Only types with both coordinates present and non-empty are listed.
            builder.Append("  SELECT typeid,name FROM  BaseType WHERE NOT (Longitude IS NULL or Longitude ='') AND NOT(MLatitude IS NULL or MLatitude='')  ");
            return SQLiteHelper.QueryDataTable(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        public override int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Always inserts; unlike SaveLatLong, there is no update attempt first.
            builder.Append("INSERT INTO BaseType(typeid,Longitude,MLatitude,rtime) ");

            string[] strupdate1 = { "VALUES ('", EscapeSql(btypeid), "','", EscapeSql(Longitude), "','", EscapeSql(Latitude), "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "') " };
            builder.Append(string.Concat(strupdate1));

            return SQLiteHelper.ExecuteNonQuery(SQLiteHelper.OpenConnection(DBName), builder.ToString());
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text stays inside a quoted SQL literal. A null
            // value passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlTextQuoted(string value)
        {
            // A null value yields '' because concatenating null adds nothing.
            return "'" + EscapeSql(value) + "'";
        }

        private static string SqlTextList(string values)
        {
            // Each comma-separated item is trimmed of spaces and then of surrounding single quotes
            // before being re-quoted, so "1, '2'" becomes '1','2'. Empty items become ''.
            return string.Join(",", values.Split(',').Select(v => SqlTextQuoted(v.Trim().Trim('\''))));
        }
    }
}
