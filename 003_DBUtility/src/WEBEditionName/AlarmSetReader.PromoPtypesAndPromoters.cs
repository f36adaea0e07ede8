/*
 * Maintains a promotion bill's product rows (erpPromoPType), promoter rows (erpPromoEType),
 * relation rows (erpPromoRelation) and period row (erpPromoPeriod) by building T‑SQL text and
 * running it through SqlHelper against the database that GetDBNameByCache resolves from DBName.
 * Product rows are switched off through isActive = 0 rather than removed, and the relation rebuild
 * and existence check read only rows with isActive = 1. Promoter loading runs in two steps:
 * GetPromoEtype first calls GetNoEmployee to copy matching employees that are not yet on the bill,
 * then reads the bill's promoters joined to ICEmployee. Text values go through EscapeSqlLiteral
 * and column names through QuoteSqlIdentifier before being placed into the statements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Xml.XPath;
using Newtonsoft.Json;
using Model;
using System.Linq.Expressions;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// Marks a product row as inactive instead of deleting it, so BoolPtomoPtype and
        /// InsertIntoPromo, which filter on isActive = 1, stop seeing it while the row stays in the
        /// table. Returns true when at least one row matched both typeid and billNumberID.
        /// </summary>
        public override bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName)
        {
            string sql = string.Format(@"update ErpPromoPtype set dbo.erpPromoPtype.isActive=0 
            where dbo.erpPromoPtype.typeid='{0}' and dbo.erpPromoPtype.billNumberId='{1}' ", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));

            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(sql) > 0;
        }


        /// <summary>
        /// Applies one price to every product row of the bill, whatever its typeid, storing it in
        /// salePrice2 and setting isAll to 1.
        /// </summary>
        public override bool SetPrices(string price, string billNumberID, string DBName)
        {
            string sql = string.Format(@"update erpPromoPtype set dbo.erpPromoPtype.salePrice2='{0}',dbo.erpPromoPtype.isAll=1 
            WHERE dbo.erpPromoPtype.billNumberID='{1}' ", EscapeSqlLiteral(price), EscapeSqlLiteral(billNumberID));

            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(sql) > 0;
        }

        /// <summary>
        /// Updates one caller-named column, and optionally a second one, on a single product row of
        /// a bill.
        /// </summary>
        public override bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName)
        {

            // The column name is wrapped by QuoteSqlIdentifier, so it is treated as a single
            // identifier rather than as SQL text.
            string sql = string.Format(@"update erpPromoPtype set {0}='{1}' where typeid='{2}' and billNumberid='{3}'", QuoteSqlIdentifier(fieldName), EscapeSqlLiteral(fieldValue), EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            // The second update is added only when fieldValue2 has content; when it is blank,
            // fieldName2 is ignored.
            if (!QFDALUtils.IsNullOrWhiteSpace(fieldValue2))
            {
                // T-SQL accepts the two UPDATE statements placed directly one after the other, so
                // both run in the single batch below.
                sql += string.Format(@"update erpPromoPtype set {0}='{1}' where typeid='{2}' and billNumberid='{3}'", QuoteSqlIdentifier(fieldName2), EscapeSqlLiteral(fieldValue2), EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            }
            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(sql) > 0;
        }
        /// <summary>
        /// 创建管理单促销员数据表 erpPromoEType
        /// </summary>
        public bool CreatePromoEtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            string sqlqueryerpPromoEType = "select * from sys.sysobjects where xtype='U' and name ='erpPromoEType'";
            // The lookup searches sys.sysobjects for a user table (xtype 'U') named erpPromoEType;
            // the CREATE TABLE runs only when that lookup yields nothing.
            if (new SqlHelper(GetDBNameByCache(DBName)).ExecuteScalar(sqlqueryerpPromoEType).ToString2() == "")
            {
                strSql = new StringBuilder();
                // Every column except Id, typeid and typename has a default, which is why
                // GetNoEmployee can insert rows that carry only empty memos and zero prices.
                strSql.Append("create table [dbo].[erpPromoEType](");
                strSql.Append("[Id] [int] identity(1,1) not NULL,");
                strSql.Append("[billNumberID] [nvarchar](20)DEFAULT ('') NOT NUll, ");
                strSql.Append("[typeid] [int] not null,");
                strSql.Append("[typename] [nvarchar](40) not NULL,");
                strSql.Append("[memo] [nvarchar](40) DEFAULT(NULL),");
                strSql.Append("[salePrice] [decimal](20, 4) DEFAULT (0.0000) NOT NUll,");
                strSql.Append("[salePrice2] [decimal](20, 4) DEFAULT (0.0000) NOT NUll,");
                strSql.Append("[memo2] [nvarchar](40) DEFAULT(NULL), ");
                strSql.Append("[isAll] [bit] DEFAULT (0) not NULL, ");
                strSql.Append("[selectNum] [int] DEFAULT (0) NOT NUll)");
                return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(strSql.ToString()) != 0;
            }
            // The table already exists, so the method reports success without changing anything.
            return true;
        }

        /// <summary>
        /// 将单据下尚未添加的促销员写入 erpPromoEType
        /// </summary>
        /// <param name="btypeid">促销员类别编号，以逗号分隔</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="DBName">获取指定的数据库名称</param>
        /// <returns></returns>
        public bool GetNoEmployee(string btypeid, string billNid, string DBName)
        {
            try
            {
                // btypeid is a comma-separated list; each segment is matched only by its first two
                // characters.
                var strings = (btypeid).Split(',');
                var strinfo = string.Empty;

                for (int i = 0; i < strings.Length; i++)
                {
                    // Keeps the first two characters of the segment, e.g. "0305" becomes "03". A
                    // segment shorter than two characters makes Remove throw, and the catch below
                    // then returns false.
                    var str = strings[i].Remove(2, strings[i].Length - 2);
                    // A prefix of "16" is matched against BegindRate 1 instead of 16. For
                    // "1601,0203" the filter becomes "BegindRate=Convert(int,'1') OR
                    // BegindRate=Convert(int,'02')", which compares against 1 and 2.
                    if (str == "16")
                    {
                        strinfo = strinfo + string.Format("{0} dbo.ICEmployee.BegindRate=Convert(int,'{1}')", i == 0 ? "" : " OR", 1);
                    }
                    else if (i == 0)
                    {
                        // The first condition gets no leading OR, so the clauses join into one
                        // valid OR chain.
                        strinfo = strinfo + string.Format(" dbo.ICEmployee.BegindRate=Convert(int,'{0}')", EscapeSqlLiteral(str));
                    }
                    else
                    {
                        strinfo = strinfo + string.Format(" OR dbo.ICEmployee.BegindRate=Convert(int,'{0}')", EscapeSqlLiteral(str));
                    }

                }

                // Selects only employees in the BegindRate filter who have no erpPromoEType row
                // for this bill yet, so calling the method again does not add duplicates. When the
                // filter is empty, every employee not already on the bill is selected.
                var sqlstr = string.Format(@"select '{0}' as billnumberid,'{1}' FatherID,dbo.ICEmployee.FullName as btypename ,
                               dbo.ICEmployee.ItemID as btypeID from dbo.ICEmployee where not exists(select billNumberId from dbo.erpPromoEtype where erpPromoEtype.typeid=ICEmployee.ItemID and billNumberId='{0}') {2}
                              ", EscapeSqlLiteral(billNid), EscapeSqlLiteral(billNid), strinfo == "" ? "" : "AND(" + strinfo + ")");

                var dt = new SqlHelper(GetDBNameByCache(DBName)).GetTable(sqlstr, CommandType.Text);
                if (dt != null && dt.Rows.Count >= 1)
                {
                    var str = string.Empty;
                    for (int k = 0; k < dt.Rows.Count; k++)
                    {
                        // Each new promoter row starts with empty memos, zero prices, isAll 0 and
                        // selectNum 0. typeid is written without quotes because the column is an
                        // int.
                        var sql = string.Format(@"Insert into erpPromoEType 
                              (billNumberId,typeid,typename,memo,salePrice,salePrice2,memo2,
                                IsAll,selectNum) values ('{0}',{1},'{2}','','0.0000',
                                '0.0000','',0,0)", EscapeSqlLiteral(billNid), dt.Rows[k]["btypeID"].ToString(),
                              EscapeSqlLiteral(dt.Rows[k]["btypename"].ToString()));
                        str = str + sql;
                    }
                    // All INSERT statements are joined into one batch and run with a single call.
                    return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(str) > 0;
                }
                // Nothing was left to add, which still counts as success.
                return true;
            }
            catch
            {
                // Any exception, from parsing a segment or from the database, is reported only as
                // false.
                return false;
            }
        }


        /// <summary>
        /// 获取管理单促销员数据表 erpPromoEType
        /// </summary>
        /// <param name="btypeid">默认为空，不传入条件</param>
        /// <param name="billNid">单据ID</param>
        /// <param name="pagesize">页面单位为表格数据行数</param>
        /// <param name="page">加载页数：默认继续加载</param>
        /// <param name="count">返回前端表格的数据总行数：用于表格统一处理</param>
        /// <param name="DBName">获取指定的数据库名称</param>
        /// <returns></returns>
        public override DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            bool sqlExistsView = ExistsView(DBName);
            // When a promoter class list is given, the missing employees are copied into
            // erpPromoEType before reading, so the result includes them.
            if (!QFDALUtils.IsNullOrWhiteSpace(btypeid))
            {
                // A failed copy aborts the read and returns null rather than a partial table.
                if (!GetNoEmployee(btypeid, billNid, DBName))
                {
                    return null;
                }
            }
            // Rows are numbered in typeId order, and the join to ICEmployee supplies btypename, so
            // promoter rows without a matching employee are left out.
            var sql = string.Format(@"SELECT
	                    row_number() OVER (
	                    ORDER BY
		                    erpPromoEType.typeId
	                    ) AS ROWNUMBER,erpPromoEType.Id,erpPromoEType.typename,
	                    erpPromoEType.salePrice,erpPromoEType.salePrice2,  
	                    erpPromoEType.memo,erpPromoEType.memo2,
		                [ICEmployee].[FullName] AS btypename ,erpPromoEType.billNumberId as billnumberid,
                        erpPromoEType.typeId from erpPromoEType  INNER JOIN [ICEmployee] ON 
                        [ICEmployee].[ItemID]=erpPromoEType.typeId where erpPromoEType.BillNumberId='{2}'",
                                             pagesize, page, EscapeSqlLiteral(billNid));
            // The total uses the same join and bill filter as the data query, so count matches the
            // number of rows returned.
            var sql1 = string.Format(@"select count(*) from erpPromoEType  INNER JOIN [ICEmployee] ON 
                        [ICEmployee].[ItemID]=erpPromoEType.typeId where erpPromoEType.BillNumberId='{0}'", EscapeSqlLiteral(billNid));
            count = Convert.ToInt32(new SqlHelper(GetDBNameByCache(DBName)).ExecuteScalar(sql1));
            return new SqlHelper(GetDBNameByCache(DBName)).GetTable(sql, CommandType.Text);
        }
        /// <summary>
        /// 删除促销员数据
        /// </summary>
        /// <param name="typeid">促销员ID</param>
        /// <param name="billNumberID">单据编号</param>
        /// <param name="DBName">获取指定的数据库名称</param>
        /// <returns></returns>
        public override bool DelPromoEtype(string typeid, string billNumberID, string DBName)
        {
            // Unlike product rows, promoter rows are physically deleted.
            string sql = string.Format(@"delete from  erpPromoEType
            where erpPromoEType.typeid='{0}' and erpPromoEType.billNumberId='{1}'", EscapeSqlLiteral(typeid), EscapeSqlLiteral(billNumberID));
            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(sql) > 0;
        }

        /// <summary>
        /// 促销关系表记录数据压入erpPromoRelation
        /// </summary>
        /// <param name="billNumberID">单据编号</param>
        /// <param name="DBName">获取指定的数据库名称</param>
        /// <returns></returns>
        public override bool InsertIntoPromo(string billNumberID, string DBName)
        {
            bool sqlExistsView22 = ExistsView(DBName);
            bool sqlExistsView = ExistsView(DBName);
            bool sqlExistsView2 = ExistsView(DBName);
            bool sqlExistsView31 = ExistsView(DBName);
            bool sqlExistsView3 = ExistsView(DBName);
            // The bill's old relation rows are removed first so the rebuild does not stack
            // duplicates on earlier runs.
            string sqlw = string.Format(@"delete from  erpPromoRelation where erpPromoRelation.BillNumberId='{0}'", EscapeSqlLiteral(billNumberID));
            // Type 2 takes the product row's own typeId. Types 1, 3, 4 and 5 join erpPromos
            // through erpPromosId and take salesManTypeId, storesTypeId, productTypeId and
            // storesMarkId in turn.
            sqlw += string.Format(@"  insert into dbo.erpPromoRelation(BillNumberId ,Fitemid ,type ,typeid)
	                    select '{0}' as  BillNumberId,erpPromoPType.itemId as Fitemid,2 as type,erpPromoPType.typeId
	                    from erpPromoPType where erpPromoPType.BillNumberId='{0}' and erpPromoPType.iSactive=1", EscapeSqlLiteral(billNumberID));

            // Only active product rows that have a matching erpPromos row produce relation rows
            // for this and the following types.
            sqlw += string.Format(@"  insert into dbo.erpPromoRelation(BillNumberId ,Fitemid ,type ,typeid)
	                    select '{0}' as  BillNumberId,erpPromoPType.itemId as Fitemid,1 as type,erpproms.salesManTypeId
	                    from erpPromoPType INNER JOIN dbo.erpPromos ON dbo.erpPromos.ItemID=dbo.erpPromoPType.erpPromosId
	                    where erpPromoPType.BillNumberId='{0}' and erpPromoPType.iSactive=1 ", EscapeSqlLiteral(billNumberID));

            sqlw += string.Format(@"insert into dbo.erpPromoRelation(BillNumberId ,Fitemid ,type ,typeid)
	                    select '{0}' as  BillNumberId,erpPromoPType.itemId as Fitemid,3 as type,
	                    erpPromos.storesTypeId
	                     from erpPromoPType INNER JOIN dbo.erpPromos ON dbo.erpPromos.ItemID=dbo.erpPromoPType.erpPromosId 
                        where erpPromoPType.BillNumberId='{0}' and erpPromoPType.iSactive=1", EscapeSqlLiteral(billNumberID));

            sqlw += string.Format(@"  insert into dbo.erpPromoRelation(BillNumberId ,Fitemid ,type ,typeid)
	                    select '{0}' as  BillNumberId,erpPromoPType.itemId as Fitemid,4 as type,erpPromos.productTypeId from erpPromoPType 
	                    INNER JOIN dbo.erpPromos ON dbo.erpPromos.ItemID=dbo.erpPromoPType.erpPromosId where erpPromoPType.BillNumberId='{0}' and erpPromoPType.iSactive=1", EscapeSqlLiteral(billNumberID));

            sqlw += string.Format(@"insert into dbo.erpPromoRelation(BillNumberId ,Fitemid ,type ,typeid)  select '{0}' as  BillNumberId,erpPromoPType.itemId as Fitemid,5 as type,erpPromos.storesMarkId
            from erpPromoPType INNER JOIN dbo.erpPromos ON dbo.erpPromos.ItemID=dbo.erpPromoPType.erpPromosId where erpPromoPType.BillNumberId='{0}' and erpPromoPType.iSactive=1", EscapeSqlLiteral(billNumberID));
            // The delete and all five inserts are sent as one batch in one call.
            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(sqlw) > 0;
        }
        /// <summary>
        /// 判断是否存在终端促销主单
        /// </summary>
        public override bool BoolPtomoPtype(string billNumberId, string DBName)
        {
            // Only active product rows of the bill are considered.
            string sql = string.Format(@"select * from erpPromoPType where erpPromoPType.iSactive=1 and erpPromoPType.billNumberId='{0}'", EscapeSqlLiteral(billNumberId));
            // The first column of the first matching row is converted with Convert.ToInt32, which
            // turns null into 0; the result is true only when that value is positive.
            return Convert.ToInt32(new SqlHelper(GetDBNameByCache(DBName)).ExecuteScalar(sql)) > 0;
        }

        /// <summary>
        /// 终端促销保存
        /// </summary>
        /// <param name="check">选择分店编号</param>
        /// <param name="pmStartDate">促销开始时间</param>
        /// <param name="pmEndDate">促销结束时间</param>
        /// <param name="strdatename">时间前缀</param>
        /// <param name="enddatename">完结时间前缀</param>
        /// <param name="txtbfullname">制单人</param>
        /// <param name="rsRemark">备注</param>
        /// <param name="billNid">单据Pid</param>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="loginid">登陆人ID</param>
        /// <param name="DBName">获取指定的数据库名称</param>
        /// <returns></returns>
        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
        {
            bool sqlExistsView = ExistsView(DBName);
            bool sqlExistsView2 = ExistsView(DBName);
            bool sqlExistsView31 = ExistsView(DBName);
            bool sqlExistsView3 = ExistsView(DBName);
            bool sqlExistsView22 = ExistsView(DBName);
            bool sqlExistsView212 = ExistsView(DBName);
            bool sqlExistsView34 = ExistsView(DBName);
            // pmnum stores the number of comma-separated entries in check, e.g. "3,7,9" gives 3.
            // An empty check still splits into one element, so pmnum is 1.
            var pmone = check.Split(',');
            // Arguments map to columns as follows: billnumberId to billNumberId, billNid to
            // returnRule, txtbfullname to planBussinessMan, loginid to planBussinessManID and
            // check to prType. createDate uses a fixed "yyyy-MM-dd HH:mm:ss" format, while
            // rsUpdatetime uses DateTime.Now's current-culture ToString.
            var str = @"insert into dbo.erpPromoPeriod(billNumberId ,returnRule ,planBussinessMan ,planBussinessManID ,createDate ,poDate1 ,
        poDate2 ,prType ,strdatename ,enddatename ,pmnum,rsRemark,rsUpdatetime) values ('" + EscapeSqlLiteral(billnumberId) + "','" + EscapeSqlLiteral(billNid) + "','" + EscapeSqlLiteral(txtbfullname) + "','" + EscapeSqlLiteral(loginid) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlLiteral(pmStartDate) + @"'
        ,'" + EscapeSqlLiteral(pmEndDate) + "','" + EscapeSqlLiteral(check) + "','" + EscapeSqlLiteral(strdatename) + "','" + EscapeSqlLiteral(enddatename) + "'," + pmone.Length + ",'" + EscapeSqlLiteral(rsRemark) + "'," + "'" + DateTime.Now + "')";
            return new SqlHelper(GetDBNameByCache(DBName)).ExecuteNonQuery(str) > 0;

        }

        /// <summary>
        /// Brackets the name and doubles any closing bracket, so "a]b" becomes "[a]]b]" and null
        /// becomes "[]".
        /// </summary>
        private static string QuoteSqlIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }
    }
}
