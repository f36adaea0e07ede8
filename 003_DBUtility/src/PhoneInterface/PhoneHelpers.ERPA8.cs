using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of ERPA8Solrarel call by these names.

    static class ERPA8Constants
    {
        internal static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
    }

    // Constants (field and table names, SQL texts, codes) whose values are not part of this source.
    public static class DBField
    {
        public static string AND { get { throw ERPA8Constants.Hidden("DBField.AND"); } }
        public static string APPPACSYS { get { throw ERPA8Constants.Hidden("DBField.APPPACSYS"); } }
        public static string AREA { get { throw ERPA8Constants.Hidden("DBField.AREA"); } }
        public static string BEGTIME { get { throw ERPA8Constants.Hidden("DBField.BEGTIME"); } }
        public static string BILLCODE { get { throw ERPA8Constants.Hidden("DBField.BILLCODE"); } }
        public static string BILLTYPEID { get { throw ERPA8Constants.Hidden("DBField.BILLTYPEID"); } }
        public static string BTYPEID { get { throw ERPA8Constants.Hidden("DBField.BTYPEID"); } }
        public static string CITY { get { throw ERPA8Constants.Hidden("DBField.CITY"); } }
        public static string CMODE { get { throw ERPA8Constants.Hidden("DBField.CMODE"); } }
        public static string COMMENT { get { throw ERPA8Constants.Hidden("DBField.COMMENT"); } }
        public static string COMPANYCODE { get { throw ERPA8Constants.Hidden("DBField.COMPANYCODE"); } }
        public static string COUNTRY { get { throw ERPA8Constants.Hidden("DBField.COUNTRY"); } }
        public static string DAYMAX { get { throw ERPA8Constants.Hidden("DBField.DAYMAX"); } }
        public static string DAYMIN { get { throw ERPA8Constants.Hidden("DBField.DAYMIN"); } }
        public static string DEVICEID { get { throw ERPA8Constants.Hidden("DBField.DEVICEID"); } }
        public static string DTYPEID { get { throw ERPA8Constants.Hidden("DBField.DTYPEID"); } }
        public static string ECODE { get { throw ERPA8Constants.Hidden("DBField.ECODE"); } }
        public static string ENDTIME { get { throw ERPA8Constants.Hidden("DBField.ENDTIME"); } }
        public static string ESCROW { get { throw ERPA8Constants.Hidden("DBField.ESCROW"); } }
        public static string ETYPEID { get { throw ERPA8Constants.Hidden("DBField.ETYPEID"); } }
        public static string FULLNAME { get { throw ERPA8Constants.Hidden("DBField.FULLNAME"); } }
        public static string KEYWORD { get { throw ERPA8Constants.Hidden("DBField.KEYWORD"); } }
        public static string KNUM { get { throw ERPA8Constants.Hidden("DBField.KNUM"); } }
        public static string KTYPEID { get { throw ERPA8Constants.Hidden("DBField.KTYPEID"); } }
        public static string MOBILESERIAL { get { throw ERPA8Constants.Hidden("DBField.MOBILESERIAL"); } }
        public static string MODELS { get { throw ERPA8Constants.Hidden("DBField.MODELS"); } }
        public static string MONTHMAX { get { throw ERPA8Constants.Hidden("DBField.MONTHMAX"); } }
        public static string MONTHMIN { get { throw ERPA8Constants.Hidden("DBField.MONTHMIN"); } }
        public static string NUM { get { throw ERPA8Constants.Hidden("DBField.NUM"); } }
        public static string OPERATORID { get { throw ERPA8Constants.Hidden("DBField.OPERATORID"); } }
        public static string OPERATORID1 { get { throw ERPA8Constants.Hidden("DBField.OPERATORID1"); } }
        public static string PAGEINDEX { get { throw ERPA8Constants.Hidden("DBField.PAGEINDEX"); } }
        public static string PAGESIZE { get { throw ERPA8Constants.Hidden("DBField.PAGESIZE"); } }
        public static string PNUM { get { throw ERPA8Constants.Hidden("DBField.PNUM"); } }
        public static string POSITION { get { throw ERPA8Constants.Hidden("DBField.POSITION"); } }
        public static string PROCEDURENAME { get { throw ERPA8Constants.Hidden("DBField.PROCEDURENAME"); } }
        public static string PROVINCE { get { throw ERPA8Constants.Hidden("DBField.PROVINCE"); } }
        public static string PTYPEID { get { throw ERPA8Constants.Hidden("DBField.PTYPEID"); } }
        public static string RELATION { get { throw ERPA8Constants.Hidden("DBField.RELATION"); } }
        public static string STARTPAGE { get { throw ERPA8Constants.Hidden("DBField.STARTPAGE"); } }
        public static string STARTTIME { get { throw ERPA8Constants.Hidden("DBField.STARTTIME"); } }
        public static string STORENAME { get { throw ERPA8Constants.Hidden("DBField.STORENAME"); } }
        public static string STORENAME1 { get { throw ERPA8Constants.Hidden("DBField.STORENAME1"); } }
        public static string STYPEID_C { get { throw ERPA8Constants.Hidden("DBField.STYPEID_C"); } }
        public static string TABLE_STORE { get { throw ERPA8Constants.Hidden("DBField.TABLE_STORE"); } }
        public static string TABLE_TYPE { get { throw ERPA8Constants.Hidden("DBField.TABLE_TYPE"); } }
        public static string TOKEN { get { throw ERPA8Constants.Hidden("DBField.TOKEN"); } }
        public static string TTYPECODE { get { throw ERPA8Constants.Hidden("DBField.TTYPECODE"); } }
        public static string TYPENAME { get { throw ERPA8Constants.Hidden("DBField.TYPENAME"); } }
        public static string TYPENUMBER { get { throw ERPA8Constants.Hidden("DBField.TYPENUMBER"); } }
        public static string UCODE { get { throw ERPA8Constants.Hidden("DBField.UCODE"); } }
        public static string VERSION { get { throw ERPA8Constants.Hidden("DBField.VERSION"); } }
        public static string YEARMAX { get { throw ERPA8Constants.Hidden("DBField.YEARMAX"); } }
        public static string YEARMIN { get { throw ERPA8Constants.Hidden("DBField.YEARMIN"); } }
    }
    public static class ConstInfo
    {
        public static string Big { get { throw ERPA8Constants.Hidden("ConstInfo.Big"); } }
        public static string CloseParentheses { get { throw ERPA8Constants.Hidden("ConstInfo.CloseParentheses"); } }
        public static string CommI { get { throw ERPA8Constants.Hidden("ConstInfo.CommI"); } }
        public static string Comma { get { throw ERPA8Constants.Hidden("ConstInfo.Comma"); } }
        public static string ConIN { get { throw ERPA8Constants.Hidden("ConstInfo.ConIN"); } }
        public static string EqualPar { get { throw ERPA8Constants.Hidden("ConstInfo.EqualPar"); } }
        public static string Greater { get { throw ERPA8Constants.Hidden("ConstInfo.Greater"); } }
        public static string IN1 { get { throw ERPA8Constants.Hidden("ConstInfo.IN1"); } }
        public static string OneStr { get { throw ERPA8Constants.Hidden("ConstInfo.OneStr"); } }
        public static string RootPID { get { throw ERPA8Constants.Hidden("ConstInfo.RootPID"); } }
        public static string Space { get { throw ERPA8Constants.Hidden("ConstInfo.Space"); } }
        public static string TableFieldDJ { get { throw ERPA8Constants.Hidden("ConstInfo.TableFieldDJ"); } }
        public static string TableFieldDJ_BM { get { throw ERPA8Constants.Hidden("ConstInfo.TableFieldDJ_BM"); } }
        public static string TableFieldGrade { get { throw ERPA8Constants.Hidden("ConstInfo.TableFieldGrade"); } }
        public static string TableField_Deptid { get { throw ERPA8Constants.Hidden("ConstInfo.TableField_Deptid"); } }
        public static string TableNameBArchive { get { throw ERPA8Constants.Hidden("ConstInfo.TableNameBArchive"); } }
        public static string TableNameBDept { get { throw ERPA8Constants.Hidden("ConstInfo.TableNameBDept"); } }
        public static string TableNameBJob { get { throw ERPA8Constants.Hidden("ConstInfo.TableNameBJob"); } }
        public static string TableNameBSArchive { get { throw ERPA8Constants.Hidden("ConstInfo.TableNameBSArchive"); } }
        public static string Where2 { get { throw ERPA8Constants.Hidden("ConstInfo.Where2"); } }
        public static int Zero { get { throw ERPA8Constants.Hidden("ConstInfo.Zero"); } }
        public static string ZeroStr { get { throw ERPA8Constants.Hidden("ConstInfo.ZeroStr"); } }
    }
    public static class Keys
    {
        public static string DEFAULT_MODE { get { throw ERPA8Constants.Hidden("Keys.DEFAULT_MODE"); } }
        public static string DEFAULT_TYPE { get { throw ERPA8Constants.Hidden("Keys.DEFAULT_TYPE"); } }
        public static string TBFID { get { throw ERPA8Constants.Hidden("Keys.TBFID"); } }
        public static string TCHECK { get { throw ERPA8Constants.Hidden("Keys.TCHECK"); } }
        public static string TCK { get { throw ERPA8Constants.Hidden("Keys.TCK"); } }
        public static string TCT { get { throw ERPA8Constants.Hidden("Keys.TCT"); } }
        public static string TDESC { get { throw ERPA8Constants.Hidden("Keys.TDESC"); } }
        public static string TFLAG1 { get { throw ERPA8Constants.Hidden("Keys.TFLAG1"); } }
        public static string TFLAG2 { get { throw ERPA8Constants.Hidden("Keys.TFLAG2"); } }
        public static string TFLAG3 { get { throw ERPA8Constants.Hidden("Keys.TFLAG3"); } }
        public static string TFLAG4 { get { throw ERPA8Constants.Hidden("Keys.TFLAG4"); } }
        public static string TFLAG5 { get { throw ERPA8Constants.Hidden("Keys.TFLAG5"); } }
        public static string TFLAG6 { get { throw ERPA8Constants.Hidden("Keys.TFLAG6"); } }
        public static string TFLAG7 { get { throw ERPA8Constants.Hidden("Keys.TFLAG7"); } }
        public static string TID { get { throw ERPA8Constants.Hidden("Keys.TID"); } }
        public static string TINBOOL { get { throw ERPA8Constants.Hidden("Keys.TINBOOL"); } }
        public static string TINM { get { throw ERPA8Constants.Hidden("Keys.TINM"); } }
        public static string TIP { get { throw ERPA8Constants.Hidden("Keys.TIP"); } }
        public static string TK { get { throw ERPA8Constants.Hidden("Keys.TK"); } }
        public static string TMEMO { get { throw ERPA8Constants.Hidden("Keys.TMEMO"); } }
        public static string TMODE { get { throw ERPA8Constants.Hidden("Keys.TMODE"); } }
        public static string TNO { get { throw ERPA8Constants.Hidden("Keys.TNO"); } }
        public static string TOID { get { throw ERPA8Constants.Hidden("Keys.TOID"); } }
        public static string TOPERATOR { get { throw ERPA8Constants.Hidden("Keys.TOPERATOR"); } }
        public static string TOUTBOOL { get { throw ERPA8Constants.Hidden("Keys.TOUTBOOL"); } }
        public static string TOUTT { get { throw ERPA8Constants.Hidden("Keys.TOUTT"); } }
        public static string TRECVER { get { throw ERPA8Constants.Hidden("Keys.TRECVER"); } }
        public static string TREMARK { get { throw ERPA8Constants.Hidden("Keys.TREMARK"); } }
        public static string TSENDER { get { throw ERPA8Constants.Hidden("Keys.TSENDER"); } }
        public static string TSID { get { throw ERPA8Constants.Hidden("Keys.TSID"); } }
        public static string TST { get { throw ERPA8Constants.Hidden("Keys.TST"); } }
        public static string TTID { get { throw ERPA8Constants.Hidden("Keys.TTID"); } }
        public static string TTYPE { get { throw ERPA8Constants.Hidden("Keys.TTYPE"); } }
        public static string TUSER { get { throw ERPA8Constants.Hidden("Keys.TUSER"); } }
        public static string TW { get { throw ERPA8Constants.Hidden("Keys.TW"); } }
        public static string TWHERE { get { throw ERPA8Constants.Hidden("Keys.TWHERE"); } }
        public static string USP_ExecPhoneProc { get { throw ERPA8Constants.Hidden("Keys.USP_ExecPhoneProc"); } }
    }
    public static class LogIDClassSql
    {
        public static string AndLoginID { get { throw ERPA8Constants.Hidden("LogIDClassSql.AndLoginID"); } }
        public static string SelDeptListSon { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelDeptListSon"); } }
        public static string SelDeptSecond { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelDeptSecond"); } }
        public static string SelDeptSecondThird { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelDeptSecondThird"); } }
        public static string SelEmployeeBatch { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelEmployeeBatch"); } }
        public static string SelEmployeeBatchs { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelEmployeeBatchs"); } }
        public static string SelEmployeeOwn { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelEmployeeOwn"); } }
        public static string SelEmployeeOwns { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelEmployeeOwns"); } }
        public static string SelHuman { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelHuman"); } }
        public static string SelHumanDisable { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelHumanDisable"); } }
        public static string SelHumanSTypeDisable { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelHumanSTypeDisable"); } }
        public static string SelLogHumidSql { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelLogHumidSql"); } }
        public static string SelSTypeListEnd { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelSTypeListEnd"); } }
        public static string SelSTypeListOr { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelSTypeListOr"); } }
        public static string SelSTypeListSon { get { throw ERPA8Constants.Hidden("LogIDClassSql.SelSTypeListSon"); } }
    }
    public static class DBConstant
    {
        public static string COMMON_ICVCHCODE { get { throw ERPA8Constants.Hidden("DBConstant.COMMON_ICVCHCODE"); } }
        public static string COMMON_MORDERQTY { get { throw ERPA8Constants.Hidden("DBConstant.COMMON_MORDERQTY"); } }
        public static string COMMON_MQUANTITY { get { throw ERPA8Constants.Hidden("DBConstant.COMMON_MQUANTITY"); } }
        public static string COMMON_MUSEDQTY { get { throw ERPA8Constants.Hidden("DBConstant.COMMON_MUSEDQTY"); } }
        public static string ORIGIN_A8_ICTRANSTYPE { get { throw ERPA8Constants.Hidden("DBConstant.ORIGIN_A8_ICTRANSTYPE"); } }
        public static string ORIGIN_A8_QUERYBILLNAME { get { throw ERPA8Constants.Hidden("DBConstant.ORIGIN_A8_QUERYBILLNAME"); } }
    }
    public static class HandheldPhoneStockReport
    {
        public static int InStockFQtyKU { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockFQtyKU"); } }
        public static int InStockFcc { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockFcc"); } }
        public static int InStockGood { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockGood"); } }
        public static int InStockNotGood { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockNotGood"); } }
        public static int InStockNum { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockNum"); } }
        public static int InStockReCheck { get { throw ERPA8Constants.Hidden("HandheldPhoneStockReport.InStockReCheck"); } }
    }
    public static class BaseUser
    {
        public static string GROUPID { get { throw ERPA8Constants.Hidden("BaseUser.GROUPID"); } }
        public static string SUBID { get { throw ERPA8Constants.Hidden("BaseUser.SUBID"); } }
    }
    public static class ConstParams
    {
        public static string ERPCompanyCode { get { throw ERPA8Constants.Hidden("ConstParams.ERPCompanyCode"); } }
    }
    public static class EnumBill
    {
        public static class BillIndexType
        {
            public static int 采购进货单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.采购进货单"); } }
            public static int 直运采购单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.直运采购单"); } }
            public static int 送货单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.送货单"); } }
            public static int 采购部门普通订单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.采购部门普通订单"); } }
            public static int 门店采购单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.门店采购单"); } }
            public static int 门店直运采购单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.门店直运采购单"); } }
            public static int 门店普通采购订单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.门店普通采购订单"); } }
            public static int 委托代销采购单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.委托代销采购单"); } }
            public static int 供应商配送订单 { get { throw ERPA8Constants.Hidden("EnumBill.BillIndexType.供应商配送订单"); } }
        }
    }
    public static class DBQueryKey
    {
        public static string QueryKey_115496 { get { throw ERPA8Constants.Hidden("DBQueryKey.QueryKey_115496"); } }
    }
    public static class DBProcParam
    {
        public static string STRWHERE { get { throw ERPA8Constants.Hidden("DBProcParam.STRWHERE"); } }
    }
    public static class DBProc
    {
        public static string Mob31Getapprovedbill1 { get { throw ERPA8Constants.Hidden("DBProc.Mob31Getapprovedbill1"); } }
    }

    public static class MakeStandardField
    {
        public static string DATE { get { throw ERPA8Constants.Hidden("MakeStandardField.DATE"); } }
        public static string INT { get { throw ERPA8Constants.Hidden("MakeStandardField.INT"); } }
        public static string CHAR { get { throw ERPA8Constants.Hidden("MakeStandardField.CHAR"); } }
        /// <summary>The select item of the field in the standard form; the form is not part of this source.</summary>
        public static string MA(string field, bool alias, string type) { throw ERPA8Constants.Hidden("the form of MakeStandardField.MA"); }
    }

    public static class DBConvert
    {
        public static string ToString(object value) { return value == null ? "" : value.ToString(); }
    }

    public static class dbhelpfun
    {
        /// <summary>
        /// Null parts count as empty, and a call with no arguments gives "".
        /// </summary>
        public static string StringContactAdd(params string[] parts) { return string.Concat(parts); }
        public static string TableHeadAdd(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class PuV
    {
        /// <summary>
        /// Only null and "" count as null here. A value of " " passes as present.
        /// </summary>
        public static bool YS_PtypeIsNull(string value) { return string.IsNullOrEmpty(value); }
        public static string YS_ReturnPtypeIsNull(string value) { return value ?? ""; }
    }

    public static class SqlDbHelper
    {
        public static DataTable ExecuteDataTable(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }

    public static class DBoperation
    {
        public static DataTable GetDataInfo(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>
        /// The returned table becomes the only table of a new DataSet. Tables.Add throws
        /// ArgumentException if that table already belongs to another DataSet.
        /// </summary>
        public static DataSet ExecProcedure(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { DataSet ds = new DataSet(); ds.Tables.Add(DbHelperSQL.RunProcite(conn, procName, DbHelperSQL.ToParameters(parameters), table)); return ds; }
        /// <summary>
        /// Tables[0] throws IndexOutOfRangeException when the set has no tables.
        /// </summary>
        public static DataTable ToDataTable(DataSet ds) { return ds.Tables[0]; }
        public static DataTable GetDataFromProcedure(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }
        // Condition building and edition rules whose forms are not part of this source.
        public static string SpellSqlCondition(string where, string table, string field, string value, string join) { throw ERPA8Constants.Hidden("the form of DBoperation.SpellSqlCondition"); }
        public static bool CompareDbName(string dbName, string edition, string system) { throw ERPA8Constants.Hidden("the rule of DBoperation.CompareDbName"); }
        public static string GetSystemDateTime(ref DateTime time, string format) { throw ERPA8Constants.Hidden("the form of DBoperation.GetSystemDateTime"); }
        public static string ICase(string billTypeId, string edition) { throw ERPA8Constants.Hidden("the rule of DBoperation.ICase"); }
    }

    public static class AccessDataBase
    {
        public static DataTable ExecuteDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
    }

    public static class DBParas
    {
        /// <summary>
        /// Every slot starts as null and must be filled, for example with MP, before the array is
        /// used.
        /// </summary>
        public static IDataParameter[] ParaArray(int count) { return new IDataParameter[count]; }
        /// <summary>
        /// A null value goes out as DBNull.Value. A SqlParameter whose Value is null is not sent at
        /// all.
        /// </summary>
        public static IDataParameter MP(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
    }

    public static class StringAPI
    {
        /// <summary>
        /// The new modifier hides object.Equals(object, object). Boxed values compare by both type
        /// and value, so Equals(1, 1) is true but Equals("1", 1) is false.
        /// </summary>
        public static new bool Equals(object a, object b) { return object.Equals(a, b); }
        /// <summary>
        /// A null value gives false. A null part throws ArgumentNullException.
        /// </summary>
        public static bool Contains(string value, string part) { return value != null && value.Contains(part); }
        /// <summary>Adds the item to the list text; how it joins is not part of this source.</summary>
        public static string SmartAddChar(string text, string head, string item, string tail) { throw ERPA8Constants.Hidden("how StringAPI.SmartAddChar joins"); }
    }

    public static class RepalceKeyWordHelper
    {
        /// <summary>The edition's name for the key word; the names are not part of this source.</summary>
        public static string replaceKeyWord(string keyWord, string edition) { throw ERPA8Constants.Hidden("the names of RepalceKeyWordHelper.replaceKeyWord"); }
    }

    /// <summary>
    /// Only null and "" count as empty. Text made only of spaces does not.
    /// </summary>
    public static class DBString { public static bool IsNull(string value) { return string.IsNullOrEmpty(value); } }
    public static class StringPlus { public static bool IsNull(string value) { return string.IsNullOrEmpty(value); } }
    public static class ComHelper { public static bool StrIsEmpty(string value) { return string.IsNullOrEmpty(value); } }
    /// <summary>
    /// The comparison is ordinal and case-sensitive, and two nulls compare equal.
    /// </summary>
    public static class Comparison { public static bool IsEquals(string a, string b) { return string.Equals(a, b); } }

    public static class CDBHelper
    {
        public static string GetDbNameById(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetData(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class DbHelperSqlTopDJ
    {
        public static string GetConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>Runs the procedure; the number of rows it touched.</summary>
        public static int RunCommand(string conn, string procName, IDataParameter[] parameters) { return DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, procName, parameters); }
    }

    public static class SqlServerToMySql
    {
        public class SqlHelperParameter
        {
            /// <summary>
            /// The fields are readonly, so a parameter's name and value are fixed when it is made.
            /// </summary>
            public readonly string Name; public readonly object Value;
            public SqlHelperParameter(string name, object value) { Name = name; Value = value; }
        }
    }

    public static class DbHelperOleDb
    {
        public static DataSet Query(string dbName, string sql, SqlServerToMySql.SqlHelperParameter[] parameters)
        {
            var ps = new List<IDataParameter>();
            // Null entries are skipped. A null Value is sent as DBNull.Value because SqlClient
            // leaves out a parameter whose Value is null. A null array throws before any query
            // runs.
            foreach (var p in parameters) if (p != null) ps.Add(new SqlParameter(p.Name, p.Value ?? DBNull.Value));
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, ps.ToArray());
        }
    }

    public static class A8DataBaseUtil
    {
        /// <summary>The fixed query of the app with the condition; its text is not part of this source.</summary>
        public static string GetAppSQLFixedQuery(string dbName, string where) { throw ERPA8Constants.Hidden("the text of A8DataBaseUtil.GetAppSQLFixedQuery"); }
    }

    public static class LogicHelp
    {
        public static string GetSaleDataList(string stypeId) { throw ERPA8Constants.Hidden("the rule of LogicHelp.GetSaleDataList"); }
    }

    public static class DbTime
    {
        public static string RetDateStrByBusinessYear(ref DateTime time, string key) { throw ERPA8Constants.Hidden("the business year of DbTime.RetDateStrByBusinessYear"); }
    }

    public static class BillCommon
    {
        public static string lanBillNumForTop(string billIndexType) { throw ERPA8Constants.Hidden("the rule of BillCommon.lanBillNumForTop"); }
        public static DataTable GetSaleDetailReport(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class Bi
    {
        public static DataTable GetTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class dALa8
    {
        public static int UpdatePtypeA8(string dbName, string sql, byte[] picture) { return DbHelperSQL.ExecuteSqlInsertImg(DbHelperSQL.GetConnectionString(dbName), sql, picture); }
    }

    public static class DBUtilitys
    {
        public static DbHelperSQL GetDbHelper(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class DBSqlHelperFactory
    {
        public static PhoneTableGetter GetDBSqlHelper(string dbName) { return new PhoneTableGetter(dbName); }
    }

    public class PhoneTableGetter
    {
        private readonly string connection;
        /// <summary>
        /// The connection string is resolved once here, and GetTable reuses it on every call.
        /// </summary>
        public PhoneTableGetter(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        public DataTable GetTable(string sql, DataTable table) { return DbHelperSQL.Query(connection, sql, table); }
        public DataTable FillDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class DBA
    {
        /// <summary>
        /// Created once, on first use of DBA, from a null database name, and shared by every
        /// caller. FillDataTable ignores that connection and uses the one passed to it.
        /// </summary>
        public static readonly PhoneTableGetter _db = new PhoneTableGetter(null);
    }

    /// <summary>
    /// GetCityDBStr doubles every single quote and wraps the result in quotes, so it's becomes
    /// 'it''s'. A null value gives '', the empty literal.
    /// </summary>
    public static class Util
    {
        /// <summary>The text as an SQL string literal.</summary>
        public static string GetCityDBStr(string value) { return "'" + (value ?? "").Replace("'", "''") + "'"; }
        /// <summary>
        /// DBNull and "" count as null as well. Whitespace such as " " does not.
        /// </summary>
        public static bool IsObjNull(object value) { return value == null || value == DBNull.Value || value.ToString() == ""; }
        /// <summary>Full-width characters turned into their half-width forms.</summary>
        public static string ToDBC(string value)
        {
            // A null input gives null back, unlike most helpers here, which turn null into "".
            if (value == null) return null;
            char[] c = value.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // U+3000 (12288), the ideographic space, becomes a plain space (32). Characters
                // 65281 to 65374 shift down by 65248 onto ASCII 33 to 126; for example 'Ａ' (65313)
                // becomes 'A' (65). The bounds are exclusive, so 65280 and 65375 stay as they are.
                if (c[i] == 12288) c[i] = (char)32;
                else if (c[i] > 65280 && c[i] < 65375) c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
    }

    public class NotHandleExecption : Exception { }

    public static class StringHelp
    {
        /// <summary>Texts kept DES-encrypted in the code; the key is not part of this source (a hidden literal).</summary>
        public static string DecodeDES(string value) { throw new Support.HiddenLiteralException("The text StringHelp.DecodeDES(\"" + value + "\") is not part of this source."); }
        /// <summary>
        /// The comparison is ordinal and case-sensitive, and two nulls compare equal.
        /// </summary>
        public static bool ChgStr(string a, string b) { return string.Equals(a, b); }
        /// <summary>The comparison in the given mode; the modes are not part of this source.</summary>
        public static bool ChgStr(string a, string b, int mode) { throw ERPA8Constants.Hidden("the modes of StringHelp.ChgStr"); }
        /// <summary>
        /// Follows Convert.ToInt32: null gives 0, DBNull throws InvalidCastException, "abc" throws
        /// FormatException, and 2.5 rounds to even, giving 2.
        /// </summary>
        public static int ChgInt(object value) { return Convert.ToInt32(value); }
        /// <summary>
        /// Any text that does not parse, null included, gives 0, so a real 0 and a bad value look
        /// the same. Parsing uses the current culture, so a text such as "1,5" depends on the
        /// server's settings.
        /// </summary>
        public static double ChgDou(string value) { double d; return double.TryParse(value, out d) ? d : 0; }
        public static bool ChgBln(bool value) { return value; }
        // Text clean-ups of the bill posting; their rules are not part of this source.
        public static string StringSplitReplace(string value) { throw ERPA8Constants.Hidden("the rule of StringHelp.StringSplitReplace"); }
        public static string StringSplitReplaceToDB(string value) { throw ERPA8Constants.Hidden("the rule of StringHelp.StringSplitReplaceToDB"); }
        /// <summary>
        /// A null array throws ArgumentNullException. Null entries inside the array count as empty.
        /// </summary>
        public static string AppendStr(string[] parts) { return string.Concat(parts); }
    }

    /// <summary>The account set's database, as the query helpers take it.</summary>
    public class BaseAccountSet
    {
        private readonly DbHelperSQL db;
        /// <summary>
        /// The constructor is private, so a set can only be made by converting a DbHelperSQL.
        /// </summary>
        private BaseAccountSet(DbHelperSQL db) { this.db = db; }
        public static implicit operator BaseAccountSet(DbHelperSQL db) { return new BaseAccountSet(db); }
        /// <summary>
        /// Converting a null set throws NullReferenceException. A null DbHelperSQL still converts
        /// into a set that holds null.
        /// </summary>
        public static implicit operator DbHelperSQL(BaseAccountSet set) { return set.db; }
    }

    public static class ERPBasicFunction
    {
        public static class Provide
        {
            /// <summary>
            /// Null gives "". Trim removes leading and trailing Unicode whitespace, including the
            /// full-width space U+3000, but leaves inner spaces in place.
            /// </summary>
            public static class StringOpration { public static string FilterBlank(string value) { return value == null ? "" : value.Trim(); } }
            public static class ValidData { public static bool IsEmptyOrNull(string value) { return string.IsNullOrEmpty(value); } }
        }
    }

    public static class UtilityHelper
    {
        public static class SqlHelperNewTakeTime
        {
            /// <summary>
            /// No parameters are passed, so the sql text must carry any values itself.
            /// </summary>
            public static DataSet ExecuteDataset(string dbName, CommandType type, string sql) { return DbHelperSQL.Fill(DbHelperSQL.GetConnectionString(dbName), type, sql, null); }
        }
    }

    public static class PhoneStringNullExtensions
    {
        public static string CheckNullToNo(this string value) { return value ?? ""; }
    }
}

namespace DBUtility.PhoneInterface
{
    // Helpers that SubmitBill calls by these names.

    public static class PhoneObjectIntExtensions
    {
        /// <summary>
        /// DBNull gives "", the same as null.
        /// </summary>
        public static string ToNotNullString(this object value) { return value == null || value == DBNull.Value ? "" : value.ToString(); }
        /// <summary>
        /// Same rules as StringHelp.ChgInt: null gives 0, DBNull throws InvalidCastException, and
        /// non-numeric text throws FormatException.
        /// </summary>
        public static int ChgInt(this object value) { return Convert.ToInt32(value); }
    }

    /// <summary>A connection with one transaction at a time.</summary>
    public class SqlDBProc : IDisposable
    {
        private readonly SqlConnection connection;
        /// <summary>
        /// Only NewTransaction replaces this. While it is pending, SqlClient rejects any command on
        /// this connection that has not been given this Transaction.
        /// </summary>
        public SqlTransaction Transaction { get; private set; }
        public SqlDBProc(string conn) { connection = new SqlConnection(conn); }
        /// <summary>
        /// Opens the connection only when it is not already open, so calling this again reuses the
        /// same connection. SqlConnection allows one transaction at a time, so a second call while
        /// the first transaction is still pending throws InvalidOperationException.
        /// </summary>
        public void NewTransaction() { if (connection.State != ConnectionState.Open) connection.Open(); Transaction = connection.BeginTransaction(); }
        /// <summary>
        /// Call NewTransaction first, or Transaction is null and this throws
        /// NullReferenceException. Commit does not clear Transaction, so a later
        /// RollBackTransaction on the same transaction throws InvalidOperationException.
        /// </summary>
        public void CommitTransaction() { Transaction.Commit(); }
        public void RollBackTransaction() { Transaction.Rollback(); }
        /// <summary>
        /// Disposing an uncommitted SqlTransaction rolls it back, so a using block that never
        /// reaches CommitTransaction leaves the database unchanged. The transaction is disposed
        /// before the connection it runs on.
        /// </summary>
        public void Dispose() { if (Transaction != null) Transaction.Dispose(); connection.Dispose(); }
    }

    // Bill queries of the posting; their procedures' parameters are not part of this source.
    public static class BillDALSQLSERVER
    {
        public static DataTable ReturnBillVchcodeByvchcode(string conn, string procName, string vchcode, DataTable table) { throw ERPA8Constants.Hidden("the parameters of BillDALSQLSERVER.ReturnBillVchcodeByvchcode"); }
        public static DataTable ReturnBillVchcodeByvchcode(string dbName, DataTable bill) { throw ERPA8Constants.Hidden("the query of BillDALSQLSERVER.ReturnBillVchcodeByvchcode"); }
        public static DataTable ReturnBillVchcode(string dbName, string vchcode, string billIndexType) { throw ERPA8Constants.Hidden("the query of BillDALSQLSERVER.ReturnBillVchcode"); }
    }

    public static class BiDALSQLSERVER
    {
        public static string ReturnBill(string procName, DataTable table) { throw ERPA8Constants.Hidden("the parameters of BiDALSQLSERVER.ReturnBill"); }
    }

    public static class UPDATESHDF
    {
        public static DataTable UPDATESHDFACTION(string conn, string procName, string billNumberId, DataTable table) { throw ERPA8Constants.Hidden("the parameters of UPDATESHDF.UPDATESHDFACTION"); }
    }

    public static class CommonFileHelper
    {
        /// <summary>The folder of the pictures; it is not part of this source.</summary>
        public static string getPicturePath() { throw ERPA8Constants.Hidden("CommonFileHelper.getPicturePath()"); }
    }
}

namespace DBUtility
{
    public static class FormatUtils
    {
        public static string ToSafeString(object value) { return value == null ? "" : value.ToString(); }
        /// <summary>
        /// Only whole numbers parse. "3.5", DBNull (whose text is "") and null all give 0.
        /// </summary>
        public static int ToSafeInt(object value) { int i; return value != null && int.TryParse(value.ToString(), out i) ? i : 0; }
    }

    public static class Sql
    {
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }
}

namespace DBUtility
{
    /// <summary>The DBUtility.Common calls of ERPA8Solrarel.GetTodaySaleInfo.cs.</summary>
    public static class Common
    {
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// Reads the local clock of this process, not the database server's time.
        /// </summary>
        public static System.DateTime ReturnSystemDateTime() { return System.DateTime.Now; }
    }
}
