/*
 * Builds report SQL from fixed fragments, permission filters and caller values, runs it on the
 * database picked by DbName, and returns the rows as a DataTable. Each method first calls
 * getUserPower, which refreshes the permission members PNum, BNum, KNum, ANum, SNum and ENum by
 * ref. The methods then read those members to choose filters or sort order. The sales detail query
 * narrows products and trading units to the user's allowed set. The billing list first resolves
 * the unit type ID through a lookup query, then filters and sorts its results.
 */
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// The date, product, unit, stock and employee arguments are spliced into the SQL text as
        /// given. The dates get no quotes here, so callers must pass them already in a form the SQL
        /// accepts.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are parameters but get overwritten by ref here, so the caller's
            // values for them do not decide the filters below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //更新权限
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strPtypeIDs, strEtypeIDs, strStypeIDs, strBtypeIDs;
            string EtypeParentCodes = string.Empty;
            // A PNum of "9999" turns off product filtering by setting the filter text to the
            // literal 0. Any other value restricts products to the pfullid values granted to this
            // user.
            if (PNum == "9999")
            {
                strPtypeIDs = "0";
                strEtypeIDs = "0";
                EtypeParentCodes = "0";
            }
            else
            {
                // UserId is concatenated unquoted into the subquery, so it must be a bare numeric
                // id.
                strPtypeIDs = "select distinct pfullid from ptypeuserpower where userid=" + UserId + StringTable.GetString(75);
                strEtypeIDs = "0";
                EtypeParentCodes = "0";
            }
            // BNum works the same way for trading units. "9999" gives the literal 0, and anything
            // else yields a subquery of the BTypeIDs granted in BTypeUserPower.
            if (BNum == "9999")
            {
                strBtypeIDs = "0";
                strStypeIDs = "0";
            }
            else
            {
                strBtypeIDs = "select distinct BTypeID from BTypeUserPower where userid=" + UserId + StringTable.GetString(3626);

                strStypeIDs = "0";
            }
            strSql.Append(StringTable.GetString(1957265));
            strSql.Append(StringTable.GetString(1957471));
            strSql.Append(" and PType.pfullid like  " + strPtypeIDs + StringTable.GetString(45231));//要求只能查询当前用户商品权限范围内，记录数量
            strSql.Append(StringTable.GetString(1957983));
            strSql.Append(StringTable.GetString(1958341));
            strSql.Append(StringTable.GetString(1322236));
            strSql.Append(StringTable.GetString(1958511));
            strSql.Append(StringTable.GetString(1958861));
            strSql.Append(StringTable.GetString(1959219));
            strSql.Append(StringTable.GetString(1959363));
            strSql.Append(StringTable.GetString(1959581));
            strSql.Append(StringTable.GetString(1959727));
            // These dates are appended without quotes, unlike in GetATypeTotalDetailList, which
            // wraps its dates in single quotes.
            strSql.Append(" and vch.date>=" + BeginDate);
            strSql.Append(" and vch.date<=" + EndDate + StringTable.GetString(3626));
            // PTypeID_ follows "like" directly, so any quoting or wildcard must already be inside
            // the argument.
            strSql.Append(" and PType.fullid like " + PTypeID_);
            strSql.Append(" and BType.btypeid=" + BTypeID_ + StringTable.GetString(1324400));
            strSql.Append(" and  (KType.ktypeid=" + KTypeID_ + StringTable.GetString(1959928) + ETypeID + StringTable.GetString(1324400));
            strSql.Append(StringTable.GetString(1324531) + strEtypeIDs + StringTable.GetString(45231) + strBtypeIDs + StringTable.GetString(45231));
            strSql.Append(StringTable.GetString(389705) + EtypeParentCodes + StringTable.GetString(45231) + strStypeIDs + StringTable.GetString(3600));
            strSql.Append(StringTable.GetString(1959977));
            // ExecSql receives dt and its result replaces dt, so the returned table is whatever
            // ExecSql hands back.
            dt = this.DBHelerInstance(DbName).ExecSql(strSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// dtTotal is taken by ref but is not assigned anywhere in this body.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum); //更新权限
            StringBuilder strSql = new StringBuilder();
            string strKTypeID = "";
            // Lookup query on ATypeID_. If it returns a row, the first column of that row replaces
            // ATypeID_. With no rows, the caller's value is used unchanged.
            string _ATypeID = StringTable.GetString(1960225) + ATypeID_ + StringTable.GetString(3626);
            DataTable _dtt = new DataTable();
            _dtt = this.DBHelerInstance(DbName).ExecSql(_ATypeID, _dtt);
            if (_dtt.Rows.Count > 0)
            {
                ATypeID_ = _dtt.Rows[0][0].ToString();
            }
            if (UserID == StringTable.GetString(38804))
            {
                strKTypeID = "ORDER BY  ATypeBilling_Total.Vchcode DESC";
            }
            // The sort direction follows the refreshed ANum. "9999" sorts by Vchcode descending,
            // and any other value sorts ascending.
            if (ANum == "9999")
            {
                strKTypeID = "ORDER BY  ATypeBilling_Total.Vchcode DESC";
            }
            else
            {
                strKTypeID = " ORDER BY  ATypeBilling_Total.Vchcode ASC";
            }
            strSql.Append(" SELECT ATypeBilling_Total.vchcode AS 编号, ");
            strSql.Append(" ATypeBilling_Total.BillNumber AS 单据号, ATypeBilling_Total.BillDate AS 单据日期, ");
            strSql.Append(" PType.Fnumber  AS 编码, PType.Fname AS 名称, PType.KFPeriod AS 保修期, PType.BarCode AS 条码, ");
            strSql.Append(" SType.Fnumber AS 往来单位号, SType.Fname AS 往来单位名称, SType.Linkman AS 联系人, ATypeBilling_Total.Qty, ");
            strSql.Append(" ATypeBilling_Total.TaxPrice, ATypeBilling_Total.Total, ATypeBilling_Total.TotalTax, ATypeBilling_Total.ATotal, ATypeBilling_Total.Total - ATypeBilling_Total.ATotal AS WTotal, ");
            strSql.Append(" ATypeBilling_Total.SndFnumber AS ATypeNumber, ATypeBilling_Total.SndFName AS ATypeName, ATypeBilling_Total.ExpDate AS 出库日期, ");
            strSql.Append(" KType.Fnumber AS KTypeNumber, KType.Fname   AS KTypeName, EType.FTypeName AS BTypeName, ");
            strSql.Append(" ATypeBilling_Total.Remark AS 备注, ATypeBilling_Total.UseState AS 状态, ATypeBilling_Total.VchType AS 单据类型, ");
            strSql.Append(" ATypeBilling_Total.ptypeID AS 商品主键, EType.FTypeID AS ETypeID, ATypeBilling_Total.BrandID AS BrandID, ATypeBilling_Total.KTypeID As KtypeID, ");
            strSql.Append(" ATypeBilling_Total.SndTypeID, Users.Fname AS Fmaker, ATypeBilling_Total.makedate AS 制单日期, ");
            //出库审核人可能是多个
            strSql.Append(" ISNULL((select REPLACE(XMLText.value('(list/Element/@Value)[1]','nvarchar(max)'),'<DataProvider: Name=JaneExceptionProvider>:','') from ATypeBilling_Total as a CROSS APPLY NEWID.nodes('/row') AS N(XMLText) where a.id = ATypeBilling_Total.id for XML path('')),'') as FChecker,");
            // ATypeID_ goes inside IN(...), so a comma-separated list of ids works as well as a
            // single id.
            strSql.Append(" and SType.ATypeID in (" + ATypeID_ + ") ");//往来单位类型
            strSql.Append(StringTable.GetString(1317915));
            strSql.Append(StringTable.GetString(1318042));
            // The ORDER BY text chosen above is placed between two fixed fragments at this point
            // in the statement.
            strSql.Append(StringTable.GetString(1318186) + strKTypeID + StringTable.GetString(1318273));
            strSql.Append(StringTable.GetString(1961208));
            strSql.Append(" and ATypeBilling_Total.vchtype=8 and ATypeBilling_Total.BackFlag<>'1' ");
            strSql.Append(" and ATypeBilling_Total.isdeleted=0");
            // BeginDate and EndDate are quoted here and compared inclusively on both ends.
            strSql.Append(" and ATypeBilling_Total.Billdate>='" + BeginDate + "'");
            strSql.Append(" and ATypeBilling_Total.Billdate<='" + EndDate + "'");
            strSql.Append(StringTable.GetString(1318853));
            strSql.Append(StringTable.GetString(1319061));
            strSql.Append(StringTable.GetString(1319289));
            DataTable dt1 = new DataTable();
            // A new empty DataTable is passed to ExecSql, and its result is returned directly.
            return this.DBHelerInstance(DbName).ExecSql(strSql.ToString(), dt1);
        }
    }
}
