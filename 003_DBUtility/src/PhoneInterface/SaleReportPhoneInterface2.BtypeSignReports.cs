/*
 * Builds and runs two sign-off report queries as raw SQL text against the database chosen by
 * DbName, returning the rows as a DataTable. Each method puts the statement together from fixed
 * fragments fetched by numeric key from Support.StringTable, with the caller's values passed
 * through EscapeSql and spliced in between. Optional filters are added only for arguments that are
 * not empty. Where a fragment array is used, both its size and each slot's position come from
 * Support.IntConstants.GetIndex. So the final text order follows those looked-up indices, not the
 * order the assignments appear in.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        #region 手机接口
        /// <summary>
        /// 原单签收
        /// </summary>
        /// <param name="DbName">Db名称</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="EtypeId">职员ID</param>
        /// <param name="BtypeId">往来单位ID</param>
        /// <param name="loginid">登录ID</param>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId,  string BtypeId,string loginid)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            string strJoin = "";
            string wpIDs = "";
            // The join text depends on loginid and EtypeId together. With no login, strJoin stays
            // empty. With a login, one of three variants is built: EtypeId equal to the login,
            // EtypeId set but different, or EtypeId empty.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        // wpIDs is the escaped EtypeId wrapped between two fixed fragments, and it
                        // is embedded as one element of the join text below.
                        wpIDs = string.Concat(Support.StringTable.GetString(1190223), EscapeSql(EtypeId), Support.StringTable.GetString(3626));
                        // The escaped login id is placed into two separate slots of this variant.
                        // Both must carry it for the assembled text to be complete.
                        string[] parms = new string[Support.IntConstants.GetIndex(260036)];
                        parms[Support.IntConstants.GetIndex(260040)] = Support.StringTable.GetString(1445734);
                        parms[Support.IntConstants.GetIndex(260044)] = EscapeSql(loginid);
                        parms[Support.IntConstants.GetIndex(260048)] = Support.StringTable.GetString(1445777);
                        parms[Support.IntConstants.GetIndex(260052)] = EscapeSql(loginid);
                        parms[Support.IntConstants.GetIndex(260056)] = Support.StringTable.GetString(3626);
                        parms[Support.IntConstants.GetIndex(260060)] = wpIDs;
                        parms[Support.IntConstants.GetIndex(260064)] = Support.StringTable.GetString(99769);
                        strJoin = string.Concat(parms);
                    }
                    else
                    {
                        // The same wpIDs wrapping is used here as in the matching-employee branch,
                        // but this variant inserts the login id only once and ends with a
                        // different closing fragment.
                        wpIDs = string.Concat(Support.StringTable.GetString(1190223), EscapeSql(EtypeId), Support.StringTable.GetString(3626));
                        string[] parms = new string[Support.IntConstants.GetIndex(260068)];
                        parms[Support.IntConstants.GetIndex(260072)] = Support.StringTable.GetString(1445945);
                        parms[Support.IntConstants.GetIndex(260076)] = EscapeSql(loginid);
                        parms[Support.IntConstants.GetIndex(260080)] = Support.StringTable.GetString(3626);
                        parms[Support.IntConstants.GetIndex(260084)] = wpIDs;
                        parms[Support.IntConstants.GetIndex(260088)] = Support.StringTable.GetString(99948);
                        strJoin = string.Concat(parms);
                    }
                }
                else
                {
                    // With no EtypeId, wpIDs is never assigned in this method, so its slot
                    // receives the variable's initial value.
                    string[] parms = new string[Support.IntConstants.GetIndex(260092)];
                    parms[Support.IntConstants.GetIndex(260096)] = Support.StringTable.GetString(1445734);
                    parms[Support.IntConstants.GetIndex(260100)] = EscapeSql(loginid);
                    parms[Support.IntConstants.GetIndex(260104)] = Support.StringTable.GetString(1446113);
                    parms[Support.IntConstants.GetIndex(260108)] = EscapeSql(loginid);
                    parms[Support.IntConstants.GetIndex(260112)] = Support.StringTable.GetString(3626);
                    parms[Support.IntConstants.GetIndex(260116)] = wpIDs;
                    parms[Support.IntConstants.GetIndex(260120)] = Support.StringTable.GetString(100129);
                    strJoin = string.Concat(parms);
                }
            }
            // A second check on loginid adds a fixed fragment to the filter. The login therefore
            // affects both the join text and the filter text.
            if (loginid != "")
            {
                strWhere = Support.StringConcatenator3.Concat(strWhere, Support.StringTable.GetString(195092));
            }
            // The trading-unit filter is appended after the login fragment, so strWhere keeps that
            // order when both are present.
            if (BtypeId != "")
            {
                strWhere = string.Concat(strWhere, Support.StringTable.GetString(1446277), EscapeSql(BtypeId), Support.StringTable.GetString(75));
            }


            strSql.Append(Support.StringTable.GetString(2823026));
            strSql.Append(Support.StringTable.GetString(1447548));
            // The final part of the statement places, in index-determined slot order, the escaped
            // BeginTime and EndTime, the accumulated strWhere, strJoin and a closing fragment.
            // Both strWhere and strJoin may be empty.
            string[] sqlParts = new string[Support.IntConstants.GetIndex(260124)];
            sqlParts[Support.IntConstants.GetIndex(260128)] = Support.StringTable.GetString(1447635);
            sqlParts[Support.IntConstants.GetIndex(260132)] = EscapeSql(BeginTime);
            sqlParts[Support.IntConstants.GetIndex(260136)] = Support.StringTable.GetString(1447702);
            sqlParts[Support.IntConstants.GetIndex(260140)] = EscapeSql(EndTime);
            sqlParts[Support.IntConstants.GetIndex(260144)] = Support.StringTable.GetString(3626);
            sqlParts[Support.IntConstants.GetIndex(260148)] = strWhere;
            sqlParts[Support.IntConstants.GetIndex(260152)] = strJoin;
            sqlParts[Support.IntConstants.GetIndex(260156)] = Support.StringTable.GetString(1447765);
            strSql.Append(string.Concat(sqlParts));
            // dt is handed to QueryDataTable together with the SQL text, and the DataTable it
            // returns is passed straight back to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(strSql), dt);
        }
        /// <summary>
        /// 查看销售签收日报单
        /// </summary>
        /// <param name="DbName">Db名称</param>
        /// <param name="LoginID">登录用户ID</param>
        /// <param name="BTypeID">往来单位ID</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="State">签收状态</param>
        /// <param name="UserID">用户ID</param>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            // Filters are appended in a fixed order: trading unit, user, date range, then state.
            // Each one is skipped when the ToText form of its argument is empty, so with every
            // argument empty strWhere stays empty.
            if (Support.SingletonHolder116.ToText(BTypeID) != "")
            {
                strWhere = string.Concat(Support.StringTable.GetString(1448039), EscapeSql(BTypeID), Support.StringTable.GetString(3626));
            }
            if (Support.SingletonHolder116.ToText(UserID) != "")
            {
                strWhere = string.Concat(strWhere, Support.StringTable.GetString(1448108), EscapeSql(UserID), Support.StringTable.GetString(3626));
            }
            // The date-range block is gated on BeginDate alone. EndDate is escaped and inserted as
            // given whenever BeginDate is present.
            if (Support.SingletonHolder116.ToText(BeginDate) != "")
            {
                // The six-slot layout puts the existing strWhere in its own slot, so the date
                // condition is added onto any filters that came before it.
                string[] parms = new string[Support.IntConstants.GetIndex(260160)];
                parms[Support.IntConstants.GetIndex(260164)] = strWhere;
                parms[Support.IntConstants.GetIndex(260168)] = Support.StringTable.GetString(1448135);
                parms[Support.IntConstants.GetIndex(260172)] = EscapeSql(BeginDate);
                parms[Support.IntConstants.GetIndex(260176)] = Support.StringTable.GetString(1448170);
                parms[Support.IntConstants.GetIndex(260180)] = EscapeSql(EndDate);
                parms[Support.IntConstants.GetIndex(260184)] = Support.StringTable.GetString(4546);
                strWhere = string.Concat(parms);
            }
            if (Support.SingletonHolder116.ToText(State) != "")
            {
                strWhere = string.Concat(strWhere, Support.StringTable.GetString(1448207), EscapeSql(State), Support.StringTable.GetString(3626));
            }

            // The whole statement is the opening fragment, then the accumulated filters, then the
            // closing fragment. LoginID takes no part in it.
            string resulte = string.Concat(Support.StringTable.GetString(1448238), strWhere, Support.StringTable.GetString(1449184));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(resulte, dt);
        }
        #endregion
    }
}
