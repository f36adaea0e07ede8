/*
 * Builds report queries and runs them through bll.GetDataTable against the database named by
 * DbName. GetPayableListfz makes two parameterised calls: the first refills the caller's dtTotal
 * through ref, and the second produces the returned table. GetXuyifang and GetWeifang instead
 * build query text by joining string pieces, with the ename-based pieces left empty when ename is
 * empty. GetWeifang runs a probe query first and uses its result to choose one of three join
 * shapes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface:BasePhoneInterface
    {
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, object> mydic = new Dictionary<string, object>();
            mydic.Add("@Date", "7/2/2018");
            mydic.Add("@Name", "系统5");
            mydic.Add("@BegDate", "");
            mydic.Add("@BTypeID_", BTypeID_);
            mydic.Add("@BMoney_", "");
            mydic.Add("@BWare_", "");
            mydic.Add("@BegRedate", starttime);
            mydic.Add("@EndRedate", "");
            mydic.Add("@KindNum_", "");
            mydic.Add("@STypeId", STypeID_);
            mydic.Add("@AccTypeID", "28256");
            mydic.Add("@SortTypeNum", 2);
            mydic.Add("@SortOrder", 0);
            mydic.Add("@MODNumber", 0);
            mydic.Add("@OBillType_", 910);

            // dtTotal is both passed in and replaced by the result, so the caller's reference ends
            // up pointing at whatever GetDataTable returns.
            dtTotal = bll.GetDataTable(DbName, "fn_FMTOrderRP rp", dtTotal, mydic);

            Dictionary<string, object> mydic1 = new Dictionary<string, object>();
            mydic1.Add("@Date", "12/25/2018");
            mydic1.Add("@Name", "系统5");
            mydic1.Add("@BegDate", "");
            mydic1.Add("@BTypeID_", BTypeID_);
            mydic1.Add("@BMoney_", "");
            mydic1.Add("@BWare_", "");
            mydic1.Add("@MIDeptName", "");
            mydic1.Add("@BegRedate", starttime);
            mydic1.Add("@EndRedate", endtime);
            mydic1.Add("@KindNum_", "39499");
            mydic1.Add("@FItemIDList", "");
            mydic1.Add("@FItemIDListKind", "");
            mydic1.Add("@EENum", "");
            mydic1.Add("@Count_S", "");
            mydic1.Add("@Count_Z", "");
            mydic1.Add("@className", "");
            mydic1.Add("@STypeId", STypeID_);
            mydic1.Add("@AccTypeID", "28256");
            mydic1.Add("@MODNumber", "12982");
            mydic1.Add("@MODTranType", "3519");
            mydic1.Add("@MODSortType", "3519");
            mydic1.Add("@MODOrderBy", "39499");
            mydic1.Add("@SWhere_", "");
            mydic1.Add("@LogOID_", "");
            mydic1.Add("@OBillType_", "910");
            DataTable dt = new DataTable();
            // The returned table comes only from this second call. Its parameter set differs from
            // the first, adding the EndRedate range, a KindNum_ value and the MOD* settings.
            dt = bll.GetDataTable(DbName, "Sale_POSReceiptD rp", dt, mydic1);
            // This guard is needed because reading Rows[0] on an empty table would throw.
            if (dt.Rows.Count > 0)
            {
                // A first cell of "0" is treated as no data. For example, a one-row result whose
                // first column holds 0 comes back as a new DataTable with no rows and no columns.
                if (Convert.ToString(dt.Rows[0][0]) == "0")
                {
                    dt = new DataTable();
                }
            }
            return dt;
        }

        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();

            string shoujin = "";
            string qiankuan = "";
            string mydic = "";
            // When ename is empty, both fragments stay "", so the inner function calls drop out of
            // the joined text.
            if (Convert.ToString(ename) != "")
            {
                shoujin = ".att.fn_ReportSaleCollection4(" + ename + ",0,";
                qiankuan = ".att.rpSalesSummary3(" + ename + ",0,";
            }
            // Values are inserted as given, without quoting. With ename "E" and edate "D" this
            // yields ".att.fn_GetLandInfo(D,0,.att.fn_ReportSaleCollection4(E,0,) a left join
            // .att.fn_GetLandInfo(D,0,.att.rpSalesSummary3(E,0,) b on a.BTypeID=b.BTypeID".
            string[] parameters = new string[] { ".att.fn_GetLandInfo(", edate, ",0,", shoujin, ") a left join .att.fn_GetLandInfo(", edate, ",0,", qiankuan, ") b on a.BTypeID=b.BTypeID" };
            mydic = string.Concat(parameters);
            // This uses the overload without a parameter dictionary, so all values travel inside
            // the text itself.
            return bll.GetDataTable(DbName, Convert.ToString(mydic), dt);
        }

        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();

            string SQL = "";
            string qiankuan = "";
            string yuche = "";
            string mydic = "";
            string fxzBill = "";
            if (Convert.ToString(ename) != "")
            {
                yuche = ".att.fn_ReportSaleCollection17" + ename + ",0,";
                qiankuan = ".att.rpSalesSummary3(" + ename + ",0,";
                fxzBill = ".att.fn_fxzAttStatistic(" + ename + ",0,";
            }
            // The probe query is used only to choose which join text to build next.
            string[] parameters = new string[] { ".att.fn_GetLandInfo(", edate, ",0,", fxzBill, ") a" };
            mydic =  string.Concat(parameters);
            DataTable TotalDT = new DataTable();

            TotalDT = bll.GetDataTable(DbName, Convert.ToString(mydic), TotalDT);
            if (Convert.ToDouble(TotalDT.Rows.Count) > 0)
            {
                // A non-empty first cell selects the three-way join with a where filter. A row
                // whose first cell is empty selects the two-table join that aliases the second
                // table as b.
                if (Convert.ToString(TotalDT.Rows[0][0]) != "")
                {
                    // edate is placed directly before "dPreReceivable" inside the where clause.
                    string[] parameters1 = new string[] { ".att.fn_GetLandInfo(", yuche, ") c left join .att.fn_GetLandInfo(", edate, ",0,) a on a.BTypeID = c.BTypeID left join .att.fn_GetLandInfo(", edate, ",0,", qiankuan, ") b on c.BTypeID = b.BTypeID where c.dPreReceivable + ", edate, "dPreReceivable <= 0" };
                    SQL = string.Concat(parameters1);
                }
                else
                {
                    string[] parameters2 = new string[] { ".att.fn_GetLandInfo(", yuche, ") c left join .att.fn_GetLandInfo(", edate, ",0,) b on c.BTypeID = b.BTypeID" };
                    SQL = string.Concat(parameters2);
                }
            }
            else
            {
                // When the probe returns no rows, the plain two-table join is built, with the
                // second table aliased a.
                string[] parameters3 = new string[] { ".att.fn_GetLandInfo(", yuche, ") c left join .att.fn_GetLandInfo(", edate, ",0,) a on a.BTypeID = c.BTypeID" };
                SQL = string.Concat(parameters3);
            }
            return bll.GetDataTable(DbName, Convert.ToString(SQL), dt);
        }

    }
}
