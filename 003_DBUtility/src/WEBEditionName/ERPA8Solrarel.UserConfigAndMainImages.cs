/*
 * Builds SQL text for a customer lookup, reads a settings table, assembles user-configuration
 * assignments, and reads or writes image blobs in blob_file_owner. Each query runs through
 * SQLHelper against the connection string resolved from DBName. Caller values go straight into the
 * SQL text, with single quotes doubled. The image methods pick their row by a file_size value, so
 * UpdateMainImage and seleceMainImage act on the same rows. GetVarName turns a lambda that
 * captures a parameter into that parameter's name, which SaveUserConfiguration uses as the column
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 超签
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 客户列表(临时)
        /// </summary>
        /// <param name="customerid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            // When customerid is empty this array has length zero, so the loop adds nothing and
            // only the " 1=1 OR " seed remains.
            var strs = new string[customerid.Length];
            //添加客户部分
            string str_where = string.Empty;
            if (!customerid.IsEmpty())
            {
               // Entries are separated by '|'. Each is expected as value_tag, and the part after
               // the first underscore picks the condition.
               strs = customerid.Split(@"|".ToCharArray());
            }
            else
            {
                // The seed ends in " OR " so that the same four-character trim below leaves "
                // 1=1", which returns every customer.
                str_where = string.Format(@" 1=1 OR ");
            }

            StringBuilder and_str = new StringBuilder();
            for (var i = 0; i < strs.Length; i++)
            {
                var CustomerIds = strs[i];
                var sp = @"_"[0];
                var zyx_str = CustomerIds.Split(sp);
                // Example: "A01_zgq|B02_x" builds "(invcode>'A01') OR (invcode='B02') OR ", which
                // the trim turns into "(invcode>'A01') OR (invcode='B02')".
                if (zyx_str[1].Equals("zgq"))
                {
                    str_where = string.Format(@"{0}(invcode>'{1}') OR ", str_where, zyx_str[0].Replace("'", "''"));
                }
                else if (zyx_str[1].Equals("fzzh"))
                {
                    // The value part is ignored here, and this condition matches every row whose
                    // invcode is not null.
                    str_where = str_where + @"(invcode >='') OR ";
                }
                else
                {
                    str_where = string.Format(@"{0}(invcode='{1}') OR ", str_where, zyx_str[0].Replace("'", "''"));
                }
            }
            //去掉末尾的 OR
            str_where = str_where.Remove(str_where.Length - 4, 4);
            // energy..customer names the customer table in the energy database under its default
            // schema. Rows come back ordered by invcode.
            and_str.Append(string.Format(@"Select customerid,name,invcode from energy..customer where {0} order by {1}", str_where, @"invcode"));
            return SQLHelper.Query(SQLHelper.GetConnectionString(DBName), and_str.ToString()).Tables[0];
        }

        /// <summary>
        /// 经销商系数配置查询
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDealersSysdata(string DBName)
        {
            StringBuilder and_str = new StringBuilder();
            // Returns all columns and rows of sysdata with no filter.
            and_str.Append(@"SELECT * FROM sysdata");
            return SQLHelper.Query(SQLHelper.GetConnectionString(DBName), and_str.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存用户配置
        /// </summary>
        /// <returns></returns>
        public override bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate,
            string DefaultPriceWay, string Defaultpriceset,
            string UserPower, string StockStandards,
            string IsDefaultPrice, string DBName)
        {
            string Soql = "";
            if (!DefaultStock.IsEmpty())
            {
                // GetVarName returns the parameter's own name, so DefaultStock = "A'1" appends
                // "DefaultStock='A''1',". Parameter names therefore double as column names.
                Soql += string.Format("{1}='{0}',", DefaultStock.Replace("'", "''"), GetVarName(c => DefaultStock));
            }
            if (!UsePriceTrack.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", UsePriceTrack.Replace("'", "''"), GetVarName(c => UsePriceTrack));
            }
            if (!IfNewDataUpdate.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", IfNewDataUpdate.Replace("'", "''"), GetVarName(c => IfNewDataUpdate));
            }
            if (!DefaultPriceWay.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", DefaultPriceWay.Replace("'", "''"), GetVarName(c => DefaultPriceWay));
            }
            if (!Defaultpriceset.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", Defaultpriceset.Replace("'", "''"), GetVarName(c => Defaultpriceset));
            }
            if (!UserPower.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", UserPower.Replace("'", "''"), GetVarName(c => UserPower));
            }
            if (!StockStandards.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", StockStandards.Replace("'", "''"), GetVarName(c => StockStandards));
            }
            if (!IsDefaultPrice.IsEmpty())
            {
                Soql += string.Format("{1}='{0}',", IsDefaultPrice.Replace("'", "''"), GetVarName(c => IsDefaultPrice));
            }

            // Empty values are skipped, so when every parameter is empty Soql stays empty. The
            // result is true only when ExecuteSql reports at least one affected row.
            return SQLHelper.ExecuteSql(SQLHelper.GetConnectionString(DBName), Soql) > 0;
        }

        /// <summary>
        /// 获取个人偏好配置变量
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public override string GetVarName(Expression<Func<string, string>> exp)
        {
            // The cast requires the lambda body to be a member access. A captured parameter
            // appears as a field access named after that parameter, so its name is returned.
            return ((MemberExpression)exp.Body).Member.Name;
        }
		 /// <summary>
        /// 在编辑后端写入主图
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainImage(string DBName, string path)
        {
            // OPENROWSET with BULK and SINGLE_BLOB reads the whole file at path, as the database
            // server sees it, into one varbinary value named BulkColumn. A null path becomes an
            // empty string. The target row is chosen by file_size '20', the same row
            // seleceMainImage reads.
            string and_str = string.Format(@"UPDATE blob_file_owner SET blobb = (SELECT BulkColumn FROM OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS img) WHERE {1}", (path ?? string.Empty).Replace("'", "''"), @"file_size = '20'");
            return SQLHelper.ExecuteSql(SQLHelper.GetConnectionString(DBName), and_str) > 0;
        }

        /// <summary>
        /// 从编辑后端获取主图
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable seleceMainImage(string DBName)
        {
            string and_str = @"SELECT blobb FROM blob_file_owner WHERE file_size = '20'";
            // Returns the blobb column of the rows matching file_size '20', which may be none.
            return SQLHelper.Query(SQLHelper.GetConnectionString(DBName), and_str).Tables[0];
        }
		/// <summary>
        /// 在编辑后端写入日志图片
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool UpdateMainLog(string DBName, string path)
        {
            // Works like UpdateMainImage but writes to the rows with file_size '2'.
            string and_str = string.Format(@"UPDATE blob_file_owner SET blobb = (SELECT BulkColumn FROM OPENROWSET(BULK N'{0}', SINGLE_BLOB) AS img) WHERE {1}", (path ?? string.Empty).Replace("'", "''"), @"file_size = '2'");
            return SQLHelper.ExecuteSql(SQLHelper.GetConnectionString(DBName), and_str) > 0;
        }
    }
}
