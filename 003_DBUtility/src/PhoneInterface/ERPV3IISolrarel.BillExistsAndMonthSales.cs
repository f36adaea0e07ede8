/*
 * Checks whether follow-up quantities for a voucher cover its ordered quantity, and builds a short
 * month sales summary. Each of the three check methods builds SQL from text loaded by key. It then
 * queries the named database and compares a scalar total against the first row's ordernum.
 * GetMonthSaleInfo calls WaresMxInfo twice, once with "2" and once with "1". It tags the rows of
 * each result and keeps only the first row of each.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {

            string sql = BaseFun.Loadstring("Check_overExists");

            // Only the two allocation bill types get the voucher-specific clause; every other bill
            // type runs the base query unchanged.
            if (billtypeid == BaseFun.getBillTypeNumber("AllocateOrder") || billtypeid == BaseFun.getBillTypeNumber("AllocateOderFormCus"))
            {
                sql += BaseFun.Loadstring_split("checkOverExistsInfor1", vchcode, "cb277b18-8ea5-4ada-9b87-e58ff624ebb6");
            }

            bool retflag = false;
            DataTable ds = DbHelperSQL.Query(DbName, sql).Tables[0];
            // An empty result counts as satisfied. Otherwise the check passes when the scalar
            // minus the first row's ordernum is zero or more. For example, 10 - 8 = 2 gives true
            // and 5 - 8 = -3 gives false. Rows after the first are ignored.
            if (ds.Rows.Count > 0)
            {
                if ((Utils.StrToFloat(DbHelperSQL.GetSingle(DbName, BaseFun.Loadstring_split("checkOverExistsInfor2", vchcode, "7a995187c37b4d5d8da6b110ee41a821")).ToString(), 0) - Utils.StrToFloat(ds.Rows[0]["ordernum"].ToString(), 0)) >= 0)
                {
                    retflag = true;
                }
            }
            else
            {
                retflag = true;
            }

            return retflag;

        }
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            string sql = BaseFun.Loadstring("checkUsedExists");

            // Follows the same pattern as ifoverExists, with different query keys for the clause
            // and the scalar.
            if (billtypeid == BaseFun.getBillTypeNumber("AllocateOrder") || billtypeid == BaseFun.getBillTypeNumber("AllocateOderFormCus"))
            {
                sql += BaseFun.Loadstring_split("checkOverExistsInfor3", vchcode, "7594b57279d04b53bba48e5d4ae39794");
            }

            bool retflag = false;
            DataTable ds = DbHelperSQL.Query(DbName, sql).Tables[0];
            if (ds.Rows.Count > 0)
            {
                if ((Utils.StrToFloat(DbHelperSQL.GetSingle(DbName, BaseFun.Loadstring_split("checkVchNumExistsInfor13", vchcode, "40e225fa489d480c9f56e2c12f95ac39")).ToString(), 0) - Utils.StrToFloat(ds.Rows[0]["ordernum"].ToString(), 0)) >= 0)
                {
                    retflag = true;
                }
            }
            else
            {
                retflag = true;
            }

            return retflag;
        }
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            string sql = BaseFun.Loadstring("check_ztExists");
            // Unlike the other two checks, every bill type gets a voucher clause here. The
            // allocation types use one pair of keys and all other types use another.
            if (billtypeid == BaseFun.getBillTypeNumber("AllocateOrder") || billtypeid == BaseFun.getBillTypeNumber("AllocateOderFormCus"))
            {

                sql += BaseFun.Loadstring("check_ztExistsInfor2") + BaseFun.Loadstring_split("check_ztExistsInfor4", vchcode, "5793247f8bfe4c07a6a44c751fa8f622");

            }
            else
            {

                sql += BaseFun.Loadstring("check_ztExistsInfor3") + BaseFun.Loadstring_split("check_ztExistsInfor4_2", vchcode, "35bbdd6849a54e1b84e727980fe2af28");

            }

            bool retflag = false;
            DataTable ds = DbHelperSQL.Query(DbName, sql).Tables[0];
            if (ds.Rows.Count > 0)
            {
                if ((Utils.StrToFloat(DbHelperSQL.GetSingle(DbName, BaseFun.Loadstring_split("checkVchNumExistsInfor20", vchcode, "1699f402ee7146ee9645262c800940ec")).ToString(), 0) - Utils.StrToFloat(ds.Rows[0]["ordernum"].ToString(), 0)) >= 0)
                {
                    retflag = true;
                }
            }
            else
            {
                retflag = true;
            }

            return retflag;
        }
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            DataTable dt = new DataTable();

            DataTable data = new DataTable();
            // Copy gives a separate table, so adding SaleSum changes only this copy.
            data = WaresMxInfo(DbName, StypeId, Cmode, Operatorid, "2").Copy();
            DataColumn newColumn = data.Columns.Add("SaleSum", System.Type.GetType("System.String"));
            foreach (DataRow dr in data.Rows)
            {
                dr["SaleSum"] = "Current";
            }
            // Copying and then clearing keeps the schema, SaleSum included, with no rows, so dt
            // can accept ItemArray rows from either result.
            dt = data.Copy();
            dt.Clear();
            if (data.Rows.Count > 0)
            {
                DataRow dr = dt.Rows.Add(data.Rows[0].ItemArray);
            }


            // The "1" result is tagged Previous. Its first row is added by position through
            // ItemArray, so its columns must line up with the "2" result's columns.
            data = WaresMxInfo(DbName, StypeId, Cmode, Operatorid, "1").Copy();
            newColumn = data.Columns.Add("SaleSum", System.Type.GetType("System.String"));
            foreach (DataRow dr in data.Rows)
            {
                dr["SaleSum"] = "Previous";
            }

            if (data.Rows.Count > 0)
            {
                DataRow dr = dt.Rows.Add(data.Rows[0].ItemArray);
            }
            // Holds zero, one or two rows. When both results have rows, Current comes before
            // Previous.
            return dt;
        }
    }
}
