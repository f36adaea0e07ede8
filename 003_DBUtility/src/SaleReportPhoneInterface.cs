/*
 * Builds and runs one SQL batch that totals sales per supplier and sale date for a supplier node.
 * The batch first executes UP_SupplierMoney_ to fill four output variables, then sums quantities
 * and amounts from TB_Sell joined to TB_Supplier, repeating those variables on every row. A
 * permission clause chosen from UserId, BNum and PNum goes into the WHERE text. Caller strings
 * pass through SqlText before concatenation.
 */
using DBUtility;
using DBUtility.PhoneInterface;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
partial class SaleReportPhoneInterface : BasePhoneInterface
{
    /// <summary>
    /// j reaches the stored procedure and both dbo functions with the same value, so all three see
    /// one level argument.
    /// </summary>
    public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate,
string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
    {
        DataTable dt = new DataTable();
        StringBuilder strSql = new System.Text.StringBuilder();
        string sCheck1 = "";//权限组部分
        string sCheck2 = "";//权限组部分
        string sCheck3 = "";
        string sCheck4 = "";
        string sCheck5 = "";
        // For this one supplier id the level argument is forced to 1, whatever the caller passed.
        if (BTypeID_ == "268856")
        {
            j = 1;
        }
        if (UserId == "13980")
        {
            sCheck1 = " and TB_Menu.Number=1 ";
            sCheck2 = " and TB_MenuPower.UserId =13980 ";
        }
        else
        {
            if (BNum == "1")
            {
                sCheck1 = " and TB_Menu.Number=1 ";//采购现有库存
            }
            else
            {
                sCheck1 = string.Concat(" and ( TB_MenuPower.UserID ='", SqlText(UserId), "' and TB_Menu.Number=1 and TB_MenuPower.IsOpen=1 ) ");
            }
            // sCheck2 is the permission clause added to the WHERE text. With PNum "1" only menu
            // number 2 is required. With BNum "1" the user's own TB_MenuPower row is required.
            // Otherwise that row must be open, or the user must appear in TB_UserType for their
            // own TypeID.
            if (PNum == "1")
            {
                sCheck2 = " and TB_Menu.Number=2 ";//按供应商统计
            }
            else if (BNum == "1")
            {
                sCheck2 = string.Concat(" and ( TB_MenuPower.UserID ='", SqlText(UserId), "' and TB_Menu.Number=2 ) ");
            }
            else
            {
                string[] array = new string[7] { " and ( ( TB_MenuPower.UserID ='", SqlText(UserId), "' and TB_Menu.Number=2 and TB_MenuPower.IsOpen=1 ) or '", SqlText(UserId), "' in  ( select UserID from TB_UserType where TypeID=(select TypeID from TB_User where UserID='", SqlText(UserId), "')) ) " };
                sCheck2 = string.Concat(array);
            }
        }

        strSql.Append("declare @str varchar(200)");
        strSql.Append(" declare @return int");
        strSql.Append(" declare @TotalNumber int");
        strSql.Append(" declare @YiKuanNumber int");
        strSql.Append(" declare @WeiKuanNumber int");
        // The variables are declared before this call because the SELECT below reads them as
        // constant columns.
        strSql.Append(" exec UP_SupplierMoney_ '" + SqlText(BTypeID_) + "'," + j + ",@str output,@TotalNumber output,@YiKuanNumber output,@WeiKuanNumber output");

        strSql.Append(" SELECT TB_Supplier.TypeName,crmZTypeName='' ,Case When YEAR(TB_Sell.Date)<YEAR(getdate()) then CONVERT(varchar(4),Year( TB_Sell.Date))+'年' else '' End+ Right(Replace(Convert(char(11),TB_Sell.Date,113),' ','-'),6) as Month, SUM(TB_Sell.TotalNum) as TotalNum,SUM(TB_Sell.TotalMoney) as TotalMoney,SUM(TB_Sell.HasMoney) as HasMoney,SUM(TB_Sell.NotMoney) as NotMoney ,TB_Sell.TypeID,0 AS Levels,'' AS ClientID ,@str as SupplierStr,@TotalNumber as TotalNumber,@YiKuanNumber as YiKuanNumber,@WeiKuanNumber as WeiKuanNumber FROM TB_Sell LEFT OUTER JOIN TB_Supplier ON TB_Supplier.TypeID = TB_Sell.TypeID ");

        strSql.Append(" WHERE 1=1 " + sCheck4 + " " + sCheck2 + " ");
        strSql.Append(" AND ReStatus=1 AND IsPos=0 AND Status=1 AND Sort=1 ");
        strSql.Append(" " + sCheck5);
        // Both date bounds are inclusive, and the LIKE filters match by prefix, so an empty id
        // matches every non-null value.
        strSql.Append(" AND TB_Sell.Date>='" + SqlText(BeginDate) + "' AND TB_Sell.Date<='" + SqlText(EndDate) + "' AND TB_Sell.PTypeID like '" + SqlText(PTypeID_) + "%' ");
        strSql.Append(" AND TB_Sell.KTypeID like '" + SqlText(KTypeID_) + "%' AND TB_Sell.ETypeID like '" + SqlText(ETypeID) + "%' AND TB_Sell.TypeID in (select TypeID from dbo.GetFlowNumber505('" + SqlText(BTypeID_) + "'," + j + ")) ");
        // A row passes if GetSupplierLevel returns 1 for the node, or if it belongs to the node
        // itself or to a child whose ParID is the node. Grouping by the full date gives one row
        // per supplier per distinct day.
        strSql.Append(" AND (dbo.GetSupplierLevel('" + SqlText(BTypeID_) + "'," + j + ")=1 or TB_Sell.TypeID='" + SqlText(BTypeID_) + "' or TB_Supplier.ParID='" + SqlText(BTypeID_) + "') Group by TB_Supplier.TypeName,TB_Sell.Date,TB_Sell.TypeID " + sCheck3);
        dt = CDBUtility.GetRecord(ConnectionHelp.GetSqlConnection(DbName), strSql.ToString(), dt);
        return dt;
    }
}
}
