/*
 * Both methods build a SQL batch by joining text fragments from GetResString with caller values,
 * then run it against the database named by DbName and return the filled table. Each one escapes
 * BTypeID_, picks area and flag fragments from UserId or the shared BNum member, appends fragments
 * in a fixed order to one StringBuilder, and executes it once. The linear variant also picks a
 * filter fragment from BTypeID_.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            // Doubling single quotes keeps the value inside a quoted SQL literal, so O'Brien
            // becomes O''Brien. A null value stays null and later joins as empty text.
            BTypeID_ = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string AreaNum = "";
            string ReportFlag = "";
            // AreaNum and ReportFlag stay empty unless one of these tests matches. Both branches
            // set the same two fragments.
            if (UserId == GetResString("One"))
            {
                AreaNum = GetResString("FlagA");
                ReportFlag = GetResString("ADDNUM");
            }
            else if (BNum == GetResString("CITYMUL"))
            {
                AreaNum = GetResString("FlagA");
                ReportFlag = GetResString("ADDNUM");
            }
            // Append returns the same builder, so every variable here points at strSql. The order
            // of these calls is the order of the SQL text.
            StringBuilder strIf = strSql.Append(GetResString("IF_OBJECT_ID"));
            StringBuilder strSaleORP = strSql.Append(GetResString("SALE_ORP"));
            StringBuilder strSaleORPMul = strSql.Append(GetResString("SALE_ORPMUL"));
            StringBuilder strSaleORPTFV = strSql.Append(GetResString("SALE_ORPTFV_"));
            StringBuilder strPOViewAOrd = strSql.Append(GetResString("POVIEWAORDBEGIN") + AreaNum + GetResString("POVIEWAORDID"));
            StringBuilder str = strSql;
            // string.Concat turns j into its decimal text, so 5 becomes "5", and turns a null
            // entry into empty text.
            object[] objstr = { GetResString("INSERT_RCODE"), BTypeID_, GetResString("POVIEWAORDSELECT"), j, GetResString("POVIEWAORDAND"), ReportFlag, GetResString("POVIEWAORDFROM") };
			str.Append(string.Concat(objstr));
            str = strSql;
            object[] objstr2 = { GetResString("SUB_INSERT_ORDID"), BTypeID_, GetResString("POVIEWAORDSELECT"), j, GetResString("POVIEWAORDLEFT") };
			str.Append(string.Concat(objstr2));
            str = strSql;
            // BTypeID_ goes into two places in this fragment.
            string[] strtablatile ={ GetResString("QRY_STKTABNAME"), BTypeID_, GetResString("BILETIME"), BTypeID_, GetResString("DETAIL_TABLE") };
			str.Append(string.Concat(strtablatile));
            // The whole batch goes to the helper for DbName as one command.
            return SqlHelperFactory.GetSqlHelper(DbName).ExecuteTable(strSql.ToString(), dt);
        }
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            BTypeID_ = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string AreaNum = "";
            string ReportFlag = "";
            string ReportFlag2 = "";
            string STypeID = "";
            // A BTypeID_ equal to the "One" fragment selects a fixed filter. Any other value is
            // wrapped between the two QFBSTYPEID fragments.
            if (BTypeID_ == GetResString("One"))
            {
                STypeID = GetResString("STYPE");
            }
            else
            {
                STypeID = GetResString("QFBSTYPEID") + BTypeID_ + GetResString("QFBSTYPEIDFROM");
            }
            // These two tests are separate, unlike the if/else in the report above. Either match
            // sets the same values.
            if (UserId == GetResString("POVIEWASELECT"))
            {
                AreaNum = GetResString("FlagA");
                ReportFlag = GetResString("ADDNUM");
            }
            if (BNum == GetResString("CITYMUL"))
            {
                AreaNum = GetResString("FlagA");
                ReportFlag = GetResString("ADDNUM");
            }
            StringBuilder strIf = strSql.Append(GetResString("IF_OBJECT_ID"));
            StringBuilder strinSql = strSql.Append(GetResString("SALE_ORP_ORDCOUNT"));
            StringBuilder strinWhe = strSql.Append(GetResString("ON_CHE"));
            StringBuilder strinWhe2 = strSql.Append(GetResString("ON_CHES"));
            StringBuilder strPOViewAOrd = strSql.Append(GetResString("POVIEWAORDBEGIN") + AreaNum + GetResString("POVIEWAORDID"));
            StringBuilder strReportFlag = strSql.Append(GetResString("POVIEWAORDAND2") + ReportFlag + GetResString("POVIEWAORDFROM"));
            StringBuilder strWhere = strSql.Append(GetResString("DETAIL_WHERETA"));
            // ReportFlag2 is still empty here, so this fragment holds only the STypeID filter
            // between its two resource parts.
            StringBuilder strSType = strSql.Append(GetResString("DETAIL_WHERETASF") + STypeID + ReportFlag2 + GetResString("DETAIL_TABLE2"));
            return SqlHelperFactory.GetSqlHelper(DbName).ExecuteTable(strSql.ToString(), dt);
        }
    }
}
