/*
 * Answers the phone client's sales-report queries against the SQL Server account set named by
 * DbName. Every method opens its connection through SQLServerDAL.CreateDefaultDBConnString(DbName)
 * and either runs SQL text or calls a stored procedure. The SQL-text methods pass caller strings
 * through SqlText before joining them into the command, while the procedure calls send values as
 * IDataParameter objects. The methods share no state, so they can be called independently and in
 * any order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// 库存开单查询商品
        /// </summary>
        /// <param name="DbName">账套数据源</param>
        /// <param name="KTypeid">仓库ID</param>
        /// <param name="PTypeid">商品信息</param>
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string strCriteria = "";
            StringBuilder sb = new StringBuilder();
            // A value that is blank after trimming adds no condition. For example, PTypeid "A01"
            // and KTypeid "3" give the criteria "p.FNumber like '%A01%' AND gs.FInterID = '3'".
            if ((PTypeid.ToStr().Trim()) != "")
            {
                // Matches the item number as a substring rather than an exact code.
                strCriteria = strCriteria + "p.FNumber like '%" + SqlText(PTypeid) + "%'";
            }
            if ((KTypeid.ToStr().Trim()) != "")
            {
                strCriteria = strCriteria + " AND gs.FInterID = '" + SqlText(KTypeid) + "'";
            }
            // TOP 20 caps the result. Both stock columns below come from the same gs.FQty, rounded
            // to a whole number by DECIMAL(18,0).
            sb.AppendLine("SELECT TOP 20 p.FItemiD AS PTypeId,p.FNumber AS PtypeCode,p.FName AS PName,P.FModel AS Model," +
                          "P.FColor AS Color,P.FSize AS Size,FSSCode AS ImageUrl,");
            sb.AppendLine("gs.FInterId AS KTypeId,IC.FValue AS KTypeName,CONVERT(DECIMAL(18,0),gs.FQty) AS KStockNumber," +
                          "CONVERT(DECIMAL(18,0),gs.FQty) AS KStockLockNumber FROM dbo.t_stock gs");
            sb.AppendLine("INNER JOIN T_ICItem p ON p.FItemID = gs.FitemId");
            // The LEFT JOIN keeps stock rows that have no class-5 item, and their KTypeName comes
            // back NULL.
            sb.AppendLine("LEFT JOIN T_ICClassItem IC ON ic.FClassID = 5 AND FItemID=gs.FInterId");
            sb.AppendLine("WHERE " + strCriteria);
            // Only the first result set of the query is returned.
            return SQLServerDAL.Query(SQLServerDAL.CreateDefaultDBConnString(DbName), sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 查询序列号信息
        /// </summary>
        /// <param name="DbName">账套数据源</param>
        /// <param name="STypeID_">单据标识</param>
        /// <param name="KtypeId">仓库Id</param>
        /// <param name="Serial">序列号</param>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // The command text alternates fixed names with escaped values in this order: serial,
            // then warehouse. For example, Serial "S1" and KtypeId "2" give
            // "FYTSSerialNumberS1KTypeId2STypeId".
            string[] keys = new string[5];
            keys[0] = "FYTSSerialNumber";
            keys[1] = SqlText(Serial);
            keys[2] = "KTypeId";
            keys[3] = SqlText(KtypeId);
            keys[4] = "STypeId";
            string sqlWhere = string.Concat(keys);
            DataTable dtResult = new DataTable();
            // ExecuteSql fills dtResult and returns the table.
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dtResult);

        }
        /// <summary>
        /// 追踪价格变化情况
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            string sqlproid = "";
            //货品
            if (!string.IsNullOrEmpty(PTypeID.ToStr().Trim()))
            {
                try
                {
                    var b = PTypeID;
                    char[] separators = new char[1];
                    separators[0] = '-';
                    // An item code that splits on '-' into exactly four parts is matched through
                    // the fSpell form, and any other code goes through FNumber. For example,
                    // "A-B-C-D" takes the first branch and "A-B" takes the second.
                    if (b.Split(separators).Length == 4)
                    {
                        sqlproid = "fSpell" + SqlText(PTypeID) + "IsStop";
                    }
                    else
                    {

                        sqlproid = "FNumber" + SqlText(PTypeID) + "IsStop";
                    }
                }
                catch
                {
                    // If splitting throws, the code falls back to the fSpell form.
                    sqlproid = "fSpell" + SqlText(PTypeID) + "IsStop";
                }
            }
            //供应商
            if (!string.IsNullOrEmpty(BTypeID.ToStr().Trim()))
            {
                // The supplier text is appended after the item text, so both can contribute. When
                // PTypeID is blank, only the supplier part remains.
                sqlproid = sqlproid + "FNumber" + SqlText(BTypeID) + "IsStop";
            }
            // The combined item and supplier text is inserted twice, between the fixed names
            // STypeID, ID and ItemCount.
            string[] keys = new string[5];
            keys[0] = "STypeID";
            keys[1] = sqlproid;
            keys[2] = "ID";
            keys[3] = sqlproid;
            keys[4] = "ItemCount";
            string stritem = string.Concat(keys);
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), stritem, dt);
        }
        /// <summary>
        /// 根据单据查询日期和当前业务员或客户
        /// </summary>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            DataTable dt = new DataTable();
            // Only 2446 and 2432 map to 39999, and any other value maps to 14007 before the
            // procedure call.
            if (billtypeid == "2446" || billtypeid == "2432")
            {
                billtypeid = "39999";
            }
            else
            {
                billtypeid = "14007";
            }
            // FCheckinID and FStatus are always sent as "0", and only the employee, bill and
            // remapped bill type come from the caller.
            var parameters = new IDataParameter[5];
            parameters[0] = SQLServerDAL.CreateParameters("@ETypeid", Etypeid);
            parameters[1] = SQLServerDAL.CreateParameters("@Billid", Billid);
            parameters[2] = SQLServerDAL.CreateParameters("@Billtypeid", billtypeid);
            parameters[3] = SQLServerDAL.CreateParameters("@FCheckinID", "0");
            parameters[4] = SQLServerDAL.CreateParameters("@FStatus", "0");
            dt = SQLServerDAL.ExecuteProcedure(SQLServerDAL.CreateDefaultDBConnString(DbName), "Z_sp_BillDate", parameters, dt);
            return dt;
        }
        /// <summary>
        /// 根据当前库开单状态查询所有单据状态
        /// </summary>
        public override DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            // These independent checks convert the caller's bill type id into the one
            // Z_sp_BillDate3 receives. No mapped result matches a later check, so no value is
            // remapped twice. The ids 537 and 665 keep their value, and ids not listed pass
            // through unchanged.
            if (BillTypeID == "860")
            {
                BillTypeID = "660";
            }
            if (BillTypeID == "2381")
            {
                BillTypeID = "2446";
            }
            if (BillTypeID == "537")
            {
                BillTypeID = "537";
            }
            if (BillTypeID == "665")
            {
                BillTypeID = "665";
            }
            if (BillTypeID == "2338")
            {
                BillTypeID = "2432";
            }
            if (BillTypeID == "2590")
            {
                BillTypeID = "2262";
            }
            if (BillTypeID == "1243598")
            {
                BillTypeID = "2260";
            }
            // BillCode is sent both as @Billcode and as @FBillid, and Comment travels as
            // @FCheckinID.
            var parameters = new IDataParameter[8];
            parameters[0] = SQLServerDAL.CreateParameters("@ETypeid", OperatorId);
            parameters[1] = SQLServerDAL.CreateParameters("@FBegDate", StartDate);
            parameters[2] = SQLServerDAL.CreateParameters("@FEndDate", EndDate);
            parameters[3] = SQLServerDAL.CreateParameters("@Billcode", BillCode);
            parameters[4] = SQLServerDAL.CreateParameters("@Billtypeid", BillTypeID);
            parameters[5] = SQLServerDAL.CreateParameters("@FCheckinID", Comment);
            parameters[6] = SQLServerDAL.CreateParameters("@FBillid", BillCode);
            // The procedure's result set is loaded into dt, which is then returned.
            dt = SQLServerDAL.ExecuteProcedure(SQLServerDAL.CreateDefaultDBConnString(DbName), "Z_sp_BillDate3", parameters, dt);
            return dt;
        }

        /// <summary>
        /// 判断单据是否存在审核以上的状态
        /// </summary>
        public override Boolean GetIfAudit(String DbName, String ETypeID_)
        {
            string sql = "";
            // The escaped employee id sits between the fixed names FInterID and FCheckinID. The
            // boolean from ExecuteReader is returned as the audit answer.
            sql = "FInterID" + SqlText(ETypeID_) + "FCheckinID";
            return (SQLServerDAL.ExecuteReader(SQLServerDAL.CreateDefaultDBConnString(DbName), sql));
        }
        /// <summary>
        /// 获取商品图片
        /// </summary>
        public override string images(string DbName, string ptypeid)
        {
            string sql = "";
            sql = "FName" + SqlText(ptypeid) + "KeyValue";
            DataTable dt = new DataTable();
            // Any exception from the query is swallowed. dt then stays empty and the method falls
            // through to the default result.
            try
            {
                SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sql, dt);
            }
            catch (Exception)
            {

            }
            // The first column of the first row is read as a byte array and decoded as UTF-8 text.
            if (dt.Rows.Count > 0 && !(dt.Rows[0][0] is DBNull))
            {
                return (Encoding.UTF8.GetString(dt.Rows[0][0] as byte[]));
            }
            // With no row or a NULL value, the fixed string "3519" is returned instead.
            return "3519";
        }


        #region 手机基础信息
        public override System.Data.DataTable GetCYListDealers(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sqlWhere = "";
            // Keeps suppliers not marked deleted (FDeleted 0 or NULL) with FFlag 0 and FRegionID
            // 0. Linkman is always returned as an empty string.
            sqlWhere = "select FInterID as Id,FNumber SupplierCode,FName SupplierName,'' Linkman,FPhone as Telephone from ICSupplier WHERE  (FDeleted = 0 OR FDeleted IS NULL) AND (FFlag = 0) AND (FRegionID = 0)";
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dt);
        }
        /// <summary>
        /// 获取库存信息
        /// </summary>
        public override System.Data.DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // No WHERE clause is added, so the first 20 joined stock rows are returned. KTypeId
            // here comes from FStockPlaceid, while the class-item join uses FInterId.
            sb.AppendLine("select top 20 p.FItemiD as PTypeId,p.FNumber as PtypeCode,p.FName as PName,P.FModel as Model,P.FColor as Color," +
                            "P.FSize as Size,gs.FStockPlaceid KTypeId,IC.FValue IN_NAME,gs.FQty as KStockNumber from dbo.t_stock gs" +
                            " INNER JOIN T_ICItem p ON p.FItemID=gs.FitemId left JOIN T_ICClassItem IC ON ic.FClassID=5 and FItemID=gs.FInterId");
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sb.ToString(), dt);
        }
        /// <summary>
        /// 获取会员类型信息
        /// </summary>
        public override DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            // Like the three list methods after it, this sends sqlWhere unchanged as the command
            // text and returns the table ExecuteSql hands back.
            DataTable dt = new DataTable();
            string sqlWhere = "";
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dt);
        }
        /// <summary>
        /// 获取客户会员卡信息
        /// </summary>
        public override DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sqlWhere = "";
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dt);
        }
        /// <summary>
        /// 获取费用类别
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sqlWhere = "";
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dt);
        }
        /// <summary>
        /// 获取帐户类型
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string sqlWhere = "";
            return SQLServerDAL.ExecuteSql(SQLServerDAL.CreateDefaultDBConnString(DbName), sqlWhere, dt);
        }
        #endregion
    }
}
