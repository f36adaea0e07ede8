/*
 * Assembles a report query for the named database and returns its result as a DataTable. The
 * method first loads the caller's permission values through getUserPower. It then picks four SQL
 * fragments based on the login, and splices them with escaped store and product IDs into a query
 * built from StringTable pieces. DbHelperSQL resolves the database from DbName and runs the
 * finished text.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Data.OleDb;
using System.Data.SqlClient;
using Model;

using DBUtility;
using Newtonsoft.Json;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetStockAreaReport(string DbName , string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum is passed by reference, so the value tested against "1111" below is whatever
            // getUserPower leaves in it, which may differ from the caller's argument.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();


            StringBuilder StrSql = new StringBuilder();

            // Only the login, store and product IDs go through EscapeSql, and each one is
            // concatenated directly into the query text.
            string safeLoginID = EscapeSql(LoginID);
            string safeKTypeID = EscapeSql(KTypeID_);
            string safePTypeID = EscapeSql(PTypeID_);

            string Qty = "";
            string QtyC = "";
            string QtyE = "";
            string InList = "";
            // For the "test" login, or else when KNum is "1111", the three quantity fragments
            // become "0" and InList becomes "-1". In every other case, each fragment is a
            // StringTable prefix and suffix wrapped around the escaped login.
            if (LoginID == "test")
            {
                Qty = "0";
                QtyC = "0";
                QtyE = "0";
                InList = "-1";
            }
            else if (KNum == "1111")
            {

                Qty = "0";
                QtyC = "0";
                QtyE = "0";
                InList = "-1";


            }
            else
            {
                Qty = StringTable.GetString(1575936) + safeLoginID + StringTable.GetString(150322);
                QtyC = StringTable.GetString(1576082) + safeLoginID + StringTable.GetString(1576230);
                QtyE = StringTable.GetString(1576241) + safeLoginID + StringTable.GetString(1576230);
                InList = StringTable.GetString(1576387) + safeLoginID + StringTable.GetString(1576230);
            }

            // The appends run in a fixed sequence of segments: Qty, then QtyC, then QtyE, then
            // InList. Each segment is followed by the store and product IDs, so reordering these
            // lines changes the query's structure.
            StrSql.Append(StringTable.GetString(1576537));
            StrSql.Append(StringTable.GetString(1576743));
            StrSql.Append(StringTable.GetString(1576955));
            StrSql.Append(StringTable.GetString(1636965));
            StrSql.Append(StringTable.GetString(1577507));
            StrSql.Append(StringTable.GetString(1577542));
            StrSql.Append(StringTable.GetString(1577882) + Qty);
            StrSql.Append(StringTable.GetString(1578026) + safeKTypeID + StringTable.GetString(1578065) + safePTypeID + StringTable.GetString(472134));
            StrSql.Append(StringTable.GetString(1578108));
            StrSql.Append(StringTable.GetString(1578213));
            StrSql.Append(StringTable.GetString(1578371) + QtyC + StringTable.GetString(1578474) + safeKTypeID + StringTable.GetString(102952));
            StrSql.Append(StringTable.GetString(1578604) + safePTypeID + StringTable.GetString(1578653));
            StrSql.Append(StringTable.GetString(1578797));
            StrSql.Append(StringTable.GetString(1578876));
            StrSql.Append(StringTable.GetString(1579066) + QtyE + StringTable.GetString(6021));
            StrSql.Append(StringTable.GetString(1579095) + safeKTypeID + StringTable.GetString(1578065) + safePTypeID + StringTable.GetString(1579231));
            StrSql.Append(StringTable.GetString(1579304));
            StrSql.Append(StringTable.GetString(1579421));
            StrSql.Append(StringTable.GetString(1579577) + InList + StringTable.GetString(1579711));
            StrSql.Append(StringTable.GetString(1579812) + safeKTypeID + StringTable.GetString(1578065) + safePTypeID + StringTable.GetString(1579855));
            StrSql.Append(StringTable.GetString(1580019));
            StrSql.Append(StringTable.GetString(1580273));
            // The empty dt is handed to Query together with the connection resolved from DbName,
            // and the method returns whatever Query returns.
            return DbHelperSQL.Query(DbHelperSQL.getDataBase(DbName), StrSql.ToString(), dt);
        }
    }
}
