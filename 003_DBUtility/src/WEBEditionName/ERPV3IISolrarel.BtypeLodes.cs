/*
 * Builds and runs SQL for inserting, deleting, updating and reading lode records. Each statement
 * is assembled from numbered resource fragments plus the caller's values and run through a new
 * DbHelperSQL bound to the named database. Write methods return ExecuteSql's integer unchanged.
 * Read methods return a DataTable from Query, and the paged ones first run a separate scalar query
 * to set the ref count. Nothing is shared between calls, because each method builds its own
 * StringBuilder and helper instance.
 */
using Model;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 新增信息
        /// </summary>
        public override int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName)
        {
            // Three builders hold the final statement, the column list and the value list; the
            // last two must stay in step so each column lines up with its value.
            StringBuilder str = new StringBuilder();
            StringBuilder strcol = new StringBuilder();
            StringBuilder strdata = new StringBuilder();
            // Only non-null arguments contribute, and an empty string still counts as present.
            // Each one adds a column fragment to strcol and its value, wrapped between fragments
            // 75 and 5400, to strdata. Example: with lodename and etypeid set and the others null,
            // strcol gets 108629 then 108665, and strdata gets the two wrapped values in that same
            // order.
            if (lodeusercode != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(strcol, DataAccessHelpers.ResourceStrings.GetString(108610));
                DataAccessHelpers.StringBuilderAppender.Append(strdata, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(75), lodeusercode, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            if (lodename != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(strcol, DataAccessHelpers.ResourceStrings.GetString(108629));
                DataAccessHelpers.StringBuilderAppender.Append(strdata, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(75), lodename, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            if (lodecomment != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(strcol, DataAccessHelpers.ResourceStrings.GetString(108648));
                DataAccessHelpers.StringBuilderAppender.Append(strdata, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(75), lodecomment, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            // etypeid is appended after lodecomment, so column order follows these if-blocks
            // rather than the parameter order.
            if (etypeid != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(strcol, DataAccessHelpers.ResourceStrings.GetString(108665));
                DataAccessHelpers.StringBuilderAppender.Append(strdata, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(75), etypeid, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(108682));
            // Both lists are shortened by a fixed count taken from IntConstants, which drops
            // trailing characters left by the last appended item; the value list uses its own
            // count. Every block must therefore end its fragments the same way for the cut to stay
            // correct.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SingletonHolder116.ToText(strcol).Substring(0, strcol.Length - DataAccessHelpers.IntConstants.GetIndex(45784)));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(12543));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(108745));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SingletonHolder116.ToText(strdata).Substring(0, strdata.Length - DataAccessHelpers.IntConstants.GetIndex(45788)));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(108764));
            // A fresh DbHelperSQL is created for DBName on every call.
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(str));
        }
        #region ==============================删除==============================
        /// <summary>
        /// 删除类型编号
        /// </summary>
        public override int DeleteBtypeLode(string num, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // The array size and each slot index come from IntConstants, and string.Concat joins
            // the slots in index order, so those indices decide where num lands. num is placed
            // twice, and a null num adds nothing because Concat treats null elements as empty.
            string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(45792)];
            parts[DataAccessHelpers.IntConstants.GetIndex(45796)] = DataAccessHelpers.ResourceStrings.GetString(108769);
            parts[DataAccessHelpers.IntConstants.GetIndex(45800)] = num;
            parts[DataAccessHelpers.IntConstants.GetIndex(45804)] = DataAccessHelpers.ResourceStrings.GetString(108856);
            parts[DataAccessHelpers.IntConstants.GetIndex(45808)] = num;
            parts[DataAccessHelpers.IntConstants.GetIndex(45812)] = DataAccessHelpers.ResourceStrings.GetString(75);
            DataAccessHelpers.StringBuilderAppender.Append(str, string.Concat(parts));
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(str));
        }
        #endregion
        #region ==========修改类型编号==========
        /// <summary>
        /// 修改类型编号
        /// </summary>
        public override int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Unlike the insert, every field always contributes. A non-null value is formatted
            // into its own template, while a null one appends a fixed fallback fragment instead,
            // so the statement always covers all four fields in the same order.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(108961));
            if (lodeusercode != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(109022), lodeusercode, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            else
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(109043));
            }
            if (lodename != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(109076), lodename, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            else
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(109097));
            }
            if (lodecomment != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(109130), lodecomment, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            else
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(109149));
            }
            if (etypeid != null)
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(109178), etypeid, DataAccessHelpers.ResourceStrings.GetString(5400)));
            }
            else
            {
                DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(109197));
            }
            // Finds the first occurrence of fragment 64 in the text built so far and deletes a
            // fixed number of characters there before the tail is added. If that fragment is
            // absent, IndexOf returns -1 and Remove throws ArgumentOutOfRangeException.
            int currlen = DataAccessHelpers.SingletonHolder116.ToText(str).IndexOf(DataAccessHelpers.ResourceStrings.GetString(64));
            str.Remove(currlen, DataAccessHelpers.IntConstants.GetIndex(45816));
            // num is appended last, directly after fragment 109226.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(109226), num));
            return new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(str));
        }
        #endregion
        #region ============获取列表==========
        /// <summary>
        /// 获取列表
        /// </summary>
        public override DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // The count comes first, from its own scalar query with loginid inserted. The cast
            // needs GetSingle to return a boxed int, so a null result or another numeric type
            // throws. Because count is a ref parameter assigned here, the caller keeps it even if
            // the page query below fails.
            string cntStr = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(109249), loginid);
            count = (int)new DbHelperSQL(DBName).GetSingle(cntStr);
            StringBuilder str = new StringBuilder();
            // pagesize is formatted into the head fragment, while page is formatted in further
            // down.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SingletonHolder45.Format(DataAccessHelpers.ResourceStrings.GetString(110099), pagesize, DataAccessHelpers.ResourceStrings.GetString(110124)));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(110254));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(110371));
            // This five-slot block inserts loginid twice and is repeated verbatim in secondParts
            // below, so the same text appears at two points of the statement; the two must be
            // changed together.
            string[] firstParts = new string[DataAccessHelpers.IntConstants.GetIndex(45820)];
            firstParts[DataAccessHelpers.IntConstants.GetIndex(45824)] = DataAccessHelpers.ResourceStrings.GetString(110418);
            firstParts[DataAccessHelpers.IntConstants.GetIndex(45828)] = loginid;
            firstParts[DataAccessHelpers.IntConstants.GetIndex(45832)] = DataAccessHelpers.ResourceStrings.GetString(110531);
            firstParts[DataAccessHelpers.IntConstants.GetIndex(45836)] = loginid;
            firstParts[DataAccessHelpers.IntConstants.GetIndex(45840)] = DataAccessHelpers.ResourceStrings.GetString(110572);
            DataAccessHelpers.StringBuilderAppender.Append(str, string.Concat(firstParts));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(110607));
            // page enters between the two loginid blocks.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SingletonHolder45.Format(DataAccessHelpers.ResourceStrings.GetString(110773), page, DataAccessHelpers.ResourceStrings.GetString(110844)));
            string[] secondParts = new string[DataAccessHelpers.IntConstants.GetIndex(45844)];
            secondParts[DataAccessHelpers.IntConstants.GetIndex(45848)] = DataAccessHelpers.ResourceStrings.GetString(110418);
            secondParts[DataAccessHelpers.IntConstants.GetIndex(45852)] = loginid;
            secondParts[DataAccessHelpers.IntConstants.GetIndex(45856)] = DataAccessHelpers.ResourceStrings.GetString(110531);
            secondParts[DataAccessHelpers.IntConstants.GetIndex(45860)] = loginid;
            secondParts[DataAccessHelpers.IntConstants.GetIndex(45864)] = DataAccessHelpers.ResourceStrings.GetString(110572);
            DataAccessHelpers.StringBuilderAppender.Append(str, string.Concat(secondParts));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(110607));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(572233));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(572268));
            // Returns one table of the result set, picked by an IntConstants index.
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(str)).Tables[DataAccessHelpers.IntConstants.GetIndex(45868)];
        }
        #endregion
        #region=========================各销售渠道用户========================
        /// <summary>
        /// Follows the same count-then-page shape, but the caller's strWhere is inserted as given
        /// into both the count template and the page template.
        /// </summary>
        public override System.Data.DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            string cntStr = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(110985), strWhere);
            count = (int)new DbHelperSQL(DBName).GetSingle(cntStr);
            StringBuilder str = new StringBuilder();
            // The bounds are page plus a constant and page plus pagesize, so page acts as a row
            // offset rather than a page number. For example, page 20 with pagesize 10 gives an
            // upper bound of 30.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(111195), strWhere, page + DataAccessHelpers.IntConstants.GetIndex(45872), page + pagesize));
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(str)).Tables[DataAccessHelpers.IntConstants.GetIndex(45876)];
        }
        /// <summary>
        /// 获取所有的供应商列表
        /// </summary>
        public override System.Data.DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            // This query is not paged and sets no count; strWhere is inserted into a single
            // template.
            StringBuilder strSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(strSql, DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(572303), strWhere));
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(strSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(45880)];
        }
        /// <summary>
        /// 获取所有的供应商列表
        /// </summary>
        public override System.Data.DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // Mirrors GetTableBtypeLodeBysale with different templates, and the same offset rule
            // applies to page.
            string cntStr = DataAccessHelpers.SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(573421), strWhere);
            count = (int)new DbHelperSQL(DBName).GetSingle(cntStr);
            StringBuilder str = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(574041), strWhere, page + DataAccessHelpers.IntConstants.GetIndex(45884), page + pagesize));
            return new DbHelperSQL(DBName).Query(DataAccessHelpers.SingletonHolder116.ToText(str)).Tables[DataAccessHelpers.IntConstants.GetIndex(45888)];
        }
        #endregion
    }
}
