/*
 * Reads rows from a set of Belrator_ tables in one named database and returns each result as a
 * DataSet. Every method builds a select * statement for one fixed table and passes it with DbName
 * to DbHelperSQLP.Query. The class keeps no state, so its methods can be called in any order.
 * Apart from GetCYList, each method places the caller's text after where, so the caller supplies
 * the whole filter condition and only the table name comes from here.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;//Please add references
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Belrator_Promo
    /// </summary>
    public class DbBelrator_PromoBtype
    {
        public DbBelrator_PromoBtype()
        { }

        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetCYList(string DbName, string strWhere)
        {
            // No where clause is built here, so the DataSet holds every row of
            // Belrator_PromoBType.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select * from Belrator_PromoBType ");
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        #region 卡激活营销者及时开卡奖励（激励方式：数量）
      

        //获得后台用于生成动态Excel表的数据构成体
        public DataSet GetBelratorPromoEtypeCYList(string DbName, string strWhere)
        {
            // For strWhere "a = 1" the statement sent is select * from Belrator_PromoEType where a
            // = 1.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PromoEType");

            // The leading space in " where " separates the keyword from the table name, because
            // the first Append ends without one. strWhere must be a non-empty condition, since
            // nothing else follows where.
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName,  strSql.ToString());
        }


        #endregion

        #region 终端奖励规则方案表 - 接口方法

        /// <summary>
        /// 获得终端奖励规则方案表的数据构成体
        /// </summary>
        public DataSet GetBelratorPromoPtypeCYList(string DbName, string strWhere)
        {
            // Same shape as the EType query: the table is fixed and strWhere becomes the entire
            // condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PromoPType");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion

        #region 终端奖励规则表 - 接口方法

        /// <summary>
        /// 获得终端奖励规则表的数据构成体
        /// </summary>
        public DataSet GetBelratorPromoRuleCYList(string DbName, string strWhere)
        {
            // Reads Belrator_PromoRule filtered only by the caller's condition text.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PromoRule");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion

        #region 终端奖励规则兑奖记录表 - 接口方法

        /// <summary>
        /// 获得终端奖励规则兑奖记录表的数据构成体
        /// </summary>
        public DataSet GetBelratorPromoRulelistCYList(string DbName, string strWhere)
        {
            // Reads Belrator_PromoRuleList with the same caller-supplied condition pattern.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PromoRuleList");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion

        #region 终端奖励兑现登记相关表 - 接口方法

        /// <summary>
        /// 获得终端奖励兑现登记表的数据构成体
        /// </summary>
        public DataSet GetBelratorPromoStockCYList(string DbName, string strWhere)
        {
            // Reads Belrator_PromoStock with the condition passed in unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PromoStock");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion


        #region  条件联动客户表 - 接口方法

        /// <summary>
        /// 获得条件联动卡品的数据构成体
        /// </summary>
        public DataSet GetBelratorCustomerSetTypeCYList(string DbName, string strWhere)
        {
            // Reads Belrator_CustomerSetType, with strWhere as the whole where clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_CustomerSetType");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion   

        #region 客户卡品联动表 - 接口方法

        /// <summary>
        /// 获得客户卡品的数据构成体
        /// </summary>
        public DataSet GetBelratorCustomerUnionTypeCYList(string DbName, string strWhere)
        {
            // Reads Belrator_CustomerUnionType, with strWhere as the whole where clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_CustomerUnionType");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion  


        #region 卡激活回报上级及营销者激励方案 - 接口方法

        /// <summary>
        /// 获得卡激活回报上级及营销者激励方案
        /// </summary>
        public DataSet GetBelratorEmBaiCusPlanCYList(string DbName, string typeid)
        {
            // Despite its name, typeid is used as the whole where condition, not as a value. A
            // caller passes text such as "a = 3" rather than "3".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_EmBai_CusPlan");
            strSql.Append(@" where " + typeid);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }


        /// <summary>
        /// 获得卡激活回报上级及营销者激励方案的数据构成体
        /// </summary>
        public DataSet GetBelratorEmBaiCusPlanlistCYList(string DbName, string typeid)
        {
            // Same pattern as the plan query above, against Belrator_EmBai_CusPlanList, with
            // typeid again taken as the full condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_EmBai_CusPlanList");
            strSql.Append(@" where " + typeid);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion
     
        #region 促销品标签分类表 - 接口方法

        /// <summary>
        /// 获得促销品标签分类表的数据构成体
        /// </summary>
        public DataSet GetBelratorPtypeClassCYList(string DbName, string strWhere)
        {
            // Reads Belrator_PtypeClass with the caller's condition appended after where.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeClass");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName,  strSql.ToString());
        }

        #endregion

        #region 促销品类别集合表 - 接口方法

        /// <summary>
        /// 促销品类别集合
        /// </summary>
        public DataSet GetPtypeCollectionCYList(string DbName, string strWhere)
        {
            // Reads Belrator_PtypeCollection with the caller's condition appended after where.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeCollection");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }

        #endregion


        #region 用户权限控制表 - 接口方法

        /// <summary>
        /// 获得用户权限控制的数据构成体
        /// </summary>
        public DataSet GetBelratorUserRightCYList(string DbName, string strWhere)
        {
            // Reads Belrator_UserRight with the caller's condition appended after where.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_UserRight");
            strSql.Append(@" where " + strWhere);
            return DbHelperSQLP.Query(DbName, strSql.ToString());
        }
        #endregion

        #region 终端定位信息表 - 接口方法

        /// <summary>
        /// 获得终端定位信息表的数据构成体
        /// </summary>
        public DataSet GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Photo here is an alias for Belrator_Latitude, so strWhere can refer to columns
            // either as Photo.column or by the bare column name.
            strSql.Append(@"select * from Belrator_Latitude Photo where " + strWhere);
            return DbHelperSQLP.Query(DbName,  strSql.ToString());


        }
        #endregion

        #endregion  ExtensionMethod
    }
}
