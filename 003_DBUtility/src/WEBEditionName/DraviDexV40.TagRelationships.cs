/*
 * Builds SQL text for the tag, sign, attachment and producer relationship tables by joining caller
 * values into string literals. Each value first passes through SqlText, which doubles any single
 * quotes. The text then goes to DBClass.RunSql for writes or to DBClass.GetDataTable for reads.
 * Every method first passes its DBName argument through DesDecrypt and uses the result as the
 * database argument. DeleteCommoditiesPhotoes is the one method that chains calls: it runs a
 * delete, then a count, then a conditional update chosen from that count and its own count
 * argument.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;
using DBUtility.WEBEditionName;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Description of DraviDexV40.
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        #region DraviDexV40 初始化
        /// <summary>
        /// 构造函数此操作
        /// </summary>
        public DraviDexV40()
        {
        }
        #endregion

        #region SQL 字符串转义
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling quotes keeps a value such as O'Neil inside its quoted literal as O''Neil. A
            // null input returns null, and StringBuilder.Append of a null string appends nothing.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 删除网站标签(Tags)
        /// <summary>
        /// 删除网站标签(Tags)
        /// </summary>
        /// <param name="nub">编号</param>
        /// <param name="DBName">后台数据库名称</param>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // The inner select is correlated with the outer tags_relationship row and filtered on
            // nub. The wrapping t2 then removes nub itself from the candidate numbers, so nub is
            // quoted twice, once for each IN list.
            sqlStr.Append(
                new StringBuilder("DELETE FROM tags_relationship WHERE tags_relationship.clude_number IN")
                    .Append("(SELECT t2.clude_number FROM ")
                    .Append("(SELECT application_relationship.number AS clude_number FROM application_relationship WHERE tags_relationship.clude_number ")
                    .Append("IN('").Append(SqlText(nub)).Append("')) t2 WHERE t2.clude_number NOT IN ('").Append(SqlText(nub))
                    .Append("'))").ToString()
            );

            // The returned int is whatever RunSql reports for the DELETE.
            return DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName),sqlStr.ToString());
        }
        #endregion

        #region 删除类别映射关系
        /// <summary>
        /// 删除类别映射关系
        /// </summary>
        /// <param name="ptypeid">产品类别的PCode</param>
        /// <param name="DBName">后台数据库名称</param>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // Removes every sign_relationship row for the category, whatever its sign_number.
            sqlStr.Append(
                new StringBuilder("DELETE FROM sign_relationship where ptypeid='")
                    .Append(SqlText(ptypeid)).Append("'").ToString()
            );

            return DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName),sqlStr.ToString());
        }
        #endregion

        #region 判断 标签、应用技术和开发语言 是否已增加
        /// <summary>
        /// 判断是否已增加
        /// </summary>
        /// <param name="ptypeid">产品类别的PCode</param>
        /// <param name="classid">类型PCode</param>
        /// <param name="DBName">后台数据库名称</param>
        public override int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            sqlStr.Append(
                new StringBuilder("SELECT COUNT(pcode) AS count FROM sign_relationship WHERE ptypeid='")
                    .Append(SqlText(ptypeid)).Append("' AND sign_number='")
                    .Append(SqlText(classid)).Append("'")
                    .ToString()
            );
            // Rows[0][0] is read without a check because a COUNT query yields one row. The method
            // returns that count, so 0 means the pair is not stored yet.
            return Convert.ToInt32(DBUtility.DesEncrypt.WEBEditionName.DBClass.GetDataTable(DBSever.DESEncrypt.DesDecrypt(DBName), sqlStr.ToString()).Rows[0][0]);
        }
        #endregion

        #region 标签类别、应用技术和开发语言关联
        /// <summary>
        /// 新添加
        /// </summary>
        /// <param name="nub">产品的PCode</param>
        /// <param name="ptypeid">产品类别的PCode</param>
        /// <param name="classid">类型PCode</param>
        /// <param name="DBName">后台数据库名称</param>
        public override int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();
            // The cateid column receives an empty literal; only pcode, ptypeid and sign_number
            // come from the arguments.
            sqlStr.Append(
                new StringBuilder("INSERT INTO sign_relationship(pcode, ptypeid, sign_number, cateid) VALUES('")
                    .Append(SqlText(nub)).Append("', '").Append(SqlText(ptypeid))
                    .Append("', '").Append(SqlText(classid))
                    .Append("', '")
                    .Append("')").ToString()
            );

            return DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName),sqlStr.ToString());
        }
        #endregion

        #region 删除产品和附件关系
        /// <summary>
        /// 删除产品和附件关系
        /// </summary>
        /// <param name="ptypeid">产品的PCode</param>
        /// <param name="count">统计需要大于0,否则根据ptypeid值删除产品附件关系</param>
        /// <param name="DBName">后台数据库名称</param>
        public override int DeleteCommoditiesPhotoes(string ptypeid,string count,string DBName)
        {
            #region 非安全删除模式
            StringBuilder sqlStr = new StringBuilder();
            // The count argument also serves as the nid value, so this delete removes only the
            // link whose nid equals it.
            sqlStr.Append(
                new StringBuilder("DELETE FROM ntp_relationship WHERE ptypeid='")
                    .Append(SqlText(ptypeid)).Append("' AND nid='")
                    .Append(SqlText(count))
                .Append("'").ToString()
                );
            int num = DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName),sqlStr.ToString());

            StringBuilder strSql = new StringBuilder();
            strSql.Append(
                new StringBuilder("SELECT COUNT(pcode) FROM Commodities_Photoes WHERE Ptypeid='")
                    .Append(SqlText(ptypeid)).Append("'").ToString()
            );
            #endregion
            // totalCount is the number of photo rows left for ptypeid after the delete, and it
            // decides which Commodities update runs.
            int totalCount = Convert.ToInt32(DBUtility.DesEncrypt.WEBEditionName.DBClass.GetDataTable(DBSever.DESEncrypt.DesDecrypt(DBName), strSql.ToString()).Rows[0][0]);

            StringBuilder records = new StringBuilder();
            if (totalCount == 0)////当前产品的文件全部删除,文件大小设置为0.
            {
                // int.Parse throws FormatException for a non-numeric count, and this line is
                // reached only when totalCount is 0. For example, totalCount 0 with count "3"
                // takes this branch.
                if (int.Parse(count)>0)////产品文件已上传
                {
                    // The record_file_name condition skips rows that already point at ptypeid.
                    records.Append("UPDATE Commodities SET affix='有',affix_number='" + SqlText(ptypeid) + "',record_file_name='" + SqlText(ptypeid) + "',file_size='0' WHERE Ptypeid='" + SqlText(ptypeid) + "' AND record_file_name !='"+SqlText(ptypeid)+"'");
                }
                else if (int.Parse(count)==0)////产品无文件
                {
                    // A count of "0" marks the product as having no file and sets affix_number and
                    // record_file_name to the string 0.
                    records.Append("UPDATE Commodities SET affix='无',affix_number='0',record_file_name='0' WHERE Ptypeid='" + SqlText(ptypeid) + "'");
                }
                else
                {
                    // A negative count leaves Commodities unchanged and returns the delete's
                    // result.
                    return num;
                }
            }
            else if (totalCount > 0)////当前产品文件列表不为空.
            {
                // When photos remain, only affix_number is set to ptypeid; affix and file_size are
                // left as they are.
                records.Append("UPDATE Commodities SET affix_number='" + SqlText(ptypeid) + "' WHERE Ptypeid='" + SqlText(ptypeid) + "'");
            }
            else
            {
                return num;
            }
            // On this path the caller receives the update's result, not the delete's count held in
            // num.
            return DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName), records.ToString());
        }
        #endregion

        #region 下载产品时,判断是否扣积分
        /// <summary>
        /// 标准化库的标志
        /// </summary>
        /// <returns>整理,最后附件直接提供下载,不需要购买</returns>
        public override string IsStockStandards(string DBName)
        {
            // The ptypeid literal is fixed, so the result depends only on the database chosen
            // through DBName.
            string sqlStr = "SELECT number FROM sign_relationship WHERE ptypeid='002001015001002'";

            DataTable dt = DBUtility.DesEncrypt.WEBEditionName.DBClass.GetDataTable(DBSever.DESEncrypt.DesDecrypt(DBName), sqlStr);

            if (dt.Rows.Count> 0)
            {
                // When several rows match, only the first row's number is returned; when none
                // match, the method returns an empty string.
                return dt.Rows[0]["number"].ToString();
            }

            return "";
        }
        #endregion

        #region 发布商品时指定生产商
        /// <summary>
        /// 发布商品时指定生产商
        /// </summary>
        public override int SetProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder sqlStr = new StringBuilder();

            // The WHERE matches rows whose producer_id equals fullname or whose producer_name
            // equals btypeid. It then writes btypeid into producer_id and fullname into
            // producer_name.
            sqlStr.Append(
                new StringBuilder("UPDATE application_relationship SET producer_id ='")
                    .Append(SqlText(btypeid)).Append("',producer_name='")
                    .Append(SqlText(fullname)).Append("' WHERE producer_id ='")
                    .Append(SqlText(fullname)).Append("' OR producer_name ='")
                    .Append(SqlText(btypeid)).Append("'").ToString()
                );

            return DBUtility.DesEncrypt.WEBEditionName.DBClass.RunSql(DBSever.DESEncrypt.DesDecrypt(DBName), sqlStr.ToString());
        }
        #endregion
    }
}
