/*
 * Builds and runs one SQL query for the stock distribution report. The sort text, the type-code
 * fragments and the filter string are worked out from the arguments first. The statement is then
 * assembled from numbered StringTable segments, with those fragments spliced between them by
 * AppendTexts and JoinFive. The finished text is run against the database chosen by DbName.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        /// <summary>
        /// 库存分布表
        /// </summary>
        /// <param name="DbName">库名</param>
        /// <param name="SortID">排序</param>
        /// <param name="STypeID_">供应商类别编码</param>
        /// <param name="KTypeID_">客户类别编码</param>
        /// <param name="PTypeID_">商品类别编码</param>
        /// <param name="KNum">门店编码</param>
        /// <param name="PNum">商品编码</param>
        /// <param name="LoginID">员工编码</param>
        /// <returns></returns>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // Runs before any SQL is built. PNum, KNum and the BNum, ANum, SNum and ENum fields
            // are passed by reference, so this call can change them.
            Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // SortStr stays empty when SortID is null or matches none of the keys below, so no
            // sort text is appended at the end. Because the branches form an else-if chain, the
            // first matching key wins.
            string SortStr = "";
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
                {
                    SortStr = StringTable.GetString(1256633);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
                {
                    SortStr = StringTable.GetString(1256718);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    SortStr = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    SortStr = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    SortStr = StringTable.GetString(1256983);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(677))
                {
                    SortStr = StringTable.GetString(1257074);
                }
            }

            string sPType = "";
            string ToPType = "";
            string tKType = "";
            // PTypeID_ and KTypeID_ must not be null, because Trim is called on them directly. A
            // code equal to StringTable entry 28256 yields only the shared suffix. Any other code
            // is escaped and placed before that suffix.
            if (PTypeID_.Trim() == StringTable.GetString(28256))
            {
                ToPType = StringTable.GetString(1552352);
            }
            else
            {
                ToPType = StringConcatenator3.Concat(EscapeSql(PTypeID_), StringTable.GetString(1552352));
            }
            if (KTypeID_.Trim() == StringTable.GetString(28256))
            {
                tKType = StringTable.GetString(1552352);
            }
            else
            {
                tKType = StringConcatenator3.Concat(EscapeSql(KTypeID_), StringTable.GetString(1552352));
            }
            // Despite its name, sPType holds both filters: the product-type clause first, then the
            // customer-type clause. Each is added only for a non-blank code, so two blank codes
            // leave it empty.
            if (PTypeID_.Trim() != "")
            {
                sPType = string.Concat(sPType, StringTable.GetString(1720167), EscapeSql(PTypeID_), StringTable.GetString(75));
            }
            if (KTypeID_.Trim() != "")
            {
                sPType = string.Concat(sPType, StringTable.GetString(1720202), EscapeSql(KTypeID_), StringTable.GetString(75));
            }

            // The segments are appended in a fixed order, and ToPType and tKType are spliced
            // between several of them. Reordering or dropping a segment id shifts the SQL text
            // around them.
            AppendTexts(strSql, 1720237, 1720695, 1720975, 1721032, 1721164, 1721356, 1721558, 1721641, 1721660, 1721838);
            strSql.Append(JoinFive(168340, StringTable.GetString(1722064), ToPType, StringTable.GetString(1722117), tKType, StringTable.GetString(1722170)));

            AppendTexts(strSql, 1722279, 1722479, 1722667, 1722696, 1722908, 1723102, 1723298, 1723357, 1723575);
            strSql.Append(JoinFive(168364, StringTable.GetString(1723813), ToPType, StringTable.GetString(1723957), tKType, StringTable.GetString(1648636)));

            AppendTexts(strSql, 1724012, 1724212, 1724418, 1724614, 1724758, 1724785, 1724880, 1725068, 1725260, 1725458, 1725539, 1725773);
            strSql.Append(JoinFive(168388, StringTable.GetString(1725981), ToPType, StringTable.GetString(1723957), tKType, StringTable.GetString(1726054)));

            AppendTexts(strSql, 1726103, 1726307, 1726475, 1726669, 1726813, 1726838, 1726929, 1727133, 1727273, 1727392);
            // tKType comes before ToPType here, the reverse of the three JoinFive calls above.
            strSql.Append(JoinFive(168412, StringTable.GetString(1727620), tKType, StringTable.GetString(1727659), ToPType, StringTable.GetString(1727716)));

            AppendTexts(strSql, 1727801, 1727999, 1728187, 1722667, 1728335, 1728402);
            strSql.Append(JoinFive(168436, StringTable.GetString(1728632), tKType, StringTable.GetString(1728677), ToPType, StringTable.GetString(1728728)));

            AppendTexts(strSql, 1728803, 1729001, 1729187, 1729335, 1729362, 1729447, 1729579, 1729670, 1729874, 1730084, 1730248, 1730452);
            strSql.Append(string.Concat(StringTable.GetString(1730656), tKType, StringTable.GetString(1730800)));//客户类别编码
            strSql.Append(string.Concat(StringTable.GetString(1730821), ToPType, StringTable.GetString(1730858)));//商品类别编码

            AppendTexts(strSql, 1730996, 1731186, 1731384, 1731471, 1731474, 1731543);
            // The filter string is appended just before the last fixed segment, and SortStr is
            // appended after it at the very end.
            strSql.Append(string.Concat(StringTable.GetString(1731614), sPType, StringTable.GetString(1731647), SortStr));

            // Whatever table QueryDataTable returns for the assembled text is returned to the
            // caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }

        /// <summary>
        /// Appends the text for each id in the given order. An empty id list changes nothing, and a
        /// repeated id appends its text again.
        /// </summary>
        private static void AppendTexts(StringBuilder strSql, params int[] textIds)
        {
            foreach (int textId in textIds)
            {
                strSql.Append(StringTable.GetString(textId));
            }
        }

        /// <summary>
        /// Reads the array length at sizeKey and the five slot indexes at sizeKey+4 through
        /// sizeKey+20; for sizeKey 168340 these are keys 168344, 168348, 168352, 168356 and 168360.
        /// The slots must be distinct and below the length, or an IndexOutOfRangeException is
        /// thrown. Unset slots stay null, which string.Concat treats as empty.
        /// </summary>
        private static string JoinFive(int sizeKey, string first, string second, string third, string fourth, string fifth)
        {
            string[] parts = new string[IntConstants.GetIndex(sizeKey)];
            parts[IntConstants.GetIndex(sizeKey + 4)] = first;
            parts[IntConstants.GetIndex(sizeKey + 8)] = second;
            parts[IntConstants.GetIndex(sizeKey + 12)] = third;
            parts[IntConstants.GetIndex(sizeKey + 16)] = fourth;
            parts[IntConstants.GetIndex(sizeKey + 20)] = fifth;
            return string.Concat(parts);
        }
    }
}
