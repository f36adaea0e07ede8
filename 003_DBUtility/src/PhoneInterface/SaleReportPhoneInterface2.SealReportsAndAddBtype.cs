/*
 * Serves seal-count reporting and customer creation for the phone interface against the database
 * that DbAncillary.CxKc resolves from DbName. Two report overrides are not supported here and
 * always throw. TodayDataa builds one SELECT whose six scalar subqueries count A_SealList rows
 * over the StartTime–EndTime range. AddBtype inserts a B_Type row, looks up the new TypeID by
 * UserCode and FullName, then passes that id to the edition-specific interface and to DbAncillary
 * helpers for follow-up updates. SqlText doubles single quotes so caller values can be embedded in
 * the SQL literals.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    ///  铅封监控
    /// </summary>
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// Not supported by this class: it throws with the resource message and never returns a
        /// table.
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            throw new Exception(Default.OnlineNewDataOnlineStockFormGetQed);
        }
        /// <summary>
        /// Also always throws, so neither ref table is assigned.
        /// </summary>
        public override DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            throw new Exception(Default.OnlineNewDataOnlineStockFormGetQed);
        }
        /// <summary>
        /// 今天铅封数和总铅封数
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="stypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            // The outer "top 1 ... from A_SealList" only supplies one row to carry the scalar
            // subqueries. If A_SealList is empty, the query returns no rows and callers get an
            // empty table.
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append("select top 1 STypeID as STypeID, ");
            // TodayNumber: a seal's SealTypeID is matched as text to B_Type b.ParID, and c is b's
            // parent. The WHERE filter on c.TypeName drops unmatched rows, so these left joins act
            // like inner joins.
            strWhere.Append("(select count(*) from A_SealList as sl " +
                            " left join B_Type  as b on Cast(b.ParID as VARCHAR) =sl.SealTypeID " +
                            " left join B_Type as c on Cast(c.TypeID as VARCHAR) = b.ParID " +
                            " where c.TypeName='封印号' ");
            // BETWEEN includes both ends, so a row stamped exactly at EndTime is counted.
            strWhere.Append(" and UsingTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as TodayNumber,");
            strWhere.Append("(select count(*) from A_SealList as sl " +
                            " left join B_Type  as b on Cast(b.ParID as VARCHAR) =sl.SealTypeID " +
                            " left join B_Type as c on Cast(c.TypeID as VARCHAR) = b.ParID " +
                            " where c.TypeName='封印号' ");
            // TotalNumber uses the same type filter but ranges on StarTime rather than UsingTime.
            strWhere.Append(" and sl.StarTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as TotalNumber,");
            // NotUseNumber also joins S_Type through STypeID and keeps only stations whose r1,
            // cast to INT, is above zero.
            strWhere.Append("(select count(*) from A_SealList AS sl " +
                            " left join   S_Type as sp on sl.STypeID=sp.ID " +
                            " left join B_Type  as b on Cast(b.ParID as VARCHAR) =sl.SealTypeID " +
                            " left join B_Type as c on Cast(c.TypeID as VARCHAR) = b.ParID " +
                            " where Cast(sp.r1 AS INT)>0 and c.TypeName='封印号' ");
            strWhere.Append(" and sl.StarTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as NotUseNumber,");
            // OtherTodayNumber is the complement on type name, ranged by UsingTime. Rows where
            // c.TypeName is NULL fail the <> test and are not counted here.
            strWhere.Append("(select count(*) from A_SealList AS sl " +
                            " left join B_Type  as b on Cast(b.ParID as VARCHAR) =sl.SealTypeID " +
                            " left join B_Type as c on Cast(c.TypeID as VARCHAR) = b.ParID " +
                            " where c.TypeName<>'封印号' ");
            strWhere.Append(" and sl.UsingTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as OtherTodayNumber,");
            // UseNumber applies no B_Type filter, so it counts every seal type at stations with r1
            // > 0, ranged by UsingTime.
            strWhere.Append("(select count(*) from A_SealList AS sl " +
                            " left join   S_Type as sp on sl.STypeID=sp.ID " +
                            " where Cast(sp.r1 AS INT)>0 ");
            strWhere.Append(" and sl.UsingTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as UseNumber,");
            // OtherNumber counts r1 <= 0 by StarTime. Seals with no matching S_Type row have NULL
            // r1, so they fall in neither UseNumber nor OtherNumber.
            strWhere.Append("(select count(*) from A_SealList AS sl " +
                            " left join   S_Type as sp on sl.STypeID=sp.ID " +
                            " where Cast(sp.r1 AS INT)<=0 ");
            strWhere.Append(" and sl.StarTime between '" + SqlText(StartTime) + "' and '" + SqlText(EndTime) + "') as OtherNumber " +
                            "from A_SealList");
            // Only the first result table is returned.
            return DbAncillary.CxKc(DbName).Query(strWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// 添加站点
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Parid"></param>
        /// <param name="UserCode"></param>
        /// <param name="FullName"></param>
        /// <param name="TelAndAddress"></param>
        /// <param name="LinkMan1"></param>
        /// <param name="LinkMobile1"></param>
        /// <param name="LinkTel1"></param>
        /// <param name="LinkComment1"></param>
        /// <param name="pricetype"></param>
        /// <param name="ETypeID"></param>
        /// <param name="UpdateReason"></param>
        /// <param name="Image1"></param>
        /// <param name="Image2"></param>
        /// <param name="Image3"></param>
        /// <param name="Longitude"></param>
        /// <param name="Latitude"></param>
        /// <param name="Distance"></param>
        /// <param name="LineID"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress,
            string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2,
            string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // hash_p maps B_Type column names to values for ExecuteInsert. dt starts empty and is
            // passed in with it.
            Dictionary<string, object> hash_p = new Dictionary<string, object>();
            DataTable dt = new DataTable();

            // BigAreaID is copied from the B_Type row with TypeID 0, or left as an empty string
            // when that row is absent.
            string BigAreaID = "";
            string sql = "select BigAreaID from B_Type where TypeID=0";
            DataTable dtp = DbAncillary.CxKc(DbName).Query(sql).Tables[0];
            if (dtp.Rows.Count > 0)
            {
                BigAreaID = dtp.Rows[0][0].ToString();
            }

            hash_p.Add("BigAreaID", BigAreaID);
            hash_p.Add("ParID", Parid);
            hash_p.Add("UserCode", UserCode);
            hash_p.Add("FullName", FullName);
            hash_p.Add("ShortName", FullName);
            hash_p.Add("ShortPY", "");
            hash_p.Add("TelAndAddress", TelAndAddress);
            hash_p.Add("Address", "");
            hash_p.Add("LinkMan1", LinkMan1);
            hash_p.Add("LinkMobile1", "");
            hash_p.Add("LinkTel1", "");
            hash_p.Add("LinkComment1", "");
            // PriceType is stored as 1 here; the pricetype argument only reaches
            // UpdateCustomerupdate further down.
            hash_p.Add("PriceType", 1);
            hash_p.Add("PermitUserID", 0);
            hash_p.Add("PermitFlag", 2);
            hash_p.Add("LineID", LinkComment1);
            hash_p.Add("UpdateReason", FullName);
            hash_p.Add("ValuationMethod", "浮动点位");
            hash_p.Add("GatherPolicys", "");
            hash_p.Add("AllowWorking", "");
            hash_p.Add("RealWorking", "");
            hash_p.Add("GiveAmount", "");
            hash_p.Add("IntentionLevel", "");
            hash_p.Add("BankName", "");
            hash_p.Add("RelationCode", LinkTel1);
            hash_p.Add("RelationName", "");
            hash_p.Add("parentmemo", "");
            hash_p.Add("BillTitle", "");
            hash_p.Add("TaxID", FullName);
            hash_p.Add("BankAccount", "");
            hash_p.Add("CreditLimit", "");
            hash_p.Add("RealName", "");
            hash_p.Add("BeforeDate", "");
            hash_p.Add("BTypeProperty", "");
            hash_p.Add("Industry", "");
            hash_p.Add("BTypeSource", "");
            hash_p.Add("AuditStatus", "");
            hash_p.Add("IDcard", 0);
            hash_p.Add("BTypeGrade", 0);
            hash_p.Add("ReviewTime", 0);
            string strSql = "";
            // The new TypeID is not read from this result. It is fetched by a separate query
            // below.
            dt = DbAncillary.CxKc(DbName).ExecuteInsert("b_type", dt, hash_p).Copy();
            // If the insert yields no rows, strSql stays "". That empty id still passes the check
            // below, so the follow-up calls run with it.
            if (dt.Rows.Count > 0)
            {
                DbHelperSQL helper = DbAncillary.CxKc(DbName);
                // Finds the inserted row again by matching both UserCode and FullName, with quotes
                // escaped.
                strSql = helper.QueryValue("select TypeID from B_Type where UserCode='" + SqlText(UserCode) + "' and FullName='" + SqlText(FullName) + "'", 0);
            }
            // Any exception in the follow-up steps is swallowed by the empty catch. The B_Type
            // insert has already happened, and strSql is still returned.
            try
            {
                // The follow-up is skipped when the lookup returned this fixed message text
                // instead of an id.
                if (!strSql.Equals("服务器发生异常错误！请及时与管理员联系解决。"))
                {
                    // The implementation is chosen by editionname. Its existence check decides
                    // between updating the customer record and inserting one through
                    // UpdateCustomerinsertdatashenhe.
                    BasePhoneInterface bea = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    if (bea.UpdateCustomerifexists(DbName, strSql))
                    {
                        // TelAndAddress is passed for two arguments, and the boolean result is
                        // ignored.
                        if (bea.UpdateCustomerupdate(DbName, strSql, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        bool bss = bea.UpdateCustomerinsertdatashenhe(DbName, "", strSql, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }

                    // The coordinate update runs only when Longitude is an empty string. A null
                    // Longitude throws at ToString, and the catch above absorbs it.
                    if (Longitude.ToString() == "")
                    {
                        bool Ku = DbAncillary.ReceiptUpdateBtypeGauss(this, DbName, strSql, Longitude, Latitude);
                    }
                    // The line assignment is updated only when DbAncillary.IsNull reports LineID
                    // as set.
                    if (!DbAncillary.IsNull(LineID))
                    {
                        bool A_ZZ = DbAncillary.UpdateBTypeLineIDO(this, DbName, strSql, LineID, loginid);
                    }
                }
            }
            catch { }
            // Returns the looked-up TypeID text, "" when the insert returned no rows, or the fixed
            // message text.
            return strSql;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; for
            // example, O'Neil becomes O''Neil. A null value stays null, and concatenating null in
            // C# adds nothing to the string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
