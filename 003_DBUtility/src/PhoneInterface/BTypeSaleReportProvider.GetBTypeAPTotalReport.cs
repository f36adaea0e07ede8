/*
 * Builds a report query as a SQL batch, runs it and returns the result table. User rights are
 * loaded first through getUserPower, which may change BNum before it is used to pick the target
 * names. All SQL text comes from StringTable pieces, joined with the escaped type id, the index j
 * and those names. SqlHelper then runs the batch against the connection for DbName.
 */
using System;
using System.Linq;

using System.Text;

using System.Data;
using System.Xml.Serialization;


using System.Data.SqlClient;
using System.Data.OleDb;


using Support;



namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider:BusinessBillReport
    {
        public override DataTable GetBTypeAPTotalReport(String DbName, String STypeID_, String BTypeID_, int j, String CountNub, string UserId, string BNum)
        {
            // This runs before the branch below, so the BNum tested there is the value
            // getUserPower left in it, which may not be the caller's.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            
            DataTable Te = new DataTable();
            StringBuilder str = new StringBuilder();
            string DbNameInsert = ""; 
            string exportDBLocation = "";
            // Doubling single quotes keeps a value such as O'Neil, which becomes O''Neil, inside
            // its SQL string literal. This matters because these values are joined into the query
            // text rather than passed as parameters.
            string bTypeId = BTypeID_ == null ? null : BTypeID_.Replace("'", "''");
            string userId = UserId == null ? null : UserId.Replace("'", "''");

            // The check uses the raw UserId; the escaped copy is only joined into names in the
            // last branch.
            if (UserId == StringTable.GetString(28256))
            {
                // The first two branches give the same pair of names; only other users get names
                // built around their escaped id.
                DbNameInsert = StringTable.GetString(1325280);
                exportDBLocation = StringTable.GetString(389705);
            }
            else if (BNum == StringTable.GetString(12982))
            {
                DbNameInsert = StringTable.GetString(1325280);
                exportDBLocation = StringTable.GetString(389705);
            }
            else
            {
                DbNameInsert = StringTable.GetString(1325299) + userId + StringTable.GetString(3626);
                exportDBLocation = StringTable.GetString(1504745) + userId + StringTable.GetString(1325601);
            }

            str.Append(StringTable.GetString(1504877));
            str.Append(StringTable.GetString(1505063));
            str.Append(StringTable.GetString(1505447));
            str.Append(StringTable.GetString(1505785));
            str.Append(StringTable.GetString(1506169));
            str.Append(StringTable.GetString(1334322) + DbNameInsert + StringTable.GetString(1506505));
            // j is an int, so it is written as its decimal text and needs no escaping.
            str.Append(string.Concat(new object[]
            {
                StringTable.GetString(1506534),
                bTypeId,
                StringTable.GetString(1287715),
                j,
                StringTable.GetString(1506601),
                exportDBLocation,
                StringTable.GetString(1506861)
            }));
            str.Append(string.Concat(new object[]
            {
                StringTable.GetString(1506930),
                bTypeId,
                StringTable.GetString(1287715),
                j,
                StringTable.GetString(1507001)
            }));
            str.Append(string.Concat(new string[]
            {
                StringTable.GetString(1332178),
                bTypeId,
                StringTable.GetString(1507068),
                bTypeId,
                StringTable.GetString(1507101)
            }));
            // Te is handed to the helper to be filled and returned.
            return SqlHelper.ExecuteDataTable(DbHelperSQL.GetConnectionString(DbName), str.ToString(), Te);
        }
    }
}
