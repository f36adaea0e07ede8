/*
 * Builds and runs a filtered query of inform records, joined to their business type names, newest
 * modification first and capped at 90 rows; each non-empty filter appends an escaped condition
 * that ends in AND.
 */
using DBUtility;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable table = new DataTable();
            string where = "";
            // Every clause ends with AND so the next clause can follow it directly.
            if (BTypeID.Trim() != "")
            {
                where = string.Format(" I.BTypeID = '{0}' {1} ", EscapeSql(BTypeID), " AND ");
            }
            if (UserID.Trim() != "")
            {
                where = where + string.Format(" I.UserID = '{0}' {1} ", EscapeSql(UserID), " AND ");
            }
            // EndDate is used only when BeginDate is non-empty, and both bounds are inclusive.
            if (BeginDate.Trim() != "")
            {
                string[] array = new string[6];
                array[0] = where;
                array[1] = " I.ModifyDate >= '";
                array[2] = EscapeSql(BeginDate);
                array[3] = "' AND I.ModifyDate <= '";
                array[4] = EscapeSql(EndDate);
                array[5] = "' AND ";
                where = string.Concat(array);
            }
            if (State.Trim() != "")
            {
                where = where + string.Format(" I.State = '{0}' {1} ", EscapeSql(State), " AND ");
            }
            // The trailing 1=1 absorbs the last AND; for example, BTypeID 5 and State 1 yield
            // WHERE I.BTypeID = '5' AND I.State = '1' AND 1=1.
            if (where != "")
            {
                where = " WHERE " + where + " 1=1 ";
            }
            string str = string.Format("select distinct I.ModifyDate,I.ID ,'' FSPath, I.Title,I.State,I.Note,BT.Name TypeName,I.CustomerName,I.BTypeID,I.Operator,I.CompanyID from EIP_B_Inform I \r\n                                    left join EIP_B_BType BT on I.BTypeID=BT.ID  {0}  order by I.ModifyDate desc {1}", where, " LIMIT 90");
            // The database name is decrypted before the query runs against it.
            return base.GetRecords(base.DecryptDbName(DbName), str, table);
        }
    }
}
