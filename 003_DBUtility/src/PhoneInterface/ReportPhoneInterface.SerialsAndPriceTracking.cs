/*
 * Builds SQL text for three report lookups and runs each against the database named by DbName,
 * returning the rows as a DataTable. Fixed SQL pieces come from StringTable, and array sizes and
 * slot positions come from IntConstants. Caller values go through SqlText before they are spliced
 * between those pieces. No method depends on another, and none keeps state between calls.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// ReportPhoneInterface
    /// </summary>
    partial class ReportPhoneInterface : DBUtility.PhoneInterface.BasePhoneInterface
    {
        #region 可用序列号GetSerial
        /// <summary>
        /// 可用序列号GetSerial
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // The query alternates fixed text with escaped values: the serial and KtypeId each sit
            // between two table strings, and string.Concat joins the slots in index order.
            string[] parameter = new string[IntConstants.GetIndex(155484)];
            parameter[IntConstants.GetIndex(155488)] = StringTable.GetString(1564746);
            parameter[IntConstants.GetIndex(155492)] = SqlText(Serial);
            parameter[IntConstants.GetIndex(155496)] = StringTable.GetString(1564934);
            parameter[IntConstants.GetIndex(155500)] = SqlText(KtypeId);
            parameter[IntConstants.GetIndex(155504)] = StringTable.GetString(150335);
            string sql = string.Concat(parameter);
            DataTable dt = new DataTable();

            // The empty DataTable is passed to QueryDataTable along with the SQL, and that call's
            // result is what the method returns.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sql), dt);
        }
        #endregion

        #region 最新报价跟踪 GetPriceTrackOnLine
        /// <summary>
        /// 最新报价跟踪 GetPriceTrackOnLine 
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder strsql = new StringBuilder();
            DataTable dt = new DataTable();

            // page holds the optional filter text. It stays empty when neither PTypeID nor BTypeID
            // has content after trimming, so the statement then carries no condition from them.
            string page = "";
            if (SingletonHolder116.ToText(PTypeID.Trim()) != "")
            {
                try
                {
                    string id = PTypeID;
                    // PTypeID is split on a single separator character, and the piece count
                    // chooses which of two filter forms wraps the escaped id.
                    char[] separators = new char[IntConstants.GetIndex(155508)];
                    separators[IntConstants.GetIndex(155512)] = (char)IntConstants.GetIndex(155516);
                    if (id.Split(separators).Length == IntConstants.GetIndex(155520))
                    {
                        page = string.Concat(StringTable.GetString(1564963), SqlText(PTypeID), StringTable.GetString(3626));
                    }
                    else
                    {
                        page = string.Concat(StringTable.GetString(1565000), SqlText(PTypeID), StringTable.GetString(192957));
                    }
                }
                catch
                {
                    // If splitting throws, the first filter form is used, the same one chosen when
                    // the piece count matches.
                    page = string.Concat(StringTable.GetString(1564963), SqlText(PTypeID), StringTable.GetString(3626));
                }
            }
            if (SingletonHolder116.ToText(BTypeID.Trim()) != "")
            {
                // The BTypeID condition is appended after any PTypeID condition, so both filters
                // can apply together.
                page = string.Concat(page, StringTable.GetString(1565039), SqlText(BTypeID), StringTable.GetString(3626));
            }
            strsql.Append(StringTable.GetString(1565074));
            // The same page fragment is inserted at three points in the statement, so changing its
            // form changes every one of those parts at once.
            strsql.Append(StringConcatenator3.Concat(StringTable.GetString(1565596), page));
            strsql.Append(StringTable.GetString(1565742));
            strsql.Append(StringTable.GetString(1565787));
            strsql.Append(StringTable.GetString(1565810));
            strsql.Append(StringConcatenator3.Concat(StringTable.GetString(1566348), page));
            strsql.Append(StringTable.GetString(1566490));
            strsql.Append(StringTable.GetString(1566535));
            strsql.Append(StringTable.GetString(1566562));
            strsql.Append(StringConcatenator3.Concat(StringTable.GetString(1566348), page));
            strsql.Append(StringTable.GetString(1567100));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strsql), dt);
        }
        #endregion

        #region GetBillDateorPerson
        /// <summary>
        /// GetBillDate or Person
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="STypeID_">供应商</param>
        /// <param name="billtypeid">billtypeid</param>
        /// <param name="Etypeid">Etypeid</param>
        /// <param name="Billid">Billid</param>
        /// <returns></returns>
        public override DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            // Every branch replaces billtypeid with a StringTable value, so the caller's text is
            // only compared and never spliced in. Two codes map to other codes, and those two
            // targets map to a third value. Four codes map to themselves, and anything else takes
            // a default.
            if (billtypeid == StringTable.GetString(2215))
            {
                billtypeid = StringTable.GetString(615);
            }
            else if (billtypeid == StringTable.GetString(2222))
            {
                billtypeid = StringTable.GetString(639);
            }
            else if ((billtypeid == StringTable.GetString(615)) ||
                     (billtypeid == StringTable.GetString(639)))
            {
                billtypeid = StringTable.GetString(39499);
            }
            else if (billtypeid == StringTable.GetString(889))
            {
                billtypeid = StringTable.GetString(889);
            }
            else if (billtypeid == StringTable.GetString(921))
            {
                billtypeid = StringTable.GetString(921);
            }
            else if (billtypeid == StringTable.GetString(941))
            {
                billtypeid = StringTable.GetString(941);
            }
            else if (billtypeid == StringTable.GetString(985))
            {
                billtypeid = StringTable.GetString(985);
            }
            else
            {
                billtypeid = StringTable.GetString(14008);
            }
            string[] parameter = new string[IntConstants.GetIndex(155524)];
            parameter[IntConstants.GetIndex(155528)] = StringTable.GetString(1567145);
            // Only Etypeid is escaped here. billtypeid goes in twice unchanged because it already
            // holds one of the table strings chosen above.
            parameter[IntConstants.GetIndex(155532)] = SqlText(Etypeid);
            parameter[IntConstants.GetIndex(155536)] = StringTable.GetString(1567533);
            parameter[IntConstants.GetIndex(155540)] = billtypeid;
            parameter[IntConstants.GetIndex(155544)] = StringTable.GetString(1567564);
            parameter[IntConstants.GetIndex(155548)] = billtypeid;
            parameter[IntConstants.GetIndex(155552)] = StringTable.GetString(3626);
            string sql = string.Concat(parameter);

            // Query returns a set of tables, and only the one at the IntConstants position is
            // given back to the caller.
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(155556)];
        }
        #endregion

        /// <summary>
        /// Doubles every single quote, the form SQL string literals use for a quote character, so
        /// a'b becomes a''b. A null value is returned as null, and string.Concat then treats it as
        /// empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
