/*
 * Builds and runs SQL Server text commands for customer-modification data, one connection string
 * per call resolved from DBName through DataSetHelper.GetConnString. Free-text values are embedded
 * as quoted literals with single quotes doubled, and comma-separated id lists go through
 * ToSqlInList before landing inside an IN clause. SaveModifyBtype stamps YSpecial.ModifyDate with
 * the current date from CommonBaseData.GetDateTime, and CustomerCheck reads that same column back.
 * So CustomerCheck reports true for a customer once SaveModifyBtype has touched it on the current
 * day. Queries hand back the first table of the DataSet through ds2dt, and writes return the row
 * count or a bool derived from it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 判断客户是否按价格优先顺序移动
        /// </summary>
        /// <param name="Pricekey">key</param>
        /// <param name="Sort">Sort</param>
        /// <param name="Pricekeyon">key</param>
        /// <param name="Sorton">Sorton</param>
        /// <param name="DBName">DBName</param>
        /// <returns>返回值</returns>
        public override bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName)
        {
            // All four values are required; if any is null or empty the method returns false
            // without touching the database.
            if (!string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Pricekey) && !string.IsNullOrEmpty(Sorton) && !string.IsNullOrEmpty(Pricekeyon))
            {
                // Both updates go in one batch against fixed Sort rows 18 and 22. Convert.ToInt32
                // throws FormatException on non-numeric input. For example, Sort "5" stores Qty 4
                // on row 18, and Sorton "3" stores Qty 4 on row 22.
                string str = string.Format(@"update baseConfigData set Qty='{0}',[Key]='{1}' where Sort='{2}' ", System.Convert.ToInt32(Sort) - 1, Pricekey.Replace("'", "''"), 18);
                str = str + string.Format(@"update baseConfigData set Qty='{0}',[Key]='{1}' where Sort='{2}' ", System.Convert.ToInt32(Sorton) + 1, Pricekeyon.Replace("'", "''"), 22);
                // The batch counts as a success when the reported affected-row count is above
                // zero, so one matching row out of the two is enough.
                if (SQLHelper.ExecuteNonQuery(DataSetHelper.GetConnString(DBName), CommandType.Text, str) <= 0)
                {
                    // This expression always evaluates to false.
                    return Convert.ToInt32("1") == 1 && false;
                }
                else
                {
                    // This expression always evaluates to true.
                    return Convert.ToInt32("1") == 1;
                }
            }
            else
            {
                return Convert.ToInt32("1") == 1 && false;
            }
        }

        /// <summary>
        /// 修改客户信息
        /// </summary>
        /// <param name="uploadliginid">uploadliginid</param>
        /// <param name="shnehezt">shnehezt</param>
        /// <param name="uploadzt">uploadzt</param>
        /// <param name="stardate">stardate</param>
        /// <param name="enddate">enddate</param>
        /// <param name="customerId">customerId</param>
        /// <param name="loginUser">loginUser</param>
        /// <param name="DBName">DBName</param>
        /// <returns>返回值</returns>
        public override DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName)
        {
            DataTable dt = new DataTable();
            // Every filter starts with " and", which relies on the always-true '1'='1' seed in the
            // base query.
            string wheres="";
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(uploadliginid))
            {
                wheres += string.Format(" and '{0}'=upload_LoginID ", uploadliginid.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(shnehezt))
            {
                // The value must parse as an integer or Convert.ToInt32 throws. Matching
                // UploadWeb.Shoh keeps rows that have a Send_time; any other number keeps rows
                // without one.
                if (Convert.ToInt32(shnehezt) == (int)CommonBaseData.ResEnums.UploadWeb.Shoh)
                {
                    wheres += string.Format(" and isnull(Send_time,'')<>''");
                }
                else
                {
                    wheres += string.Format(" and isnull(Send_time,'')=''");
                }
            }
            if (!string.IsNullOrEmpty(uploadzt))
            {
                // The polarity here is the reverse of the Send_time filter: Shoh keeps rows whose
                // Upload_state is empty.
                if (Convert.ToInt32(uploadzt) == (int)CommonBaseData.ResEnums.UploadWeb.Shoh)
                {
                    wheres += string.Format(" and isnull(Upload_state,'')=''");
                }
                else
                {
                    wheres += string.Format(" and isnull(Upload_state,'')<>''");
                }
            }
            if (!string.IsNullOrEmpty(loginUser))
            {
                wheres += string.Format(" and Login='{0}' ", loginUser.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(stardate))
            {
                // Dates are compared as quoted strings, so SQL Server converts them to the
                // column's type; the bounds are inclusive on both ends.
                wheres += string.Format(" and Applydate>='{0}' ", stardate.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                wheres += string.Format(" and Applydate<='{0}' ", enddate.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                wheres += string.Format(" and mailadd='{0}' ", customerId.Replace("'", "''"));
            }
            // The result is capped at 5000 rows and excludes any modification that already has a
            // row in Btype_modifyImg. FlationMsg looks up the 'Flation' parameter whose yid equals
            // Check_content, and falls back to an empty string.
            sb.Append(@" Select top 5000 id,Ascii_NO,Btype_name,Session_Id,Apply_title,Login,Person,Tel,
            Fax,Phone,MailAdd,Applydate,Departname,Isnull(Check_content,'') as IsFlation,Isnull((Select top 1 yparentid from Web_Parameterset where ytypename='Flation' and yid=Check_content),'') as FlationMsg,Ordnumbe,
            allday,addressinfo,Company,Info,Send_time,Upload_state from Btype_modify where '1'='1' " + wheres + @" and 
            not exists(Select 1 from Btype_modifyImg where id=Btype_modify.id) ");
            // This is appended to the same batch, so the DataSet also carries the full title list
            // as a second result set.
            sb.Append(" Select id,Ascii_NO,[Title],[Company_Title],[Code],[Btype_id],[Modify_id] from BtypeModify_Title ");
            string strTxt = sb.ToString();
            return DataSetHelper.ds2dt(SQLHelper.ExecuteDataset(DataSetHelper.GetConnString(DBName), CommandType.Text, strTxt), 0);
        }

        /// <summary>
        /// 删除客户修改
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="DBName">DBName</param>
        /// <returns>返回值</returns>
        public override int DeleteModifyBtype(string id, string DBName)
        {
            // Example: id "1, '2',3" becomes ('1','2','3'). A null or empty id yields ('').
            string str = string.Format(@"Delete from Btype_modify where id in ({0})  ", ToSqlInList(id));
            return SQLHelper.ExecuteNonQuery(DataSetHelper.GetConnString(DBName), CommandType.Text, str);
        }

        /// <summary>
        /// 更新客户修改中图片
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="DBName">DBName</param>
        /// <returns>返回值</returns>
        public override DataTable GetUpdateCustomerImage(string id, string DBName)
        {
            // The query is assembled from seven pieces in order; the same escaped id is used on
            // both sides of the UNION ALL.
            string[] strs = new string[7];
            strs[0] = @"select id,Ascii_NO,Picture_Content from Btype_modifyImg where ";
            strs[1] = " id='";
            strs[2] = (id ?? string.Empty).Replace("'", "''");
            // The second branch adds the picture stored on the modification row itself, but only
            // when Find_picture is '1'.
            strs[3] = @"' union all select id,Ascii_NO,Picture_Content from Btype_modify where Find_picture='1' and ";
            strs[4] = " id='";
            strs[5] = (id ?? string.Empty).Replace("'", "''");
            strs[6] = "' ";
            string strsql = SQLHelper.GetStrCombin(strs);
            return DataSetHelper.ds2dt(SQLHelper.ExecuteDataset(DataSetHelper.GetConnString(DBName), CommandType.Text, strsql), 0);
        }

        /// <summary>
        /// 检查修改客户是否已存在
        /// </summary>
        /// <param name="typeid">客户id</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回值</returns>
        public override DataTable UpdateBtypeModify(string typeid, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append(@" Select id,Ascii_NO,Btype_name,Session_Id,Apply_title,Login,Person,Tel,
            Fax,Phone,MailAdd,Applydate,Departname,IsFlation,FlationMsg,Ordnumbe,
            allday,addressinfo,Company,Info,Send_time,Upload_state from Btype_modify where Btype_id ");
            // This matches Btype_id, not id, against the parsed list, so one customer can return
            // several modification rows.
            sb.Append(string.Format(" in ({0}) ",ToSqlInList(typeid)));
            return DataSetHelper.ds2dt(SQLHelper.ExecuteDataset(DataSetHelper.GetConnString(DBName), CommandType.Text, sb.ToString()), 0);
        }

        /// <summary>
        /// 更新修改客户
        /// </summary>
        /// <param name="typeid">客户id</param>
        /// <param name="newPerson">联系人</param>
        /// <param name="newTel">电话</param>
        /// <param name="newPhone">手机</param>
        /// <param name="newAddress">地址</param>
        /// <param name="btypeName">客户名称</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回值</returns>
        public override int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName)
        {
            // The date is truncated to yyyy-MM-dd, which is the value CustomerCheck later compares
            // against.
            DateTime dt = CommonBaseData.GetDateTime();
            string str = dt.ToString("yyyy-MM-dd");
            // The placeholders are out of order: {5} is the typeid used in the WHERE clause and
            // {6} is the date. Null arguments are written as empty strings.
            string strTxt = string.Format(@"Update YSpecial set BTypeName='{0}',Contactor='{1}',Tel='{2}',Mobilephone='{3}',BtypeAddress='{4}',ModifyDate='{6}' where BankID='{5}' ",
            (btypeName ?? string.Empty).Replace("'", "''"), (newPerson ?? string.Empty).Replace("'", "''"), (newTel ?? string.Empty).Replace("'", "''"), (newPhone ?? string.Empty).Replace("'", "''"), (newAddress ?? string.Empty).Replace("'", "''"), (typeid ?? string.Empty).Replace("'", "''"), str);
            return SQLHelper.ExecuteNonQuery(DataSetHelper.GetConnString(DBName), CommandType.Text, strTxt);
        }

        /// <summary>
        /// 检查客户是否存在
        /// </summary>
        /// <param name="cid">客户id</param>
        /// <param name="loginId">业务员id</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>返回值</returns>
        public override bool CustomerCheck(string cid, string loginId, string DBName)
        {
            string[] strs = new string[6];
            strs[0] = @"select count(1) from YSpecial where ";
            strs[1] = " BankID='";
            strs[2] = (cid ?? string.Empty).Replace("'", "''");
            strs[3] = @"' and ModifyDate>='";
            DateTime dt = CommonBaseData.GetDateTime();
            // Rows count only when ModifyDate is today or later, which limits the check to
            // customers saved earlier the same day.
            strs[4] = dt.ToString("yyyy-MM-dd");
            strs[5] = "' ";
            string strsql = SQLHelper.GetStrCombin(strs);
            return Convert.ToInt32(SQLHelper.ExecScalar(DataSetHelper.GetConnString(DBName), CommandType.Text, strsql)) > 0;
        }

        /// <summary>
        /// 将逗号分隔的id列表转换为带引号的SQL列表
        /// </summary>
        /// <param name="ids">逗号分隔的id</param>
        /// <returns>返回值</returns>
        private static string ToSqlInList(string ids)
        {
            // Each piece is trimmed, and if it is already wrapped in single quotes, those are
            // stripped and its doubled quotes are collapsed before it is re-escaped and re-quoted.
            // This way pre-quoted input is not quoted twice. Example: "a, 'b''c' " gives
            // 'a','b''c'.
            return string.Join(",", (ids ?? string.Empty).Split(',')
                .Select(s => s.Trim())
                .Select(s => s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'") ? s.Substring(1, s.Length - 2).Replace("''", "'") : s)
                .Select(s => "'" + s.Replace("'", "''") + "'"));
        }


    }
}
