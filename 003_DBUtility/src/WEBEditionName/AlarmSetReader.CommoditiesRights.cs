/*
 * Builds and runs SQL against the database named by DBName to list commodities, list a user's
 * commodity rights, and update those rights through a stored procedure. Column names and SQL
 * templates are looked up in ColumnData.Order and SQLOBJREPLACE.Order, while caller strings pass
 * through EscapeSqlValue before being concatenated into quoted literals. Each method creates its
 * own DbHelperSQL for DBName, so no connection or state is shared between calls. The rights list
 * first asks the database for a single value and then picks one of three query shapes from it.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : DBUtility.WEBEditionName.BaseWEBEditionName
    {
        /// <summary>
        /// Returns the first table of whichever query is built. When UserId is non-empty, a lookup
        /// query decides between an unfiltered commodity list, a list left-joined to
        /// gc_commoditiesrights, or a list joined through group power for that user.
        /// </summary>
        public override System.Data.DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strexist = "";
            string pcodesystem = "";
            string pcodecus = "";
            string pcodecustom = "";
            string pcodewxx = "";
            string pcodecodeyw = "";
            // A non-empty ParId is escaped and wrapped by the format template between the g_ptype
            // entry and the EndCharNotExist entry. An empty ParId leaves the bare g_ptype entry.
            if (ParId != "")
            {
                pcodesystem = DataAccessHelpers.TextFormatter.Format(ColumnData.Order["g_ptype"], EscapeSqlValue(ParId), ColumnData.Order["EndCharNotExist"]);
            }
            if (ParId == "")
            {
                pcodesystem = ColumnData.Order["g_ptype"];
            }
            // These lookups supply column names that are spliced unquoted into the SELECT, CASE
            // and join expressions below.
            pcodecus = ColumnData.Order["客服类别"];
            pcodecustom = ColumnData.Order["g_ptype"];
            pcodewxx = ColumnData.Order["本期计划信息"];
            pcodecodeyw = ColumnData.Order["组合代码"];
            // This shape joins T_GP_COMMODITIES, T_HUM_GROUPPOWER and T_HUM_USERINFO through the
            // user's group, and matches the group-power column to the commodity column.
            if (UserId == "")
            {
                string[] str = new string[18];
                str[0] = "select g_pcode,g_ptype,g_pname,(case when ";
                str[1] = pcodecustom;
                str[2] = "='******' THEN ";
                str[3] = pcodecodeyw;
                str[4] = " else g_ybgg end) as g_ybgg, ";
                str[5] = pcodecus;
                str[6] = ",g_ywz,g_bs     , (case when ";
                str[7] = pcodecus;
                str[8] = " is null then g_ybbz else ";
                str[9] = pcodewxx;
                str[10] = " end) as g_ybbz , T_HUM_GROUPPOWER.";
                str[11] = pcodecus;
                str[12] = " FROM T_GP_COMMODITIES , T_HUM_GROUPPOWER , T_HUM_USERINFO WHERE  T_HUM_USERINFO.U_USERID='";
                // The user id sits inside single quotes, so escaping keeps an embedded quote from
                // ending the literal.
                str[13] = EscapeSqlValue(UserId);
                str[14] = "' AND T_HUM_GROUPPOWER.UG_GROUPID=T_HUM_USERINFO.UG_GROUPID  AND  T_HUM_GROUPPOWER.";
                str[15] = pcodesystem;
                str[16] = " = T_GP_COMMODITIES.";
                str[17] = pcodecodeyw;
                strexist = string.Concat(str);
            }
            else
            {
                // Fetches one scalar for this user. Its string form selects the query shape below.
                string strSql = DataAccessHelpers.TextFormatter.Format(SQLOBJREPLACE.Order["根据用户取全部商品权限大类List_2"], EscapeSqlValue(UserId), SQLOBJREPLACE.Order["DBName"]);
                string strBrowserList = Convert.ToString(new DbHelperSQL(DBName).GetSingle(strSql, 0));

                // No lookup value means no user or group filter at all: every commodity row joined
                // on the two columns is returned.
                if (strBrowserList == "")
                {
                    string[] str = new string[14];
                    str[0] = "select g_pcode,g_ptype,g_pname,(case when ";
                    str[1] = pcodecustom;
                    str[2] = "='******' THEN ";
                    str[3] = pcodecodeyw;
                    str[4] = " else g_ybgg end) as g_ybgg, ";
                    str[5] = pcodecus;
                    str[6] = ",g_ywz,g_bs     , (case when ";
                    str[7] = pcodecus;
                    str[8] = " is null then g_ybbz else ";
                    str[9] = pcodewxx;
                    str[10] = " end) as g_ybbz  from T_GP_COMMODITIES where ";
                    str[11] = pcodesystem;
                    str[12] = " = T_GP_COMMODITIES.";
                    str[13] = pcodecodeyw;
                    strexist = string.Concat(str);
                }
                else if (strBrowserList == "T_HUM_USERINFO")
                {
                    // This branch adds g_ywz_end, a per-commodity weight taken from
                    // gc_commoditiesrights.
                    string[] str = new string[14];
                    str[0] = "SELECT  T_GP_COMMODITIES.G_PCODE,T_GP_COMMODITIES.G_PTYPE,T_GP_COMMODITIES.G_PNAME,(case when ";
                    str[1] = pcodecustom;
                    str[2] = "='******' THEN ";
                    str[3] = pcodecodeyw;
                    str[4] = " else g_ybgg end) as g_ybgg, ";
                    str[5] = pcodecus;
                    str[6] = ",g_ywz,g_bs     , (case when ";
                    str[7] = pcodecus;
                    str[8] = " is null then g_ybbz else ";
                    str[9] = pcodewxx;
                    // For example, a rights row with gc_weight 5 and gc_status 1 gives g_ywz_end
                    // 5. The same row with status 2, or no matching row (null weight), falls back
                    // to g_ywz. A null status counts as 0.
                    str[10] = " end) as g_ybbz,(case when gc_commoditiesrights.gc_weight is null or ISNULL(gc_commoditiesrights.gc_status,0)=2 then g_ywz else gc_commoditiesrights.gc_weight end) as g_ywz_end   FROM T_GP_COMMODITIES left join gc_commoditiesrights on g_pcode=gc_commoditiesrights.gc_pcode where  ";
                    str[11] = pcodesystem;
                    str[12] = " = T_GP_COMMODITIES.";
                    str[13] = pcodecodeyw;
                    strexist = string.Concat(str);
                }
                else
                {
                    // Any other lookup value uses the same group-power join as the empty-UserId
                    // case, restricted to this UserId.
                    string[] str = new string[18];
                    str[0] = "SELECT  T_GP_COMMODITIES.G_PCODE,T_GP_COMMODITIES.G_PTYPE,T_GP_COMMODITIES.G_PNAME,(case when ";
                    str[1] = pcodecustom;
                    str[2] = "='******' THEN ";
                    str[3] = pcodecodeyw;
                    str[4] = " else g_ybgg end) as g_ybgg, ";
                    str[5] = pcodecus;
                    str[6] = ",g_ywz,g_bs     , (case when ";
                    str[7] = pcodecus;
                    str[8] = " is null then g_ybbz else ";
                    str[9] = pcodewxx;
                    str[10] = " end) as g_ybbz , T_HUM_GROUPPOWER.";
                    str[11] = pcodecus;
                    str[12] = " FROM T_GP_COMMODITIES , T_HUM_GROUPPOWER , T_HUM_USERINFO WHERE  T_HUM_USERINFO.U_USERID='";
                    str[13] = EscapeSqlValue(UserId);
                    str[14] = "' AND T_HUM_GROUPPOWER.UG_GROUPID=T_HUM_USERINFO.UG_GROUPID  AND  T_HUM_GROUPPOWER.";
                    str[15] = pcodesystem;
                    str[16] = " = T_GP_COMMODITIES.";
                    str[17] = pcodecodeyw;
                    strexist = string.Concat(str);
                }
            }
            // Query returns a DataSet, and only its first table is handed back.
            return new DbHelperSQL(DBName).Query(strexist).Tables[0];
        }

        //*******************前台获取商品组成部分****************************
        public override System.Data.DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The group code is escaped before being substituted into the commodity-list template,
            // because it is placed into the SQL text rather than bound as a parameter.
            sql.Append(Support.SharedSlot088.FormatParam(SQLOBJREPLACE.Order["商品list"], EscapeSqlValue(PtypeCode)));
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        #region　根据用户取商品权限

        //*****更新商品权限表****************
        public override int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string strpcode = ColumnData.Order["g_pcode"];
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[5];
            // The value bound here is the column-name string looked up for g_pcode, not the PCode
            // argument. PCode goes to the third parameter.
            parameters[0] = new System.Data.SqlClient.SqlParameter(ColumnData.Order["商品组合编号"], strpcode);
            parameters[1] = new System.Data.SqlClient.SqlParameter(ColumnData.Order["用户编号"], UserId);
            parameters[2] = new System.Data.SqlClient.SqlParameter(ColumnData.Order["商品编号字符串"], PCode);
            parameters[3] = new System.Data.SqlClient.SqlParameter(ColumnData.Order["本期组合状态"], PZT);
            parameters[4] = new System.Data.SqlClient.SqlParameter(ColumnData.Order["版本名称"], EditionName);
            // Any non-zero result from the stored procedure, negative values included, maps to 1.
            // Only exactly 0 maps to 0.
            if (DbHelperSQL.NonQuery(new DbHelperSQL(DBName).connectionString, CommandType.StoredProcedure, SQLOBJREPLACE.Order["整体修改商品表GC_Update_CommoditiesRights"], parameters) != 0)
            {
                return 1;  //成功
            }
            else
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        /// a'b becomes a''b. Null is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
