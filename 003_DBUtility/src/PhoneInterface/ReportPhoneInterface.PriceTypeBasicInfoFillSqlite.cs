/*
 * Runs a fixed series of SQLite selects over the product classification, goods type, customer
 * stock control, goods, production address, historic cost price and batch number tables in the
 * database named by DbName. It then creates indexes on the columns those tables are keyed and
 * joined on. Every statement goes through SQLiteDB.GetDataTable or SQLiteDB.ExecuteSQL with the
 * same DbName. All selects run before any index statement, and the index statements stop at the
 * first one reported as failing.
 */
using System;
using System.Data.SqlClient;
using System.Security;
using System.Security.Cryptography;
using System.Web;
using System.Linq;
using System.Xml.XPath;
using Model;
using Excel = Aspose.Cells;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Data.SQLite;
using Newtonsoft.Json;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 重简模式
    /// </summary>
    partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// PriceType配货信息--数据表填充函数
        /// </summary>
        /// <returns></returns>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // IsOK only changes when an index statement runs, so the select phase on its own
            // leaves the result false.
            bool IsOK = false;
            //重简模式选择销售配置表信息
            //产品分类表
            string SelectSQLString = "Select ID ,ParentID, Name  ,DateTimeStamp   ,IsImplemented from ManageClass where (IsImplemented='True' or IsImplemented is null) and Name not like '%T卡%' order by Name";
            // ManageClass rows are kept when IsImplemented is 'True' or null, and any row whose
            // Name contains T卡 is left out.
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            SelectSQLString = "select TypeID ,Name ,Note  ,DateTimeStamp ,IsImplemented from GoodsType where IsImplemented='true'" + " order by Name ";//供应商表
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; } SelectSQLString = "Select ID  ,StockId ,GoodsId   ,Spec   ,MinCount   ,DateTimeStamp  ,IsImplemented from CustomerStockCtrl where IsImplemented='True' " + "  order by id  ";//客户货源控制
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            // Goods are ordered by Sort first and Name second, so rows with equal Sort values come
            // out alphabetically.
            SelectSQLString = "Select ID , GoodsID ,Name ,SpellCode ,WBCode , Brand , Spec ,Type,ManageClass , ManageClass1 ,BarCode ,Unit  , LinkDzManage , ChkNegativeStock , ValidityNoticeHours , ValidityAlertDays , ProduceValidityDays , IfNOReturn , IsCheckValidDate , PickReturn , Min_Repertory , IfNOSales , IsEnableSnoCode , IsEnableBoFuOnStockUp   , Sort , DateTimeStamp   , IsImplemented from Goods where IsImplemented='True'  order by Sort,Name ";//品种表
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            SelectSQLString = "Select ID ,GoodsId ,RegionDegKind ,SaleModel ,Unit , PackNum ,Note , DateTimeStamp  ,IsImplemented from GoodsProduceAddress where IsImplemented='True' order by GoodsId ";//产地表
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            // The join matches on both StockID and GoodsID, so only price rows for a stock/goods
            // pair present in CustomerStockCtrl come back. Distinct removes the repeats the join
            // produces when a pair occurs more than once there.
            SelectSQLString = "Select Distinct DNPrice.ID ,DNPrice.StockId ,DNPrice.GoodsId ,DNPrice.HistoryCostPrice ,DNPrice.DateTimeStamp ,DNPrice.IsImplemented from DNPrice " + "  join CustomerStockCtrl on DNPrice.StockID=CustomerStockCtrl.StockID and DNPrice.GoodsID=CustomerStockCtrl.GoodsID where DNPrice.IsImplemented='True' order by DNPrice.GoodsId ";//库存表[历史成本价表]
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            // Pairs are compared as one concatenated key, e.g. stock 5 and goods 12 give '5|12'.
            // The separator keeps stock 1 with goods 23 ('1|23') apart from stock 12 with goods 3
            // ('12|3'). Only pairs from implemented CustomerStockCtrl rows count.
            SelectSQLString = "Select ID , StockId ,GoodsId ,BatchNo , ValidDate ,Note , DateTimeStamp ,  IsImplemented from KCBatchNumberHistory where  StockId||'|'||GoodsId in ( Select StockId||'|'||GoodsId from CustomerStockCtrl where IsImplemented='True' ) and IsImplemented='True' order by GoodsID ";//品种批号表（历史表）
            if (SQLiteDB.GetDataTable(DbName, SelectSQLString).Rows.Count < 0) { return IsOK; }
            //创建索引
            IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index Pricetype_BasicInfoData_ManageClass_INDEX2 on ManageClass(ManageClass)");
            // Each index result is checked at once. The first failure returns false, keeps the
            // indexes already made and skips the rest. In SQLite, CREATE INDEX without IF NOT
            // EXISTS fails when an index of that name already exists.
            if (!IsOK) { return false; } IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index Pricetype_BasicInfoData_ManageClass_INDEX1 on ManageClass(ParentID)");
            if (!IsOK) { return false; }
            IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index Pricetype_BasicInfoData_GoodsType_INDEX1 on GoodsType(TypeID)");
            if (!IsOK) { return false; } IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index Pricetype_BasicInfoData_CustomerStockCtrl_INDEX1 on CustomerStockCtrl(StockId)");
            if (!IsOK) { return false; }
            IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index Pricetype_BasicInfoData_CustomerStockCtrl_INDEX2 on CustomerStockCtrl(GoodsId)");
            // DNPrice and KCBatchNumberHistory get separate GoodsId and StockId indexes, the two
            // columns their selects match against CustomerStockCtrl.
            if (!IsOK) { return false; } IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index PriceType_BasicInfoData_DNPriceGoodsId_INDEX1 on DNPrice (GoodsId);");
            if (!IsOK) { return false; }
            IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index PriceType_BasicInfoData_DNPriceStockId_INDEX2 on DNPrice (stockId);");
            if (!IsOK) { return false; } IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index PriceType_BasicInfoData_KCBatchNumberHistoryGoodsId_INDEX1 on KCBatchNumberHistory (GoodsId);");
            if (!IsOK) { return false; }
            IsOK = SQLiteDB.ExecuteSQL(DbName, "Create Index PriceType_BasicInfoData_KCBatchNumberHistoryStockId_INDEX2 on KCBatchNumberHistory (stockId);");
            // Reaching this return means all nine index statements succeeded, so IsOK is true
            // here.
            if (!IsOK) { return false; } return IsOK;
        }
    }
}
