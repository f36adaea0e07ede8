/*
 * Runs a sales report query and an audit-reversal step against a SQLite database chosen by name,
 * with StrDB.cn(DbName) supplying the connection for both. GetPTypeSaleReport first refreshes the
 * user's permission flags through getUserPower. It then builds one SQL text from numbered
 * StringTable fragments, escaped filter values and per-user restriction clauses, and runs it
 * through GetDataTable. CMUnAuditing runs two parameterized commands in sequence through
 * BillAuditingDAL, and the second runs only when the first succeeds.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    #region ReportPhoneInterface 数据库类
    partial class ReportPhoneInterface : BasePhoneInterface
    {

        /// <summary>
        /// Returns the product sales rows matching the filters. The int j is spliced into the SQL
        /// next to PTypeID_, and SortID only decides the trailing COL fragment.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {

            // BNum, KNum and ENum are passed by ref, so the caller's values are replaced by the
            // user's stored values before the branches below read them. The Num parameter is not
            // passed here and keeps the caller's value.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder s1 = new StringBuilder();
            string Cust = "";
            string Depot = "";
            string COL = "";
            // A null SortID leaves COL empty, so nothing is appended after ZDY1bj. A SortID
            // shorter than four characters makes Substring throw.
            if (SortID != null)
            {
                // Only the last four characters of SortID are compared. For example, two different
                // SortIDs that end in the same four characters as entry 12982 both select entry
                // 1256633.
                if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(12982))
                {
                    COL = StringTable.GetString(1256633);
                }
                else if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(14008))
                {
                    COL = StringTable.GetString(1256718);
                }
                else if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(14197))
                {
                    COL = StringTable.GetString(1256803);
                }
                else if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(889))
                {
                    COL = StringTable.GetString(1256894);
                }
                else if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(1217111))
                {
                    COL = StringTable.GetString(1256983);
                }
                else if (SortID.Substring(SortID.ToString().Length - 4, 4) == StringTable.GetString(677))
                {
                    COL = StringTable.GetString(1257074);
                }
            }
            string ckbj = "";
            string khbj = "";
            string ZDY1bj = "";
            // When UserId equals entry 38804, the unrestricted Cust and Depot fragments are used
            // and ckbj, khbj and ZDY1bj stay empty, so no per-user filters are added.
            if (UserId == StringTable.GetString(38804))
            {
                Cust = StringTable.GetString(1284719);
                Depot = StringTable.GetString(389705);
            }
            else
            {
                // UserId is escaped here because it is concatenated into every per-user fragment
                // built below.
                UserId = EscapeSql(UserId);
                // When Num matches entry 12982, the customer filter is unrestricted and ZDY1bj
                // stays empty. Otherwise both fragments embed UserId.
                if (Num == StringTable.GetString(12982))
                {
                    Cust = StringTable.GetString(1284719);
                }
                else
                {
                    Cust = StringTable.GetString(1284801) + UserId + StringTable.GetString(3626);
                    ZDY1bj = StringTable.GetString(1335156) + UserId + StringTable.GetString(3626);
                }
                // Depot has three outcomes. It is unrestricted when BNum matches. It embeds UserId
                // once when only Num matches. Otherwise it embeds UserId twice.
                if (BNum == StringTable.GetString(12982))
                {
                    Depot = StringTable.GetString(389705);
                }
                else if (Num == StringTable.GetString(12982))
                {
                    Depot = StringTable.GetString(1418852) + UserId + StringTable.GetString(150322);
                }
                else
                {
                    string[] bill = { StringTable.GetString(1418975), UserId, StringTable.GetString(1335565), UserId, StringTable.GetString(150322) };
                    Depot = string.Concat(bill);
                }
                // ENum sets ckbj and khbj together, and khbj is non-empty only in the restricted
                // branch.
                if (ENum == StringTable.GetString(12982))
                {
                    ckbj = StringTable.GetString(195092);
                }
                else
                {
                    ckbj = StringTable.GetString(1335602);
                    khbj = StringTable.GetString(1335717) + UserId + StringTable.GetString(3626);
                }
            }
            // Every string filter is escaped before it is concatenated. j is an int and is
            // inserted as is.
            PTypeID_ = EscapeSql(PTypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            BTypeID_ = EscapeSql(BTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            ETypeID = EscapeSql(ETypeID);
            DTypeID_ = EscapeSql(DTypeID_);
            // The variable parts sit between fixed fragments in this order: Cust, PTypeID_ with j,
            // ckbj with Depot, the dates with khbj, the type filters, and finally ZDY1bj with COL.
            // Editing one fragment's text means checking its neighbours still join into valid SQL.
            s1.Append(StringTable.GetString(1628669));
            s1.Append(StringTable.GetString(1628877));
            s1.Append(StringTable.GetString(1629013));
            s1.Append(StringTable.GetString(1629072));
            s1.Append(StringTable.GetString(1629185));
            s1.Append(StringTable.GetString(1629252));
            s1.Append(StringTable.GetString(1327464) + Cust + StringTable.GetString(195092));
            s1.Append(StringTable.GetString(1629315));
            s1.Append(StringTable.GetString(1629469));
            s1.Append(StringTable.GetString(1629510));
            s1.Append(StringTable.GetString(1421032) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(1629529));
            s1.Append(StringTable.GetString(1629598));
            s1.Append(StringTable.GetString(1629750) + ckbj + StringTable.GetString(1629785) + Depot + StringTable.GetString(195092));
            s1.Append(StringTable.GetString(1629816) + BeginDate + StringTable.GetString(4546) + khbj);
            s1.Append(StringTable.GetString(1630024) + EndDate + StringTable.GetString(1627505) + BTypeID_ + StringTable.GetString(1627550) + DTypeID_ + StringTable.GetString(1630053) + KTypeID_ + StringTable.GetString(1416379) + ETypeID + StringTable.GetString(472134));
            s1.Append(StringTable.GetString(1421947) + PTypeID_ + StringTable.GetString(1287715) + j + StringTable.GetString(192957));
            s1.Append(StringTable.GetString(1630100));
            s1.Append(StringTable.GetString(1630197) + PTypeID_ + StringTable.GetString(1627889) + PTypeID_ + StringTable.GetString(1630270) + ZDY1bj + COL);
            // The table returned is whatever GetDataTable produces from dt.
            return GetDataTable(StrDB.cn(DbName), s1.ToString(), dt);
        }

        /// <summary>
        /// Returns false at once if the first command fails. Otherwise it returns the outcome of
        /// the second command.
        /// </summary>
        public bool CMUnAuditing(string DbName, string nBillID, string BillIndexType, string OperatorId, string AudExplain, string ccname, string AudStat)
        { 
            bool Flag;
            string dt;
            DateTime dt1 = DateTime.Now; ;
            // The date string passed to the second command comes from the current time via
            // DateAndTime.getDate.
            dt = DateAndTime.getDate(ref dt1);
            // ccname supplies the command text for the first call. Its parameters are the bill id,
            // the index type, the fixed character 'B', the operator and the explanation.
            if (BillAuditingDAL.Execute(StrDB.cn(DbName), ccname, new IDataParameter[] {    
                 new SQLiteParameter(StringTable.GetString(1630311), nBillID),
                 new SQLiteParameter(StringTable.GetString(1630328), BillIndexType),
                 new SQLiteParameter(StringTable.GetString(1630345),'B'),
                 new SQLiteParameter(StringTable.GetString(1630356), OperatorId),
                 new SQLiteParameter(StringTable.GetString(1630373),AudExplain) 
            }))
            {
                // This value is always overwritten by the result of the second command.
                Flag = true;
            }
            else
            {
                return false;
            }
            // The second command reuses the same bill, index type, operator and explanation. It
            // adds the fixed entry 7942, the date dt and AudStat, and it runs only after the first
            // command has succeeded.
            if (BillAuditingDAL.Execute(StrDB.cn(DbName), StringTable.GetString(1630468), new IDataParameter[] {  
                new SQLiteParameter(StringTable.GetString(1630400),StringTable.GetString(7942)), 
                new SQLiteParameter(StringTable.GetString(1630413),nBillID),
                new SQLiteParameter(StringTable.GetString(1567595),BillIndexType),
                new SQLiteParameter(StringTable.GetString(1567635), OperatorId),
                new SQLiteParameter(StringTable.GetString(1630432), dt), 
                new SQLiteParameter(StringTable.GetString(1243485),AudStat),
                new SQLiteParameter(StringTable.GetString(1630447),AudExplain) 
             }))
            {
                Flag = true;
            }
            else
            {
                Flag = false;
            }
            return Flag;
        }
    }
    #endregion
}
