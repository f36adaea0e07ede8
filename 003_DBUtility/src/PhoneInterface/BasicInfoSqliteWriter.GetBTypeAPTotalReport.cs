/*
 * Builds a per-type report query as text and runs it against the database chosen by DbName,
 * returning the rows as a DataTable. The SQL text is assembled from BaseLanguage fragments passed
 * through DESEncrypt.Encrypt, with caller values spliced in after escaping by
 * EscapeSqlAndBackslash.
 */
using System;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
    internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        /// <summary>
        /// 获得类型查询报表
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref, so the value tested below is whatever getUserPower leaves in
            // it, not necessarily the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable Dt = new DataTable();
            StringBuilder Strsql = new StringBuilder();

            string bum = "";
            string bumCid = "";
            if (Utils.Equal(UserId, DESEncrypt.Encrypt(BaseConfiguration.SuperAdmin)))
            {
                bum = DESEncrypt.Encrypt(BaseLanguage.dw);
                bumCid = DESEncrypt.Encrypt(BaseLanguage.fzgs);
            }

            //如果传入了分子公司的值，则只需要带 所指定的分子公司参数
            if (Utils.Equal(BNum, DESEncrypt.Encrypt(BaseLanguage.All)))
            {
                bum = DESEncrypt.Encrypt(BaseLanguage.dw);
                bumCid = DESEncrypt.Encrypt(BaseLanguage.fzgs);
            }
            else
            {
                // Any BNum other than the all-value scopes both filters to this user, with UserId
                // escaped and placed between prefix and suffix fragments.
                bum = Utils.StrAppend(DESEncrypt.Encrypt(BaseLanguage.after1), EscapeSqlAndBackslash(UserId), DESEncrypt.Encrypt(BaseLanguage.suffix));
                bumCid = Utils.StrAppend(DESEncrypt.Encrypt(BaseLanguage.subCompany), EscapeSqlAndBackslash(UserId), DESEncrypt.Encrypt(BaseLanguage.subCompanySufix));
            }
            // Fragment order is the query's clause order; bum and bumCid slot into fixed
            // positions, and j is an int, so it is concatenated as its decimal text without
            // escaping.
            Strsql = Strsql.Append(DESEncrypt.Encrypt(BaseLanguage.repotSql2)).Append(DESEncrypt.Encrypt(BaseLanguage.repotSql4)).Append(DESEncrypt.Encrypt(BaseLanguage.repotSql5))
             .Append(DESEncrypt.Encrypt(BaseLanguage.repotSql6)).Append(DESEncrypt.Encrypt(BaseLanguage.repotSql7)).Append(Utils.StrAppend(DESEncrypt.Encrypt(BaseLanguage.repotSql10), bum, DESEncrypt.Encrypt(BaseLanguage.repotSql11)))
             .Append(string.Concat(DESEncrypt.Encrypt(BaseLanguage.repotSql12_1), EscapeSqlAndBackslash(BTypeID_), DESEncrypt.Encrypt(BaseLanguage.dProject), j, DESEncrypt.Encrypt(BaseLanguage.repotSql13), bumCid, DESEncrypt.Encrypt(BaseLanguage.repotSql14)));

            Strsql = Strsql.Append(string.Concat(DESEncrypt.Encrypt(BaseLanguage.repotSql14_1), EscapeSqlAndBackslash(BTypeID_), DESEncrypt.Encrypt(BaseLanguage.dProject), j, DESEncrypt.Encrypt(BaseLanguage.repotSql15)));

            // BTypeID_ is spliced in twice here, both times escaped.
            Strsql = Strsql.Append(string.Concat(DESEncrypt.Encrypt(BaseLanguage.repotSql16), EscapeSqlAndBackslash(BTypeID_), DESEncrypt.Encrypt(BaseLanguage.repotSql17), EscapeSqlAndBackslash(BTypeID_), DESEncrypt.Encrypt(BaseLanguage.repotSql18_1)));

            // The built text is executed on the connection from SqlHelper.GetDBConn(DbName),
            // filling Dt.
            return MySqlHelper.GetDataTable(SqlHelper.GetDBConn(DbName), Utils.StrToStr(Strsql), Dt);
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each backslash and each
        /// single quote; for example a\'b becomes a\\''b.
        /// </summary>
        private static string EscapeSqlAndBackslash(string value)
        {
            if (value == null)
            {
                // string.Concat treats a null value as an empty string.
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
