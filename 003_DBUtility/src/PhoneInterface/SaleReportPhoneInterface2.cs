/*
 * Answers phone-client report and bill queries against the database named by DbName, as one part
 * of a class that overrides BasePhoneInterface. Most overrides throw at once. The rest build SQL
 * text by chaining StringTable fragments around caller values, pass each value through EscapeSql,
 * run the text with DbHelperSQL.getDataBase(DbName).Query, and return one table of the result. The
 * two bool checks reduce that table to a single numeric cell. GetListTrack is the one method that
 * reads shared state: it must call Fuchsia.Load first, because the PNum and KNum values that Load
 * fills in decide how its query is shaped.
 */
using System;
using System.Text;
using System.Web;
using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// Throws a plain Exception on every call without touching the database, so callers get an
        /// exception instead of a table.
        /// </summary>
        public override DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            throw new Exception("此功能暂不支持");
        }

        public override DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment)
        {
            throw new Exception("此功能暂不支持");
        }

        public override DataTable GetProductionBillDetail(string DbName, string LoginID, string BillId)
        {
            throw new Exception("此功能暂不支持");
        }

        /// <summary>
        /// CargoID and KTypeID_ are the only caller values in the query. A null for either throws
        /// NullReferenceException at ToString before any query runs.
        /// </summary>
        public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            DataTable dt = new DataTable();
            StringBuilder sbSelect = new StringBuilder();

            // Append returns the same builder, so every sbSelectN refers to sbSelect itself. The
            // SQL is simply the fragments in the order these lines run, and reordering the lines
            // reorders the statement.
            StringBuilder sbSelect2 = sbSelect.Append(StringTable.GetString(2719413));
            StringBuilder sbSelect3 = sbSelect.Append(StringTable.GetString(2719719));
            StringBuilder sbSelect4 = sbSelect.Append(StringTable.GetString(2719993));
            StringBuilder sbSelect5 = sbSelect.Append(StringTable.GetString(2720213));
            StringBuilder sbSelect6 = sbSelect.Append(StringTable.GetString(2720503));
            StringBuilder sbSelect7 = sbSelect.Append(StringTable.GetString(2720729));
            StringBuilder sbSelect8 = sbSelect.Append(StringTable.GetString(2721039));
            StringBuilder sbSelect9 = sbSelect.Append(StringTable.GetString(2721277));
            StringBuilder sbSelect10 = sbSelect.Append(StringTable.GetString(2721581));
            StringBuilder sbSelect11 = sbSelect.Append(StringTable.GetString(2721911));
            StringBuilder sbSelect12 = sbSelect.Append(StringTable.GetString(2722285));
            // Each caller value is escaped and then placed between two fragments, so the
            // surrounding fragments supply any quoting the value needs.
            StringBuilder sbSelect13 = sbSelect.Append(StringTable.GetString(2722523) + EscapeSql(CargoID.ToString()) + StringTable.GetString(1324400));
            StringBuilder sbSelect14 = sbSelect.Append(StringTable.GetString(2722701) + EscapeSql(KTypeID_.ToString()) + StringTable.GetString(1933745));
            StringBuilder sbSelect15 = sbSelect.Append(StringTable.GetString(2722750));

            // Query returns a DataSet, and only the table at the index that IntConstants.GetIndex
            // yields is returned. Any other tables in the result are dropped.
            return DbHelperSQL.getDataBase(DbName).Query(sbSelect.ToString()).Tables[IntConstants.GetIndex(255540)];
        }

        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            // Load writes PNum through ENum by ref. It has to run before the PNum and KNum
            // comparisons below, or those comparisons would read stale or default values.
            Fuchsia.Load(this, DbName, LoginId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder sbSelect = new StringBuilder();
            string tempfrom = "";
            string tempfrom1 = "";
            string tempWhere = "";

            // A filter adds its condition only when it is non-blank after Trim, so "  " counts as
            // absent. When all three are blank, tempWhere stays "" and the query has no extra
            // conditions. A null filter throws NullReferenceException.
            if (KTypeid.ToString().Trim() != "")
            {
                // Conditions are joined back to back with no separator added in code, so any
                // joining words must come from the fragments themselves.
                tempWhere = tempWhere + StringTable.GetString(2662592) + EscapeSql(KTypeid) + StringTable.GetString(472134);
            }
            if (PTypeid.ToString().Trim() != "")
            {
                tempWhere = tempWhere + StringTable.GetString(2662635) + EscapeSql(PTypeid) + StringTable.GetString(1324400);
            }
            if (JobNumber.ToString().Trim() != "")
            {
                tempWhere = tempWhere + StringTable.GetString(2662690) + EscapeSql(JobNumber) + StringTable.GetString(1408475);
            }

            // When LoginId equals this one string-table value, both from-clauses are fixed
            // fragments and PNum and KNum are ignored.
            if (LoginId == StringTable.GetString(28256))
            {
                tempfrom = StringTable.GetString(2662741);
                tempfrom1 = StringTable.GetString(2662798);
            }
            else
            {
                // For other logins, tempfrom and tempfrom1 are chosen independently. For example,
                // if PNum matches and KNum does not, tempfrom is the fixed fragment and tempfrom1
                // is built around the escaped LoginId.
                if (PNum == StringTable.GetString(12982))
                {
                    tempfrom = StringTable.GetString(2662813);
                }
                else
                {
                    tempfrom = StringTable.GetString(2662868) + EscapeSql(LoginId) + StringTable.GetString(3626);
                }
                if (KNum == StringTable.GetString(12982))
                {
                    tempfrom1 = StringTable.GetString(2662798);
                }
                else
                {
                    tempfrom1 = StringTable.GetString(2663068) + EscapeSql(LoginId) + StringTable.GetString(4546);
                }
            }

            StringBuilder sbSelect2 = sbSelect.Append(StringTable.GetString(2663216));
            StringBuilder sbSelect3 = sbSelect.Append(StringTable.GetString(2663630));
            StringBuilder sbSelect4 = sbSelect.Append(StringTable.GetString(2664004));
            StringBuilder sbSelect5 = sbSelect.Append(StringTable.GetString(2664228));
            StringBuilder sbSelect6 = sbSelect.Append(StringTable.GetString(2664504));
            StringBuilder sbSelect7 = sbSelect.Append(StringTable.GetString(2664722));
            StringBuilder sbSelect8 = sbSelect.Append(StringTable.GetString(2665116));
            StringBuilder sbSelect9 = sbSelect.Append(StringTable.GetString(2665304));
            StringBuilder sbSelect10 = sbSelect.Append(StringTable.GetString(2665538));
            StringBuilder sbSelect11 = sbSelect.Append(StringTable.GetString(2665585));
            StringBuilder sbSelect12 = sbSelect.Append(StringTable.GetString(2665827));
            StringBuilder sbSelect13 = sbSelect.Append(StringTable.GetString(2666089));
            StringBuilder sbSelect14 = sbSelect.Append(StringTable.GetString(2666305));
            StringBuilder sbSelect15 = sbSelect.Append(StringTable.GetString(2666519));
            StringBuilder sbSelect16 = sbSelect.Append(StringTable.GetString(2666745));
            StringBuilder sbSelect17 = sbSelect.Append(StringTable.GetString(2667021));
            StringBuilder sbSelect18 = sbSelect.Append(StringTable.GetString(2667259));
            // tempfrom1 is spliced in here, well before tempfrom and tempWhere. Changing this
            // position changes which part of the statement it restricts.
            StringBuilder sbSelect19 = sbSelect.Append(StringTable.GetString(2667352) + tempfrom1 + StringTable.GetString(2667469));
            StringBuilder sbSelect20 = sbSelect.Append(StringTable.GetString(2723122));
            StringBuilder sbSelect21 = sbSelect.Append(StringTable.GetString(2667579) + tempfrom);
            // The filter conditions from tempWhere follow this fragment directly.
            StringBuilder sbSelect22 = sbSelect.Append(StringTable.GetString(2667612) + tempWhere);
            StringBuilder sbSelect23 = sbSelect.Append(StringTable.GetString(2667697));
            StringBuilder sbSelect24 = sbSelect.Append(StringTable.GetString(2667822));
            StringBuilder sbSelect25 = sbSelect.Append(StringTable.GetString(2668164));
            StringBuilder sbSelect26 = sbSelect.Append(StringTable.GetString(2668326));
            StringBuilder sbSelect27 = sbSelect.Append(StringTable.GetString(2668389));
            StringBuilder sbSelect28 = sbSelect.Append(StringTable.GetString(2668446));
            StringBuilder sbSelect29 = sbSelect.Append(StringTable.GetString(2668503));
            StringBuilder sbSelect30 = sbSelect.Append(StringTable.GetString(2668622));
            StringBuilder sbSelect31 = sbSelect.Append(StringTable.GetString(2668772));

            return DbHelperSQL.getDataBase(DbName).Query(sbSelect.ToString()).Tables[IntConstants.GetIndex(255544)];
        }

        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            throw new Exception("此功能暂不支持");
        }

        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            throw new Exception("此功能暂不支持");
        }

        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            throw new Exception("此功能暂不支持");
        }

        public override DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            throw new Exception("此功能暂不支持");
        }

        public override bool ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            throw new Exception("此功能暂不支持");
        }

        public override bool IfEXistsBillcode(string DbName, string billnumberid, string billtypeid)
        {
            throw new Exception("此功能暂不支持");
        }

        /// <summary>
        /// Starts result from one constant-derived bool. It replaces that with a second
        /// constant-derived bool only when the table has more rows than a threshold and the first
        /// row's chosen cell, parsed as an int, exceeds another threshold.
        /// </summary>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sbSelect = new StringBuilder();
            // Only the two billtypeid values compared here add query text containing the escaped
            // vchcode.
            if (billtypeid == StringTable.GetString(2338) || billtypeid == StringTable.GetString(2341))
            {
                StringBuilder sbSelect2 = sbSelect.Append(StringTable.GetString(2723167) + EscapeSql(vchcode) + StringTable.GetString(151464));
            }
            bool result = IntConstants.GetIndex(255548) != 0;
            DataTable table = DbHelperSQL.getDataBase(DbName).Query(sbSelect.ToString()).Tables[IntConstants.GetIndex(255552)];
            if (table.Rows.Count > IntConstants.GetIndex(255556))
            {
                // int.Parse runs on the cell's ToString(). A DBNull cell gives "", and any
                // non-integer text throws FormatException instead of returning a bool.
                if (int.Parse(table.Rows[IntConstants.GetIndex(255560)][IntConstants.GetIndex(255564)].ToString()) > IntConstants.GetIndex(255568))
                {
                    result = IntConstants.GetIndex(255572) != 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the same steps as ifoverExists, with a different query fragment and a different
        /// set of IntConstants indexes for the start value, the thresholds and the replacement
        /// value.
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sbSelect = new StringBuilder();
            if (billtypeid == StringTable.GetString(2338) || billtypeid == StringTable.GetString(2341))
            {
                StringBuilder sbSelect2 = sbSelect.Append(StringTable.GetString(2723327) + EscapeSql(vchcode) + StringTable.GetString(3626));
            }
            bool result = IntConstants.GetIndex(255576) != 0;
            DataTable table = DbHelperSQL.getDataBase(DbName).Query(sbSelect.ToString()).Tables[IntConstants.GetIndex(255580)];
            if (table.Rows.Count > IntConstants.GetIndex(255584))
            {
                // The same int.Parse rule applies here: the cell must hold integer text, or the
                // call throws.
                if (int.Parse(table.Rows[IntConstants.GetIndex(255588)][IntConstants.GetIndex(255592)].ToString()) > IntConstants.GetIndex(255596))
                {
                    result = IntConstants.GetIndex(255600) != 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s. Null is returned as null, and concatenating a null into the
        /// query adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
