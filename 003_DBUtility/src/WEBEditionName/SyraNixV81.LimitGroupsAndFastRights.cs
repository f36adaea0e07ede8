/*
 * Builds SQL Server statements for permission groups, their quick-grant rows in
 * Sys_FastSetRightsGroup, and the tree and list tables used for mobile viewing of materials,
 * services and prices. Each method writes T-SQL text, passes caller values through EscapeSql (or
 * QuoteIdentifier for a column name), opens the database named by DBName through _db.OpenDB, and
 * runs Execute, GetDataTable or GetOneValue. Sys_LimitGroup and Sys_FastSetRightsGroup are kept in
 * step. Adding a group inserts the group first and then its quick-grant row. Deleting removes the
 * quick-grant row first and the group second.
 */
using System;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据库默认厂商的实现类
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Bracket-quotes a name for use as a column, doubling any closing bracket so "a]b" becomes
        /// "[a]]b]"; null stays null.
        /// </summary>
        private static string QuoteIdentifier(string value)
        {
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }

        #region 权限分组功能
        /// <summary>
        /// Returns true when at least one Sys_LimitGroup row matched LimitId and was updated.
        /// </summary>
        public override bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            string strSql = @"update Sys_LimitGroup set LimitCode = '{0}',LimitName = '{1}',Comment = '{2}' 
                            where LimitId = '{3}'";
            strSql = string.Format(strSql, EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), EscapeSql(LimitId));
            return this._db.OpenDB(DBName).Execute(strSql) > 0;
        }
        public override bool DelLimitGroup(string id, string DBName)
        {
            // The quick-grant row goes first; if no such row is deleted, the method returns false
            // and the group row is left in place.
            string strSql = string.Format(@"delete from Sys_FastSetRightsGroup where LimitGroupId='{0}'", EscapeSql(id));
            if (this._db.OpenDB(DBName).Execute(strSql) > 0)
            {
                strSql = string.Format(@"delete from Sys_LimitGroup where LimitId='{0}'", EscapeSql(id));
                int i = this._db.OpenDB(DBName).Execute(strSql);
                // True if any group row was removed by the second delete.
                return i != 0;
            }
            return false;
        }
        #endregion

        #region 无线通查看材料
        public override System.Data.DataTable GetWLTMobileTreeList(string DBName)
        {
            var strTemp = new StringBuilder();
            // Class codes are converted to decimal for id and ParentId, and only rows with useflag
            // '1' are returned, ordered by class code.
            StringBuilder strSql = strTemp.Append(@"select c1.classname as text,convert(decimal(18,0),c1.classcode) as id 
                                                    ,convert(decimal(18,0),c1.parentcode) as ParentId from COMMODITYCLASS c1 where 1=1 and useflag='1' order by classcode");
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }
        #endregion

        #region 权限管理
        public override bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            string strSql = @"insert into Sys_LimitGroup (LimitCode,LimitName,Comment,CreateTime ) 
                                   values ('{0}','{1}','{2}','{3}')";
            // The creation time is the local time, inserted as text in the statement.
            strSql = string.Format(strSql, EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(comment), DateTime.Now);
            bool b = this._db.OpenDB(DBName).Execute(strSql) > 0;
            if (b)
            {
                // Copies id and name from every group row whose code equals limitCode, so the new
                // group gets its quick-grant row. The result then depends only on this second
                // insert.
                strSql = string.Format(@"insert into Sys_FastSetRightsGroup(LimitGroupId,LimitGroupName)
                                       select limitid,limitname from Sys_LimitGroup where limitcode='{0}'", EscapeSql(limitCode));
                return this._db.OpenDB(DBName).Execute(strSql) > 0;
            }
            return b;
        }
        public override bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            // Counts other groups, excluding LimitId itself, that already use the same code or the
            // same name; any count above zero means a clash.
            string strSql = string.Format(@"select count(*) from Sys_LimitGroup where (LimitCode='{0}' or LimitName='{1}') and limitid!='{2}'", EscapeSql(limitCode), EscapeSql(limitName), EscapeSql(LimitId));
            return Convert.ToInt32(this._db.OpenDB(DBName).GetOneValue(strSql)) > 0;
        }
        #endregion

        #region 无线通查看服务
        /// <summary>
        /// 无线通查看服务
        /// </summary>
        public override System.Data.DataTable GetWLTServTreeList(string DBName)
        {

            var strTemp = new StringBuilder();
            // The parent is derived from the code. A code ending in "00" gets parent 0, and any
            // other gets its first two characters plus "00", so "0305" hangs under "0300" and
            // "0300" sits at the root.
            StringBuilder strSql = strTemp.Append(@"select mc.medicaicamanage+ '-' +mc.MEDICALCLINICNAME as text,convert(decimal(18,0),mc.MEDICALCLINICCODE) as id 
                        ,convert(decimal(18,0),"
                                + "case when right(MEDICALCLINICCODE,2)='00' then '0' "
                                + " else left(MEDICALCLINICCODE,2) + '00' end ) as ParentId"
                            + " from MEDICALCLINIC mc where 1=1  and usetag=1 order by MEDICALCLINICCODE");
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }
        #endregion

        #region 权限管理
        /// <summary>
        /// 快速授权列表
        /// </summary>
        public override System.Data.DataTable GetFastSetRightsGroup(string DBName)
        {
            var strTemp = new StringBuilder();
            StringBuilder strSql = strTemp.Append(@"select LimitGroupName,* from Sys_FastSetRightsGroup
                                                        where 1=1 order by sortnum");
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }
        public override System.Data.DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            var strTemp = new StringBuilder();
            StringBuilder strSql = strTemp.Append(string.Format(@"select * from Sys_FastSetRightsGroup
                                                        where LimitGroupId='{0}'", EscapeSql(id)));
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }

        /// <summary>
        /// Only builds and returns the UPDATE text without running it; UpdateFastSetRightsGroup
        /// executes whatever text it is given. limitValue names the column to set and userid is the
        /// value stored.
        /// </summary>
        public override string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            var strTemp = new StringBuilder();
            if (limitType == "axis")
            {
                // For "axis" the RowId compared against is the fixed text limitgroupid rather than
                // anything the caller passed.
                strTemp.Append(string.Format(@"UPDATE [Sys_FastSetRightsGroup] SET {1} = '{0}',LastModifyTime = GETDATE() WHERE RowId = '{2}'", EscapeSql(userid), QuoteIdentifier(limitValue), "limitgroupid"));
            }
            else
            {
                // Any other limitType is used as the RowId value to match.
                strTemp.Append(string.Format(@"UPDATE [Sys_FastSetRightsGroup] SET {1} = '{0}',LastModifyTime = GETDATE() WHERE RowId = '{2}'", EscapeSql(userid), QuoteIdentifier(limitValue), EscapeSql(limitType)));
            }
            return strTemp.ToString();
        }
        public override int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            return this._db.OpenDB(DBName).Execute(sql);
        }
        #endregion

        #region 无线通查看价格
        public override System.Data.DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            var strTemp = new StringBuilder();
            // Lists price types other than the one stored for this user, with that stored type
            // repeated as a column and the server's current date as AddDate.
            StringBuilder strSql = strTemp.Append(@"select GETDATE() AS 'AddDate',PriceTypeId,PriceTypeName,(select PriceType from Sys_UserInfo where UserId = '" + EscapeSql(userid) + @"') as 'PriceType' from MPricetype 
		                                    where PriceTypeId NOT IN (select PriceType from Sys_UserInfo where UserId = '" + EscapeSql(userid) + @"') order by PriceTypeId");
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }
        public override int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            var strTemp = new StringBuilder();
            // Both branches append to the PriceType text of the row with that group name. With
            // "add", user u1, type 2 and name Retail append "u1@2@Retail@". Any other operation
            // appends only "u1@2@".
            if (operation == "add")
            {
                strTemp.Append(string.Format(@"UPDATE [Sys_FastSetRightsGroup] SET PriceType = PriceType + '{0}@{1}@{2}@' WHERE LimitGroupName = '无线通查看价格'", EscapeSql(userid), EscapeSql(pricetypeid), EscapeSql(pricetypename)));
            }
            else
            {
                strTemp.Append(string.Format(@"UPDATE [Sys_FastSetRightsGroup] SET PriceType = PriceType + '{0}@{1}@' WHERE LimitGroupName = '无线通查看价格'", EscapeSql(userid), EscapeSql(pricetypeid)));
            }
            return this._db.OpenDB(DBName).Execute(strTemp.ToString());
        }
        #endregion
        #region 已选商品组权限
        public override System.Data.DataTable GetFastSetCommoditiesRights(string DBName)
        {
            var strTemp = new StringBuilder();
            // Lists every commodity-class right row, with GroupName first, ordered by RowId.
            StringBuilder strSql = strTemp.Append(@"select GroupName,* from WYC_CommodityClassRight 
                                                        where 1=1 order by RowId");
            return this._db.OpenDB(DBName).GetDataTable(strSql.ToString());
        }

        #endregion
    }
}
