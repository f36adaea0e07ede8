/*
 * Runs SQL against a database picked by name, covering photo searches, image-type maintenance and
 * a few lookups on other tables. Each method builds its SQL text, gets a connection string from
 * PubConstant.GetConnectionString(DBName) and runs it through a PubConstant helper; no state is
 * kept between calls. Most string inputs pass through EscapeSqlLiteralWithBackslash before being
 * placed inside single-quoted literals. The two photo searches build the same optional filter
 * clause; the list version also runs a count query before a paged query. The image-type methods
 * read, add, enable or disable, check and rename rows of img, and the rename depends on the
 * reference check.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 系统标识
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 日期正确性验证
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            // Stays empty when no row matches, so the method returns "" in that case.
            string hkhs = "";
            string sql = "select kssdm from dcsj where kssrq>= '" + EscapeSqlLiteralWithBackslash(weeks) + "'";
            DataTable dt3 = PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), sql);
            if (dt3.Rows.Count > 0)
            {
                int i = 0;
                while (i < dt3.Rows.Count)
                {
                    // Puts a comma before every value, so two rows "A" and "B" build ",A,B".
                    hkhs = hkhs + "," + dt3.Rows[i]["kssdm"].ToString();
                    i = i + 1;
                }

                // Drops the leading comma, giving "A,B"; this only runs when there is at least one
                // row, so Substring never sees an empty string.
                hkhs = hkhs.Substring(1);
            }
            return hkhs;
        }
        /// <summary>
        /// 获取交办信息
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool b = false;
            string sql = "select id,billid,cname,djid,typeid,typename,img,sj,ghdwdm,ghrdm,jbr,djdata,djr,wffsid,rwly,czlx,hksj,hkdwdm,hkrdm,outwlbh,cwsldate,sqr,isyd,isyk,djdwdm,djdepart,departmentname,isyjhk,czlx1 from cwsl where hksj>='" + EscapeSqlLiteralWithBackslash(weeks) + "' and departmentname like '%排映优排%'";
            DataTable dt3 = PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), sql);
            if (dt3.Rows.Count > 0)
            {
                // Only the first returned row is checked. Convert.ToDateTime("16:20") gives
                // today's date at 16:20, so the result is true when that row's hksj is at or
                // before 16:20 today.
                if (Convert.ToDateTime(dt3.Rows[0]["hksj"]) <= Convert.ToDateTime("16:20"))
                {
                    b = true;
                }
                else
                {
                    // Also stays false when no row matches the date and department filter.
                    b = false;
                }
            }
            return b;
        }
        public override DataTable GetUserDataTable(string DBName)
        {
            // rtrim removes trailing spaces from rydm, and only users whose kh equals the fixed
            // value are returned.
            string sql = "select rtrim(rydm) as rydm,ryzh  from sys_rydm where kh='9999999999'";
            DataTable dt = PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), sql);
            return dt;
        }
        /// <summary>
        /// 获取照片信息
        /// </summary>
        /// <param name="etypeid">接收类型</param>
        /// <param name="btypeid">部门</param>
        /// <param name="imagetype">影像类型</param>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid,
                                                   string imagetype, string chk1, string DBName)
        {
            // Each non-empty filter below adds an " AND ..." fragment; an empty or null argument
            // adds nothing, so with no filters every photo row comes back.
            string str = "";

            if (!(string.IsNullOrEmpty(bdate)))
            {
                str = string.Format(" AND photo.hksj >= '{0}'", EscapeSqlLiteralWithBackslash(bdate));
            }
            if (!(string.IsNullOrEmpty(edate)))
            {
                str = str + string.Format(" AND photo.hksj <= '{0}'", EscapeSqlLiteralWithBackslash(edate));
            }
            if (!(string.IsNullOrEmpty(btypeid)))
            {
                // The department value is matched as a substring through LIKE '%...%' rather than
                // as an exact match.
                str = str + string.Format(" and photo.departmentname like('%{0}%')", EscapeSqlLiteralWithBackslash(btypeid));
            }
            if (!(string.IsNullOrEmpty(etypeid)))
            {
                str = str + string.Format(" AND photo.processid='{0}'", EscapeSqlLiteralWithBackslash(etypeid));
            }

            if (!(string.IsNullOrEmpty(imagetype)))
            {
                str = str + string.Format(" AND photo.typeid='{0}'", EscapeSqlLiteralWithBackslash(imagetype));
            }

            // "where 1 = 1" lets the filter string always begin with AND, even when it holds no
            // fragments.
            string sql = string.Format(" SELECT photo.id,root,photo.path,photo.pathl,photo.ftpToken,typeid, "
              + "typename,servername, letter1,letter2,letterfrom,letterto,hksj,receivesj,skks,mailtype,"
              + "processid,handlemethod,processname,dealresult,address, "
              + "savepath,savel,phototime,filename,filenamel ,"
              + "isdistinguish,cwdate,imageid ,kh,jsdm,bldwid,cwsldate, cname ,departmentname,beizhu from photo  where 1 = 1 {0}", str);

            return PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), sql);
        }
        /// <summary>
        /// 查询列表
        /// </summary>
        public override DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid,
                                                  string imagetype, string chk1, int pagesize, int page, ref int count, string DBName)
        {
            // Builds the same optional filter fragments as GetPhotoQueryUrl, so both searches
            // filter the same way.
            string str = "";

            if (!(string.IsNullOrEmpty(bdate)))
            {
                str = string.Format(" AND photo.hksj >= '{0}'", EscapeSqlLiteralWithBackslash(bdate));
            }
            if (!(string.IsNullOrEmpty(edate)))
            {
                str = str + string.Format(" AND photo.hksj <= '{0}'", EscapeSqlLiteralWithBackslash(edate));
            }
            if (!(string.IsNullOrEmpty(btypeid)))
            {
                str = str + string.Format(" and photo.departmentname like('%{0}%')", EscapeSqlLiteralWithBackslash(btypeid));
            }
            if (!(string.IsNullOrEmpty(etypeid)))
            {
                str = str + string.Format(" AND photo.processid='{0}'", EscapeSqlLiteralWithBackslash(etypeid));
            }

            if (!(string.IsNullOrEmpty(imagetype)))
            {
                str = str + string.Format(" AND photo.typeid='{0}'", EscapeSqlLiteralWithBackslash(imagetype));
            }

            string fromTable = string.Empty;
            // Only the exact string "true" widens the source; any other value, including null,
            // reads photo alone.
            if (chk1 == "true")
            {
                // Adds photo rows joined to cmnt_Img with CmntType 11 or 12, taking path, pathl
                // and ftpToken from cmnt_Img. UNION drops rows that duplicate a plain photo row.
                // The explicit column list must match photo's column count and order for SELECT *
                // to union with it.
                fromTable = "(SELECT * FROM photo UNION SELECT photo.id,root,cmnt_Img.path,cmnt_Img.pathl,cmnt_Img.ftpToken,typeid, "
                  + "typename,servername, letter1,letter2,letterfrom,letterto,hksj,receivesj,skks,mailtype,"
                  + "processid,handlemethod,processname,dealresult,address, "
                  + "savepath,savel,phototime,filename,filenamel ,"
                  + "isdistinguish,cwdate,imageid ,kh,jsdm,bldwid,cwsldate, cname ,departmentname,beizhu "
                  + "from photo inner join cmnt_Img on photo.ID=cmnt_Img.cmntid where CmntType in ('11','12'))";
            }
            else
            {
                fromTable = "photo";
            }

            // The count query excludes photos in photo_Delete under any UserCode other than the
            // fixed one, and photos with a cmnt_Order row whose inputtype is '11'. The source
            // subquery is repeated inside that second exclusion.
            string[] sqlv = new string[] {
                "select t.id from (select photo.*, bs_dept.dwid from ",
                fromTable,
                " photo left join bs_dept on bs_dept.dwmch = photo.DepartmentName where photo.id not in (select photo_Delete.photoid from photo_Delete where UserCode <> '9999999999') and 1=1",
                str,
                " and photo.ID not in (select photo.ID from cmnt_Order,",
                fromTable,
                " photo where photo.ID = cmnt_Order.CmntID and inputtype='11')) t" };
            string sql = String.Concat(sqlv);

            DataTable dts = PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), sql);
            // Returns the total number of matching rows through count before paging, so callers
            // can work out the page count.
            count = Convert.ToInt32(dts.Rows.Count);

            // Uses the same filters as the count query. issc is 1 when the id appears in
            // photo_Delete under any user code, so rows kept because they were deleted only under
            // the fixed code come back with issc 1.
            object[] queryParts = new object[] {
                "select t.*, case when t.id not in(select PhotoID from photo_Delete)  THEN 0 ELSE 1 END as issc from (select photo.*, bs_dept.dwid from ",
                fromTable,
                " photo left join bs_dept on bs_dept.dwmch = photo.DepartmentName where photo.id not in (select photo_Delete.photoid from photo_Delete where UserCode <> '9999999999') and 1=1",
                str,
                " and photo.ID not in (select photo.ID from cmnt_Order,",
                fromTable,
                " photo where photo.ID = cmnt_Order.CmntID and inputtype='11')) t order by hksj DESC limit ",
                page,
                ",",
                pagesize };
            // LIMIT page,pagesize uses page as a row offset, not a page number. For example, page
            // 20 with pagesize 10 returns rows 21 to 30 of the hksj-descending order.
            string query = String.Concat(queryParts);

            DataTable dt =  PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), query);

            return dt;
        }

        /// <summary>
        /// 影像类型
        /// </summary>
        public override DataTable ImageType(string DBName)
        {
            // Builds a display label of the form "typeid-img" for each type, sorted by img.
            string strSql = string.Format(@"Select concat(convert(typeid, char(10)),'-', convert(img, char(10))) as imgname, typeid from img where 1=1  order by img");
            return PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), strSql);
        }
        /// <summary>
        /// 修改影像类型是否启用状态
        /// </summary>
        public override bool UpdateImgType(string isstop, string typeusercode, string DBName)
        {
            string sql = string.Format(@"update img set isstop='{0}' where typeid='{1}'", EscapeSqlLiteralWithBackslash(isstop), EscapeSqlLiteralWithBackslash(typeusercode));
            // Returns true only when at least one img row with that typeid was updated; an unknown
            // typeid gives false.
            if (PubConstant.ExecuteSql(PubConstant.GetConnectionString(DBName), sql) > 0)
            {
                return true;
            }
            else
            { return false; }
        }
        /// <summary>
        /// 新增影像类型
        /// </summary>
        public override bool AddImgType(string typename, string DBName)
        {
            // The new typeid comes from the current largest typeid among rows whose img is above
            // 89999.
            string sql = string.Format(@"select max(typeid) from img where img > 89999");
            string maxid = PubConstant.GetString(PubConstant.GetConnectionString(DBName), sql);
            string tyid = string.Empty;
            // Skips the first three characters of the largest typeid above the 89999 bound and
            // adds one; for example "00100123" gives "00123", then 124. maxid must be at least
            // three characters long, and the rest must be digits, or the conversion throws.
            int typeid = Convert.ToInt32((Convert.ToInt32(maxid.Substring(3, maxid.Length - 3)) + 1).ToString());
            // Left-pads the number with zeros to at least five digits; for example, 124 becomes
            // "00124".
            tyid = string.Format("{0:D5}", typeid);
            // New types always start enabled, with isstop '0'.
            string strSql = string.Format(@"insert into img (typeid, img,isstop) values('{0}', '{1}','0')", tyid, EscapeSqlLiteralWithBackslash(typename));
            if (PubConstant.ExecuteSql(PubConstant.GetConnectionString(DBName), strSql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 不可以删除有引用的影像类型
        /// </summary>
        public override bool IsImgType(string typename, string DBName)
        {
            // Counts img rows with this typeid that are also referenced from cmnt_img, so the
            // result is true only when the type exists and is in use.
            string sql = string.Format(@"select count(*) from  img where typeid='{0}' and typeid in (select typeid from cmnt_img)", EscapeSqlLiteralWithBackslash(typename));
            if (Convert.ToInt32(PubConstant.GetDataSet(PubConstant.GetConnectionString(DBName), sql).Tables[0].Rows[0][0]) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 影像类型修改名称
        /// </summary>
        /// <param name="typename">名称</param>
        /// <param name="num">编号</param>
        public override bool UpdataTypeName(string typename, string num, string DBName)
        {
            // Passes typename into IsImgType as the typeid to check, so the update runs only when
            // an img row whose typeid equals the new name is referenced from cmnt_img; otherwise
            // the method returns false without touching the database.
            if (IsImgType(typename, DBName))
            {
                // The row to rename is found by num, not by typename.
                string sql = string.Format(@"update img set img='{0}' where typeid='{1}'", EscapeSqlLiteralWithBackslash(typename), EscapeSqlLiteralWithBackslash(num));

                if (PubConstant.ExecuteSql(PubConstant.GetConnectionString(DBName), sql) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 删除一条影像照片数据信息
        /// </summary>
        public override bool deleteImgData(string BillId, string typeid, string DBName)
        {
            // Deletes only when both the ID and the typeid match, so a matching ID under another
            // type is left alone.
            string strsq2 = string.Format(@"delete from photo where ID='{0}' and typeid='{1}'", EscapeSqlLiteralWithBackslash(BillId), EscapeSqlLiteralWithBackslash(typeid));

            if (PubConstant.ExecuteSql(PubConstant.GetConnectionString(DBName), strsq2) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据ID查询详细数据
        /// </summary>
        public override DataTable GetPhotosById(string BillId, string typename, string DBName)
        {
            // Both the ID and the typeid must match; the result can have zero rows.
            string strSql = string.Format("select * from Photo where ID='{0}' and typeid = '{1}'", EscapeSqlLiteralWithBackslash(BillId), EscapeSqlLiteralWithBackslash(typename));

            return PubConstant.GetDataTable(PubConstant.GetConnectionString(DBName), strSql);
        }
        public override DataTable GetWLTUserRegisterInfo(string DbName)
        {
            // Returns these three columns for every sys_bank row, with no filter.
            string strSql = "select KH,WLTDL,WLTMM from sys_bank where 1=1";
            return PubConstant.GetDataTable(PubConstant.GetConnectionString(DbName), strSql);
        }

        private static string EscapeSqlLiteralWithBackslash(string value)
        {
            // Passing null through keeps it null; string.Format renders it as an empty string in
            // the SQL.
            if (value == null)
            {
                return null;
            }
            // Doubles each backslash and then each single quote, so the value stays inside a
            // single-quoted literal in SQL dialects where backslash is an escape character. For
            // example, a'b\c becomes a''b\\c.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
