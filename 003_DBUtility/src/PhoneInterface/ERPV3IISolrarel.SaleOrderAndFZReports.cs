/*
 * Builds SQL query text by joining fixed StringTable fragments with caller values, and runs it
 * through DbHelperSQL against the database named by DbName, returning one table of the result.
 * Before a caller value is embedded, EscapeSqlText doubles its single quotes. JsonGetWeifang runs
 * a check query over a name and a date range, then picks one of three follow-up queries from what
 * that check returns. GetPtypeList runs three setting queries to set flags, builds a filter
 * fragment from the parent, code, name, spec and type arguments, and uses the flags to choose
 * between two final queries.
 */
using Support;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {

        #region 接口===R1

        /// <summary>
        /// Runs the check query first. Its row count and first cell decide which of three query
        /// texts the returned table comes from.
        /// </summary>
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            string jsonsql = string.Empty;
            // Each value is escaped once here and reused in every slot below. A null argument
            // stays null, and string.Concat writes it as empty text.
            string safeEname = EscapeSqlText(ename);
            string safeBdate = EscapeSqlText(bdate);
            string safeEdate = EscapeSqlText(edate);

            // The array size and every slot position come from IntConstants.GetIndex.
            // string.Concat joins the slots in index order, so each slot's index decides where its
            // value lands, not the order of these lines. A slot left unassigned adds nothing.
            string[] ParaArr = new string[IntConstants.GetIndex(202488)];
            ParaArr[IntConstants.GetIndex(202492)] = StringTable.GetString(1459468);
            ParaArr[IntConstants.GetIndex(202496)] = safeEdate;
            ParaArr[IntConstants.GetIndex(202500)] = StringTable.GetString(1459608);
            ParaArr[IntConstants.GetIndex(202504)] = safeBdate;
            ParaArr[IntConstants.GetIndex(202508)] = StringTable.GetString(1459671);
            ParaArr[IntConstants.GetIndex(202512)] = safeEname;
            ParaArr[IntConstants.GetIndex(202516)] = StringTable.GetString(1459712);
            string checksql = string.Concat(ParaArr);

            // Each query gets a fresh DbHelperSQL.getDataBase lookup by DbName. The table to read
            // is chosen by an IntConstants index.
            DataTable odt = DbHelperSQL.getDataBase(DbName).Query(checksql).Tables[IntConstants.GetIndex(202520)];
            // If the check query returns no more rows than this threshold, control goes to the
            // outer else branch.
            if (odt.Rows.Count > IntConstants.GetIndex(202524))
            {
                // A DBNull cell also gives "" from ToString, so a null value takes the shorter
                // query in the inner else branch just like an empty string does.
                if (odt.Rows[IntConstants.GetIndex(202528)][IntConstants.GetIndex(202532)].ToString() != "")
                {
                    // The longer query embeds the escaped name, end date and begin date several
                    // times each, in the positions set by the indexes.
                    string[] ParaValue = new string[IntConstants.GetIndex(202536)];
                    ParaValue[IntConstants.GetIndex(202540)] = StringTable.GetString(1480506);
                    ParaValue[IntConstants.GetIndex(202544)] = safeEname;
                    ParaValue[IntConstants.GetIndex(202548)] = StringTable.GetString(1481282);
                    ParaValue[IntConstants.GetIndex(202552)] = safeEdate;
                    ParaValue[IntConstants.GetIndex(202556)] = StringTable.GetString(1481321);
                    ParaValue[IntConstants.GetIndex(202560)] = safeBdate;
                    ParaValue[IntConstants.GetIndex(202564)] = StringTable.GetString(1481362);
                    ParaValue[IntConstants.GetIndex(202568)] = safeEdate;
                    ParaValue[IntConstants.GetIndex(202572)] = StringTable.GetString(1459608);
                    ParaValue[IntConstants.GetIndex(202576)] = safeBdate;
                    ParaValue[IntConstants.GetIndex(202580)] = StringTable.GetString(1481558);
                    ParaValue[IntConstants.GetIndex(202584)] = safeEname;
                    ParaValue[IntConstants.GetIndex(202588)] = StringTable.GetString(2024274);
                    ParaValue[IntConstants.GetIndex(202592)] = safeEdate;
                    ParaValue[IntConstants.GetIndex(202596)] = StringTable.GetString(1462393);
                    ParaValue[IntConstants.GetIndex(202600)] = safeBdate;
                    ParaValue[IntConstants.GetIndex(202604)] = StringTable.GetString(1482711);
                    jsonsql = string.Concat(ParaValue);
                }
                else
                {
                    // Same leading fragments and values as the outer else branch. The two differ
                    // only in their closing StringTable fragment, so a present-but-empty check
                    // result and a missing one produce different queries.
                    string[] ParaValue = new string[IntConstants.GetIndex(202608)];
                    ParaValue[IntConstants.GetIndex(202612)] = StringTable.GetString(1483023);
                    ParaValue[IntConstants.GetIndex(202616)] = safeEname;
                    ParaValue[IntConstants.GetIndex(202620)] = StringTable.GetString(1481282);
                    ParaValue[IntConstants.GetIndex(202624)] = safeEdate;
                    ParaValue[IntConstants.GetIndex(202628)] = StringTable.GetString(1481321);
                    ParaValue[IntConstants.GetIndex(202632)] = safeBdate;
                    ParaValue[IntConstants.GetIndex(202636)] = StringTable.GetString(2025398);
                    jsonsql = string.Concat(ParaValue);
                }
            }
            else
            {
                string[] ParaValue = new string[IntConstants.GetIndex(202640)];
                ParaValue[IntConstants.GetIndex(202644)] = StringTable.GetString(1483023);
                ParaValue[IntConstants.GetIndex(202648)] = safeEname;
                ParaValue[IntConstants.GetIndex(202652)] = StringTable.GetString(1481282);
                ParaValue[IntConstants.GetIndex(202656)] = safeEdate;
                ParaValue[IntConstants.GetIndex(202660)] = StringTable.GetString(1481321);
                ParaValue[IntConstants.GetIndex(202664)] = safeBdate;
                ParaValue[IntConstants.GetIndex(202668)] = StringTable.GetString(2026522);
                jsonsql = string.Concat(ParaValue);
            }
            // Every path above assigns jsonsql, so a query always runs here. Its selected table is
            // returned without any further processing.
            return DbHelperSQL.getDataBase(DbName).Query(jsonsql).Tables[IntConstants.GetIndex(202672)];
        }
        #endregion

        #region 以下是读取POS系统的报表
        public override DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw Ash.Create();
        }

        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID,
                 int j, ref DataTable kdt, ref DataTable dts)
        {
            throw Ash.Create();
        }

        public override DataTable GetFZVipCardConsumptionDetail(string DbName, string LoginID, string BillType, string BillID)
        {
            throw Ash.Create();
        }

        /// <summary>
        /// Reads three settings into flags, then builds a filter and returns the table of one of
        /// two final queries. Every flag holds either the value of StringTable key 12982 or that of
        /// key 39499, or else stays empty.
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            // SerialNoID and PColor stay empty if their query yields null or no rows. PScale is
            // always assigned one of the two flag values.
            string SerialNoID = "";
            string PScale = "";
            string PColor = "";
            string safeLoginid = EscapeSqlText(loginid);

            // This first settings query embeds no caller input. Only the named column of the
            // selected row is compared.
            string Sql = StringTable.GetString(1486049);
            DataTable dts = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(202676)];
            if (dts != null)
            {
                if (dts.Rows.Count != 0)
                {
                    if (dts.Rows[IntConstants.GetIndex(202680)][StringTable.GetString(354677)].ToString() == StringTable.GetString(354698))
                    {
                        SerialNoID = StringTable.GetString(12982);
                    }
                    else
                    {
                        SerialNoID = StringTable.GetString(39499);
                    }
                }
            }

            // PScale depends only on whether any row comes back for this login, not on what the
            // row contains.
            Sql = string.Concat(StringTable.GetString(1486164), safeLoginid, StringTable.GetString(1486255));
            dts = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(202684)];
            if (dts != null && dts.Rows.Count != 0)
            {
                PScale = StringTable.GetString(12982);
            }
            else
            {
                PScale = StringTable.GetString(39499);
            }

            // PColor copies the 12982 value only when the named column already equals that same
            // value.
            Sql = string.Concat(StringTable.GetString(1486332), safeLoginid, StringTable.GetString(16124));
            dts = DbHelperSQL.getDataBase(DBName).Query(Sql).Tables[IntConstants.GetIndex(202688)];
            if (dts != null)
            {
                if (dts.Rows.Count != 0)
                {
                    if (dts.Rows[IntConstants.GetIndex(202692)][StringTable.GetString(1486419)].ToString() == StringTable.GetString(12982))
                    {
                        PColor = StringTable.GetString(12982);
                    }
                    else
                    {
                        PColor = StringTable.GetString(39499);
                    }
                }
            }

            string sql = "";
            // sbrand starts as the base fragment. The two filter steps below either append to it
            // or reset it.
            string sbrand = StringTable.GetString(272482);

            //过滤店铺类别
            if (!string.IsNullOrEmpty(Parid))
            {
                // The parent value is embedded twice in this filter.
                string safeParid = EscapeSqlText(Parid);
                string[] typeParts = new string[IntConstants.GetIndex(202696)];
                typeParts[IntConstants.GetIndex(202700)] = sbrand;
                typeParts[IntConstants.GetIndex(202704)] = StringTable.GetString(1486434);
                typeParts[IntConstants.GetIndex(202708)] = safeParid;
                typeParts[IntConstants.GetIndex(202712)] = StringTable.GetString(1486467);
                typeParts[IntConstants.GetIndex(202716)] = safeParid;
                typeParts[IntConstants.GetIndex(202720)] = StringTable.GetString(1486500);
                sbrand = string.Concat(typeParts);
                // A Parid equal to the StringTable value under key 1486543 throws away the filter
                // just built and restores the base fragment.
                if (Parid == StringTable.GetString(1486543))
                {
                    sbrand = StringTable.GetString(272482);
                }
            }
            //输入代码过滤
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                // Trim is called on UserCode, so it must not be null. Non-blank text resets sbrand
                // to the base fragment, which drops any parent filter. The test uses the trimmed
                // text, but the untrimmed value is what gets escaped and embedded. FullName, Stand
                // and Type are embedded too, and null ones become empty.
                sbrand = StringTable.GetString(272482);
                string[] codeParts = new string[IntConstants.GetIndex(202724)];
                codeParts[IntConstants.GetIndex(202728)] = sbrand;
                codeParts[IntConstants.GetIndex(202732)] = StringTable.GetString(2027658);
                codeParts[IntConstants.GetIndex(202736)] = EscapeSqlText(UserCode);
                codeParts[IntConstants.GetIndex(202740)] = StringTable.GetString(1486597);
                codeParts[IntConstants.GetIndex(202744)] = EscapeSqlText(FullName);
                codeParts[IntConstants.GetIndex(202748)] = StringTable.GetString(1486646);
                codeParts[IntConstants.GetIndex(202752)] = EscapeSqlText(Stand);
                codeParts[IntConstants.GetIndex(202756)] = StringTable.GetString(1486695);
                codeParts[IntConstants.GetIndex(202760)] = EscapeSqlText(Type);
                codeParts[IntConstants.GetIndex(202764)] = StringTable.GetString(1228787);
                sbrand = string.Concat(codeParts);
            }

            // The login-specific query runs only when the serial flag equals the 12982 value and
            // neither the color flag nor the scale flag does. For example: serial column matched,
            // color query returned no rows (flag empty), and scale query returned no rows (flag
            // 39499). That case takes this branch.
            if ((SerialNoID == StringTable.GetString(12982))
                && (PColor != StringTable.GetString(12982))
                && !(PScale == StringTable.GetString(12982)))
            {
                string[] userParts = new string[IntConstants.GetIndex(202768)];
                userParts[IntConstants.GetIndex(202772)] = StringTable.GetString(1486984);
                userParts[IntConstants.GetIndex(202776)] = sbrand;
                userParts[IntConstants.GetIndex(202780)] = StringTable.GetString(1487320);
                userParts[IntConstants.GetIndex(202784)] = safeLoginid;
                userParts[IntConstants.GetIndex(202788)] = StringTable.GetString(1487353);
                sql = string.Concat(userParts);
            }
            else
            {
                // Otherwise sbrand is wrapped by two fixed fragments and no login value is used.
                sql = string.Concat(StringTable.GetString(1486736), sbrand, StringTable.GetString(5350));
            }

            return DbHelperSQL.getDataBase(DBName).Query(sql).Tables[IntConstants.GetIndex(202792)];
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. Other characters pass through unchanged, and null returns null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
