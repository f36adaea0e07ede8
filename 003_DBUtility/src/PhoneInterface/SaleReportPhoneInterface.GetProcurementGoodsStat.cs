/*
 * Builds one SQL statement from StringTable fragments and the caller's filter values, runs it
 * against the database named by DbName, and returns the result table. Per-user values loaded first
 * decide which search and department fragments go into the text. STypeID_ is turned into a type
 * clause, either as one value or as a list built element by element. The remaining clauses embed
 * PTypeID_, j, the date bounds and the other ids in a fixed order of Append calls.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_,string STypeID_, string DTypeID_, int j, string UserId)
        {
            // Fuchsia.Load fills PNum, BNum, KNum, ANum, SNum and ENum by ref for this DbName and
            // UserId. The branches below read PNum and BNum, so this call has to come first.
            Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder StrSql = new StringBuilder();

            // searchTempId and myDepartmentFilter hold SQL fragments chosen below and later
            // spliced into the search clause and the department part of the statement.
            string searchTempId = "";
            string myDepartmentFilter = "";
            string extraFilter = "";
            string typePrefix = "";
            // A UserId equal to this fixed entry gets fixed fragments for both filters, and PNum
            // and BNum are not consulted.
            if (UserId == StringTable.GetString(38804))
            {
                searchTempId = StringTable.GetString(1284719);
                myDepartmentFilter = StringTable.GetString(389705);
            }
            else
            {
                // PNum equal to entry 12982 selects the fixed search fragment; any other value
                // yields a fragment with UserId embedded between two fixed pieces.
                if (PNum == StringTable.GetString(12982))
                {
                    searchTempId = StringTable.GetString(1284719);
                }
                else
                {
                    searchTempId = string.Concat(StringTable.GetString(1284801), SqlText(UserId), StringTable.GetString(3626));
                }

                // BNum is tested before PNum, so a matching BNum wins even when PNum also matches
                // the same entry 12982.
                if (BNum == StringTable.GetString(12982))
                {
                    myDepartmentFilter = StringTable.GetString(389705);
                }
                else if (PNum == StringTable.GetString(12982))
                {
                    myDepartmentFilter = string.Concat(StringTable.GetString(1418852), SqlText(UserId), StringTable.GetString(150322));
                }
                else
                {
                    // string.Concat joins the array in slot order, and the slots come from
                    // IntConstants indexes, so the fragment order follows those indexes rather
                    // than the order of these assignments. UserId appears twice in the result.
                    string[] str = new string[IntConstants.GetIndex(228100)];
                    str[IntConstants.GetIndex(228104)] = StringTable.GetString(1418975);
                    str[IntConstants.GetIndex(228108)] = SqlText(UserId);
                    str[IntConstants.GetIndex(228112)] = StringTable.GetString(1335565);
                    str[IntConstants.GetIndex(228116)] = SqlText(UserId);
                    str[IntConstants.GetIndex(228120)] = StringTable.GetString(150322);
                    myDepartmentFilter = string.Concat(str);
                }
            }

            string typeTemp = "";
            // ToText followed by Trim treats a whitespace-only STypeID_ as blank; a blank value
            // still produces a single clause built from STypeID_ itself.
            if (SingletonHolder116.ToText(STypeID_).Trim() == "")
            {
                typeTemp = string.Concat(StringTable.GetString(2057918), SqlText(STypeID_), StringTable.GetString(472134));
            }
            else
            {
                // The separator array holds a character taken from IntConstants, and STypeID_ is
                // split on it.
                char[] separators = new char[IntConstants.GetIndex(228124)];
                separators[IntConstants.GetIndex(228128)] = (char)IntConstants.GetIndex(228132);
                string[] types = STypeID_.Split(separators);
                // When the split yields this constant number of pieces, the whole STypeID_ is used
                // as one value, the same as the blank case.
                if (types.Length == IntConstants.GetIndex(228136))
                {
                    typeTemp = string.Concat(StringTable.GetString(2057918), SqlText(STypeID_), StringTable.GetString(472134));
                }
                else
                {
                    // The element at index 0 gets an opening fragment. The element whose index
                    // equals the length minus a constant gets a closing fragment. Every other
                    // element gets a joining fragment, and each element passes through SqlText.
                    for (int x = IntConstants.GetIndex(228140); x < types.Length; x += IntConstants.GetIndex(228148))
                    {
                        if (x == 0)
                        {
                            typeTemp = string.Concat(typeTemp, StringTable.GetString(2057965), SqlText(types[x]), StringTable.GetString(472134));
                        }
                        else if (x == types.Length - IntConstants.GetIndex(228144))
                        {
                            typeTemp = string.Concat(typeTemp, StringTable.GetString(2058014), SqlText(types[x]), StringTable.GetString(1228787));
                        }
                        else
                        {
                            typeTemp = string.Concat(typeTemp, StringTable.GetString(2058014), SqlText(types[x]), StringTable.GetString(472134));
                        }
                    }
                }
            }

            // The SQL text is assembled in the order of these Append calls, so moving any of them
            // changes the statement.
            StrSql.Append(StringTable.GetString(2198816));
            StrSql.Append(StringTable.GetString(2199082));
            StrSql.Append(StringTable.GetString(2199502));
            StrSql.Append(StringTable.GetString(2199940));
            StrSql.Append(string.Concat(StringTable.GetString(1327464), searchTempId, StringTable.GetString(2001214)));

            // An object array is used because j is an int; string.Concat(object[]) writes it into
            // the text as its string form.
            object[] goodsPart = new object[IntConstants.GetIndex(228152)];
            goodsPart[IntConstants.GetIndex(228156)] = StringTable.GetString(1421032);
            goodsPart[IntConstants.GetIndex(228160)] = SqlText(PTypeID_);
            goodsPart[IntConstants.GetIndex(228164)] = StringTable.GetString(1287715);
            goodsPart[IntConstants.GetIndex(228168)] = j;
            goodsPart[IntConstants.GetIndex(228172)] = StringTable.GetString(1421103);
            StrSql.Append(string.Concat(goodsPart));

            StrSql.Append(StringTable.GetString(2131799));

            // extraFilter and myDepartmentFilter sit between fixed fragments in this part.
            string[] departmentPart = new string[IntConstants.GetIndex(228176)];
            departmentPart[IntConstants.GetIndex(228180)] = StringTable.GetString(2200376);
            departmentPart[IntConstants.GetIndex(228184)] = extraFilter;
            departmentPart[IntConstants.GetIndex(228188)] = StringTable.GetString(2200461);
            departmentPart[IntConstants.GetIndex(228192)] = myDepartmentFilter;
            departmentPart[IntConstants.GetIndex(228196)] = StringTable.GetString(2200490);
            StrSql.Append(string.Concat(departmentPart));

            // typePrefix and typeTemp follow a fixed fragment to form the type clause.
            StrSql.Append(string.Concat(StringTable.GetString(2132509), typePrefix, typeTemp));

            // This part carries BeginDate, EndDate and BTypeID_, each passed through SqlText.
            string[] datePart = new string[IntConstants.GetIndex(228200)];
            datePart[IntConstants.GetIndex(228204)] = StringTable.GetString(2200666);
            datePart[IntConstants.GetIndex(228208)] = SqlText(BeginDate);
            datePart[IntConstants.GetIndex(228212)] = StringTable.GetString(2200695);
            datePart[IntConstants.GetIndex(228216)] = SqlText(EndDate);
            datePart[IntConstants.GetIndex(228220)] = StringTable.GetString(1416221);
            datePart[IntConstants.GetIndex(228224)] = SqlText(BTypeID_);
            datePart[IntConstants.GetIndex(228228)] = StringTable.GetString(472134);
            StrSql.Append(string.Concat(datePart));

            // This part carries KTypeID_ and ETypeID.
            string[] stockPart = new string[IntConstants.GetIndex(228232)];
            stockPart[IntConstants.GetIndex(228236)] = StringTable.GetString(1416336);
            stockPart[IntConstants.GetIndex(228240)] = SqlText(KTypeID_);
            stockPart[IntConstants.GetIndex(228244)] = StringTable.GetString(1959928);
            stockPart[IntConstants.GetIndex(228248)] = SqlText(ETypeID);
            stockPart[IntConstants.GetIndex(228252)] = StringTable.GetString(472134);
            StrSql.Append(string.Concat(stockPart));

            // This part repeats PTypeID_ and j with the same fragment 1287715 as the earlier goods
            // part, as does the join part below. A change to how j is used must be kept consistent
            // across all three.
            object[] groupPart = new object[IntConstants.GetIndex(228256)];
            groupPart[IntConstants.GetIndex(228260)] = StringTable.GetString(1421947);
            groupPart[IntConstants.GetIndex(228264)] = SqlText(PTypeID_);
            groupPart[IntConstants.GetIndex(228268)] = StringTable.GetString(1287715);
            groupPart[IntConstants.GetIndex(228272)] = j;
            groupPart[IntConstants.GetIndex(228276)] = StringTable.GetString(1380503);
            StrSql.Append(string.Concat(groupPart));

            object[] joinPart = new object[IntConstants.GetIndex(228280)];
            joinPart[IntConstants.GetIndex(228284)] = StringTable.GetString(1422022);
            joinPart[IntConstants.GetIndex(228288)] = SqlText(PTypeID_);
            joinPart[IntConstants.GetIndex(228292)] = StringTable.GetString(1287715);
            joinPart[IntConstants.GetIndex(228296)] = j;
            joinPart[IntConstants.GetIndex(228300)] = StringTable.GetString(2390345);
            StrSql.Append(string.Concat(joinPart));

            StrSql.Append(StringTable.GetString(2002382));

            // PTypeID_ is embedded twice here, around fragment 1289638.
            string[] orderPart = new string[IntConstants.GetIndex(228304)];
            orderPart[IntConstants.GetIndex(228308)] = StringTable.GetString(2002429);
            orderPart[IntConstants.GetIndex(228312)] = SqlText(PTypeID_);
            orderPart[IntConstants.GetIndex(228316)] = StringTable.GetString(1289638);
            orderPart[IntConstants.GetIndex(228320)] = SqlText(PTypeID_);
            orderPart[IntConstants.GetIndex(228324)] = StringTable.GetString(2390372);
            StrSql.Append(string.Concat(orderPart));

            // The StringBuilder is turned to text through ToText. The empty dt is passed to
            // QueryDataTable, and the table it returns replaces dt.
            dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(StrSql), dt);
            return dt;
        }
    }
}
