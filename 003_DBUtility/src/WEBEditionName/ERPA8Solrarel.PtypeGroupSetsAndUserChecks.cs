/*
 * Builds SQL text for product groups and user accounts, then runs it against the database that
 * GetConnString picks for DBName. Each method takes template strings from ERPSqlHelperASP and
 * swaps placeholders such as $Ptypeid$, $LoginID$ and $NUB$ for the caller's values. The templates
 * are joined into one batch and passed to SqlHelper. AddPtypeGroupSet is the exception: it runs
 * two batches in order. Methods return a flag that is true only when the affected-row count is
 * above zero, a raw affected-row count, or a DataTable.
 */
#region 命名空间
using System;
using System.Data;
using System.Text;
#endregion

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 删除商品组合
        /// </summary>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // Both delete templates are joined into one batch, so a single call removes the group
            // together with its second related set of rows.
            string sql = ERPSqlHelperASP.DelXHZLZL.Replace("$Ptypeid$", ptypeId);
            sql += ERPSqlHelperASP.DelXHZLZLFZ.Replace("$Ptypeid$", ptypeId);
            // The flag is true when the batch reports at least one affected row, and false when
            // nothing matched ptypeId.
            return SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, sql) > 0;
        }

        /// <summary>
        /// 添加多对多组合表m
        /// </summary>
        /// <param name="ptypeid">要组合的自己编号</param>
        /// <param name="commodityBtypeid">那些是可以符合的商品编号</param>
        /// <param name="DBName">连接类型</param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // Each comma-separated entry must look like "code|rest". An entry with no '|' makes
            // IndexOf return -1, and the Substring below then throws ArgumentOutOfRangeException.
            string[] CommodityBtypeids = commodityBtypeid.Split(char.Parse(","));
            string values = ERPSqlHelperASP.OAInsertPtypegroupForBomIDQR;
            // values and groups are built in parallel from the same fragments. Only groups starts
            // with a template that carries ptypeid and LoginReg.LoginID.
            string groups = ERPSqlHelperASP.OAInsertPtypegroupForBomID.Replace("$Ptypeid$", ptypeid).Replace("$L$", LoginReg.LoginID);
            for (int i = 0; i < CommodityBtypeids.Length; i++)
            {
                // Keeps the text before the first '|'. For example, "1024|name" gives "1024" and
                // "Bom物料|x" gives "Bom物料".
                string identifying_code = CommodityBtypeids[i].Substring(0, CommodityBtypeids[i].IndexOf('|'));
                // A "Bom物料" entry writes the fixed code 0000 followed by a comma, whatever its
                // position in the list.
                if (identifying_code == "Bom物料")
                {
                    values += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + "0000,";
                    groups += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + "0000,";
                }
                else if (i == 0)
                {
                    values += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + identifying_code + ")";
                    groups += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + identifying_code + ")";
                }
                else
                {
                    values += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + identifying_code + "),";
                    groups += ERPSqlHelperASP.OAInsertPtypegroupForBom3 + identifying_code + "),";
                }
            }
            // groups is finished with the Bom5 fragment and the product id, and only then placed
            // into its outer template.
            groups += ERPSqlHelperASP.OAInsertPtypegroupForBom5 + ptypeid;

            // values fills the $Values$ slot of the first statement, and groups fills the $Group$
            // slot of the second.
            string sql = ERPSqlHelperASP.OAInsertPtypegroupForBomIDFZ.Replace("$Ptypeid$", ptypeid).Replace("$Values$", values);
            string sql2 = ERPSqlHelperASP.OAInsertPtypegroupForBomIDFZQR.Replace("$Group$", groups);
            // The two batches run one after the other, each on its own call, with the first always
            // before the second. The method's result reports only the second batch.
            bool Go1 = SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, sql) > 0;
            bool Go2 = SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, sql2) > 0;
            return Go2;
        }

        /// <summary>
        /// 快速添加商品T
        /// </summary>
        /// <param name="DBName">连接类型id</param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder BUilder = new StringBuilder();
            // Runs a fixed query that takes no input besides the connection choice. The table is
            // returned as the query produced it.
            BUilder.Append(ERPSqlHelperASP.OAGetYCCommodity);
            return SqlHelper.ExecuteDataTable(GetConnString(DBName), CommandType.Text, BUilder.ToString());
        }

        /// <summary>
        /// 删除自动组合 多对多组合表 p对objiectid这个类型 m这条记录的ID 是多对多组合表
        /// </summary>
        /// <param name="ptypeId">商品ID</param>
        /// <param name="typeid">类型ID</param>
        /// <param name="DBName">连接类型</param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            string[] myStr = new string[5];
            myStr[0] = ERPSqlHelperASP.OADelomidGroup;
            myStr[1] = ptypeId;
            myStr[2] = ERPSqlHelperASP.OADelomidGroup5;
            myStr[3] = typeid;
            myStr[4] = ERPSqlHelperASP.OADelomidGroup3;

            // The pieces are OADelomidGroup, ptypeId, OADelomidGroup5, typeid and OADelomidGroup3,
            // in that order. string.Format is given no arguments, so the joined text is read as a
            // format string: a lone { or } in it throws FormatException, and {{ becomes {.
            string sql = string.Format(myStr[0] + myStr[1] + myStr[2] + myStr[3] + myStr[4]);
            return SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, sql) > 0;
        }

        /// <summary>
        /// 删除多个集合
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Returns the affected-row count as is, so 0 means no rows matched nub.
            builder.Append(ERPSqlHelperASP.DeletExamineForGroupset.Replace("$NUB$", nub));
            return SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, builder.ToString());
        }

        /// <summary>
        /// 删除用户权限
        /// </summary>
        /// <param name="LoginID">用户ID</param>
        /// <param name="Num">用户等级</param>
        /// <param name="DBName">连接类型</param>
        /// <returns></returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            // Eighteen templates, each with $LoginID$ replaced, go out as one batch. The plain
            // OADeleteUserRights statement is appended last, after all the per-user settings
            // tables. The returned count is the total over the whole batch.
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_long.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_pagesets.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_optionsets.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_footsets.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_usergroup.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_plugsets.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_inputsets.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_pricefituse.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_pricebuttonuse.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_stockfituse.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_stockbuttonuse.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_inventoryfitS.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_photoList.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_photoCell.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_setplugs2.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_setplugs3.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights_rightcolumns.Replace("$LoginID$", LoginID));
            builder.Append(ERPSqlHelperASP.OADeleteUserRights.Replace("$LoginID$", LoginID));

            return SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, builder.ToString());
        }

        /// <summary>
        /// 用户ID重复验证
        /// </summary>
        /// <param name="LoginID">用户ID</param>
        /// <param name="DBName">连接类型</param>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(ERPSqlHelperASP.RepeatLoginIDSQL.Replace("$LoginID$", LoginID));
            // Returns the number of matching rows: 0 means the LoginID is not yet in use, and any
            // higher value means it already exists.
            return SqlHelper.ExecuteDataTable(GetConnString(DBName), CommandType.Text, builder.ToString()).Rows.Count;
        }

        /// <summary>
        /// 在线监控
        /// </summary>
        /// <param name="loginsetOrIsStop">设置类型</param>
        /// <param name="LoginID">Login.LoginID</param>
        /// <param name="OperationType">操作状态</param>
        /// <param name="DBName">连接类型</param>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            // sql语句拼接
            StringBuilder builder = new StringBuilder();

            /* 修改登陆信息到期 */
            if (!string.IsNullOrEmpty(OperationType))
            {
                // OperationType is compared exactly and case-sensitively. Only "editLoginSet" and
                // "ChangeIsStop" add SQL, and since they differ, at most one block runs. Any other
                // value leaves the builder empty, and that empty text is what reaches SqlHelper.
                if (OperationType.Equals("editLoginSet"))
                {
                    // When loginsetOrIsStop equals "设置帐户限制时间", the templates ending in 1 are used.
                    // Any other value falls back to the plain template.
                    if (loginsetOrIsStop == "设置帐户限制时间")
                    {
                        builder.Append(ERPSqlHelperASP.OAONLINESETLOGIN1.Replace("$LoginID$", LoginID));
                    }
                    else
                    {
                        builder.Append(ERPSqlHelperASP.OAONLINESETLOGIN.Replace("$LoginID$", LoginID));
                    }
                }
            }

            /* 停用帐户或者开启 */
            if (!string.IsNullOrEmpty(OperationType))
            {
                if (OperationType.Equals("ChangeIsStop"))
                {
                    if (loginsetOrIsStop == "设置帐户限制时间")
                    {
                        builder.Append(ERPSqlHelperASP.OAONLINEISSTOP1.Replace("$LoginID$", LoginID));
                    }
                    else
                    {
                        builder.Append(ERPSqlHelperASP.OAONLINEISSTOP.Replace("$LoginID$", LoginID));
                    }
                }
            }

            // Returns the affected-row count of whichever single statement was chosen above.
            return SqlHelper.ExecuteNonQuery(GetConnString(DBName), CommandType.Text, builder.ToString());
        }
    }
}
