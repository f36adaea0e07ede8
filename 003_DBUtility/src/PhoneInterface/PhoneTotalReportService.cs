/*
 * Builds and runs a one-row summary of today's quantities and amounts from the account tables of
 * one database. GetATypeTotalReport first lets getUserPower fill the permission values. It then
 * narrows rows by SortID and by the caller's visibility level before summing.
 */
using System;
using System.Text;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal class PhoneTotalReportService : SaleReportPhoneInterface
    {
        public PhoneTotalReportService() { }


        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by ref, so the branch below tests the value getUserPower leaves in
            // it, not the one the caller sent.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);  //先取得是否支持参数
            StringBuilder strWhere = new StringBuilder();
            string strIOFlag = "";
            // A trimmed SortID of CW keeps IOFlag 5 and PF keeps IOFlag 0; null or any other value
            // adds no filter.
            if (SortID != null)
            {
                if (SortID.Trim() == "CW")
                {
                    strIOFlag = " and d.IOFlag='5'";
                }
                else if (SortID.Trim() == "PF")
                {
                    strIOFlag = " and d.IOFlag='0'";
                }
            }
            string strShowOrgPriFlag = "", strShowCusPriFlag = "";
            // User 0 skips both visibility filters, leaving strShowOrgPriFlag empty. An ANum of 0
            // sets the minimum level to 0. Any other ANum raises it to 2 and limits types to those
            // listed for the user in T_UserType.
            if (!(UserID == "0"))
            {
                if (ANum == "0")
                {
                    strShowOrgPriFlag = "0";
                }
                else
                {
                    strShowOrgPriFlag = "2";
                    strShowCusPriFlag = " and a.ETypeID in (select TypeID from T_UserType where UserID='" + (UserID ?? "").Replace("'", "''") + "')";
                }
            }
            // isnull around each sum makes the query return one row of zeros when nothing matches.
            strWhere.Append("select isnull(sum(c.Number),0) as Number,isnull(sum(c.SMoney),0) as SMoney,isnull(sum(c.DisSMoney),0) as DisSMoney");
            strWhere.Append(" from T_Account_Sheet a inner join t_Account_Balance c on a.SheetID=c.SheetID");
            strWhere.Append(" inner join T_Account_Product b on c.ProductID=b.ProductID left join t_Account_Type d on a.ETypeID=d.TypeID");
            // datediff by day against getdate keeps only sheets whose AccDate falls on the
            // database server's current day.
            strWhere.Append(" where 1=1 and a.QuoteFlag=0 and datediff(day,a.AccDate,getdate())=0");
            strWhere.Append(" and isnull(d.ShowPriFlag,0)>='" + strShowOrgPriFlag + "'" + strShowCusPriFlag);
            strWhere.Append(" " + strIOFlag);
            DataTable ds = new DataTable();
            return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(DbName), strWhere.ToString(), ds);
        }
    }
}
