/*
 * Builds and runs two text SQL queries and returns each result as a DataTable. GetBtypeSignData
 * assembles its query from a date range plus optional login, staff and customer fragments.
 * LookBTypeNote assembles its query from optional customer, user, date and state filters. Both
 * splice fixed SqlInterfaceCommon fragments around EscapeSql-processed arguments, then pass the
 * text to SqlHelper.ExecuteTable with the connection string PublicHelper.GetONRConnStr returns for
 * DbName; neither keeps state between calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.PhoneInterface;
using DBUtility;
using System.Data.OleDb;
using System.Data.Odbc;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.Web;
using Model;
namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// The login-based fragments are built only when loginid passes IsVeryString; otherwise
        /// only the date range and the optional customer fragment shape the query.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            DataTable btypeSignList = new DataTable();
            StringBuilder SBwhere = new StringBuilder();
            string EtypeKHWHERESQL = "";
            string EtypeWHERESQL = "";
            string ETypeIDSQL = "";
            if (UtilHelper.IsVeryString(loginid, ""))
            {
                // With an EtypeId, the clause embeds ETypeIDSQL; without one, ETypeIDSQL stays
                // empty, so the else branch concatenates nothing in its place.
                if (UtilHelper.IsVeryString(EtypeId, ""))
                {
                    //判断登录ID 是不是经营范围的人员 等于部门经理 查询跟经办员有关系的信息
                    if (BaseETypeDA.IsOperatorsByStrID(EtypeId, loginid))
                    {
                        ETypeIDSQL = PublicHelper.formatSQLFormat(SqlInterfaceCommon.E962BDAAA3A035145FB48A76AC58DABF, EscapeSql(EtypeId), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41);
                        EtypeKHWHERESQL = string.Concat(SqlInterfaceCommon._431F6729B34FBE16E705BA15C4A355A2, EscapeSql(loginid), SqlInterfaceCommon._F292FBFE4605F91DFE4907CF8B2B22E9,
                            EscapeSql(loginid), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41,
                            ETypeIDSQL,
                            SqlInterfaceCommon._73E5039E038F137E4A0E01F0A2C96125);
                    }
                    else
                    {
                        ETypeIDSQL = PublicHelper.formatSQLFormat(SqlInterfaceCommon.E962BDAAA3A035145FB48A76AC58DABF, EscapeSql(EtypeId), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41);
                        EtypeKHWHERESQL = string.Concat(SqlInterfaceCommon._B0F2C554404CA53035477D9FB5AE60A5, EscapeSql(loginid), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41,
                            ETypeIDSQL,
                            SqlInterfaceCommon._C2C51907BA815FEC0F838E9B2821F4E3);
                    }
                }
                else
                {
                    // Here the clause carries the login ID twice and ends with the same closing
                    // fragment as the non-operator branch.
                    EtypeKHWHERESQL = string.Concat(SqlInterfaceCommon._431F6729B34FBE16E705BA15C4A355A2, EscapeSql(loginid), SqlInterfaceCommon._C7D312A6623B138D7A32996C2C9F07A7,
                          EscapeSql(loginid), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41,
                          ETypeIDSQL,
                          SqlInterfaceCommon._C2C51907BA815FEC0F838E9B2821F4E3);
                }
            }
            // This repeats the loginid test so this fragment goes into EtypeWHERESQL, kept apart
            // from EtypeKHWHERESQL until the final concatenation.
            if (UtilHelper.IsVeryString(loginid, ""))
            {
                EtypeWHERESQL = EtypeWHERESQL + SqlInterfaceCommon._F55CDEBC47CB316143C9618A7F95EC54; //按人员查询
            }
            if (UtilHelper.IsVeryString(BtypeId, ""))
            {
                EtypeWHERESQL = string.Concat(EtypeWHERESQL, SqlInterfaceCommon._768070ED55E4E15A9B9A12E35E16F2A8, EscapeSql(BtypeId), SqlInterfaceCommon._FB7285DB2F944A23835209D62F0F16F4); //按客户查询
            }
            // StringBuilder.Append returns the same builder, so all three variables reference
            // SBwhere and the fragments accumulate in this order.
            StringBuilder perEndLine = SBwhere.Append(SqlInterfaceCommon._2114E0FDFCED26BF62C9D79C328E9F84);
            StringBuilder sqlEnd = SBwhere.Append(SqlInterfaceCommon._BF23EAF1216CCD58886D0E2E1DA0BCB7);
            // The tail order is fixed: date range first, then EtypeWHERESQL, then the login
            // clause, then the closing fragment.
            StringBuilder sqlfinalEnd = SBwhere.Append(
          string.Concat(
				SqlInterfaceCommon._817A6A6EADF3EEBD3E014046D68EF951, EscapeSql(BeginTime), SqlInterfaceCommon.BtypeSignEndTimePrefix, EscapeSql(EndTime), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41,
										EtypeWHERESQL, 
						EtypeKHWHERESQL,
										SqlInterfaceCommon._F72E08857BDC7680B8102E4805F9B8FC)
                         );

            return SqlHelper.ExecuteTable(PublicHelper.GetONRConnStr(DbName), CommandType.Text, SBwhere.ToString(), btypeSignList);
        }
		public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
			DataTable lctable = new DataTable();
            string WhereArg = "";
            // Each filter is tested on the TrimAll result, but the untrimmed value is what gets
            // escaped and spliced; this first filter assigns rather than appends, since WhereArg
            // is still empty.
            if (UtilHelper.IsVeryString(UtilHelper.TrimAll(BTypeID), ""))
            {
				WhereArg = PublicHelper.formatSQLFormat(SqlInterfaceCommon._C6D70EE0BF1FAB1920FB005F2D294DEB, EscapeSql(BTypeID), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41);
            }
            if (UtilHelper.IsVeryString(UtilHelper.TrimAll(UserID), ""))
            {
				WhereArg = WhereArg + PublicHelper.formatSQLFormat(SqlInterfaceCommon._E6078C5C87CD0821670485F69F51C9AC, EscapeSql(UserID), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41);
            }
            // Only BeginDate decides whether the date clause is added; EndDate is spliced in as
            // given, even when empty.
            if (UtilHelper.IsVeryString(UtilHelper.TrimAll(BeginDate), ""))
            {
				WhereArg = string.Concat(WhereArg, SqlInterfaceCommon._D8F84E781C486FF48C8AD3C9E0FEB108, EscapeSql(BeginDate),
					SqlInterfaceCommon._8EA2214F3CB04D6F702B7B6499D30E04, EscapeSql(EndDate), SqlInterfaceCommon._6C73FAC05754E98138F700A41750B405);
            }
            if (UtilHelper.IsVeryString(UtilHelper.TrimAll(State), ""))
            {
				WhereArg = WhereArg + PublicHelper.formatSQLFormat(SqlInterfaceCommon._7A7681D7519363A49C03B361A59153C1, EscapeSql(State), SqlInterfaceCommon._E250F7E6C32764B225378C1AFDF20B41);
            }
			// WhereArg fills the outer template's slot; with no filters it is empty, leaving only
			// the template's own text.
			String sql = PublicHelper.formatSQLFormat(SqlInterfaceCommon._C5B0001BCCD934DE6D7B03A6EF85F4C6, WhereArg, SqlInterfaceCommon._A9E8B14F36F2A5E9559BC959307AE3E4);
            return SqlHelper.ExecuteTable(PublicHelper.GetONRConnStr(DbName), CommandType.Text, sql, lctable);
        }

    }

   
}
