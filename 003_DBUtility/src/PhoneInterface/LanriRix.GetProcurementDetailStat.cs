/*
 * Builds the text of one procurement detail statistics query and runs it against the database
 * named by DbName. Support.Fuchsia.Load first fills the PNum, BNum and ENum fields, and those
 * values steer which fragments are chosen. The filter arguments go through EscapeSql, and SortID
 * selects a sort fragment. UserId and the loaded fields choose the person, project, stock and
 * provider fragments. Everything is then appended in a fixed order to one StringBuilder, whose
 * text is the whole command passed to QueryDataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// The result is whatever DataTable QueryDataTable returns for the assembled command text.
        /// DbName picks both the database and the context that Load uses.
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_,string UserId)
        {
            // Load gets this instance and the six fields by ref. It must run before the branches
            // below, because PNum, BNum and ENum are compared there.
            Support.Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These values are reassigned before any comparison or concatenation. UserId in
            // particular is escaped before it is compared and embedded further down.
            ETypeID = EscapeSql(ETypeID);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            BTypeID_ = EscapeSql(BTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            UserId = EscapeSql(UserId);
            DataTable dtTemp = new DataTable();
            StringBuilder strWhere = new StringBuilder();
            string SortName = "";
            // A null SortID leaves SortName empty, so the last slot of the final filter adds
            // nothing. Each branch compares the trimmed ToText of SortID with one table string, so
            // surrounding spaces are ignored. The first match wins, and no match also leaves
            // SortName empty.
            if (SortID != null)
            {
                if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(12982))
                {
                    SortName = Support.StringTable.GetString(1256633);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(14008))
                {
                    SortName = Support.StringTable.GetString(1416827);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(14197))
                {
                    SortName = Support.StringTable.GetString(1256803);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(889))
                {
                    SortName = Support.StringTable.GetString(1256894);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(1217111))
                {
                    SortName = Support.StringTable.GetString(1256983);
                }
                else if (Support.SingletonHolder116.ToText(SortID).Trim() == Support.StringTable.GetString(677))
                {
                    SortName = Support.StringTable.GetString(1257074);
                }
            }

            // Empty defaults mean that any fragment not assigned on the taken path adds nothing
            // when the parts are concatenated.
            string SelPerson_EName = "";
            string Selperson_Name="";
            string ProjectOne = ""; 
            string StockName = "";
            string ProviderName = "";
            string ProjectTwo = "";
            string SecUserIdValue = string.Empty;

            // When UserId equals this table string, the PNum, BNum and ENum checks are skipped.
            // Every fragment gets the same value that the matching branch of each check would
            // give, and SelPerson_EName and ProjectTwo stay empty.
            if (UserId == Support.StringTable.GetString(28256))
            {
                Selperson_Name = Support.StringTable.GetString(1319711);
                ProjectOne = Support.StringTable.GetString(2484887);
                SecUserIdValue = Support.StringTable.GetString(2582358);

                StockName = Support.StringTable.GetString(195092);
                ProviderName = "";
            }
            else
            {
                // When PNum does not match, the selected person, project and user fragments switch
                // to a form that embeds UserId.
                if (PNum == Support.StringTable.GetString(12982))
                {
                    Selperson_Name = Support.StringTable.GetString(1319711);
                    ProjectOne = Support.StringTable.GetString(2484887);
                    SecUserIdValue = Support.StringTable.GetString(2582358);

                }
                else
                {
                    // UserId, already escaped, is placed between two fixed table strings.
                    Selperson_Name = string.Concat(Support.StringTable.GetString(2484975), UserId, Support.StringTable.GetString(75));
                    ProjectOne = Support.StringTable.GetString(2485127);
                    SecUserIdValue = Support.StringTable.GetString(2582399);
                }

                // The BNum result decides StockName and ProviderName together. On a match
                // ProviderName stays empty, so its slot in the last filter adds nothing.
                if (BNum == Support.StringTable.GetString(12982))
                {
                    StockName = Support.StringTable.GetString(195092);
                    ProviderName = "";
                }
                else
                {
                    StockName = string.Concat(Support.StringTable.GetString(2485217), UserId, Support.StringTable.GetString(3626));
                    ProviderName = Support.StringTable.GetString(2485385);
                }

                // ProjectTwo is set only when ENum does not match. On a match both SelPerson_EName
                // and ProjectTwo stay empty.
                if (ENum == Support.StringTable.GetString(12982))
                {
                    SelPerson_EName = "";
                }
                else
                {
                    SelPerson_EName = Support.StringTable.GetString(2582442);
                    ProjectTwo = string.Concat(Support.StringTable.GetString(1417031), UserId, Support.StringTable.GetString(4546));
                }
            }

            // The order of these appends is the order of the final command text. Moving one
            // changes where Selperson_Name, SelPerson_EName and ProjectTwo land inside it.
            strWhere.Append(Support.StringTable.GetString(2582557));
            strWhere.Append(Support.StringTable.GetString(2485688));
            strWhere.Append(string.Concat(Support.StringTable.GetString(2582869), Selperson_Name, Support.StringTable.GetString(45231)));
            strWhere.Append(Support.StringTable.GetString(2486502));
            strWhere.Append(Support.StringTable.GetString(2486636));
            strWhere.Append(Support.StringTable.GetString(2486792));
            strWhere.Append(Support.StringTable.GetString(2486913));
            strWhere.Append(Support.StringTable.GetString(2583011));
            strWhere.Append(Support.StringTable.GetString(2487278));
            strWhere.Append(Support.StringTable.GetString(2583341));
            strWhere.Append(string.Concat(Support.StringTable.GetString(1510131), SelPerson_EName, Support.StringTable.GetString(2583759)));
            strWhere.Append(Support.StringTable.GetString(2583846));
            // Joins a fixed piece with ProjectTwo, which is empty unless the ENum check ran and
            // did not match.
            strWhere.Append(Support.StringConcatenator3.Concat(Support.StringTable.GetString(2488385), ProjectTwo));
            strWhere.Append(Support.StringTable.GetString(2488523));

            // The array size and every slot position come from Support.IntConstants.GetIndex.
            // string.Concat joins the elements in index order, so these indices decide where
            // BeginDate and EndDate fall among the fixed pieces. A slot left unassigned is null,
            // and Concat treats it as empty.
            string[] dateFilter = new string[Support.IntConstants.GetIndex(243336)];
            dateFilter[Support.IntConstants.GetIndex(243340)] = Support.StringTable.GetString(1510465);
            dateFilter[Support.IntConstants.GetIndex(243344)] = BeginDate;
            dateFilter[Support.IntConstants.GetIndex(243348)] = Support.StringTable.GetString(1510496);
            dateFilter[Support.IntConstants.GetIndex(243352)] = EndDate;
            dateFilter[Support.IntConstants.GetIndex(243356)] = Support.StringTable.GetString(4546);
            strWhere.Append(string.Concat(dateFilter));

            // Same pattern, with PTypeID_ and BTypeID_ placed between fixed pieces.
            string[] productPartnerFilter = new string[Support.IntConstants.GetIndex(243360)];
            productPartnerFilter[Support.IntConstants.GetIndex(243364)] = Support.StringTable.GetString(2488665);
            productPartnerFilter[Support.IntConstants.GetIndex(243368)] = PTypeID_;
            productPartnerFilter[Support.IntConstants.GetIndex(243372)] = Support.StringTable.GetString(2488710);
            productPartnerFilter[Support.IntConstants.GetIndex(243376)] = BTypeID_;
            productPartnerFilter[Support.IntConstants.GetIndex(243380)] = Support.StringTable.GetString(472134);
            strWhere.Append(string.Concat(productPartnerFilter));

            // Same pattern for KTypeID_ and ETypeID. ETypeID was escaped at the top like the
            // others.
            string[] stockEmployeeFilter = new string[Support.IntConstants.GetIndex(243384)];
            stockEmployeeFilter[Support.IntConstants.GetIndex(243388)] = Support.StringTable.GetString(1959883);
            stockEmployeeFilter[Support.IntConstants.GetIndex(243392)] = KTypeID_;
            stockEmployeeFilter[Support.IntConstants.GetIndex(243396)] = Support.StringTable.GetString(1416379);
            stockEmployeeFilter[Support.IntConstants.GetIndex(243400)] = ETypeID;
            stockEmployeeFilter[Support.IntConstants.GetIndex(243404)] = Support.StringTable.GetString(1408475);
            strWhere.Append(string.Concat(stockEmployeeFilter));

            // ProjectOne and StockName, both chosen in the branches above, are each followed by
            // the same fixed table string.
            string[] projectStockFilter = new string[Support.IntConstants.GetIndex(243408)];
            projectStockFilter[Support.IntConstants.GetIndex(243412)] = Support.StringTable.GetString(1324531);
            projectStockFilter[Support.IntConstants.GetIndex(243416)] = ProjectOne;
            projectStockFilter[Support.IntConstants.GetIndex(243420)] = Support.StringTable.GetString(45231);
            projectStockFilter[Support.IntConstants.GetIndex(243424)] = StockName;
            projectStockFilter[Support.IntConstants.GetIndex(243428)] = Support.StringTable.GetString(45231);
            strWhere.Append(string.Concat(projectStockFilter));

            // This is the last piece of the command. It carries SecUserIdValue, ProviderName and
            // then SortName, so an empty SortName leaves the end of the text unchanged.
            string[] userProviderSortFilter = new string[Support.IntConstants.GetIndex(243432)];
            userProviderSortFilter[Support.IntConstants.GetIndex(243436)] = Support.StringTable.GetString(389705);
            userProviderSortFilter[Support.IntConstants.GetIndex(243440)] = SecUserIdValue;
            userProviderSortFilter[Support.IntConstants.GetIndex(243444)] = Support.StringTable.GetString(45231);
            userProviderSortFilter[Support.IntConstants.GetIndex(243448)] = ProviderName;
            userProviderSortFilter[Support.IntConstants.GetIndex(243452)] = Support.StringTable.GetString(45231);
            userProviderSortFilter[Support.IntConstants.GetIndex(243456)] = SortName;
            strWhere.Append(string.Concat(userProviderSortFilter));

            // The builder goes through ToText and is sent, with dtTemp, to the helper that
            // DbHelperSQL.getDataBase returns for DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(Support.SingletonHolder116.ToText(strWhere), dtTemp);
        }
    }
}
