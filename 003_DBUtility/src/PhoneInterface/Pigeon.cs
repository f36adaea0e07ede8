/*
 * Builds SQL text for a pigeon record and runs it through DBHelperSQLite against a SQLite database
 * resolved from DbName on each call. AddPigeon inserts only the non-null model properties, Exists
 * checks for a row by LRId, and Update rewrites four columns of the row keyed by LRId. Model
 * values are placed directly into the statement text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Model;
namespace DBUtility.PhoneInterface
{
    public class Pigeon
    {
        public Pigeon() { }

        /// <summary>
        /// Returns true only when ExecuteSql reports at least one affected row.
        /// </summary>
        public bool AddPigeon(String DbName, Model.Pigeon model)
        {
            StringBuilder sql = new StringBuilder();
            StringBuilder sqlFiled = new StringBuilder();
            StringBuilder sqlValues = new StringBuilder();

            // Each non-null property adds one column fragment and one value fragment in the same
            // order, so the two lists stay aligned; with only LRId and LRName set, both lists get
            // two entries.
            if (model.LRId != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654454));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRId, Support.StringTable.GetString(5400)));
            }
            if (model.LRUserId != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654465));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRUserId, Support.StringTable.GetString(5400)));
            }
            if (model.LRName != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654484));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRName, Support.StringTable.GetString(5400)));
            }
            if (model.LRType != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654505));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRType, Support.StringTable.GetString(5400)));
            }
            if (model.LRMemo != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654526));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRMemo, Support.StringTable.GetString(5400)));
            }
            if (model.LRBadge != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(1189858));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRBadge, Support.StringTable.GetString(5400)));
            }
            if (model.LRLocationCode != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2644958));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRLocationCode, Support.StringTable.GetString(5400)));
            }
            if (model.LRDate != null)
            {
                sqlFiled.Append(Support.StringTable.GetString(2654551));
                sqlValues.Append(String.Format(Support.StringTable.GetString(75), model.LRDate, Support.StringTable.GetString(5400)));
            }

            // Remove(Length - 1) drops the final character of each accumulated list. If every
            // property is null, both builders are empty, Length - 1 is -1 and Remove throws
            // ArgumentOutOfRangeException, so at least one property must be set.
            sql.Append(Support.StringTable.GetString(2654560));
            sql.Append(sqlFiled.ToString().Remove(sqlFiled.Length - 1));
            sql.Append(Support.StringTable.GetString(12543));
            sql.Append(Support.StringTable.GetString(108745));
            sql.Append(sqlValues.ToString().Remove(sqlValues.Length - 1));
            sql.Append(Support.StringTable.GetString(12543));

            if (DBHelperSQLite.ExecuteSql(DBHelperSQLite.GetConnectionString(DbName), sql.ToString()) > 0)
                return true;

            return false; 
        }
        /// <summary>
        /// Only LRId is used in the query; the result is whatever DBHelperSQLite.Exists reports for
        /// it.
        /// </summary>
        public bool Exists(String DbName, Model.Pigeon model)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(Support.StringTable.GetString(2654629));
            sql.Append(String.Format(Support.StringTable.GetString(2654716), model.LRId, Support.StringTable.GetString(21808)));
            return DBHelperSQLite.Exists(DBHelperSQLite.GetConnectionString(DbName), sql.ToString());
        }


        public bool Update(String DbName, Model.Pigeon model)
        {
            StringBuilder sqlAppend = new StringBuilder();
            // sqlUpdate and sqlAppend refer to the same builder, so the key clause appended below
            // follows the column assignments in one statement.
            StringBuilder sqlUpdate = sqlAppend;
            // String.Concat treats a null element as empty text, so a null property writes empty
            // text into its column instead of being skipped. LRName, LRUserId and LRDate are not
            // changed by this statement.
            sqlUpdate.Append(String.Concat(new String[]{
                Support.StringTable.GetString(2654745),
                model.LRBadge,
                Support.StringTable.GetString(2654830),
                model.LRLocationCode,
                Support.StringTable.GetString(2654859),
                model.LRMemo,
                Support.StringTable.GetString(2654890),
                model.LRType,
                Support.StringTable.GetString(3626)}));


            sqlAppend.Append(String.Format(Support.StringTable.GetString(2654917), model.LRId, Support.StringTable.GetString(151464)));
            // Returns false when no row has the given LRId, since the update then affects zero
            // rows.
            if (DBHelperSQLite.ExecuteSql(DBHelperSQLite.GetConnectionString(DbName), sqlAppend.ToString()) > 0)
                return true;

            return false;
        }
    }
}
