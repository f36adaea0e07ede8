/*
 * Builds and runs SQL for the boss-facing and analysis reports of the sales assistant, and returns
 * each result as a DataTable. Each method picks its SQL fragments from StringTable, puts the
 * caller's values into them after EscapeSql, and runs the text on the database that
 * DbHelperSQL.getDataBase(DbName) selects. The two statistics methods first call Fuchsia.Load,
 * which can overwrite the shared PNum, BNum, KNum, ANum, SNum and ENum fields by reference. ANum
 * then decides between the analyst and the per-user permission fragments. GetBaiFangCusinfo runs
 * preparatory statements, then its select, then a closing statement, and it needs that order.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using DBUtility;
using Model;
using Support;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 企业微信增加老板版 增加 老板相关接口
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        #region 销售助手老板版

        /// <summary>
        /// 获取老板看的 客情 记录
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Btypeid"></param>
        /// <returns></returns>
        public override DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            // The preparatory statements all go into sbSelectId, and one ExecuteNonQuery call
            // sends them as a single batch.
            StringBuilder sbSelectId = new StringBuilder();
            DataTable dt = new DataTable();
            //联系方式
            StringBuilder strWhereConnectionInfo = new StringBuilder();
            //添加按不同业务员权限 
            string UserID = StringTable.GetString(1470330);
            // A scalar query for the current user is compared as a string with a fixed value, and
            // only on a match does an extra statement run before the batch; a null scalar becomes
            // an empty string and so takes the no-match path.
            if (Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(UserID, IntConstants.GetIndex(262920))) == StringTable.GetString(12982))
            {
                ////如果是业务员 
                strWhereConnectionInfo = new StringBuilder();
                strWhereConnectionInfo.Append(StringTable.GetString(1470425));
                int coutn = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strWhereConnectionInfo.ToString());
            }

            // The fragments are appended in the order shown, so reordering these Append calls
            // changes the statement text that gets executed.
            sbSelectId.Append(StringTable.GetString(2835636));

            sbSelectId.Append(StringTable.GetString(2835918));

            /////选中客户的  
            sbSelectId.Append(StringTable.GetString(1470980));
            sbSelectId.Append(StringTable.GetString(2836140));
            /////计划  
            sbSelectId.Append(StringTable.GetString(1471552));
            sbSelectId.Append(StringTable.GetString(2836350));
            /////联系人  
            sbSelectId.Append(StringTable.GetString(2836516));
            sbSelectId.Append(StringTable.GetString(2836678));
            /////联系电话  
            sbSelectId.Append(StringTable.GetString(2836886));
            /////联系人邮箱  
            sbSelectId.Append(StringTable.GetString(2760026));
            sbSelectId.Append(StringTable.GetString(2837046));
            sbSelectId.Append(StringTable.GetString(2837184));

            int selectCount = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sbSelectId.ToString());

            // Btypeid is escaped before it is put between the fixed prefix and suffix, which keeps
            // a quote in the id from closing the SQL literal.
            string strSqlID = string.Concat(StringTable.GetString(1472711), EscapeSql(Btypeid), StringTable.GetString(3626));

            // The select runs after the preparatory batch, so it sees that batch's effects on the
            // same database; the table is taken by a constant index from the returned DataSet.
            dt = DbHelperSQL.getDataBase(DbName).Query(strSqlID).Tables[IntConstants.GetIndex(262932)];
            string strResource = StringTable.GetString(1472782);
            // This statement runs after dt is already in memory, so nothing it does can change the
            // returned rows.
            int resourceCount = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(strResource);

            return dt;
        }
        #endregion

        #region 分析管理

        /// <summary>
        /// 统计表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="ANum"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            DataTable dtSkin = new DataTable();


            // ANum is passed by ref, so the value Load writes can replace the caller's ANum, and
            // that value is the one the permission check below uses.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // UserID is escaped here, before the comparison below and before it is spliced into
            // jurUserList.
            ATypeID_ = EscapeSql(ATypeID_); UserID = EscapeSql(UserID);

            StringBuilder strSql = new StringBuilder();

            string strSqlSortWhere = "";
            // A null SortID, or one that matches neither value, leaves strSqlSortWhere empty, and
            // no extra grouping condition is added.
            if (SortID != null)
            {

                if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    strSqlSortWhere = StringTable.GetString(1256803);  //找出 符合 条件的 统计字段(部门)
                }
                else
                    if (SortID.ToString().Trim() == StringTable.GetString(889))
                    {
                        strSqlSortWhere = StringTable.GetString(1256894);  //找出 符合 条件的 统计字段(地区)
                    }

            }

            string IsAnanlyzeUserSel = "";
            string jurUserList = "";

            // A match on UserID or on ANum gives the same analyst fragment and an empty user
            // filter. Any other caller gets the sales-assistant fragment plus a filter built
            // around its own UserID.
            if (UserID == StringTable.GetString(28256))
            {
                //////  分析管理员定制权限
                IsAnanlyzeUserSel = StringTable.GetString(2506307);
                jurUserList = "";

            }
            else if (ANum == StringTable.GetString(12982))
            {
                //////  分析管理员定制权限
                IsAnanlyzeUserSel = StringTable.GetString(2506307);
                jurUserList = "";
            }
            else
            {
                ////  销售助手定制权限
                IsAnanlyzeUserSel = StringTable.GetString(2893783);
                jurUserList = string.Concat(StringTable.GetString(1595062), UserID, StringTable.GetString(4546));
            }


            // One fixed ATypeID_ value takes the contact-total query; every other value is put
            // into the per-user grouping and detail statements.
            if (ATypeID_ == StringTable.GetString(38804))
            {
                //////找出对应 的 客户 联系人总数
                strSql.Append(StringTable.GetString(2893906));
                strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2894134), IsAnanlyzeUserSel));
                strSql.Append(StringTable.GetString(2894165));
                strSql.Append(StringTable.GetString(2894186));
                strSql.Append(StringTable.GetString(2894452));


                strSql.Append(StringTable.GetString(2894616));//分组按   民营 国企 省市县 等等

                strSql.Append(string.Concat(StringTable.GetString(2894786), jurUserList, StringTable.GetString(195092), strSqlSortWhere));
            }
            else
            {
                //////按照用户分组
                strSql.Append(StringTable.GetString(2894893));

                strSql.Append(string.Concat(StringTable.GetString(2895127), ATypeID_, StringTable.GetString(2895295)));

                //////获取客户统计详细
                strSql.Append(string.Concat(StringTable.GetString(2895356), ATypeID_, StringTable.GetString(2597453)));

                // strSqlx is the same StringBuilder as strSql, not a copy, so appending to it
                // extends the SQL that is returned.
                StringBuilder strSqlx = strSql;
                // The array length and each slot index come from IntConstants, so the order of
                // these pieces after string.Concat depends on those indices, not on the order of
                // the assignments.
                string[] para = new string[IntConstants.GetIndex(262936)];
                para[IntConstants.GetIndex(262940)] = StringTable.GetString(2895459);
                para[IntConstants.GetIndex(262944)] = ATypeID_;
                para[IntConstants.GetIndex(262948)] = StringTable.GetString(2895528);
                para[IntConstants.GetIndex(262952)] = ATypeID_;
                para[IntConstants.GetIndex(262956)] = StringTable.GetString(3626);
                para[IntConstants.GetIndex(262960)] = jurUserList;
                para[IntConstants.GetIndex(262964)] = StringTable.GetString(195092);
                para[IntConstants.GetIndex(262968)] = strSqlSortWhere;
                strSqlx.Append(string.Concat(para));

            }
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dtSkin);
        }
        /// <summary>
        /// 统计详情
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="STypeID_"></param>
        /// <param name="ATypeID_"></param>
        /// <param name="UserID"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            // The ANum check below reads the value that Load leaves here, not a caller-supplied
            // value.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            ATypeID_ = EscapeSql(ATypeID_); BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate);
            ////权限控制  
            StringBuilder strSql = new StringBuilder();


            string jurProvider = ""; //  销售助手定制权限
            if (UserID == StringTable.GetString(38804))
            {
                jurProvider = StringTable.GetString(3600);
            }

            // Both branches of this if/else assign jurProvider, so its final value depends on ANum
            // alone.
            if (ANum == StringTable.GetString(12982))
            {
                jurProvider = StringTable.GetString(3600);
            }
            else
            {
                jurProvider = StringTable.GetString(2895627);
            }
            /////统计详细   和 月日 FuncSumDetail
            StringBuilder strSqlDetail = strSql;
            string strFormat = StringTable.GetString(2895740);


            // The slots fill the numbered placeholders of strFormat; if the format refers to a
            // placeholder beyond the array length, AppendFormat throws a FormatException.
            object[] strParaFuncSumDetailRe = new object[IntConstants.GetIndex(262972)];
            strParaFuncSumDetailRe[IntConstants.GetIndex(262976)] = ATypeID_;
            strParaFuncSumDetailRe[IntConstants.GetIndex(262980)] = jurProvider;
            strParaFuncSumDetailRe[IntConstants.GetIndex(262984)] = BeginDate;
            strParaFuncSumDetailRe[IntConstants.GetIndex(262988)] = EndDate;

            strSqlDetail.AppendFormat(strFormat, strParaFuncSumDetailRe);

            DataTable dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// 分析管理客户分布统计
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {

            DataTable dtSkin = new DataTable();
            string strSql = "";

            // The query text is one fixed fragment from StringTable, and its result is read into
            // dtSkin and returned.
            strSql = StringTable.GetString(2733577);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dtSkin);
        }
        #endregion ---分析管理

    }
}
