/*
 * Reads and writes photo records and image-type settings. Each method opens a connection with
 * DbHelperSQL.Connection(SQLString.GetDB(DBName)) and runs SQL text built by string formatting,
 * with caller values passed through SqlText first. The two week methods read the repeatdate rows
 * of the week table for the current year, in ascending order. The photo queries build one filter
 * clause from whichever arguments are set and add it after "where 1=1"; the list variant also
 * orders and pages the rows. The image-type methods list, enable or disable, and add types, and
 * SqlTextList escapes each item of a multi-value list.
 */
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {

        public override string ifdatecount(string weeks, string DBName)
        {
            string _sWeek = string.Empty;
            // The current year is inserted without quotes here but quoted in ifdatejiaban, so the
            // workyear comparison relies on SQL Server converting the type.
            string sSql = string.Format(@"select  repeatdate from  week  where  workyear = {1}  And    weeknumber = '{0}'   Order    By repeatdate ASC", SqlText(weeks), System.DateTime.Now.Year);

            DataTable tabYMD = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sSql).Tables[0];
            if (tabYMD.Rows.Count > 0)
            {
                // The loop visits rows 1, 3, 5 and so on, and each pass overwrites _sWeek. With
                // four rows the result is row 3's date. With one row the loop never runs and the
                // method returns an empty string.
                int _index = 1;
                while (_index < tabYMD.Rows.Count)
                {
                    _sWeek = "'" + tabYMD.Rows[_index]["repeatdate"].ToString();
                    _index = _index + 2;
                }

                // This strips the leading quote that was added in the loop, so the caller gets the
                // bare date text.
                _sWeek = _sWeek.Length > 0 ? _sWeek.Substring(1) : _sWeek;
            }
            return _sWeek;
        }


        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool isday = true;

            string sSql = string.Format(@"select  repeatdate  FROM  week  where  weeknumber = '{0}'  And   workyear =  '{1}'  order by repeatdate ASC", SqlText(weeks), System.DateTime.Now.Year);

            DataTable tabYMD = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sSql).Tables[0];
            // Reads Rows[1], so a week with fewer than two rows returns true.
            if (tabYMD.Rows.Count > 1)
            {
                // Formatting Now as yyyy-MM-dd and parsing it back removes the time of day. The
                // check is therefore false on the date itself and only turns false once today is
                // later than it. A repeatdate that cannot be parsed makes Convert.ToDateTime throw
                // FormatException.
                if (System.Convert.ToDateTime(System.DateTime.Now.ToString("yyyy-MM-dd")) > System.Convert.ToDateTime(tabYMD.Rows[1]["repeatdate"].ToString()))
                {
                    isday = false;

                }
                else
                {
                    isday = true;

                }
            }
            return isday;
        }

        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            // Each filter is added only when StringHelper.IsDBNull returns false for its value.
            // The "where 1=1" prefix lets every clause begin with " and", whichever filters are
            // present.
            string strwhere = "";

            if (!StringHelper.IsDBNull(bdate))
            {
                strwhere = string.Format(" and (workdate>='{0}') ", SqlText(bdate));
            }
            if (!StringHelper.IsDBNull(edate))
            {
                strwhere = strwhere + string.Format(" and (workdate<='{0}') ", SqlText(edate));
            }
            if (!StringHelper.IsDBNull(btypeid))
            {
                strwhere = strwhere + string.Format(" and imgtypename='{0}'", SqlText(btypeid));
            }
            if (!StringHelper.IsDBNull(etypeid))
            {
                // Here etypeid matches as a substring through LIKE '%…%'. GetPhotoQueryList
                // matches type_name exactly instead, so the same input can return different rows
                // in the two methods.
                strwhere = strwhere + string.Format(" and type_name LIKE '%{0}%' ", SqlText(etypeid));
            }
            if (!StringHelper.IsDBNull(imagetype))
            {
                strwhere = strwhere + string.Format(" and lightname = '{0}'", SqlText(imagetype));
            }
            string sqlstr = string.Format("select ID,workdate,location_name,Chip_code,type_name, opercode,opername,LightName,imgTypename,IllegalNum,workdate,[isState],[ImgAddress],[originalPicPath],bushubname,[bushuid],[locationId],[linetypeId],[Tb_mark_zero_photo].[patrolId],Tb_mark_zero_photo.remark as remark,[photoAddr],type_id,te_id,tabName,tabNameReleateField from Tb_mark_zero_photo where 1=1 {0}", strwhere);
            DataTable dtnew = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sqlstr).Tables[0];
            return dtnew;
        }

        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            // The filters are built the same way as in GetPhotoQueryUrl, except that the type_name
            // match is exact.
            string strwhere = "";

            if (!StringHelper.IsDBNull(bdate))
            {
                strwhere = string.Format(" and (workdate>='{0}') ", SqlText(bdate));
            }
            if (!StringHelper.IsDBNull(edate))
            {
                strwhere = strwhere + string.Format(" and (workdate<='{0}') ", SqlText(edate));
            }
            if (!StringHelper.IsDBNull(btypeid))
            {
                strwhere = strwhere + string.Format(" and imgtypename='{0}'", SqlText(btypeid));
            }
            if (!StringHelper.IsDBNull(etypeid))
            {
                strwhere = strwhere + string.Format(" and type_name='{0}'", SqlText(etypeid));
            }
            if (!StringHelper.IsDBNull(imagetype))
            {
                strwhere = strwhere + string.Format(" and lightname = '{0}'", SqlText(imagetype));
            }
            string date = string.Empty;
            // Only the exact string "False" gives descending workdate order. Any other value, null
            // included, sorts ascending.
            if (chk1 == "False")
            {
                date = "DESC";
            }
            else
            {
                date = "";
            }

            string[] Newarraystring = new string[7];
            Newarraystring[0] = "select ID,location_name,Chip_code,type_name, opercode,opername,LightName,imgTypename,IllegalNum, workdate,ROW_NUMBER() OVER(order by workdate ";
            Newarraystring[1] = date;
            Newarraystring[2] = ") as RowNumber,[isState],[ImgAddress],[originalPicPath],bushubname,bushuid,locationId,linetypeId,patrolId,remark,[photoAddr],type_id,te_id,tabName,tabNameReleateField from Tb_mark_zero_photo where 1=1 ";
            Newarraystring[3] = strwhere;
            Newarraystring[4] = "";
            Newarraystring[5] = "";
            Newarraystring[6] = " order by RowNumber ";
            string sqlstr = string.Concat(Newarraystring);
            // The full filtered result is loaded only to count its rows. count is set to the
            // number of filtered records, not to the number of pages.
            DataTable dtCount = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sqlstr).Tables[0];
            count = dtCount.Rows.Count;
            string[] Newarraystring1 = new string[7];
            Newarraystring1[0] = "select ID,location_name,Chip_code,type_name, opercode,opername,LightName,imgTypename,IllegalNum, workdate,ROW_NUMBER() OVER(order by workdate ";
            Newarraystring1[1] = date;
            Newarraystring1[2] = ") as RowNumber,[isState],[ImgAddress],[originalPicPath],bushubname,bushuid,locationId,linetypeId,patrolId,remark,[photoAddr],type_id,te_id,tabName,tabNameReleateField from Tb_mark_zero_photo where 1=1 ";
            Newarraystring1[3] = strwhere;
            Newarraystring1[4] = "";
            Newarraystring1[5] = "";
            // This query is the same as sqlstr but returns the rows in reverse RowNumber order.
            Newarraystring1[6] = " order by RowNumber desc";

            string sqlstr1 = string.Concat(Newarraystring1);


            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string sqlproc = "Proc_getPage";
            if (DbHelperSQL.Connection(SQLString.GetDB(DBName)).DataSideExist(sqlproc))
            {
                strSql = new System.Text.StringBuilder();
                strSql.Append(sqlproc + " @sqlstr,@filedOrder,@indexEnd");
                int indexEnd = DbHelperSQL.Connection(SQLString.GetDB(DBName)).RecordCount(strSql.ToString());
            }

            // This counts rows of the whole table, ignoring the filters, whose RowNumber falls
            // between 1 and 12*10 = 120. A table with 500 rows therefore gives 120.
            strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) from");
            strSql.Append("(");
            strSql.Append("select ID,");
            strSql.Append("workdate,");
            strSql.Append("ROW_NUMBER() OVER(");
            strSql.Append("order by workdate");
            strSql.Append(") as RowNumber");
            strSql.Append(" from Tb_mark_zero_photo");
            strSql.Append(")");
            strSql.Append(" t");
            strSql.Append(" where t.RowNumber>0");
            strSql.Append("   and t.RowNumber<=");
            strSql.Append("12");
            strSql.Append("*");
            strSql.Append("10");
            int total = DbHelperSQL.Connection(SQLString.GetDB(DBName)).RecordCount(strSql.ToString());
            // SET NOCOUNT ON stops row-count messages from being returned before the result set of
            // sqlstr1.
            string sql = "SET NOCOUNT ON; " + sqlstr1;

            System.Data.DataSet ds0 = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sql);

            // The rows returned come only from this query. The page offset is always (page-1)*10,
            // whatever pagesize is. For example, page 3 with pagesize 10 returns RowNumber 21 to
            // 30, in the workdate order chosen by chk1. qkey joins tabname with the ID, giving a key that
            // combines the table name and the row ID.
            object[] anewarray0 = new object[5];
            anewarray0[0] = "SELECT TOP ";
            anewarray0[1] = pagesize;
            anewarray0[2] = " *,tabname+convert(varchar,ID) AS qkey From (select *,ROW_NUMBER() OVER(order by workdate " + date + ") as RowNumber from Tb_mark_zero_photo where 1=1 " + strwhere + ") a where RowNumber > (";
            anewarray0[3] = page;
            anewarray0[4] = "-1)*10 order by RowNumber";
            string pagesql = string.Concat(anewarray0);

            return DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(pagesql.ToString()).Tables[0];
        }

        public override DataTable ImageType(string DBName)
        {
            // The type names come from the photo records, not from Tb_ImgType, so a type with no
            // photos is not listed.
            string sSql = string.Format(@"select distinct(imgTypename) from Tb_mark_zero_photo");
            DataTable dt = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(sSql).Tables[0];
            return dt;
        }

        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {


            // typeusercode can hold several codes joined by ',', for example "0001','0002", which
            // becomes IN ('0001','0002'). A null list is formatted as an empty string, which gives
            // IN ('').
            string SetSql = string.Format(@"UPDATE [Tb_ImgType] SET isstop='{0}' WHERE TypeUserCode in  ('{1}')", SqlText(isstop), SqlTextList(typeusercode));
            // The result is true when at least one row changed, and false when no code matched.
            if (DbHelperSQL.Connection(SQLString.GetDB(DBName)).ExecuteSql(SetSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool AddImgType(string typename, string DBName)
        {
            string _sql = @"Select top 1 TypeUserCode from Tb_ImgType ORDER By ID desc";
            // This reads the code of the row with the highest ID. With an empty table, Rows[0]
            // throws instead of starting a sequence.
            string imgTypename = DbHelperSQL.Connection(SQLString.GetDB(DBName)).Query(_sql).Tables[0].Rows[0][0].ToString();
            string _imgTypeTemp = string.Empty;
            // Only the last four characters are kept and incremented. For example, "AB0012"
            // becomes 13 and is formatted as "0013", dropping any prefix. A code shorter than four
            // characters makes Substring throw. After 9999 the format gives five digits, "10000".
            int _index = StringHelper.ToInt(imgTypename.Substring(imgTypename.Length - 4, 4)) + 1;
            _imgTypeTemp = _index.ToString("0000");


            string _newImgType = _imgTypeTemp;

            // imgIndex is set inside the INSERT as the current highest imgIndex plus one. New
            // types always start with isstop 0.
            string sql0 = string.Format(@"INSERT INTO [Tb_ImgType]([imgIndex],[imgName],[isstop],[TypeUserCode]) VALUES
           ((select top 1 imgIndex from  [Tb_ImgType] order by imgIndex desc)+1,'{0}',0,'{1}')", SqlText(typename), _newImgType);


            if (DbHelperSQL.Connection(SQLString.GetDB(DBName)).ExecuteSql(sql0) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private static string SqlTextList(string value)
        {
            if (value == null)
            {
                return null;
            }
            // The value is split on the quote-comma-quote separator so that each code is escaped
            // with SqlText on its own. The pieces are then rejoined with the same separator, ready
            // to sit between the outer quotes of the IN list.
            string[] items = value.Split(new[] { "','" }, System.StringSplitOptions.None);
            return string.Join("','", System.Array.ConvertAll(items, SqlText));
        }
    }
}
