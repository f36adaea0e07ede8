/*
 * Builds one SQL statement by joining fixed text fragments from Support.StringTable with escaped
 * caller values, runs it on the database chosen by DbName, and returns one table of the result.
 * Support.Fuchsia.Load first sets the PNum, BNum and KNum fields for this database and login.
 * Those values, together with PTypeID_, choose the text held in strPTypeID, strPTypeName,
 * strBKName and strETypeName. These pieces, the optional delivery-date bounds, and the optional
 * product, KTypeID_ and NotZreo clauses are then appended in a fixed order, so each fragment's
 * position in the statement depends on where its Append sits.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Values that are placed into the SQL go through EscapeSql first, while the branch tests
        /// compare the raw PTypeID_ and KTypeID_.
        /// </summary>
        public override System.Data.DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            // This call must come before the branches below. PNum, BNum and KNum are passed by ref
            // and then compared with the same table string, so their values decide every filter
            // chain that follows.
            Support.Fuchsia.Load(this, DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string strPTypeID = "";
            string strBKName = "";
            string strSTypeName1 = "";
            string strJHTimeM = "";
            string strPTypeName = "";
            string strETypeName = "";
            // The escaped copies are made once and reused wherever the login, product or KTypeID_
            // value is concatenated. The equality tests still use the raw values, so escaping
            // cannot change which branch runs.
            string loginId = EscapeSql(LoginID);
            string pTypeId = EscapeSql(PTypeID_);
            string kTypeId = EscapeSql(KTypeID_);
            //查询条件--商品
            if (PTypeID_ == Support.StringTable.GetString(28256))
            {
                // When PTypeID_ equals the sentinel string, the product fragment gets this text
                // and no login-specific strPTypeName is built. The same sentinel later leaves out
                // the explicit product-id clause.
                strPTypeID = Support.StringTable.GetString(2239791);
                strBKName = Support.StringTable.GetString(389705);
            }
            else if (PNum == Support.StringTable.GetString(12982))
            {
                // Reached only when PTypeID_ is not the sentinel but PNum matches the flag string.
                // strPTypeName stays empty, so the later Concat with it adds nothing.
                strPTypeID = Support.StringTable.GetString(2239791);
            }
            else
            {
                // Otherwise a different product fragment is used, and strPTypeName places the
                // escaped login id between two fixed pieces.
                strPTypeID = Support.StringTable.GetString(2239812);
                strPTypeName = string.Concat(Support.StringTable.GetString(1335156), loginId, Support.StringTable.GetString(75));
            }
            //查询条件--往来单位
            if (BNum == Support.StringTable.GetString(12982))
            {
                // The branches are tested in order and the first match wins. If BNum and PNum both
                // match the flag, only this branch runs.
                strBKName = Support.StringTable.GetString(389705);
            }
            else if (PNum == Support.StringTable.GetString(12982))
            {
                // Example: when BNum does not match and PNum does, the result is fixed text, then
                // loginId, then fixed text, so the login id appears once.
                strBKName = string.Concat(Support.StringTable.GetString(2235346), loginId, Support.StringTable.GetString(150322));
            }
            else if (KNum == Support.StringTable.GetString(12982))
            {
                // Slots are looked up through IntConstants and joined with string.Concat, which
                // treats any unassigned (null) slot as empty. This variant places loginId in two
                // slots.
                string[] bkParts = new string[Support.IntConstants.GetIndex(230388)];
                bkParts[Support.IntConstants.GetIndex(230392)] = Support.StringTable.GetString(2235469);
                bkParts[Support.IntConstants.GetIndex(230396)] = loginId;
                bkParts[Support.IntConstants.GetIndex(230400)] = Support.StringTable.GetString(1335565);
                bkParts[Support.IntConstants.GetIndex(230404)] = loginId;
                bkParts[Support.IntConstants.GetIndex(230408)] = Support.StringTable.GetString(150322);
                strBKName = string.Concat(bkParts);
            }
            else
            {
                // This is the fallback when none of BNum, PNum or KNum matches. Here loginId is
                // placed in three slots.
                string[] bkParts = new string[Support.IntConstants.GetIndex(230412)];
                bkParts[Support.IntConstants.GetIndex(230416)] = Support.StringTable.GetString(2239937);
                bkParts[Support.IntConstants.GetIndex(230420)] = loginId;
                bkParts[Support.IntConstants.GetIndex(230424)] = Support.StringTable.GetString(2240245);
                bkParts[Support.IntConstants.GetIndex(230428)] = loginId;
                bkParts[Support.IntConstants.GetIndex(230432)] = Support.StringTable.GetString(1335565);
                bkParts[Support.IntConstants.GetIndex(230436)] = loginId;
                bkParts[Support.IntConstants.GetIndex(230440)] = Support.StringTable.GetString(150322);
                strBKName = string.Concat(bkParts);
            }
            if (PNum == Support.StringTable.GetString(12982))
            {
                // strETypeName follows the same first-match order as the business-unit chain but
                // has no BNum test. A matching PNum gives a fixed fragment with no login id.
                strETypeName = Support.StringTable.GetString(2142378);
            }
            else if (KNum == Support.StringTable.GetString(12982))
            {
                strETypeName = string.Concat(Support.StringTable.GetString(2236022), loginId, Support.StringTable.GetString(1325601));
            }
            else
            {
                // With neither PNum nor KNum matching, loginId is placed in two slots between
                // fixed pieces, joined the same way as above.
                string[] eParts = new string[Support.IntConstants.GetIndex(230444)];
                eParts[Support.IntConstants.GetIndex(230448)] = Support.StringTable.GetString(2236162);
                eParts[Support.IntConstants.GetIndex(230452)] = loginId;
                eParts[Support.IntConstants.GetIndex(230456)] = Support.StringTable.GetString(2236382);
                eParts[Support.IntConstants.GetIndex(230460)] = loginId;
                eParts[Support.IntConstants.GetIndex(230464)] = Support.StringTable.GetString(1325601);
                strETypeName = string.Concat(eParts);
            }
            //查询条件--交货日期
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                // Each delivery-date bound is added on its own. With only JHBeginDate set, just
                // this piece is present. With both bounds null or empty, strJHTimeM stays empty
                // and no delivery filter is added.
                strJHTimeM = string.Concat(strJHTimeM, Support.StringTable.GetString(2236425), EscapeSql(JHBeginDate), Support.StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                strJHTimeM = string.Concat(strJHTimeM, Support.StringTable.GetString(2236464), EscapeSql(JHEndDate), Support.StringTable.GetString(3626));
            }
            // The statement is built strictly in append order. The computed fragments are spliced
            // in between fixed pieces, so moving an Append changes the structure of the SQL.
            strSql.Append(Support.StringTable.GetString(2240282));
            strSql.Append(Support.StringTable.GetString(2240345));
            strSql.Append(Support.StringTable.GetString(2240410));
            strSql.Append(Support.StringTable.GetString(2240479));
            strSql.Append(Support.StringTable.GetString(2240550));
            strSql.Append(Support.StringTable.GetString(2240625));
            strSql.Append(Support.StringTable.GetString(2240688));
            strSql.Append(Support.StringTable.GetString(2240822));
            strSql.Append(Support.StringTable.GetString(2241010));
            strSql.Append(Support.StringTable.GetString(2241190));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2241446), strPTypeID));
            strSql.Append(Support.StringTable.GetString(2241465));
            strSql.Append(Support.StringTable.GetString(2241570));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2241675), strPTypeName));
            // This uses the same raw sentinel comparison as the product branch. The explicit
            // product-id clause, with pTypeId placed twice, appears only when that branch did not
            // take its sentinel path.
            if (PTypeID_ != Support.StringTable.GetString(28256))
            {
                string[] pParts = new string[Support.IntConstants.GetIndex(230468)];
                pParts[Support.IntConstants.GetIndex(230472)] = Support.StringTable.GetString(2241807);
                pParts[Support.IntConstants.GetIndex(230476)] = pTypeId;
                pParts[Support.IntConstants.GetIndex(230480)] = Support.StringTable.GetString(2241858);
                pParts[Support.IntConstants.GetIndex(230484)] = pTypeId;
                pParts[Support.IntConstants.GetIndex(230488)] = Support.StringTable.GetString(2241903);
                strSql.Append(string.Concat(pParts));
            }
            strSql.Append(Support.StringTable.GetString(2241918));
            strSql.Append(Support.StringTable.GetString(2409661));
            strSql.Append(Support.StringTable.GetString(2242073));
            strSql.Append(Support.StringTable.GetString(2242156));
            strSql.Append(Support.StringTable.GetString(2242261));
            strSql.Append(Support.StringTable.GetString(2242348));
            strSql.Append(Support.StringTable.GetString(2242365));
            strSql.Append(Support.StringTable.GetString(2242470));
            strSql.Append(Support.StringTable.GetString(2242569));
            strSql.Append(Support.StringTable.GetString(2242644));
            strSql.Append(Support.StringTable.GetString(2242790));
            strSql.Append(Support.StringTable.GetString(2242861));
            strSql.Append(Support.StringTable.GetString(2242918));
            // strSTypeName1 still holds its initial empty value here, so this Concat contributes
            // the fixed piece followed by strBKName.
            strSql.Append(string.Concat(Support.StringTable.GetString(2409801), strSTypeName1, strBKName));
            // The escaped BTypeID_, BeginDate and EndDate are combined with fixed pieces.
            // strJHTimeM goes in the last slot, so the optional delivery bounds follow the main
            // date range.
            string[] dateParts = new string[Support.IntConstants.GetIndex(230492)];
            dateParts[Support.IntConstants.GetIndex(230496)] = Support.StringTable.GetString(2409908);
            dateParts[Support.IntConstants.GetIndex(230500)] = EscapeSql(BTypeID_);
            dateParts[Support.IntConstants.GetIndex(230504)] = Support.StringTable.GetString(2409985);
            dateParts[Support.IntConstants.GetIndex(230508)] = EscapeSql(BeginDate);
            dateParts[Support.IntConstants.GetIndex(230512)] = Support.StringTable.GetString(323663);
            dateParts[Support.IntConstants.GetIndex(230516)] = EscapeSql(EndDate);
            dateParts[Support.IntConstants.GetIndex(230520)] = Support.StringTable.GetString(3626);
            dateParts[Support.IntConstants.GetIndex(230524)] = strJHTimeM;
            strSql.Append(string.Concat(dateParts));
            strSql.Append(Support.StringTable.GetString(2243248));
            strSql.Append(Support.StringTable.GetString(2243361));
            strSql.Append(Support.StringTable.GetString(2243436));
            strSql.Append(Support.StringTable.GetString(2243499));
            strSql.Append(Support.StringTable.GetString(2410040));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2243800), strETypeName));
            strSql.Append(Support.StringTable.GetString(2243921));
            // KTypeID_ is compared directly with the empty string. When it is empty, no clause is
            // added and kTypeId goes unused.
            if (KTypeID_ != "")
            {
                string[] kParts = new string[Support.IntConstants.GetIndex(230528)];
                kParts[Support.IntConstants.GetIndex(230532)] = Support.StringTable.GetString(2244030);
                kParts[Support.IntConstants.GetIndex(230536)] = kTypeId;
                kParts[Support.IntConstants.GetIndex(230540)] = Support.StringTable.GetString(2239028);
                kParts[Support.IntConstants.GetIndex(230544)] = kTypeId;
                kParts[Support.IntConstants.GetIndex(230548)] = Support.StringTable.GetString(2239073);
                strSql.Append(string.Concat(kParts));
            }
            strSql.Append(Support.StringTable.GetString(2410228));
            strSql.Append(Support.StringTable.GetString(2243361));
            strSql.Append(Support.StringTable.GetString(2244154));
            strSql.Append(Support.StringTable.GetString(2244219));
            strSql.Append(Support.StringTable.GetString(2244310));
            strSql.Append(Support.StringTable.GetString(2244397));
            strSql.Append(Support.StringTable.GetString(2244492));
            // The extra fragment is added only when NotZreo equals the looked-up constant. Any
            // other value leaves it out.
            if (NotZreo == Support.IntConstants.GetIndex(230552))
            {
                strSql.Append(Support.StringTable.GetString(2244690));
            }
            strSql.Append(Support.StringTable.GetString(2244725));

            // ToText turns the builder into the statement text. The database is picked by DbName,
            // and one table is taken from the result's Tables collection by a looked-up index.
            return DbHelperSQL.getDataBase(DbName).Query(Support.SingletonHolder116.ToText(strSql)).Tables[Support.IntConstants.GetIndex(230556)];
        }
    }
}
