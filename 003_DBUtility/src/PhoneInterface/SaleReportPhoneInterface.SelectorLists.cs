/*
 * Builds selector lists for a phone client by running SQL against the database chosen by DbName
 * and returning each result as a DataTable. Most methods add a caller-supplied strWhere fragment
 * to a fixed SELECT, so the caller controls filtering and must pass text that fits where it is
 * inserted. Results are loaded either by ExecuteDataSet, taking its first table, or by the PDABase
 * CreateData helper, which is given a new empty DataTable. The two class lists rebuild
 * parent-child links from path strings.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using Model;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 零售客户类别选择框 
        /// </summary>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            // Each row carries its own full path as ID and its parent's full path as PFullName. A
            // class with no matching parent row gets a null PFullName from the left join. Tag
            // holds the same constant text on every row.
            sb.Append("select ca.FullName as ID,cb.FullName as PFullName,ca.ClassID as ClassID,ca.ClassName as Name, '" + BaseBusiness.Product.ToString() + "' as Tag from (");
            sb.Append("select ClassID as ID,ClassName as Name,FullName,'" + BaseBusiness.Product.ToString() + "' as Tag from T_ProductClass)as ca ");
            // The parent path is found by cutting the class name and one separator character off
            // the end of the full path. For FullName "Shoes/Men" and ClassName "Men", 9 - 3 - 1 =
            // 5 keeps "Shoes", which is then matched against another row's FullName.
            sb.Append("left join (select ClassID as ID,ClassName as Name,FullName,'" + BaseBusiness.Product.ToString() + "' as Tag from T_ProductClass)as cb ON left(ca.FullName,(char_length(ca.FullName) - LENGTH(ca.ClassName) - 1)) = cb.FullName ");
            // strWhere comes after the join, so it filters the joined rows and may refer to the ca
            // and cb aliases. An empty string returns every class.
            sb.Append(" " + strWhere);
            return Conn(DbName).CreateSqlStringCommand(sb.ToString()).ExecuteDataSet().Tables[0];
        }
        /// <summary>
        /// 零售客户库存
        /// </summary>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 使用费用
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 零售客户部门选择框
        /// </summary>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取颜色尺码：
        /// </summary>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from T_BelratorLatitude " + strWhere);
            DataTable dt = new DataTable();
            // CreateData loads the query result into the new DataTable passed to it, instead of
            // going through ExecuteDataSet as the class lists do.
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(sb.ToString()), dt);
        }

        /// <summary>
        /// 零售客户类别选择框 
        /// </summary>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select ca.FullName as ID,cb.FullName as PFullName,ca.ClassID as ClassID,ca.ClassName as Name, '" + BaseBusiness.Efficiency.ToString() + "' as Tag from (");
            sb.Append("select ClassID as ID,ClassName as Name,FullName,'" + BaseBusiness.Efficiency.ToString() + "' as Tag ");
            sb.Append("from T_StypeClass ");
            // Unlike the product class list, strWhere goes inside the ca subquery. It filters only
            // the child rows and must be a WHERE clause, or empty, because it sits before the
            // order by on orderNum. The parent rows in cb are not filtered.
            sb.Append(" " + strWhere + " order by orderNum)as ca ");
            sb.Append("left join (select ClassID as ID,ClassName as Name,FullName,'" + BaseBusiness.Efficiency.ToString() + "' as Tag from T_StypeClass)as cb ON left(ca.FullName,(char_length(ca.FullName) - LENGTH(ca.ClassName) - 1)) = cb.FullName ");
            return Conn(DbName).CreateSqlStringCommand(sb.ToString()).ExecuteDataSet().Tables[0];

        }


        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 获取商品信息
        /// </summary>
        public override DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string CYLSKHStorages = "";
            // Returns every row and column of T_Dealers.
            CYLSKHStorages = "select * from T_Dealers";
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(CYLSKHStorages), dt);
        }

        #region 颜色多策略---换箱

        public override DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Reads all of t_SizeGroupRelation with no filter applied.
            strSql.Append("select * from t_SizeGroupRelation ");
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }

        public override DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from t_SizeGroup " + strWhere);
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }

        public override DataTable GetColorCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from T_ProductColor " + strWhere);
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }

        public override DataTable GetSIZECYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from T_ProductSIZE " + strWhere);
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }

        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from T_BarCode as t1 ");
            // The left joins keep every barcode even when no color, size or size-group row
            // matches, and those joined columns are then null. Color and size rows are matched on
            // both the product ID and the barcode's color or size ID.
            strSql.Append(" left join T_PTypeColor as t2 on t1.PTypeID=t2.PTypeID and t1.ColorID = t2.ColorId ");
            strSql.Append(" left join T_PTypeSIZE as t3 on t1.PTypeID=t3.PTypeID and t3.SizeId = t1.SizeId ");
            strSql.Append(" left join t_sizeGroupRelation as t4 on t4.PTypeID= t1.PTypeID and t4.SizeId= t1.SizeId ");
            // strWhere applies to the joined set, so it can filter on any of the t1 to t4 aliases.
            strSql.Append(" " + strWhere);
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }

        #endregion

        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // strWhere is joined with "or", so rows with ISvisiable = 1 are always returned and
            // strWhere can only add rows. It must be a complete boolean condition, because an
            // empty value leaves "or" with nothing after it.
            sb.Append("select *  from t_measureunit where ISvisiable = 1 or " + strWhere + " ORDER BY sortid");
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(sb.ToString()), dt);
        }

        /// <summary>
        /// 员工选择框 
        /// </summary>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 经销商 选择框
        /// </summary>
        /// <param name="SortID">经销商排序</param>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            throw new NotSupportedException();
        }

        public override DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // Each column gets a fixed name and type. BillType is the literal '1', the schedule
            // number serves as BillCode, and the follow time is formatted down to the minute. Text
            // fields turn null into an empty string before the cast.
            strSql.Append("SELECT convert('1' USING utf8) AS BillType,a.ScheduleNo AS BillCode,");
            strSql.Append("date_format(a.FollowTime, '%Y-%m-%d %H:%i') AS FollowDate , cast(ifnull(a.LeadMode,'')as CHAR(8000)) as LeadMode,cast(ifnull(a.DealWay,'')as CHAR(8000)) as DealWay,");
            strSql.Append("cast(ifnull(a.FollowContent,'')as CHAR(8000)) as FollowContent,cast(ifnull(a.thing,'')as CHAR(8000)) as thing ,");
            strSql.Append("a.Schedule solveprogress ,a.emergency,cast('' as char(200)) as Note,");
            // Note, image, video, bill-time, next-date and StakeHoling are constant empty strings
            // of set widths, and CloneBillID is always 0. Only the earlier schedule fields come
            // from the table.
            strSql.Append("cast('' as char(255)) as ImageUrl,cast('' as char(20)) as VideoUrl,cast('' as char(200)) as ImageName,cast('' as char(200)) as VideoName,");
            strSql.Append("0 AS CloneBillID,cast('' as char(50)) as BillTime,cast('' as char(50)) as nextDate,cast('' as char(200)) as StakeHoling ");
            // Only rows whose Over is 0 match. Before the voucher code goes into the quoted
            // literal, null becomes an empty string and backslashes and single quotes are each
            // doubled, so O'Neil is sent as O''Neil.
            strSql.Append("FROM dt_s_schedulesheet a WHERE a.Over=0 AND a.ScheduleNo='" + (Vchcode ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'");
            return ((PDABase)this).CreateData(Conn(DbName).CreateSqlStringCommand(strSql.ToString()), dt);
        }
    }
}
