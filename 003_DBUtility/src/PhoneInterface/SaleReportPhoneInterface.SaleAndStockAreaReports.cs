/*
 * Builds SQL text for phone-facing sale detail and stock-area reports, runs it on the database
 * named by DbName, and returns the second table of the result. Each query is joined from
 * StringTable fragments and caller-supplied filter values. Both report methods first call
 * getUserPower, whose ref arguments then steer which fragments are chosen. Three other overrides
 * throw NotSupportedException, and GetStockARTotalReport returns an empty table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface :BasePhoneInterface
    {
        /// <summary>
        /// 销售明细表
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are passed by ref with the KNum, ANum and SNum members, so
            // whatever getUserPower assigns replaces the caller's values before PNum and BNum are
            // tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string OrderBy = "";
            string Where = "";
            string ManaName = "";
            string ManaField;
            string BManaField;
            string BillType;
            // When PNum is "1", the manager and bill type expressions come straight from arpar
            // columns. Any other value builds the manager expression from StringTable fragments
            // around UserId.
            if (PNum == "1")
            {
                ManaField = "arpar.UserID";
                BillType = "arpar.BillType";
            }
            else
            {
                ManaField = StringTable.GetString(1284801) + UserId + StringTable.GetString(75);
                BillType = StringTable.GetString(2392398);
            }
            // BNum works the same way. With "1", no extra BManaWhere condition is added. Otherwise
            // both the field and a where fragment come from StringTable.
            string BManaWhere;
            if (BNum == "1")
            {
                BManaField = "ArM.UserID";
                BManaWhere = "";
            }
            else
            {
                BManaField = StringTable.GetString(1597850) + UserId + StringTable.GetString(3626);
                BManaWhere = StringTable.GetString(2063660);
            }
            string NotZeroWhere = "";
            // Only the value 1 turns on the quantity filter. Any other value leaves NotZeroWhere
            // empty, so nothing is inserted into the last fragment.
            if (NotZreo == 1)
            {
                NotZeroWhere = "and Detail.Qty<>0 or  Detail.UnitQty<>0";
            }
            // Fragments are appended in a fixed order, so the query text depends on this sequence.
            // Where, ManaName and OrderBy are never assigned in this method and contribute empty
            // strings.
            strSql.Append(StringTable.GetString(2206089));
            strSql.Append(StringTable.GetString(2389191));
            strSql.Append(StringTable.GetString(2064047));
            strSql.Append(StringTable.GetString(2058538));
            strSql.Append(StringTable.GetString(2058772));
            strSql.Append(StringTable.GetString(2058938));
            strSql.Append(StringTable.GetString(2059542));
            strSql.Append(StringTable.GetString(2059669));
            strSql.Append(StringTable.GetString(2392445));
            strSql.Append(StringTable.GetString(2064205) + ManaField + BManaField + StringTable.GetString(195092) + Where);
            strSql.Append(StringTable.GetString(2060148));
            strSql.Append(StringTable.GetString(2064318) + BillType + StringTable.GetString(2064369) + ManaName);
            strSql.Append(StringTable.GetString(2064484) + BManaWhere + StringTable.GetString(195092));
            // Dates and type IDs pass through SqlText before they are placed between the
            // fragments.
            strSql.Append(StringTable.GetString(2060866) + SqlText(BeginDate) + StringTable.GetString(1510496) + SqlText(EndDate) + StringTable.GetString(3626));
            strSql.Append(StringTable.GetString(1324306) + SqlText(PTypeID_) + StringTable.GetString(1324347) + SqlText(BTypeID_) + StringTable.GetString(1324400));
            strSql.Append(StringTable.GetString(1959883) + SqlText(KTypeID_) + StringTable.GetString(1959928) + SqlText(ETypeID) + StringTable.GetString(1408475));
            strSql.Append(StringTable.GetString(2064670));
            strSql.Append(StringTable.GetString(2390175) + OrderBy);
            strSql.Append(StringTable.GetString(2207282) + NotZeroWhere + StringTable.GetString(2207293));
            // Query yields a DataSet, and Tables[1] is its second result set, so the batch must
            // produce at least two tables.
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[1];
        }
        /// <summary>
        /// 获取销售信息
        /// </summary>
        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            // Callers reaching GetSaleInfo, GetSaleTotalReport or GetSplit through this class get
            // NotSupportedException instead of data.
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取销售汇总
        /// </summary>
        public override System.Data.DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 获取拣货数据
        /// </summary>
        public override System.Data.DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            throw new NotSupportedException();
        }
        public override DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // Here KNum is the method's own parameter passed by ref, so getUserPower can replace
            // the caller's value before the KNum == "1" test below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string whereP = "";
            // A non-empty PTypeID_ is placed as a list in both an in test on PTypeID and a not in
            // test on BarCode. Null or empty adds no product filter.
            if (!string.IsNullOrEmpty(PTypeID_))
            {
                whereP = whereP + " and PTypeID in (" + PTypeID_ + ") and BarCode not in(" + PTypeID_ + ")";
            }
            string Cnt = "";
            string Producer = "";
            string LabelXh = "";
            string wheresql = "";
            // There are three cases. A LoginID equal to the StringTable entry sets Cnt and
            // Producer. Otherwise a KNum of "1" sets only Producer. Any other value sets Producer
            // and a wheresql fragment built around LoginID.
            if (LoginID == StringTable.GetString(28256))
            {
                Cnt = StringTable.GetString(195092);
                Producer = StringTable.GetString(3600);
            }
            else if (KNum == "1")
            {
                Producer = StringTable.GetString(5762);
            }
            else
            {
                Producer = StringTable.GetString(2207657);
                wheresql = StringTable.GetString(2207782) + LoginID + StringTable.GetString(4546);
            }
            strSql.Append(StringTable.GetString(2393009));
            strSql.Append(StringTable.GetString(2213266));
            strSql.Append(StringTable.GetString(2209733));
            strSql.Append(StringTable.GetString(2210253));
            strSql.Append(StringTable.GetString(2393681) + Cnt + StringTable.GetString(2393806) + Producer + StringTable.GetString(2393843));
            // KTypeID_ is inserted as given, without SqlText. LabelXh is never assigned and adds
            // an empty string.
            strSql.Append(StringTable.GetString(2393912) + KTypeID_ + StringTable.GetString(1324400) + wheresql + LabelXh);
            strSql.Append(StringTable.GetString(2394270) + whereP + StringTable.GetString(2394470));
            // As in the sale detail report, the second result set is returned.
            return DbHelperSQL.getDataBase(DbName).Query(strSql.ToString()).Tables[1];
        }
        public override System.Data.DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            // Whatever the arguments are, the method returns a new DataTable with no columns or
            // rows.
            DataTable dt = new DataTable();
            return dt;
        }
    }
}
