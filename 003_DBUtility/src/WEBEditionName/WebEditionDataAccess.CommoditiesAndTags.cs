/*
 * Reads and writes product-type, stock-standard and tag rows for a named database. Each method
 * opens a new DataAccess for DBName on every call and builds one SQL string, passing caller values
 * through EscapeSqlLiteral except the raw filter in GetTagsList. Each method returns a row count,
 * a DataTable or the result of TransactionEcexuteForSql. The two paging methods first compute a
 * total into the ref count and then fetch one window of rows. Tags are never physically removed:
 * deletion sets isdelete=1, and any edit sets it back to 0.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {

        #region 电子地图

        /// <summary>
        /// 电子地图所有地址信息 更新经纬度（指定）
        /// </summary>
        public override int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude,string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // Only the odd-indexed arguments fill the {1},{3},{5},{7} placeholders; the
            // interleaved integers are never referenced. The timestamp is local time written as
            // text in yyyy-MM-dd HH:mm:ss form.
            strSql1.AppendFormat(@"
            UPDATE T_Base_Type SET Latitude='{1}',Longitude='{3}',DataOperateTime='{5}' WHERE TypeId='{7}'", 2, EscapeSqlLiteral(Latitude), 3, EscapeSqlLiteral(Longitude), 5, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 7, EscapeSqlLiteral(btypeid));
            return new DataAccess(DBName).TransactionEcexuteForSql(strSql1.ToString());
        }

        /// <summary>
        /// 电子地图所有地址信息 判断是否地址已经选择过
        /// </summary>
        public override int isResolutionAddress(string btypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            // The result is the number of matching rows, so a caller can treat zero as "no such
            // TypeId" and anything else as present.
            strSql.AppendFormat(@"SELECT * FROM T_Base_Type WHERE TypeId='{1}'", 1, EscapeSqlLiteral(btypeid), 2);
            return new DataAccess(DBName).GetTableRows(strSql.ToString());
        }

        #endregion

        #region 进销存

        /// <summary>
        /// 保存库存标准
        /// </summary>
        public override int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            // The delete runs before the insert in the same submitted batch, so a TypeId keeps a
            // single ceiling/floor row no matter how often it is saved. value1 becomes
            // StockCeiling and value2 becomes StockFloor.
            string strSql = string.Format(@"DELETE FROM T_Base_StockStandard WHERE TypeId='{1}';", 0, EscapeSqlLiteral(typeid), 2);
            strSql = strSql + string.Format(@"INSERT INTO T_Base_StockStandard(TypeId,StockCeiling,StockFloor) VALUES('{1}','{3}','{5}')", 0, EscapeSqlLiteral(typeid), 2, EscapeSqlLiteral(value1), 4, EscapeSqlLiteral(value2));
            return new DataAccess(DBName).TransactionEcexuteForSql(strSql);
        }

        /// <summary>
        /// 代采商品分页
        /// </summary>
        /// <param name="count">所有条数</param>
        public override System.Data.DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            // The default filter limits rows to one parent and one type, excluding rows flagged as
            // deleted, where a null isdelete also counts as not deleted.
            string strWhere = string.Format(@"Where ParId='{1}'  And TypeId='{3}' and uniformCode ='U' and Operate='C' and (isdelete=0 or isdelete is null)", 0, EscapeSqlLiteral(parid), 2, EscapeSqlLiteral(typeid), 4);

            // Any condition other than empty or "0" replaces the whole filter, so parid and the
            // deletion flag are ignored. Rows then match the type itself or any OnlyMarkId mapped
            // to it in T_Base_MatchCode.
            if (!string.IsNullOrEmpty(contion) && contion != "0")
            {
                strWhere = string.Format(@"Where (TypeId='{1}' or TypeId in (SELECT OnlyMarkId FROM T_Base_MatchCode WHERE TypeId='{3}'))", 0, EscapeSqlLiteral(typeid), 2, EscapeSqlLiteral(typeid), 4);
            }

            string sql = string.Format(@"select * FROM T_View_Type {0}", strWhere);
            // The total is taken by counting the rows of the same filtered select, before paging
            // is applied.
            count = new DataAccess(DBName).GetTableRows(sql);

            StringBuilder strSql = new StringBuilder();
            // page is a row offset, not a page number: with page=20 and pagesize=10 the window is
            // rownumber 21 through 30, newest TypeId first.
            strSql.AppendFormat(@"
             WITH T_TEMP
            AS
            (
            SELECT ROW_NUMBER() OVER(ORDER BY TypeId desc) AS rownumber,* FROM T_View_Type {0}
            )
            SELECT * FROM T_TEMP WHERE rownumber BETWEEN {1} AND {2}", strWhere, page + 1, page + pagesize);
            return new DataAccess(DBName).GetDtToSql(strSql.ToString());
        }

        /// <summary>
        /// 商品种类树列表
        /// </summary>
        public override System.Data.DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            // Returns only top-level rows under one fixed parent, ordered by Levels, with an empty
            // Children column added for the caller to fill.
            strSql.AppendFormat(@"SELECT *,null as Children FROM T_Base_Type WHERE Grade=1 and AttributeType=50 and uniformCode ='U' and Operate='T' and ParId='16124' ORDER BY Levels ");
            return new DataAccess(DBName).GetDtToSql(strSql.ToString());
        }

        /// <summary>
        /// 获取添加相关的标签
        /// </summary>
        public override string GetTagsName(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            string tagname = "";
            strSql.AppendFormat(@"SELECT * FROM T_Des_Type WHERE Classification = '{1}' and isdelete=0 ", 0, EscapeSqlLiteral(ptypeid), 2);
            DataTable dt = new DataAccess(DBName).GetTableToSql(strSql.ToString());
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Names are joined with commas; for "Red" and "Blue" the result is "Red,Blue",
                    // and no rows gives an empty string.
                    tagname += dt.Rows[i]["ClassName"].ToString() + ",";
                }
            }
            return tagname.TrimEnd(','); ;
        }

        /// <summary>
        /// 标签分页
        /// </summary>
        /// <param name="count">所有条数</param>
        public override System.Data.DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // The caller's filter is wrapped in parentheses so an OR inside it cannot bypass the
            // isdelete=0 condition. The same wrapped filter is reused for the page query below.
            string sql = string.Format(@"select COUNT(*) FROM T_Des_Type where ({0}) and isdelete=0", strWhere);
            count = DBVerify.ToInteger(new DataAccess(DBName).GetTableToSql(sql).Rows[0][0]);
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"
            WITH T_TEMP
            AS
            (
            SELECT ROW_NUMBER() OVER(ORDER BY Identifier desc) AS rownumber,* FROM T_Des_Type where ({0}) and isdelete=0
            )
            SELECT * FROM T_TEMP  WHERE rownumber BETWEEN {1} AND {2}", strWhere, page + 1, page + pagesize);
            return new DataAccess(DBName).GetDtToSql(strSql.ToString());
        }

        /// <summary>
        /// 该标签是否已经使用过
        /// </summary>
        public override int TagsIsExitsts(string classname, string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            // This is a substring match, so "Red" also counts rows whose ClassName is "Dark Red".
            strSql.AppendFormat(@"SELECT * FROM T_View_Type WHERE isdelete=0 and Operate='C' and uniformCode ='U' and ClassName like '%{1}%'", 0, EscapeSqlLiteral(classname), 2);
            return new DataAccess(DBName).GetTableRows(strSql.ToString());
        }

        /// <summary>
        /// 添加编辑颜色标签
        /// </summary>
        /// <param name="operation">编辑类型</param>
        public override int UpdateTags(string operation, string nub,string classname, string comment,string DBName)
        {
            // Only the exact value "add" inserts. Every other value updates the existing row keyed
            // by NUMBER.
            if (operation == "add")
            {
                StringBuilder strSql1 = new StringBuilder();
                // New tags always get the same fixed Classification value and start as not
                // deleted.
                strSql1.AppendFormat(@"insert into T_Des_Type(NUMBER,ClassName,Comment,Classification,isdelete)values('{1}','{3}','{5}','38e9767e-f67d-4ba1-9a0e-e10827064d6e',0)", 0, EscapeSqlLiteral(nub), 2, EscapeSqlLiteral(classname), 4, EscapeSqlLiteral(comment), 6);
                return new DataAccess(DBName).TransactionEcexuteForSql(strSql1.ToString());
            }
            else
            {
                StringBuilder strSql1 = new StringBuilder();
                // Editing also sets isdelete back to 0, so saving a logically deleted tag restores
                // it.
                strSql1.AppendFormat(@"UPDATE T_Des_Type SET ClassName='{1}',Comment='{3}',isdelete=0 where NUMBER='{5}'", 0, EscapeSqlLiteral(classname), 2, EscapeSqlLiteral(comment), 4, EscapeSqlLiteral(nub), 6);
                return new DataAccess(DBName).TransactionEcexuteForSql(strSql1.ToString());
            }
        }

        /// <summary>
        /// 删除标签（逻辑删除）
        /// </summary>
        public override int DeleteTags(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            // The row is matched by Identifier but skipped when its NUMBER equals the same value.
            // Deletion is keyed by Identifier, whereas UpdateTags keys rows by NUMBER.
            strSql.AppendFormat(@"UPDATE T_Des_Type SET isdelete=1 where Identifier='{1}' and NUMBER!='{3}'", 0, EscapeSqlLiteral(nub), 2, EscapeSqlLiteral(nub), 4);
            return new DataAccess(DBName).TransactionEcexuteForSql(strSql.ToString());
        }

        /// <summary>
        /// 去掉关系 表示当前该拆分商品删除时
        /// </summary>
        public override int DeleteRelationship(string ptypeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder(); ;
            // Clears ptypeid to an empty string, not NULL, on every type-10 child row under the
            // given parent.
            strSql.AppendFormat(@"UPDATE T_Base_Type SET ptypeid='' Where ParId='{1}' and AttributeType=10 and Operate = 'C' and uniformCode = 'U' ", 0, EscapeSqlLiteral(ptypeid), 2);
            return new DataAccess(DBName).TransactionEcexuteForSql(strSql.ToString());
        }

        #endregion
    }
}
