/*
 * Builds one SQL batch and runs it against the connection for the named database, returning
 * per-mark rows with user, customer name, quantity times mark price, sale and area totals, and a
 * sales-state label within a time window. When a login id is given, a stored procedure call goes
 * first in the batch, and which procedure is used depends on whether the employee filter matches
 * the login. Every caller-supplied value is embedded with its single quotes doubled. A
 * comma-separated customer list becomes a list of quoted literals.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        
        public override System.Data.DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {

            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string appWhere = "";
            string markTemp = "";
            string appTemp = "";
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        // The temp mark name is the fixed prefix plus the escaped employee id, so
                        // an employee id of 7 gives 'tempMark7'.
                        markTemp = ",@markTemp='tempMark" + SqlText(EtypeId) + "'";
                        string valuesp = " exec dbo.sp_InitBuilderMarkTemp @SortType='',@userid='";
                        appTemp = valuesp + SqlText(loginid) + "',@userLoginId='" + SqlText(loginid) + "'" + markTemp + ",@length=4 ";
                    }
                    else
                    {
                        markTemp = ",@markTemp='tempMark" + SqlText(EtypeId) + "'";
                        string valuesp = " exec dbo.sp_InitBuilderMarkTempByUser @SortType='',@userid='";
                        appTemp = valuesp + SqlText(loginid) + "'" + markTemp + ",@length=4 ";
                    }
                }
                else
                {
                    // With no employee filter, markTemp is still empty here, so no @markTemp
                    // argument is passed to the procedure.
                    string valuesp = " exec dbo.sp_InitBuilderMarkTemp @SortType='',@userid='";
                    appTemp = valuesp + SqlText(loginid) + "', @userLoginId='" + SqlText(loginid) + "'" + markTemp + ",@length=4 ";
                }
            }

            if (loginid != "")
            {
                appWhere = appWhere + " and u.UserId=m.UserId ";
            }
            if (BtypeId != "")
            {
                // SqlInList quotes each item, so a BtypeId of "a, 'b'" becomes "'a','b'".
                appWhere = appWhere + " and B.Id in (" + SqlInList(BtypeId) + ")";
            }
            strSql.Append(appTemp);
            // appTemp is empty when there is no login id, so the batch then starts directly with
            // the SELECT.
            strSql.Append("SELECT m.Id AS GraphId,u.name AS UserName,B.SName AS BtypeName,SUM(S.Qty*ISNULL(Gm.Amount,0)) AS AMOUNT,SUM(S.Amount) AS SaleAmount,sum(S.AreaPrice*S.Qty) AS AreaAmount,"
                + " (CASE WHEN M.ComputerMode=2 THEN  (CASE WHEN (COUNT(S.RelationId)-SUM(SS.Qty)*(CASE WHEN (COUNT(S.RelationId)-SUM(SS.Qty))+SUM(SS.Qty) >0 THEN 1.0 ELSE 0 END )) <=0 THEN '0' ELSE (CASE WHEN (COUNT(S.RelationId)-SUM(SS.Qty))+SUM(SS.Qty) >0 THEN '部分销售' ELSE '未销售' end) end ) else '' end) as SalesType"
                + ",m.[Year],m.ComputerMode,m.ToWhereType ");
            strSql.Append(" FROM officeDB.tempMark m"
                + " INNER JOIN officeDB.currenttempStyle s ON s.relationId in (select Id from  officeDB.tempMX where  BtypeId=m.BtypeId)"
                + " INNER JOIN Users u ON u.UserId=m.UserId"
                + " INNER JOIN GoodsPrice Gp ON Gp.GoodsId=S.GoodsId and Gp.FromNode=1 and Gp.GoodsArea =m.AreaId"
                + " INNER JOIN GoodsMarkPrice Gm ON Gm.RelationId=Gp.Id and Gm.MarkId=m.markId"
                + " INNER JOIN officeDB.temptable B ON B.Id=m.BtypeId"
                + " LEFT JOIN officeDB.currentGoodsPriceActivity SS ON SS.MasterId=S.GoodsId AND SS.BtypeId=m.btypeId and CONVERT(DATETIME,convert(nvarchar(10),SS.MasterID,120),102) >= convert(datetime,S.ETIME,120) and CONVERT(DATETIME,convert(nvarchar(10),SS.MasterID,120),102) <= convert(datetime,S.ETIME,120) ");
            // Both time bounds are inclusive and are compared as quoted text literals. The
            // grouping also includes m.Amount, so marks that share every other grouped column but
            // differ in amount give separate rows.
            strSql.Append(" WHERE s.Etime >= '" + SqlText(BeginTime) + "' and s.Etime <= '" + SqlText(EndTime) + "'" + appWhere + " group by m.id,u.NAME,B.SName,m.ComputerMode,m.ToWhereType,m.Amount,m.[Year]");
            return userconn.OpenTempTable(userconn.connstring.GetDbString(DbName), userconn.Sqlformat(strSql), dt);
        }

        private static string SqlText(string value)
        {
            // A null input stays null, and any other value has each quote doubled, so O'Neil
            // becomes O''Neil.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string SqlInList(string value)
        {
            // Items are split only on commas, and each one is trimmed before it is quoted.
            string[] items = value.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // An item already wrapped in single quotes is unwrapped and its doubled quotes are
                // undone first, so it is not escaped twice. For example, 'x''y' becomes x'y and
                // then comes out again as 'x''y'.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + SqlText(item) + "'";
            }
            return string.Join(",", items);
        }
    }

}
