/*
 * Builds SQL text for business-unit records (price priority moves, the modification list, unit
 * type details, certificate images, saves and checks) and runs it against the database named by
 * DBName, using a new DbHelperSQL for each call. Each text argument passes through
 * EscapeSqlLiteral before it is spliced into configured SQL fragments, except the two sort
 * positions in PricePrioritySetMove, which are converted to integers. Queries return the first
 * table of the result. Commands return either the affected row count or whether that count was
 * above zero. The methods share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 瓦件业务往来单位价格政策改变优先级
        /// </summary>
        /// <param name="Pricekey">被替换的优先级</param>
        /// <param name="Sort">替换的Sort</param>
        /// <param name="Pricekeyon">被替换的优先级</param>
        /// <param name="Sorton">替换的Sort</param>
        /// <returns></returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            string strSqlModify = "";
            // All four arguments must be non-empty; if any one is missing, the method returns
            // false without touching the database.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // Both statements use the same template with shifted sort values. For example,
                // Sort "5" becomes 4 here and Sorton "3" becomes 5 on the next line.
                // Convert.ToInt32 throws FormatException for non-numeric text, so a bad sort value
                // fails before any SQL runs.
                strSqlModify = Support.InstanceHolder012.FormatCommand(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_PricePriority_LB, (Convert.ToInt32(Sort) - 1), EscapeSqlLiteral(Pricekey));
                strSqlModify = string.Concat(strSqlModify, Support.InstanceHolder012.FormatCommand(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_PricePriority_LB, (Convert.ToInt32(Sorton) + 2), EscapeSqlLiteral(Pricekeyon)));
                // The two statements are concatenated and sent as one batch. The result is true if
                // the batch reports more than zero affected rows in total, so it can be true even
                // if only one of the two statements matched a row.
                if (new DbHelperSQL(DBName).ExecuteSql(strSqlModify) > 0)
                {
                        return true;
                }
                else
                {
                        return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 瓦件业务往来单位查询瓦件往来单位列表
        /// </summary>
        /// <param name="uploadliginid">上传登陆人工号</param>
        /// <param name="shnehezt">是否核准</param>
        /// <param name="uploadzt">上传状态</param>
        /// <param name="stardate">开始时间</param>
        /// <param name="enddate">截至时间</param>
        /// <param name="customerId">客户编号</param>
        /// <param name="loginUser">登陆人工号</param>
        /// <returns></returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt,
            string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable getModifyCustomerList_dt = new DataTable();
            string whereSql = string.Empty;
            StringBuilder getModifyCustomerList_sbsql = new StringBuilder();
            // Each non-empty filter appends its own fragment to whereSql, in a fixed order. If
            // every filter is empty, whereSql stays empty and the query runs with no added
            // conditions.
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_ONE, EscapeSqlLiteral(uploadliginid), DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign);
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // The value is trimmed and compared with one resource string. Any other non-empty
                // value takes the else branch, so an unexpected value still adds a condition
                // rather than being ignored.
                if (shnehezt.Trim() == DataAccessHelpers.ResourceStrings.GetString(12982))//上传审核状态 代审核
                {
                    whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ZERO);
                }
                else //已审核
                {
                    whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ONE);
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // Uses the same resource comparison as the review-status filter above, but selects
                // between the upload-status fragments.
                if (uploadzt.Trim() == DataAccessHelpers.ResourceStrings.GetString(12982))
                {
                    whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ZERO);
                }
                else
                {
                    whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ONE);
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FOUR, EscapeSqlLiteral(loginUser), DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign);
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                // The two date filters close with a different resource string from the other
                // filters, so they take the date text as given. Nothing parses or validates the
                // date here.
                whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FIVE, EscapeSqlLiteral(stardate), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SIX, EscapeSqlLiteral(enddate), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                whereSql = string.Concat(whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SEVEN, EscapeSqlLiteral(customerId), DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign);
            }
            // The fixed parts of the statement are appended in the order they must appear. Because
            // the fragments are simply concatenated, changing this order or leaving out a part
            // produces different SQL text.
            getModifyCustomerList_sbsql.Append(DataAccessHelpers.ResourceStrings.GetString(871275));
            getModifyCustomerList_sbsql.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_ONE);
            getModifyCustomerList_sbsql.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_TWO);
            getModifyCustomerList_sbsql.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_FOUR);
            getModifyCustomerList_sbsql.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_NINE);
            getModifyCustomerList_sbsql.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_TEN);
            // The combined filter text and the ordering fragment are substituted into the final
            // template. Because of this, whereSql must be fully built before this line runs.
            getModifyCustomerList_sbsql.Append(DataAccessHelpers.TextFormatter.Format(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ELEVEN, whereSql, DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_ORDERBY_ONE));
            return new DbHelperSQL(DBName).Query(getModifyCustomerList_sbsql.ToString()).Tables[0];
        }


        /// <summary>
        /// 瓦件业务往来单位业务类型删除模块
        /// </summary>
        /// <param name="id">业务往来单位类别id</param>
        /// <returns></returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Returns the row count from ExecuteSql. A value of 0 means no row matched the escaped
            // id.
            string strSqlDelete = Support.SharedSlot088.FormatParam(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_DELETE_GetModifyCustomerList, EscapeSqlLiteral(id));
            return new DbHelperSQL(DBName).ExecuteSql(strSqlDelete);
        }


        /// <summary>
        /// 瓦件客户业务往来单位图片更改
        /// </summary>
        /// <param name="id">客户业务往来单位图片更改</param>
        /// <returns></returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // Builds three query fragments, each followed by the same escaped id, then adds the
            // closing constant. The seven pieces are joined in array order, so each index position
            // is part of the SQL text.
            string[] strSleselectCustomerImage = new string[7];
            strSleselectCustomerImage[0] = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_SELECT_CustomerImage_customerid;//查询客户业务往来单位表中证件图片
            strSleselectCustomerImage[1] = EscapeSqlLiteral(id);//查询客户业务往来单位表中证件图片
            strSleselectCustomerImage[2] = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg;//查询客户对应的证件id
            strSleselectCustomerImage[3] = EscapeSqlLiteral(id);//查询客户对应的证件id
            strSleselectCustomerImage[4] = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg_customerid;//查询客户对应的证件id
            strSleselectCustomerImage[5] = EscapeSqlLiteral(id);//查询客户对应的证件id
            strSleselectCustomerImage[6] = DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign;
            string updateCustomerImage_getCustomerImg = string.Concat(strSleselectCustomerImage);
            return new DbHelperSQL(DBName).Query(updateCustomerImage_getCustomerImg).Tables[0];
        }


        /// <summary>
        /// 瓦件更改业务往来单位类型信息
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable updateBtypeModify_dt = new DataTable();

            StringBuilder updateBtypeModify_getBtype = new StringBuilder();
            // Uses the same table fragments as GetModifyCustomerList, plus its own select and
            // filter parts. The escaped typeid is substituted into the last template, together
            // with the closing constant.
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_ONE);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_TWO);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_ONE);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_THREE);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetTableName_FOUR);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_NINE);
            updateBtypeModify_getBtype.Append(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_THREE);
            updateBtypeModify_getBtype.Append(DataAccessHelpers.TextFormatter.Format(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_SIX, EscapeSqlLiteral(typeid), DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign));
            return new DbHelperSQL(DBName).Query(updateBtypeModify_getBtype.ToString()).Tables[0];
        }


        /// <summary>
        /// 瓦件业务往来单位类型管理模块
        /// </summary>
        /// <param name="typeid">id</param>
        /// <param name="newPerson">联系人</param>
        /// <param name="newTel">固定电话</param>
        /// <param name="newPhone">手机号码</param>
        /// <param name="newAddress">地址</param>
        /// <param name="btypeName">往来单位名称</param>
        /// <returns></returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        { 
            string updateBtypeModify_strTime = string.Empty;
            // Formats the current local time using the configured pattern. The result is inserted
            // as the operation time at placeholder {6}.
            updateBtypeModify_strTime = DateTime.Now.ToString(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_TIMEORA);
            string updateBtypeModify_mstr_step03 = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_BtypeModifySave;
            // The array index of each value is the placeholder number it fills in the save
            // template, so the template must use {0} to {6} in this same order. A template that
            // refers to index 7 or above would make string.Format throw FormatException.
            object[] newMsgBsysn = new object[7];
            //联系人 
            newMsgBsysn[0] = EscapeSqlLiteral(newPerson);
            //固定电话
            newMsgBsysn[1] = EscapeSqlLiteral(newTel);
            //地址
            newMsgBsysn[2] = EscapeSqlLiteral(newAddress);
            //id
            newMsgBsysn[3] = EscapeSqlLiteral(typeid);
            //手机号码
            newMsgBsysn[4] = EscapeSqlLiteral(newPhone);
            //往来往来单位
            newMsgBsysn[5] = EscapeSqlLiteral(btypeName);
            //当前操作时间
            newMsgBsysn[6] = updateBtypeModify_strTime;
            updateBtypeModify_mstr_step03 = string.Format(updateBtypeModify_mstr_step03, newMsgBsysn);
            return new DbHelperSQL(DBName).ExecuteSql(updateBtypeModify_mstr_step03);
        }

        /// <summary>
        /// Builds one statement from nine pieces joined in array order: fixed fragments, resource
        /// strings, the escaped login id and the escaped cid. It returns true if more than zero
        /// rows are affected.
        /// </summary>
        public override bool CustomerCheck(string cid,string loginId, string DBName)
        {
            string customerCheck_mstr_qfbjidString = string.Empty;
            string[] customerCheck_newMsg = new string[9];
            customerCheck_newMsg[0] = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_CustomerCheckSelect_QFBJID;
            //当前系统时间
            customerCheck_newMsg[1] = DateTime.Now.ToString(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_TIMEORA);
            customerCheck_newMsg[2] = DataAccessHelpers.ResourceStrings.GetString(95219);
            //登陆人工号
            customerCheck_newMsg[3] = EscapeSqlLiteral(loginId);
            customerCheck_newMsg[4] = DataAccessHelpers.ResourceStrings.GetString(95242);
            //当前系统时间
            customerCheck_newMsg[5] = DateTime.Now.ToString(DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_TIMEORA);
            //瓦件类型
            customerCheck_newMsg[6] = DataBaseConfig.WEBEditName_QFBJII74_SQLTEXT_MAO;
            //瓦件id
            customerCheck_newMsg[7] = EscapeSqlLiteral(cid);
            customerCheck_newMsg[8] = DataBaseConfig.StoredProcedureConstant.PubConstant_BugConstant_EightSign;
            customerCheck_mstr_qfbjidString = string.Concat(customerCheck_newMsg);
            if (new DbHelperSQL(DBName).ExecuteSql(customerCheck_mstr_qfbjidString) > 0)
            {
                return true;
            }
            else
            {   return false;

            }
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so that the value can sit inside a quoted SQL literal. For
            // example, "it's" becomes "it''s". A null value is returned as null, and string.Concat
            // then treats it as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
