/*
 * Builds SQL statements as text from fixed fragments fetched from Support.StringTable and from
 * caller values, runs them on the database chosen by DbName, and returns the resulting DataTable.
 * The sale report is the most involved: it first chooses fragments (table name, user restrictions,
 * option clauses) from the flag arguments, then concatenates everything in a fixed order, with
 * quoted caller values passed through EscapeSqlText. The two list queries add a fixed prefix to a
 * caller-supplied condition. Each method builds one statement and runs one query, with no shared
 * state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;
using System.Security.Cryptography;
using System.Web;


namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Assembles the report query in two phases. Lines up to the first Append only decide
        /// fragment values, and later lines only concatenate them in order, so any new condition
        /// must be settled before the Append section. NotZreo is accepted but not read here.
        /// </summary>
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            System.Data.DataTable returnResult = new DataTable();
            System.Text.StringBuilder strSql = new StringBuilder();

            // These fragment holders start empty and stay empty on branches that never set them.
            // string.Concat then adds nothing for them, so an unset option drops out of the query.
            string isAgentcode = "";
            string strBill = "";
            string strBTypeOptions = "";
            string strBTypeOptions2 = "";
            string tablename = "";

            #region 获取表名
            if (SortID != null)
            {
                // The text is trimmed before comparing, so surrounding spaces in SortID still
                // match. The first matching key wins; if SortID is null or matches none, tablename
                // stays empty and the statement ends without it.
                string sortKey = Support.SingletonHolder116.ToText(SortID).Trim();
                if (sortKey == Support.StringTable.GetString(12982))
                {
                    tablename = Support.StringTable.GetString(1256633);
                }
                else if (sortKey == Support.StringTable.GetString(14008))
                {
                    tablename = Support.StringTable.GetString(1256718);
                }
                else if (sortKey == Support.StringTable.GetString(14197))
                {
                    tablename = Support.StringTable.GetString(1256803);
                }
                else if (sortKey == Support.StringTable.GetString(889))
                {
                    tablename = Support.StringTable.GetString(1256894);
                }
                else if (sortKey == Support.StringTable.GetString(1217111))
                {
                    tablename = Support.StringTable.GetString(1256983);
                }
                else if (sortKey == Support.StringTable.GetString(677))
                {
                    tablename = Support.StringTable.GetString(1257074);
                }
            }
            #endregion

            string strBillType = "";
            // A particular BTypeID_ value replaces the caller's j with a fixed constant. j is
            // embedded three times, in agentParts, filterParts and tailParts, so this one override
            // changes all three spots together.
            if (BTypeID_ == Support.StringTable.GetString(28256))
            {
                j = Support.IntConstants.GetIndex(262540);
            }

            string userIdSql = EscapeSqlText(UserId);
            string bTypeIdSql = EscapeSqlText(BTypeID_);

            // A matching UserId takes the unrestricted path: isAgentcode and strBill get fixed
            // fragments, while strBillType, strBTypeOptions and strBTypeOptions2 keep their empty
            // defaults.
            if (UserId == Support.StringTable.GetString(38804))
            {
                isAgentcode = Support.StringTable.GetString(1334975);
                strBill = Support.StringTable.GetString(2002511);
            }
            else
            {
                // BNum decides whether isAgentcode gets a fixed fragment or a fragment that wraps
                // the escaped user ID. Only the wrapped case also sets strBillType.
                if (BNum == Support.StringTable.GetString(12982))
                {
                    isAgentcode = Support.StringTable.GetString(1334975);
                }
                else
                {
                    isAgentcode = string.Concat(Support.StringTable.GetString(2002540), userIdSql, Support.StringTable.GetString(3626));
                    strBillType = string.Concat(Support.StringTable.GetString(2002696), userIdSql, Support.StringTable.GetString(3626));
                }

                // PNum is tested before BNum, so a matching PNum fixes strBill even when BNum
                // would also match.
                if (PNum == Support.StringTable.GetString(12982))
                {
                    strBill = Support.StringTable.GetString(1507146);
                }
                else if (BNum == Support.StringTable.GetString(12982))
                {
                    strBill = string.Concat(Support.StringTable.GetString(2002733), userIdSql, Support.StringTable.GetString(1325601));
                }
                else
                {
                    // Slots are filled by index and joined in index order, so the GetIndex values
                    // fix the fragment order. Here the escaped user ID appears twice between three
                    // fixed fragments.
                    string[] billParts = new string[Support.IntConstants.GetIndex(262544)];
                    billParts[Support.IntConstants.GetIndex(262548)] = Support.StringTable.GetString(2002875);
                    billParts[Support.IntConstants.GetIndex(262552)] = userIdSql;
                    billParts[Support.IntConstants.GetIndex(262556)] = Support.StringTable.GetString(1335565);
                    billParts[Support.IntConstants.GetIndex(262560)] = userIdSql;
                    billParts[Support.IntConstants.GetIndex(262564)] = Support.StringTable.GetString(150322);
                    strBill = string.Concat(billParts);
                }

                if (ENum == Support.StringTable.GetString(12982))
                {
                    strBTypeOptions = Support.StringTable.GetString(195092);
                }
                else
                {
                    strBTypeOptions = Support.StringTable.GetString(1335602);
                    strBTypeOptions2 = string.Concat(Support.StringTable.GetString(1335717), userIdSql, Support.StringTable.GetString(3626));
                }
            }

            // Fixed opening of the statement. These fragments carry no caller data.
            strSql.Append(Support.StringTable.GetString(1335752));
            strSql.Append(Support.StringTable.GetString(2003101));
            strSql.Append(Support.StringTable.GetString(2003283));
            strSql.Append(Support.StringTable.GetString(1509312));
            strSql.Append(Support.StringTable.GetString(1420825));

            // This is object[] rather than string[] because j is an int. string.Concat calls
            // ToString on each element, so j = 5 is written as the text 5.
            object[] agentParts = new object[Support.IntConstants.GetIndex(262568)];
            agentParts[Support.IntConstants.GetIndex(262572)] = Support.StringTable.GetString(1327464);
            agentParts[Support.IntConstants.GetIndex(262576)] = isAgentcode;
            agentParts[Support.IntConstants.GetIndex(262580)] = Support.StringTable.GetString(1338164);
            agentParts[Support.IntConstants.GetIndex(262584)] = bTypeIdSql;
            agentParts[Support.IntConstants.GetIndex(262588)] = Support.StringTable.GetString(1287715);
            agentParts[Support.IntConstants.GetIndex(262592)] = j;
            agentParts[Support.IntConstants.GetIndex(262596)] = Support.StringTable.GetString(2891869);
            strSql.Append(string.Concat(agentParts));

            strSql.Append(Support.StringTable.GetString(2892009));

            string[] optionParts = new string[Support.IntConstants.GetIndex(262600)];
            optionParts[Support.IntConstants.GetIndex(262604)] = Support.StringTable.GetString(1338650);
            optionParts[Support.IntConstants.GetIndex(262608)] = strBTypeOptions;
            optionParts[Support.IntConstants.GetIndex(262612)] = Support.StringTable.GetString(2003934);
            optionParts[Support.IntConstants.GetIndex(262616)] = strBill;
            optionParts[Support.IntConstants.GetIndex(262620)] = Support.StringTable.GetString(195092);
            strSql.Append(string.Concat(optionParts));

            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2892401), strBTypeOptions2));
            strSql.Append(Support.StringTable.GetString(2004199));

            #region 报表日期
            // Dates and PTypeID_ are inserted as escaped text without any parsing. Their format
            // must already suit the database's date comparison.
            string[] dateParts = new string[Support.IntConstants.GetIndex(262624)];
            dateParts[Support.IntConstants.GetIndex(262628)] = Support.StringTable.GetString(1339045);
            dateParts[Support.IntConstants.GetIndex(262632)] = EscapeSqlText(BeginDate);
            dateParts[Support.IntConstants.GetIndex(262636)] = Support.StringTable.GetString(1324267);
            dateParts[Support.IntConstants.GetIndex(262640)] = EscapeSqlText(EndDate);
            dateParts[Support.IntConstants.GetIndex(262644)] = Support.StringTable.GetString(2004355);
            dateParts[Support.IntConstants.GetIndex(262648)] = EscapeSqlText(PTypeID_);
            dateParts[Support.IntConstants.GetIndex(262652)] = Support.StringTable.GetString(1324400);
            strSql.Append(string.Concat(dateParts));
            #endregion

            // Each filter value sits between fixed fragments in alternating slots, the same
            // pattern used by the other parts arrays.
            object[] filterParts = new object[Support.IntConstants.GetIndex(262656)];
            filterParts[Support.IntConstants.GetIndex(262660)] = Support.StringTable.GetString(2004402);
            filterParts[Support.IntConstants.GetIndex(262664)] = EscapeSqlText(KTypeID_);
            filterParts[Support.IntConstants.GetIndex(262668)] = Support.StringTable.GetString(1421898);
            filterParts[Support.IntConstants.GetIndex(262672)] = EscapeSqlText(DTypeID_);
            filterParts[Support.IntConstants.GetIndex(262676)] = Support.StringTable.GetString(2004449);
            filterParts[Support.IntConstants.GetIndex(262680)] = EscapeSqlText(ETypeID);
            filterParts[Support.IntConstants.GetIndex(262684)] = Support.StringTable.GetString(2004500);
            filterParts[Support.IntConstants.GetIndex(262688)] = bTypeIdSql;
            filterParts[Support.IntConstants.GetIndex(262692)] = Support.StringTable.GetString(1287715);
            filterParts[Support.IntConstants.GetIndex(262696)] = j;
            filterParts[Support.IntConstants.GetIndex(262700)] = Support.StringTable.GetString(1339291);
            strSql.Append(string.Concat(filterParts));

            // The escaped BTypeID_ appears three times here. strBillType and tablename are the
            // last two slots, so either can end the statement or be empty.
            object[] tailParts = new object[Support.IntConstants.GetIndex(262704)];
            tailParts[Support.IntConstants.GetIndex(262708)] = Support.StringTable.GetString(1339300);
            tailParts[Support.IntConstants.GetIndex(262712)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262716)] = Support.StringTable.GetString(1287715);
            tailParts[Support.IntConstants.GetIndex(262720)] = j;
            tailParts[Support.IntConstants.GetIndex(262724)] = Support.StringTable.GetString(2004609);
            tailParts[Support.IntConstants.GetIndex(262728)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262732)] = Support.StringTable.GetString(1340998);
            tailParts[Support.IntConstants.GetIndex(262736)] = bTypeIdSql;
            tailParts[Support.IntConstants.GetIndex(262740)] = Support.StringTable.GetString(2892625);
            tailParts[Support.IntConstants.GetIndex(262744)] = strBillType;
            tailParts[Support.IntConstants.GetIndex(262748)] = tablename;
            strSql.Append(string.Concat(tailParts));

            // ToText turns the builder into the final string. getDataBase picks the connection by
            // DbName, and the DataTable that QueryDataTable returns goes back to the caller
            // unchanged.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(strSql), returnResult);
        }


        /// <summary>
        /// strWhere is appended exactly as given after one fixed fragment, without escaping.
        /// Callers must pass complete, well-formed condition text, and any quotes in it must
        /// already be doubled.
        /// </summary>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            System.Text.StringBuilder strSql = new StringBuilder();
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(1255262), strWhere));
            DataTable returnResult = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(strSql), returnResult);
        }


        /// <summary>
        /// Three fixed fragments come first, then the caller's strWhere is appended unchanged in
        /// the same way as the list query above.
        /// </summary>
        public override System.Data.DataTable GetBTypeCYList(string DbName, string strWhere)//可查询的客户自定义列查询
        {
            System.Data.DataTable returnResult = new DataTable();
            System.Text.StringBuilder strSql = new StringBuilder();

            strSql.Append(Support.StringTable.GetString(2736289));
            strSql.Append(Support.StringTable.GetString(2892718));
            strSql.Append(Support.StringTable.GetString(2892882));
            strSql.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2737147), strWhere));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(strSql), returnResult);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null input returns null, which string.Concat treats as empty.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
