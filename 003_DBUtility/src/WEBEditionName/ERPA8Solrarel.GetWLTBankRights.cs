/*
 * Builds and runs a SQL query that returns a DataTable of rows for a user and a type code, putting
 * the statement together from numbered resource text fragments. The type code and user id are
 * quote-escaped first. Fixed fragments for order, sale, contract, offer, loan and trailing text
 * are then derived, with the order fragment extended according to the type code's value and
 * length. When the user id equals one reserved code the query is built at once; otherwise a lookup
 * reads the user's login type from the database named by DBName, and that type together with the
 * type code picks one of several templates. The finished statement runs on the same database and
 * one table of the result is returned.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

using Model;
using System.Data.SQLite;

using System.Data;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// DBName picks the database for both the login-type lookup and the final query, and a
        /// separate DbHelperSQL is created for each of those calls.
        /// </summary>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type,String DBName)
        {
            // Every branch of the chains below ends in an else, so exactly one branch assigns
            // StrSql before the query runs.
            string StrSql = "";
            string OrderText = "";
            string SaleText = "";
            string ContractText = "";
            string OfferText = "";
            // StockText starts empty, so the concatenation in the long-code branch copies
            // OrderText into it as it stood at that moment.
            string StockText = "";
            string LoanText = "";
            // Both ids are spliced straight into SQL text below, so escaping must come before any
            // fragment uses them. The later comparisons also see the escaped form: a value a'b
            // arrives as a''b and is compared that way.
            typeId = EscapeSqlText(typeId);
            UserId = EscapeSqlText(UserId);
            // Runs before any SQL is built and is handed a fresh empty DataTable; nothing it
            // returns is kept.
            Support.DataAccessInitializer.Initialize(new DataTable());

            // A non-empty type code is placed between template 42143 and suffix 75, while an empty
            // one gets the fixed fragment 42172 instead.
            if (typeId != "")
            {
                OrderText = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42143), typeId, DataAccessHelpers.ResourceStrings.GetString(75));
            }
            if (string.Equals(typeId, ""))
            {
                OrderText = DataAccessHelpers.ResourceStrings.GetString(42172);
            }
            // For a non-empty type code this replaces the text from the first check with template
            // 42209, and that result is what the steps below extend.
            if (typeId != "")
            {
                OrderText = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42209), typeId, DataAccessHelpers.ResourceStrings.GetString(75));
            }
            // These fragments do not depend on the inputs and are reused, sometimes more than
            // once, in several of the query templates.
            SaleText = DataAccessHelpers.ResourceStrings.GetString(42240);
            ContractText = DataAccessHelpers.ResourceStrings.GetString(42263);
            OfferText = DataAccessHelpers.ResourceStrings.GetString(42282);
            LoanText = DataAccessHelpers.ResourceStrings.GetString(38787);
            // TestText is the trailing fragment of the reserved-user query. Both long-code
            // branches below clear it, so in that case nothing follows OrderText there.
            string TestText = DataAccessHelpers.ResourceStrings.GetString(42305);
            // Resource 28256 is the same reserved code that is tested against UserId below; a type
            // code equal to it gets one extra clause, and any other code is extended by its length
            // instead.
            if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                OrderText = Support.StringConcatenator3.Concat(OrderText, DataAccessHelpers.ResourceStrings.GetString(42447));
            }
            else
            {
                // The length range is half-open: a code whose length is at least the first bound
                // and below the second gets two clauses appended, in this order. A code that falls
                // in neither range keeps OrderText as built above.
                if (typeId.Length >= DataAccessHelpers.IntConstants.GetIndex(8912) && typeId.Length < DataAccessHelpers.IntConstants.GetIndex(8916))
                {
                    OrderText = Support.StringConcatenator3.Concat(OrderText, DataAccessHelpers.ResourceStrings.GetString(42506));

                    OrderText = Support.StringConcatenator3.Concat(OrderText, DataAccessHelpers.ResourceStrings.GetString(42658));
                }
                else if (typeId.Length >= DataAccessHelpers.IntConstants.GetIndex(8920))
                {
                    // One specific code replaces OrderText with a new template built around typeId
                    // and also sets StockText to a fixed fragment.
                    if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(42802)))
                    {
                        TestText = "";
                        OrderText = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(42823), typeId, DataAccessHelpers.ResourceStrings.GetString(43663));
                        StockText = DataAccessHelpers.ResourceStrings.GetString(43829);
                    }
                    else
                    {
                        TestText = "";
                        // StockText must take OrderText before the next line extends it; reversing
                        // the two lines would copy the extended text.
                        StockText = Support.StringConcatenator3.Concat(StockText, OrderText);
                        // Appends a clause that wraps typeId between two fragments onto the
                        // existing OrderText rather than replacing it.
                        OrderText = DataAccessHelpers.SqlClauseBuilder.Append(OrderText, DataAccessHelpers.ResourceStrings.GetString(43874), typeId, DataAccessHelpers.ResourceStrings.GetString(44742));
                    }
                }
            }

            // The reserved user id skips the login lookup and gets a single template that
            // interleaves the derived fragments with fixed text.
            if (string.Equals(UserId, DataAccessHelpers.ResourceStrings.GetString(28256)))
            {
                // The array size and each slot index come from looked-up constants, and
                // string.Concat joins the slots in index order. It treats a null slot as empty, so
                // any slot that is never assigned adds nothing.
                string[] SelectString = new string[DataAccessHelpers.IntConstants.GetIndex(8924)];
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8928)] = DataAccessHelpers.ResourceStrings.GetString(44906);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8932)] = SaleText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8936)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8940)] = ContractText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8944)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8948)] = LoanText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8952)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8956)] = OfferText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8960)] = DataAccessHelpers.ResourceStrings.GetString(45010);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8964)] = SaleText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8968)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                // UserId is placed raw between fixed fragments and depends on the quote escaping
                // done at the start.
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8972)] = UserId;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8976)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8980)] = OrderText;
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8984)] = DataAccessHelpers.ResourceStrings.GetString(45231);
                // TestText is the last piece of this query, and it is empty when a long-code
                // branch ran.
                SelectString[DataAccessHelpers.IntConstants.GetIndex(8988)] = TestText;
                StrSql = string.Concat(SelectString);
            }
            else
            {
                // The lookup query wraps UserId in a template, and its single result decides which
                // group of templates below is used.
                string LoginSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(45234), UserId, DataAccessHelpers.ResourceStrings.GetString(39298));
                // Convert.ToString turns a null result into an empty string rather than throwing.
                // A user with no row therefore gets an empty LoginType and, unless that matches a
                // compared code, falls to the last group.
                string LoginType = Convert.ToString(new DbHelperSQL(DBName).GetSingle(LoginSql, DataAccessHelpers.IntConstants.GetIndex(8992)));
                // Within this login type the type code is tested in order: empty, reserved code,
                // exact length, one specific code, then anything else. The first test that matches
                // wins.
                if (string.Equals(LoginType, DataAccessHelpers.ResourceStrings.GetString(14008)))
                {
                    // Testing for empty first keeps an empty code away from the length and code
                    // tests that follow.
                    if (typeId.Length == 0)
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(8996)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9000)] = DataAccessHelpers.ResourceStrings.GetString(45335);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9004)] = ContractText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9008)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9012)] = LoanText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9016)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9020)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9024)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9028)] = OfferText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9032)] = DataAccessHelpers.ResourceStrings.GetString(45406);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9036)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9040)] = DataAccessHelpers.ResourceStrings.GetString(45564);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9044)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9048)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9052)] = OrderText;
                        StrSql = string.Concat(ss);
                    }
                    else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9056)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9060)] = DataAccessHelpers.ResourceStrings.GetString(45335);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9064)] = ContractText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9068)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9072)] = LoanText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9076)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9080)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9084)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9088)] = OfferText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9092)] = DataAccessHelpers.ResourceStrings.GetString(45406);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9096)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9100)] = DataAccessHelpers.ResourceStrings.GetString(45564);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9104)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9108)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9112)] = OrderText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9116)] = DataAccessHelpers.ResourceStrings.GetString(45603);
                        StrSql = string.Concat(ss);
                    }
                    else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(9120))
                    {
                        StrSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(45823), typeId, DataAccessHelpers.ResourceStrings.GetString(46459));
                    }
                    else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(46647)))
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9124)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9128)] = DataAccessHelpers.ResourceStrings.GetString(46668);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9132)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9136)] = DataAccessHelpers.ResourceStrings.GetString(47044);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9140)] = typeId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9144)] = DataAccessHelpers.ResourceStrings.GetString(47135);
                        StrSql = string.Concat(ss);
                    }
                    else
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9148)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9152)] = DataAccessHelpers.ResourceStrings.GetString(46668);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9156)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9160)] = DataAccessHelpers.ResourceStrings.GetString(47044);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9164)] = typeId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9168)] = DataAccessHelpers.ResourceStrings.GetString(47343);
                        StrSql = string.Concat(ss);
                    }
                }
                else if (string.Equals(LoginType, DataAccessHelpers.ResourceStrings.GetString(39499)))
                {
                    if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)) || typeId.Length == 0)
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9172)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9176)] = DataAccessHelpers.ResourceStrings.GetString(45335);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9180)] = ContractText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9184)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9188)] = LoanText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9192)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9196)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9200)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9204)] = OfferText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9208)] = DataAccessHelpers.ResourceStrings.GetString(47489);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9212)] = SaleText;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9216)] = DataAccessHelpers.ResourceStrings.GetString(45564);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9220)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9224)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9228)] = OrderText;
                        StrSql = string.Concat(ss);
                    }
                    else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(9232))
                    {
                        StrSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(47645), typeId, DataAccessHelpers.ResourceStrings.GetString(48249));
                    }
                    else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(48549)))
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9236)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9240)] = DataAccessHelpers.ResourceStrings.GetString(48570);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9244)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9248)] = DataAccessHelpers.ResourceStrings.GetString(47044);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9252)] = typeId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9256)] = DataAccessHelpers.ResourceStrings.GetString(47135);
                        StrSql = string.Concat(ss);
                    }
                    else
                    {
                        string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9260)];
                        ss[DataAccessHelpers.IntConstants.GetIndex(9264)] = DataAccessHelpers.ResourceStrings.GetString(48570);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9268)] = UserId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9272)] = DataAccessHelpers.ResourceStrings.GetString(48946);
                        ss[DataAccessHelpers.IntConstants.GetIndex(9276)] = typeId;
                        ss[DataAccessHelpers.IntConstants.GetIndex(9280)] = DataAccessHelpers.ResourceStrings.GetString(49037);
                        StrSql = string.Concat(ss);
                    }
                }
                else if (typeId.Length == 0)
                {
                    string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9284)];
                    ss[DataAccessHelpers.IntConstants.GetIndex(9288)] = DataAccessHelpers.ResourceStrings.GetString(45335);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9292)] = ContractText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9296)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9300)] = LoanText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9304)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9308)] = SaleText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9312)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9316)] = OfferText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9320)] = DataAccessHelpers.ResourceStrings.GetString(49197);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9324)] = SaleText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9328)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9332)] = UserId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9336)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9340)] = OrderText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9344)] = DataAccessHelpers.ResourceStrings.GetString(3600);
                    StrSql = string.Concat(ss);
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(28256)))
                {
                    string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9348)];
                    ss[DataAccessHelpers.IntConstants.GetIndex(9352)] = DataAccessHelpers.ResourceStrings.GetString(45335);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9356)] = ContractText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9360)] = DataAccessHelpers.ResourceStrings.GetString(44968);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9364)] = LoanText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9368)] = DataAccessHelpers.ResourceStrings.GetString(44987);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9372)] = SaleText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9376)] = DataAccessHelpers.ResourceStrings.GetString(44949);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9380)] = OfferText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9384)] = DataAccessHelpers.ResourceStrings.GetString(49353);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9388)] = SaleText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9392)] = DataAccessHelpers.ResourceStrings.GetString(41440);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9396)] = UserId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9400)] = DataAccessHelpers.ResourceStrings.GetString(45182);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9404)] = OrderText;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9408)] = DataAccessHelpers.ResourceStrings.GetString(49521);
                    StrSql = string.Concat(ss);
                }
                else if ((typeId != DataAccessHelpers.ResourceStrings.GetString(28256)) && typeId.Length == DataAccessHelpers.IntConstants.GetIndex(9412))
                {
                    StrSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(49721), typeId, DataAccessHelpers.ResourceStrings.GetString(50387));
                }
                else if (string.Equals(typeId, DataAccessHelpers.ResourceStrings.GetString(46647)))
                {
                    string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9416)];
                    ss[DataAccessHelpers.IntConstants.GetIndex(9420)] = DataAccessHelpers.ResourceStrings.GetString(50569);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9424)] = UserId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9428)] = DataAccessHelpers.ResourceStrings.GetString(47044);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9432)] = typeId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9436)] = DataAccessHelpers.ResourceStrings.GetString(47135);
                    StrSql = string.Concat(ss);
                }
                else
                {
                    string[] ss = new string[DataAccessHelpers.IntConstants.GetIndex(9440)];
                    ss[DataAccessHelpers.IntConstants.GetIndex(9444)] = DataAccessHelpers.ResourceStrings.GetString(50569);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9448)] = UserId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9452)] = DataAccessHelpers.ResourceStrings.GetString(47044);
                    ss[DataAccessHelpers.IntConstants.GetIndex(9456)] = typeId;
                    ss[DataAccessHelpers.IntConstants.GetIndex(9460)] = DataAccessHelpers.ResourceStrings.GetString(50979);
                    StrSql = string.Concat(ss);
                }
            }
            // A new DbHelperSQL on DBName runs the assembled statement, and the table at a
            // looked-up index in the returned DataSet is the result.
            return new DbHelperSQL(DBName).Query(StrSql).Tables[DataAccessHelpers.IntConstants.GetIndex(9464)];
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal; for
        /// example, a'b becomes a''b.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null value is returned as null without calling Replace, and an empty string comes
            // back unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
