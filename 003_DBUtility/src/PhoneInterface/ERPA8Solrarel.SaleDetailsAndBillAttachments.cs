/*
 * Builds SQL text for two report queries and runs each against the database chosen by DbName,
 * returning the resulting DataTable. The sales detail query first lets getUserPower adjust the
 * permission values. It then turns the '|'-separated KTypeID_ and STypeID_ lists into filter
 * fragments and picks permission clauses from PNum and BNum. Finally it appends every fragment to
 * one StringBuilder in a fixed order. The SQL text comes from StringTable lookups, with caller
 * values spliced between those fragments.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : DBUtility.PhoneInterface.BasePhoneInterface
    {
        /// <summary>
        /// 销售明细表
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref, so getUserPower can replace the caller's
            // values before they choose clauses below; KNum, ANum and SNum are class-level fields
            // it receives the same way.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = DBHelper.GetNullTable();
            StringBuilder builder = new StringBuilder();
            string scontact = string.Empty;
            string strKType1 = "";
            string strKType2 = "";
            string strKType, strQX, strQX3, strQX2;
            //构造款台
            if (string.IsNullOrWhiteSpace(KTypeID_.CheckNullToNo().Trim()))
            {
                // When KTypeID_ is blank, each filter is a single fixed wrapper, and STypeID_ goes
                // into the second one.
                strKType1 = StringTable.GetString(1319431) + KTypeID_ + StringTable.GetString(472134);
                strKType2 = StringTable.GetString(1319478) + SqlText(STypeID_) + StringTable.GetString(472134);
            }
            else
            {
                // Each '|'-separated id gets an opening and closing fragment chosen by its
                // position: first, middle or last. For "A|B|C", A takes the first pair, B the
                // middle pair and C the last pair. With a single id only the first pair is used,
                // so the last id's closing fragment is never added.
                string[] strKTypeList = SqlText(KTypeID_).Split('|');
                for (int i = 0; i < strKTypeList.Length; i++)
                {
                    if (i == 0)
                    {
                        strKType1 = strKType1 + StringTable.GetString(1319527) + strKTypeList[i] + StringTable.GetString(102952);
                    }
                    else if (i == strKTypeList.Length - 1)
                    {
                        strKType1 = strKType1 + StringTable.GetString(1319576) + strKTypeList[i] + StringTable.GetString(1228787);
                    }
                    else
                    {
                        strKType1 = strKType1 + StringTable.GetString(1319576) + strKTypeList[i] + StringTable.GetString(472134);
                    }
                }
                // STypeID_ is built the same positional way, except that its first id closes with
                // the same fragment as the middle ids.
                string[] strKTypeList2 = SqlText(STypeID_).Split('|');
                for (int i = 0; i < strKTypeList2.Length; i++)
                {
                    if (i == 0)
                    {
                        strKType2 = strKType2 + StringTable.GetString(1319619) + strKTypeList2[i] + StringTable.GetString(472134);
                    }
                    else if (i == strKTypeList2.Length - 1)
                    {
                        strKType2 = strKType2 + StringTable.GetString(1319668) + strKTypeList2[i] + StringTable.GetString(1228787);
                    }
                    else
                    {
                        strKType2 = strKType2 + StringTable.GetString(1319668) + strKTypeList2[i] + StringTable.GetString(472134);
                    }
                }
            }
            strQX2 = string.Empty;
            // If PNum equals the table value, the fixed clauses are used; otherwise scontact and
            // both permission clauses are built around UserId.
            if (PNum == StringTable.GetString(12982))
            {
                scontact = StringTable.GetString(1319711);
                strQX = StringTable.GetString(1319730);
                strQX2 = StringTable.GetString(1319769);
            }
            else
            {
                scontact = StringTable.GetString(1284801) + SqlText(UserId) + StringTable.GetString(75);
                strQX = StringTable.GetString(1319806);
                strQX2 = StringTable.GetString(1319847);
            }
            // BNum selects strKType and strQX3 the same way; on a match strQX3 stays empty, so
            // nothing extra is added at its spot in the query.
            if (BNum == StringTable.GetString(12982))
            {
                strKType = StringTable.GetString(195092);
                strQX3 = "";
            }
            else
            {
                strKType = StringTable.GetString(1319884) + SqlText(UserId) + StringTable.GetString(3626);
                strQX3 = StringTable.GetString(1320050);
            }
            // The fragment order is the query's structure: scontact, the date range, the type
            // filters, ETypeID and the permission clauses each land at a fixed point, so
            // reordering these Appends changes the SQL.
            builder.Append(StringTable.GetString(1320107));
            builder.Append(StringTable.GetString(1320623));
            builder.Append(StringTable.GetString(1320985) + scontact + StringTable.GetString(45231));
            builder.Append(StringTable.GetString(1321108));
            builder.Append(StringTable.GetString(1322028));
            builder.Append(StringTable.GetString(1322236));
            builder.Append(StringTable.GetString(1322576));
            builder.Append(StringTable.GetString(1322920));
            builder.Append(StringTable.GetString(1323272));
            builder.Append(StringTable.GetString(1323510));
            builder.Append(StringTable.GetString(1323730));
            builder.Append(StringTable.GetString(1323926));
            builder.Append(StringTable.GetString(1324228) + SqlText(BeginDate) + StringTable.GetString(1324267) + SqlText(EndDate) + StringTable.GetString(3626));
            builder.Append(StringTable.GetString(1324306) + SqlText(PTypeID_) + StringTable.GetString(1324347) + SqlText(BTypeID_) + StringTable.GetString(1324400) + strKType1 + strKType2);
            builder.Append(StringTable.GetString(1324411) + SqlText(ETypeID) + StringTable.GetString(1324462));
            builder.Append(StringTable.GetString(1324531) + strQX + StringTable.GetString(45231) + strKType + StringTable.GetString(45231));
            builder.Append(StringTable.GetString(389705) + strQX2 + StringTable.GetString(45231) + strQX3 + StringTable.GetString(1324552));
            // The empty table from GetNullTable is handed to QueryDataTable, and the table it
            // returns replaces dt.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(builder.ToString(), dt);
            return dt;
        }

        public override DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            // BillNumberID is the only caller value, passed through SqlText and placed between two
            // table fragments.
            string strsql = StringTable.GetString(1324611) + SqlText(BillNumberID) + StringTable.GetString(1325049);
            DataTable dt = DBHelper.GetNullTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strsql, dt);
        }
    }
}
