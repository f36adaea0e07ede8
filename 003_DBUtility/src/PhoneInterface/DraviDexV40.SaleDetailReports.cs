/*
 * Builds and runs two sales-ledger queries against the database named by DbName and returns the
 * rows as a DataTable. Both methods first pass PNum, BNum and ENum to Fuchsia.Load by reference,
 * then compare them with the same table string to pick between two sets of person and customer SQL
 * fragments. The chosen fragments and the escaped date, product, customer, store and employee
 * values are spliced between fixed StringTable fragments. The order of the Append calls therefore
 * defines the statement. The first method also picks department fragments and has a separate
 * branch for one particular UserId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        #region  销售台帐

        /// <summary>
        /// Each Num value that equals string 12982 selects the fragment variant without the user
        /// value; any other value selects the variant with the escaped user value spliced in.
        /// </summary>
        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {
            // Load has to run before the comparisons below, because it receives PNum, BNum and
            // ENum by ref and may change them.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The user value is escaped once here and reused in every user-dependent fragment.
            string userValue = EscapeSql(UserId);

            string personFilter;
            string customerFilter;
            string personOrder;
            string customerField;
            string personField = string.Empty;
            // deptJoin and deptFilter start empty, so when no department fragment is chosen, the
            // statements that append them add only their fixed text.
            string deptJoin = "";
            string deptFilter = "";
            string tail = "";
            // When UserId equals string 38804, the PNum, BNum and ENum checks are skipped. The
            // same person and customer fragments as the 12982 branches are used, and both
            // department values stay empty.
            if (UserId == StringTable.GetString(38804))
            {
                personFilter = StringTable.GetString(1319711);
                personOrder = StringTable.GetString(1319730);
                personField = StringTable.GetString(1319769);
                customerFilter = StringTable.GetString(195092);
                customerField = "";
            }
            else
            {
                if (PNum == StringTable.GetString(12982))
                {
                    personFilter = StringTable.GetString(1319711);
                    personOrder = StringTable.GetString(1319730);
                    personField = StringTable.GetString(1319769);
                }
                else
                {
                    // The filter is the escaped user value wrapped between two fixed fragments,
                    // with nothing else inserted.
                    personFilter = string.Concat(StringTable.GetString(1284801), userValue, StringTable.GetString(75));
                    personOrder = StringTable.GetString(1319806);
                    personField = StringTable.GetString(1319847);
                }
                if (BNum == StringTable.GetString(12982))
                {
                    customerFilter = StringTable.GetString(195092);
                    customerField = "";
                }
                else
                {
                    customerFilter = string.Concat(StringTable.GetString(1319884), userValue, StringTable.GetString(3626));
                    customerField = StringTable.GetString(1957212);
                }
                if (ENum == StringTable.GetString(12982))
                {
                    deptJoin = "";
                }
                else
                {
                    deptJoin = StringTable.GetString(1996466);
                    // Only this branch sets deptFilter, so the department join and filter are
                    // always chosen together.
                    deptFilter = string.Concat(StringTable.GetString(1996587), userValue, StringTable.GetString(151464));
                }
            }
            // tail is assigned after both branches, so it ends the statement in every case.
            tail = StringTable.GetString(2909576);

            // Each variable piece (person filter, department join and filter, dates, type IDs,
            // ordering, customer filter, selected fields) lands between fixed fragments, so
            // reordering these calls changes the statement.
            strSql.Append(StringTable.GetString(2909621));
            strSql.Append(StringTable.GetString(2909923));
            strSql.Append(string.Concat(StringTable.GetString(2910241), personFilter, StringTable.GetString(2910260)));
            strSql.Append(StringTable.GetString(2910542));
            strSql.Append(StringTable.GetString(2910824));
            strSql.Append(StringTable.GetString(2910881));
            strSql.Append(StringTable.GetString(2910982));
            strSql.Append(string.Concat(StringTable.GetString(2911262), deptJoin, StringTable.GetString(2911307)));
            strSql.Append(StringTable.GetString(2911404));
            strSql.Append(string.Concat(StringTable.GetString(2911572), deptFilter));
            strSql.Append(string.Concat(StringTable.GetString(2911812), EscapeSql(BeginDate), StringTable.GetString(1324267), EscapeSql(EndDate), StringTable.GetString(151464)));
            strSql.Append(string.Concat(StringTable.GetString(1324306), EscapeSql(PTypeID_), StringTable.GetString(1324347), EscapeSql(BTypeID_), StringTable.GetString(1324400)));
            strSql.Append(string.Concat(StringTable.GetString(1959883), EscapeSql(KTypeID_), StringTable.GetString(1959928), EscapeSql(ETypeID), StringTable.GetString(1324400)));
            strSql.Append(string.Concat(StringTable.GetString(1324531), personOrder, StringTable.GetString(45231), customerFilter, StringTable.GetString(45231)));
            strSql.Append(string.Concat(StringTable.GetString(389705), personField, StringTable.GetString(45231), customerField, StringTable.GetString(195092), tail));

            // QueryDataTable receives the empty dt, and whatever it returns is passed back
            // directly.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }

        /// <summary>
        /// Person and customer fragments are selected as in GetSaleDetailReport. There is no UserId
        /// special case, no department fragments and no tail. personOrder and customerFilter are
        /// appended back to back in a single call.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();

            string customerFilter;
            string personOrder;
            string customerField;
            string personField = string.Empty;
            // In this method PNum chooses only the ordering and field fragments; no person filter
            // embeds the user value.
            if (PNum == StringTable.GetString(12982))
            {
                personOrder = StringTable.GetString(1319730);
                personField = StringTable.GetString(1319769);
            }
            else
            {
                personOrder = StringTable.GetString(1319806);
                personField = StringTable.GetString(1319847);
            }
            if (BNum == StringTable.GetString(12982))
            {
                customerFilter = StringTable.GetString(195092);
                customerField = "";
            }
            else
            {
                // UserId is escaped inline, because this method keeps no escaped local.
                customerFilter = string.Concat(StringTable.GetString(1319884), EscapeSql(UserId), StringTable.GetString(3626));
                customerField = StringTable.GetString(1957212);
            }

            strSql.Append(StringTable.GetString(2911996));
            strSql.Append(StringTable.GetString(2912324));
            strSql.Append(StringTable.GetString(2912596));
            strSql.Append(StringTable.GetString(2912960));
            strSql.Append(StringTable.GetString(2913230));
            strSql.Append(StringTable.GetString(1958511));
            strSql.Append(StringTable.GetString(2913496));
            strSql.Append(StringTable.GetString(2913716));
            strSql.Append(StringTable.GetString(2913982));
            strSql.Append(string.Concat(StringTable.GetString(2914274), EscapeSql(BeginDate), StringTable.GetString(4546)));
            // EndDate, PTypeID_ and BTypeID_ go into one concatenated append, each between its own
            // fixed fragments.
            strSql.Append(string.Concat(StringTable.GetString(2914480), EscapeSql(EndDate), StringTable.GetString(2914519), EscapeSql(PTypeID_), StringTable.GetString(1324347), EscapeSql(BTypeID_), StringTable.GetString(2914564)));
            strSql.Append(string.Concat(StringTable.GetString(1416336), EscapeSql(KTypeID_), StringTable.GetString(1959928), EscapeSql(ETypeID), StringTable.GetString(2914581), personOrder, customerFilter));
            strSql.Append(string.Concat(StringTable.GetString(389705), personField, StringTable.GetString(45231), customerField, StringTable.GetString(2914666)));

            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
            return dt;
        }
        #endregion  销售台帐
    }
}
