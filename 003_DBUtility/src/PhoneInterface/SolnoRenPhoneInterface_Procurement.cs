/*
 * Builds and runs a procurement goods statistics query against the database named by DbName.
 * GetProcurementGoodsStat first loads the user's right flags through Fuchsia.Load and passes most
 * inputs through SqlText. It then picks product and unit right fragments by user and flags, and
 * turns the comma-separated STypeID_ list into a branch filter. These pieces are spliced between
 * fixed StringTable text into one SQL string, and the resulting table is returned. The pieces are
 * appended strictly in order, so each one continues the text before it.
 */
using Model;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    using Support;
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            // Must run first: it fills PNum, BNum and the other flags through ref, and the right
            // checks below read PNum and BNum.
            Fuchsia.Load(this, DbName, UserId, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            // From here on UserId holds its SqlText form, so the comparison below and every
            // fragment that embeds it use that value.
            UserId = SqlText(UserId); BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate); PTypeID_ = SqlText(PTypeID_);
            BTypeID_ = SqlText(BTypeID_); KTypeID_ = SqlText(KTypeID_); ETypeID = SqlText(ETypeID); DTypeID_ = SqlText(DTypeID_);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string productRightSql = "";
            string unitRightSql = "";
            // Both stay empty in this method, so their slots in the join and where text add
            // nothing to the statement.
            string extraJoinSql = "";
            string extraWhereSql = "";
            // The user matched here gets the same two fragments that the flag checks below fall
            // back to, and the flag checks are skipped entirely.
            if (UserId == StringTable.GetString(38804))
            {
                productRightSql = StringTable.GetString(1284719);
                unitRightSql = StringTable.GetString(389705);
            }
            else
            {
                // When PNum matches, the product fragment is the same one the special user gets;
                // otherwise UserId is embedded between two fixed pieces.
                if (this.PNum == StringTable.GetString(12982))
                {
                    productRightSql = StringTable.GetString(1284719);
                }
                else
                {
                    productRightSql = string.Concat(StringTable.GetString(1284801), UserId, StringTable.GetString(3626));
                }

                // Three cases: when BNum matches, the fixed fragment is used; when only PNum
                // matches, UserId is embedded once; when neither matches, UserId is embedded twice
                // in a five-part fragment.
                if (this.BNum == StringTable.GetString(12982))
                {
                    unitRightSql = StringTable.GetString(389705);
                }
                else if (this.PNum == StringTable.GetString(12982))
                {
                    unitRightSql = string.Concat(StringTable.GetString(1418852), UserId, StringTable.GetString(150322));
                }
                else
                {
                    string[] unitParts = new string[5];
                    unitParts[0] = StringTable.GetString(1418975);
                    unitParts[1] = UserId;
                    unitParts[2] = StringTable.GetString(1335565);
                    unitParts[3] = UserId;
                    unitParts[4] = StringTable.GetString(150322);
                    unitRightSql = string.Concat(unitParts);
                }
            }
            string branchFilter = "";
            // A blank or whitespace list still takes the single-value form and wraps STypeID_
            // exactly as given.
            if (SingletonHolder116.ToText(STypeID_).Trim() == "")
            {
                branchFilter = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
            }
            else
            {
                // Split keeps empty entries, so "A," gives two ids, the second one empty, and
                // takes the multi-value path.
                string[] branchIds = STypeID_.Split(new char[]{
                    ','
                });
                if (branchIds.Length == 1)
                {
                    branchFilter = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    // For "A,B,C": A gets the first prefix and the common suffix, B gets the
                    // shared prefix and the common suffix, and C gets the shared prefix and a
                    // distinct closing suffix, so the three pieces read as one filter.
                    for (int i = 0; i < branchIds.Length; i++)
                    {
                        if (i == 0)
                        {
                            branchFilter = string.Concat(branchFilter, StringTable.GetString(2057965), branchIds[i], StringTable.GetString(472134));
                        }
                        else if (i == branchIds.Length - 1)
                        {
                            branchFilter = string.Concat(branchFilter, StringTable.GetString(2058014), branchIds[i], StringTable.GetString(1228787));
                        }
                        else
                        {
                            branchFilter = string.Concat(branchFilter, StringTable.GetString(2058014), branchIds[i], StringTable.GetString(472134));
                        }
                    }
                }
            }
            // The fixed opening text is followed, in this exact order, by the product rights
            // fragment, the product id with j, the joins, the date range, the filters, the
            // grouping and the ordering.
            stringBuilder.Append(StringTable.GetString(2198816));
            stringBuilder.Append(StringTable.GetString(2199082));
            stringBuilder.Append(StringTable.GetString(2199502));
            stringBuilder.Append(StringTable.GetString(2199940));
            stringBuilder.Append(string.Concat(StringTable.GetString(1327464), productRightSql, StringTable.GetString(2001214)));
            object[] productParts = new object[5];
            productParts[0] = StringTable.GetString(1421032);
            productParts[1] = PTypeID_;
            productParts[2] = StringTable.GetString(1287715);
            // j sits in the same position in the three parts built from PTypeID_ here and below,
            // so all three must change together.
            productParts[3] = j;
            productParts[4] = StringTable.GetString(1423388);
            stringBuilder.Append(string.Concat(productParts));
            stringBuilder.Append(StringTable.GetString(2131799));
            string[] joinParts = new string[5];
            joinParts[0] = StringTable.GetString(2200376);
            joinParts[1] = extraJoinSql;
            joinParts[2] = StringTable.GetString(2200461);
            joinParts[3] = unitRightSql;
            joinParts[4] = StringTable.GetString(2200490);
            stringBuilder.Append(string.Concat(joinParts));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2132509), extraWhereSql));
            string[] dateParts = new string[7];
            dateParts[0] = StringTable.GetString(2200666);
            dateParts[1] = BeginDate;
            dateParts[2] = StringTable.GetString(2200695);
            dateParts[3] = EndDate;
            dateParts[4] = StringTable.GetString(1416221);
            dateParts[5] = BTypeID_;
            dateParts[6] = StringTable.GetString(472134);
            // The dates and BTypeID_ are placed unquoted between the fixed fragments, so their
            // format must fit the SQL text around them.
            stringBuilder.Append(string.Concat(dateParts));
            string[] filterParts = new string[6];
            filterParts[0] = StringTable.GetString(1416336);
            filterParts[1] = KTypeID_;
            filterParts[2] = StringTable.GetString(1959928);
            filterParts[3] = ETypeID;
            filterParts[4] = StringTable.GetString(1324400);
            filterParts[5] = branchFilter;
            stringBuilder.Append(string.Concat(filterParts));
            object[] groupParts = new object[5];
            groupParts[0] = StringTable.GetString(1421947);
            groupParts[1] = PTypeID_;
            groupParts[2] = StringTable.GetString(1287715);
            groupParts[3] = j;
            groupParts[4] = StringTable.GetString(1380503);
            stringBuilder.Append(string.Concat(groupParts));
            object[] outerParts = new object[5];
            outerParts[0] = StringTable.GetString(1422022);
            outerParts[1] = PTypeID_;
            outerParts[2] = StringTable.GetString(1287715);
            outerParts[3] = j;
            outerParts[4] = StringTable.GetString(1785819);
            stringBuilder.Append(string.Concat(outerParts));
            // The ordering part repeats PTypeID_ twice, matching the product id used in the inner
            // parts.
            stringBuilder.Append(StringTable.GetString(2002382));
            string[] orderParts = new string[5];
            orderParts[0] = StringTable.GetString(2002429);
            orderParts[1] = PTypeID_;
            orderParts[2] = StringTable.GetString(1627889);
            orderParts[3] = PTypeID_;
            orderParts[4] = StringTable.GetString(2200728);
            stringBuilder.Append(string.Concat(orderParts));
            // The empty table created above is passed to QueryDataTable, and its result replaces
            // it as the return value.
            dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
            return dataTable;
        }
    }
}
