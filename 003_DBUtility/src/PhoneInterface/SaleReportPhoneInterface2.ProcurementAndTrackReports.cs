/*
 * Runs phone-interface report queries against the database named by DbName. The procurement
 * summary and stock warning reports build SQL text from StringTable fragments and the caller's
 * values, the unapproved-bill list calls a stored procedure with parameters, and the price-trend
 * report throws. GetProcurementDetailStat first passes the shared PNum, BNum, KNum, ANum, SNum and
 * ENum fields by ref to getUserPower, and its permission branches then read them, so that call
 * must come first. Each query method gives SqlHelper a new DataTable and the connection string for
 * DbName, and returns what SqlHelper returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class SaleReportPhoneInterface2 : BasePhoneInterface
	{
        /// <summary>
		/// 获取采购汇总数据
		/// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate,
            string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
			//业务权限
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Empty table that SqlHelper.Query receives as the target for the result rows.
            DataTable _tempTable = new DataTable();

            StringBuilder sb = new StringBuilder();

            #region 汇总方式
            // GroupByUnit stays empty when SortID is null or matches none of the keys below, and
            // the final SQL then ends without a grouping fragment.
            string GroupByUnit = "";
            if (SortID != null)
            {
                // SortID is trimmed before each comparison, so " 0 " also matches. Only the
                // literal "0" is a fixed key; the others come from StringTable, and the first
                // match wins.
                if (SortID.Trim().Equals("0"))
                {
                    GroupByUnit = StringTable.GetString(1256633);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14008)))
                {
                    GroupByUnit = StringTable.GetString(1416827);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14197)))
                {
                    GroupByUnit = StringTable.GetString(1256803);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(889)))
                {
                    GroupByUnit = StringTable.GetString(1256894);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(1217111)))
                {
                    GroupByUnit = StringTable.GetString(1256983);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(677)))
                {
                    GroupByUnit = StringTable.GetString(1257074);
                }
            }
            #endregion

            #region 权限判定
            // StrWhere, StrBWhere, StrNumWhere and StrBNumWhere are assigned on every branch
            // below. StrEWhere and StrENWhere start empty and only get text from the ENum check.
            string StrWhere, StrBWhere;
            string StrEWhere = "";
            string StrENWhere = "";
            string StrNumWhere, StrBNumWhere;
            string StrSWhere = string.Empty;
            // When UserId equals this StringTable value, the PNum, BNum and ENum checks are
            // skipped. The same fragments as the "0" branches are used, and StrBNumWhere and both
            // ENum filters stay empty.
            if (UserId == StringTable.GetString(28256))
            {
                StrWhere = StringTable.GetString(1319711);
                StrNumWhere = StringTable.GetString(1319730);
                StrSWhere = StringTable.GetString(1319769);
                StrBWhere = StringTable.GetString(195092);
                StrBNumWhere = "";
            }
            else
            {
                // PNum "0" selects fragments that do not contain the user id; any other value,
                // including null, splices UserId into StrWhere.
                if (PNum == "0")
                {
                    StrWhere = StringTable.GetString(1319711);
                    StrNumWhere = StringTable.GetString(1319730);
                    StrSWhere = StringTable.GetString(1319769);
                }
                else
                {
                    StrWhere = StringTable.GetString(1284801) + UserId + StringTable.GetString(75);
                    StrNumWhere = StringTable.GetString(1319806);
                    StrSWhere = StringTable.GetString(1319847);
                }

                // BNum follows the same rule: "0" uses the fixed fragment and leaves StrBNumWhere
                // empty, while any other value embeds UserId and adds an extra fragment.
                if (BNum == "0")
                {
                    StrBWhere = StringTable.GetString(195092);
                    StrBNumWhere = "";
                }
                else
                {
                    StrBWhere = StringTable.GetString(1319884) + UserId + StringTable.GetString(3626);
                    StrBNumWhere = StringTable.GetString(1957212);
                }

                // Only a non-"0" ENum fills the pair. StrENWhere is appended after one fragment
                // and StrEWhere after a later one, so both must be set or both left empty for the
                // two positions to line up.
                if (ENum != "0")
                {
                    StrENWhere = StringTable.GetString(2797665);
                    StrEWhere = StringTable.GetString(2797776) + UserId + StringTable.GetString(3626);
                }
            }
            #endregion

            // The fragments are appended in a fixed order, and the permission strings are placed
            // between specific fragments. Reordering these lines changes where each filter lands
            // in the statement.
            sb.Append(StringTable.GetString(2797813));
            sb.Append(StringTable.GetString(2752625));
            sb.Append(StringTable.GetString(2752779) + StrWhere);
            sb.Append(StringTable.GetString(2752896));
            sb.Append(StringTable.GetString(2753254));
            sb.Append(StringTable.GetString(1417656));
            sb.Append(StringTable.GetString(2753442));
            sb.Append(StringTable.GetString(2798129));
            sb.Append(StringTable.GetString(2754154) + StrENWhere);
            sb.Append(StringTable.GetString(2798479));
            sb.Append(StringTable.GetString(2754476) + StrEWhere);
            sb.Append(StringTable.GetString(2754597));
            // BeginDate and EndDate are inserted as text exactly as received, with no parsing or
            // format check here.
            sb.Append(StringTable.GetString(1324228) + BeginDate + StringTable.GetString(1324267) + EndDate + StringTable.GetString(3626));
            // The product and unit ids and, on the next line, the storage and employee ids are
            // spliced between fixed fragments as given.
            sb.Append(StringTable.GetString(1324306) + PTypeID_ + StringTable.GetString(1324347) + BTypeID_ + StringTable.GetString(1324400));
            sb.Append(StringTable.GetString(2754779) + KTypeID_ + StringTable.GetString(2754822) + ETypeID + StringTable.GetString(1324400));
            sb.Append(StringTable.GetString(1324531) + StrNumWhere + StrBWhere);
            // StrSWhere, StrBNumWhere and GroupByUnit are appended last. When SortID matched
            // nothing, the statement ends after the fixed fragment with no grouping fragment.
            sb.Append(StringTable.GetString(389705) + StrSWhere + StrBNumWhere + StringTable.GetString(195092) + GroupByUnit);

            return SqlHelper.Query(DbHelperSQL.GetConnectionString(DbName), sb.ToString(), _tempTable);
        }
        /// <summary>
        /// 未审核单据查询
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID,
    string Comment, string AudState)

        {
            // A null BillTypeID concatenates as empty. If both it and EditionName are blank after
            // trimming, a null BillTypeID becomes "" before the comparisons below.
            if ((BillTypeID + EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                    BillTypeID = "";
            }
            // These are independent ifs rather than an else-if chain. Each test sees the value
            // left by the previous one, so the later checks compare against the possibly replaced
            // value.
            if (BillTypeID == StringTable.GetString(805))
            {
                BillTypeID = StringTable.GetString(2255);
            }
            if (BillTypeID == StringTable.GetString(2341))
            {
                BillTypeID = StringTable.GetString(2222);
            }
            if (BillTypeID == StringTable.GetString(921))
            {
                BillTypeID = StringTable.GetString(921);
            }
            if (BillTypeID == StringTable.GetString(665))
            {
                BillTypeID = StringTable.GetString(665);
            }
            if (BillTypeID == StringTable.GetString(2338))
            {
                BillTypeID = StringTable.GetString(2215);
            }
            if (BillTypeID == StringTable.GetString(2590))
            {
                BillTypeID = StringTable.GetString(2262);
            }
            if (BillTypeID == StringTable.GetString(1243598))
            {
                BillTypeID = StringTable.GetString(2269);
            }
            // The names must match the stored procedure's parameter names. Values are passed as
            // received, with BillTypeID already remapped above.
            IDataParameter[] _param = new IDataParameter[8];
            _param[0] = new SqlParameter("@OperatorId", OperatorId);
            _param[1] = new SqlParameter("@StartDate", StartDate);
            _param[2] = new SqlParameter("@EndDate", EndDate);
            _param[3] = new SqlParameter("@BillCode", BillCode);
            _param[4] = new SqlParameter("@BillTypeID", BillTypeID);
            _param[5] = new SqlParameter("@STypeID_", STypeID_);
            _param[6] = new SqlParameter("@Comment", Comment);
            _param[7] = new SqlParameter("@AudState", AudState);

            DataTable _tempTable = new DataTable();
            // The lowercase query overload takes the procedure name and the parameter array
            // instead of SQL text.
            return SqlHelper.query(DbHelperSQL.GetConnectionString(DbName), "GOOD_sel_WXSSendTable", _param, _tempTable);
        }
        /// <summary>
        /// 商品价格走势表
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            // Always throws, so callers of this report get an exception instead of a table.
            throw new Exception("接口不支持该功能");
		}
        /// <summary>
        /// 库存预警表
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable _tempTable = new DataTable();

            // Optional filter text that stays empty when both ids are blank, so the query then
            // runs unfiltered on those ids.
            string StrProjectIdWhere = "";
            StringBuilder sb = new StringBuilder();

            #region 权限判定

            // A blank or whitespace-only id adds no filter. For example, if only KTypeid is
            // non-blank, only the second fragment pair is appended.
            if (Convert.ToString(PTypeid).Trim() != "")
            {
                StrProjectIdWhere = StrProjectIdWhere + StringTable.GetString(1236678) + PTypeid + StringTable.GetString(1236713);
            }

            if (Convert.ToString(KTypeid).Trim() != "")
            {
                // The storage piece is appended after the product piece, so when both ids are
                // given, both conditions appear in that order.
                StrProjectIdWhere = StrProjectIdWhere + StringTable.GetString(1236726) + KTypeid + StringTable.GetString(4546);
            }

            #endregion

            sb.Append(StringTable.GetString(2728783));
            sb.Append(StringTable.GetString(2728971));
            sb.Append(StringTable.GetString(2729163));
            sb.Append(StringTable.GetString(2729347));
            sb.Append(StringTable.GetString(2729483));
            sb.Append(StringTable.GetString(2729580));
            // The filter is attached directly after the last fragment, so StrProjectIdWhere has to
            // read as a continuation of that fragment's SQL.
            sb.Append(StringTable.GetString(3600) + StrProjectIdWhere);

            return SqlHelper.Query(DbHelperSQL.GetConnectionString(DbName), sb.ToString(), _tempTable);
        }
    }
}
