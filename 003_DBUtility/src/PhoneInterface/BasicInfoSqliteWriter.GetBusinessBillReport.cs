/*
 * Builds one query text for a bill report from fixed text fragments and the caller's values, runs
 * it against the database named by DbName, and returns the resulting DataTable. IsBusiness picks
 * one of four fragment sequences, and BillTypeID then picks a variant inside most of them. Each
 * variant splices the quote-escaped BillNumberID into several clauses and ends with a tail holding
 * BillNumberID, BillTypeID and a sort fragment chosen from SortID. An IsBusiness value that
 * matches none of the known ones yields a single fixed fragment instead. Nothing is kept between
 * calls; all state lives in the local StringBuilder.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
	{
		/// <summary>
		/// DbName only selects the database at the end. SortID, IsBusiness and BillTypeID choose
		/// fragments. BillNumberID and BillTypeID are also spliced into the text itself.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			StringBuilder builder = new StringBuilder();
			// Doubles each single quote, the standard SQL way to write a quote inside a quoted
			// literal, before the ID is spliced into the query text. A null ID is left null, and
			// string.Concat later treats it as an empty string.
			if (BillNumberID != null)
			{
				BillNumberID = BillNumberID.Replace("'", "''");
			}
			// The escaped value is also what the equality tests below see. For example, an ID
			// holding one quote is compared in its doubled form.
			if (BillTypeID != null)
			{
				BillTypeID = BillTypeID.Replace("'", "''");
			}
			// Stays empty when SortID is null or matches none of the four values. In that case the
			// tails that splice sortName add nothing for it.
			string sortName = "";
			string[] parts;
			if (SortID != null)
			{
				// SortID is converted to text and trimmed before each comparison, so surrounding
				// whitespace does not affect the match. The first matching value wins, and the
				// later tests are skipped.
				if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
				{
					sortName = StringTable.GetString(1198161);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
				{
					sortName = StringTable.GetString(1198252);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
				{
					sortName = StringTable.GetString(1198343);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
				{
					sortName = StringTable.GetString(1198440);
				}
			}
			// The top-level choice is an exact string match on IsBusiness. Each branch writes the
			// whole query body, so only one branch's fragments ever reach the builder.
			if (IsBusiness == StringTable.GetString(1198805))
			{
				// These three bill types share one sequence. It has a fixed head, three clauses
				// each wrapping BillNumberID, and a tail holding BillNumberID, BillTypeID and
				// sortName.
				if ((BillTypeID == StringTable.GetString(921)) || (BillTypeID == StringTable.GetString(889)) || (BillTypeID == StringTable.GetString(805)))
				{
					builder.Append(StringTable.GetString(1526997));
					builder.Append(StringTable.GetString(1527561));
					builder.Append(StringTable.GetString(1527839));
					builder.Append(StringTable.GetString(1531628));
					builder.Append(StringTable.GetString(1528228));
					builder.Append(StringTable.GetString(1528271));
					builder.Append(StringTable.GetString(1752152));
					builder.Append(StringTable.GetString(1714875));
					builder.Append(StringTable.GetString(1752578));
					builder.Append(StringTable.GetString(1715438));
					builder.Append(StringTable.GetString(1715557));
					builder.Append(StringTable.GetString(1715608));
					// Each clause puts BillNumberID between an opening and a closing fragment. The
					// closing fragment differs per clause, so the clauses cannot be reordered
					// without changing the text.
					builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1715774)));
					builder.Append(string.Concat(StringTable.GetString(1529264), BillNumberID, StringTable.GetString(1529373)));
					builder.Append(string.Concat(StringTable.GetString(1529388), BillNumberID, StringTable.GetString(1529534)));
					// The array length and every slot index come from IntConstants lookups.
					// string.Concat on the array joins the slots in index order and treats null
					// slots as empty. If a slot is never assigned, it contributes nothing.
					parts = new string[IntConstants.GetIndex(169328)];
					parts[IntConstants.GetIndex(169332)] = StringTable.GetString(1529545);
					parts[IntConstants.GetIndex(169336)] = BillNumberID;
					parts[IntConstants.GetIndex(169340)] = StringTable.GetString(1529586);
					parts[IntConstants.GetIndex(169344)] = BillTypeID;
					parts[IntConstants.GetIndex(169348)] = StringTable.GetString(151464);
					parts[IntConstants.GetIndex(169352)] = sortName;
					builder.Append(string.Concat(parts));
				}
				else if (BillTypeID == StringTable.GetString(985))
				{
					// Reuses most of the head above, but the fragments at two positions differ and
					// the body has four BillNumberID clauses instead of three. It ends with the
					// same tail shape.
					builder.Append(StringTable.GetString(1526997));
					builder.Append(StringTable.GetString(1527561));
					builder.Append(StringTable.GetString(1527839));
					builder.Append(StringTable.GetString(1531628));
					builder.Append(StringTable.GetString(1528228));
					builder.Append(StringTable.GetString(1528271));
					builder.Append(StringTable.GetString(1752667));
					builder.Append(StringTable.GetString(1714875));
					builder.Append(StringTable.GetString(1715351));
					builder.Append(StringTable.GetString(1715438));
					builder.Append(StringTable.GetString(1715557));
					builder.Append(StringTable.GetString(1715608));
					builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1753157)));
					builder.Append(string.Concat(StringTable.GetString(1753274), BillNumberID, StringTable.GetString(1753424)));
					builder.Append(string.Concat(StringTable.GetString(1753517), BillNumberID, StringTable.GetString(1753703)));
					builder.Append(string.Concat(StringTable.GetString(1753796), BillNumberID, StringTable.GetString(1754118)));
					parts = new string[IntConstants.GetIndex(169356)];
					parts[IntConstants.GetIndex(169360)] = StringTable.GetString(1529545);
					parts[IntConstants.GetIndex(169364)] = BillNumberID;
					parts[IntConstants.GetIndex(169368)] = StringTable.GetString(1529586);
					parts[IntConstants.GetIndex(169372)] = BillTypeID;
					parts[IntConstants.GetIndex(169376)] = StringTable.GetString(151464);
					parts[IntConstants.GetIndex(169380)] = sortName;
					builder.Append(string.Concat(parts));
				}
				else
				{
					// Unlike the two variants above, this one starts with two clauses. Each joins
					// BillNumberID and BillTypeID between fragments, and both come before the
					// fixed body.
					parts = new string[IntConstants.GetIndex(169384)];
					parts[IntConstants.GetIndex(169388)] = StringTable.GetString(1529623);
					parts[IntConstants.GetIndex(169392)] = BillNumberID;
					parts[IntConstants.GetIndex(169396)] = StringTable.GetString(1529809);
					parts[IntConstants.GetIndex(169400)] = BillTypeID;
					parts[IntConstants.GetIndex(169404)] = StringTable.GetString(1325601);
					builder.Append(string.Concat(parts));
					parts = new string[IntConstants.GetIndex(169408)];
					parts[IntConstants.GetIndex(169412)] = StringTable.GetString(1529844);
					parts[IntConstants.GetIndex(169416)] = BillNumberID;
					parts[IntConstants.GetIndex(169420)] = StringTable.GetString(1529809);
					parts[IntConstants.GetIndex(169424)] = BillTypeID;
					parts[IntConstants.GetIndex(169428)] = StringTable.GetString(1325601);
					builder.Append(string.Concat(parts));
					// The fixed body follows the two leading clauses. Moving it ahead of them
					// would change the order of the generated text.
					builder.Append(StringTable.GetString(1530216));
					builder.Append(StringTable.GetString(1530964));
					builder.Append(StringTable.GetString(1531246));
					builder.Append(StringTable.GetString(1531628));
					builder.Append(StringTable.GetString(1537800));
					builder.Append(StringTable.GetString(1532398));
					builder.Append(StringTable.GetString(1748136));
					builder.Append(StringTable.GetString(1714875));
					builder.Append(StringTable.GetString(1715351));
					builder.Append(StringTable.GetString(1715438));
					builder.Append(StringTable.GetString(1715557));
					builder.Append(StringTable.GetString(1715608));
					builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1715774)));
					builder.Append(string.Concat(StringTable.GetString(1533254), BillNumberID, StringTable.GetString(1529373)));
					builder.Append(string.Concat(StringTable.GetString(1533548), BillNumberID, StringTable.GetString(1533710)));
					// This fixed fragment sits between two BillNumberID clauses and carries no
					// caller value.
					builder.Append(StringTable.GetString(1617621));
					builder.Append(string.Concat(StringTable.GetString(1617712), BillNumberID, StringTable.GetString(1533974)));
					parts = new string[IntConstants.GetIndex(169432)];
					parts[IntConstants.GetIndex(169436)] = StringTable.GetString(1529545);
					parts[IntConstants.GetIndex(169440)] = BillNumberID;
					parts[IntConstants.GetIndex(169444)] = StringTable.GetString(1529586);
					parts[IntConstants.GetIndex(169448)] = BillTypeID;
					parts[IntConstants.GetIndex(169452)] = StringTable.GetString(151464);
					parts[IntConstants.GetIndex(169456)] = sortName;
					builder.Append(string.Concat(parts));
				}
			}
			else if ((IsBusiness == StringTable.GetString(1198786)) || (IsBusiness == StringTable.GetString(1198824)))
			{
				// In this branch the bill type handled separately in the first branch joins the
				// other three in one shared sequence. That sequence has three BillNumberID
				// clauses, a fixed fragment, a fourth clause and a tail.
				if ((BillTypeID == StringTable.GetString(921)) || (BillTypeID == StringTable.GetString(889)) || (BillTypeID == StringTable.GetString(805)) || (BillTypeID == StringTable.GetString(985)))
				{
					builder.Append(StringTable.GetString(1533989));
					builder.Append(StringTable.GetString(1534551));
					builder.Append(StringTable.GetString(1527839));
					builder.Append(StringTable.GetString(1534831));
					builder.Append(StringTable.GetString(1535187));
					builder.Append(StringTable.GetString(1528271));
					builder.Append(StringTable.GetString(1716807));
					builder.Append(StringTable.GetString(1748578));
					builder.Append(StringTable.GetString(1754209));
					builder.Append(StringTable.GetString(1715438));
					builder.Append(StringTable.GetString(1715557));
					builder.Append(StringTable.GetString(1715608));
					builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1748974)));
					builder.Append(string.Concat(StringTable.GetString(1536178), BillNumberID, StringTable.GetString(1529373)));
					builder.Append(string.Concat(StringTable.GetString(1536287), BillNumberID, StringTable.GetString(1533710)));
					builder.Append(StringTable.GetString(1533723));
					builder.Append(string.Concat(StringTable.GetString(1533810), BillNumberID, StringTable.GetString(1536449)));
					// This tail opens with a different fragment from the first branch's tails. It
					// still splices BillNumberID, BillTypeID and sortName in the same order.
					parts = new string[IntConstants.GetIndex(169460)];
					parts[IntConstants.GetIndex(169464)] = StringTable.GetString(1536462);
					parts[IntConstants.GetIndex(169468)] = BillNumberID;
					parts[IntConstants.GetIndex(169472)] = StringTable.GetString(1529586);
					parts[IntConstants.GetIndex(169476)] = BillTypeID;
					parts[IntConstants.GetIndex(169480)] = StringTable.GetString(151464);
					parts[IntConstants.GetIndex(169484)] = sortName;
					builder.Append(string.Concat(parts));
				}
				else
				{
					// viewName starts at a default and is replaced when BillTypeID matches one of
					// two pairs of values. Its only use is the splice further down, where it is
					// placed ahead of BillNumberID.
					string viewName = StringTable.GetString(1536505);
					if ((BillTypeID == StringTable.GetString(665)) || (BillTypeID == StringTable.GetString(677)))
					{
						viewName = StringTable.GetString(1536528);
					}
					else if ((BillTypeID == StringTable.GetString(601)) || (BillTypeID == StringTable.GetString(695)))
					{
						viewName = StringTable.GetString(1536545);
					}
					// As in the first branch's fallback, two leading clauses carry BillNumberID
					// and BillTypeID before the fixed body.
					parts = new string[IntConstants.GetIndex(169488)];
					parts[IntConstants.GetIndex(169492)] = StringTable.GetString(1536564);
					parts[IntConstants.GetIndex(169496)] = BillNumberID;
					parts[IntConstants.GetIndex(169500)] = StringTable.GetString(1529809);
					parts[IntConstants.GetIndex(169504)] = BillTypeID;
					parts[IntConstants.GetIndex(169508)] = StringTable.GetString(1325601);
					builder.Append(string.Concat(parts));
					parts = new string[IntConstants.GetIndex(169512)];
					parts[IntConstants.GetIndex(169516)] = StringTable.GetString(1536744);
					parts[IntConstants.GetIndex(169520)] = BillNumberID;
					parts[IntConstants.GetIndex(169524)] = StringTable.GetString(1529809);
					parts[IntConstants.GetIndex(169528)] = BillTypeID;
					parts[IntConstants.GetIndex(169532)] = StringTable.GetString(1325601);
					builder.Append(string.Concat(parts));
					builder.Append(StringTable.GetString(1717827));
					builder.Append(StringTable.GetString(1527561));
					builder.Append(StringTable.GetString(1531246));
					builder.Append(StringTable.GetString(1534831));
					builder.Append(StringTable.GetString(1537800));
					builder.Append(StringTable.GetString(1538216));
					builder.Append(StringTable.GetString(1718541));
					builder.Append(StringTable.GetString(1714875));
					builder.Append(StringTable.GetString(1715351));
					builder.Append(StringTable.GetString(1715438));
					builder.Append(StringTable.GetString(1715557));
					builder.Append(StringTable.GetString(1715608));
					builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1715774)));
					// The chosen viewName is joined here between fixed fragments, just before a
					// BillNumberID clause.
					parts = new string[IntConstants.GetIndex(169536)];
					parts[IntConstants.GetIndex(169540)] = StringTable.GetString(1539076);
					parts[IntConstants.GetIndex(169544)] = viewName;
					parts[IntConstants.GetIndex(169548)] = StringTable.GetString(1539169);
					parts[IntConstants.GetIndex(169552)] = BillNumberID;
					parts[IntConstants.GetIndex(169556)] = StringTable.GetString(1529373);
					builder.Append(string.Concat(parts));
					builder.Append(string.Concat(StringTable.GetString(1533548), BillNumberID, StringTable.GetString(1533710)));
					builder.Append(StringTable.GetString(1539347));
					builder.Append(string.Concat(StringTable.GetString(1539430), BillNumberID, StringTable.GetString(1618338)));
					// The tail matches the one at the end of the first variant in this branch,
					// including sortName.
					parts = new string[IntConstants.GetIndex(169560)];
					parts[IntConstants.GetIndex(169564)] = StringTable.GetString(1536462);
					parts[IntConstants.GetIndex(169568)] = BillNumberID;
					parts[IntConstants.GetIndex(169572)] = StringTable.GetString(1529586);
					parts[IntConstants.GetIndex(169576)] = BillTypeID;
					parts[IntConstants.GetIndex(169580)] = StringTable.GetString(151464);
					parts[IntConstants.GetIndex(169584)] = sortName;
					builder.Append(string.Concat(parts));
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				// Two BillTypeID values are remapped before use. The checks run one after the
				// other, and the remapped value, not the caller's, is what is spliced further
				// down.
				if (BillTypeID == StringTable.GetString(2215))
				{
					BillTypeID = StringTable.GetString(615);
				}
				if (BillTypeID == StringTable.GetString(2222))
				{
					BillTypeID = StringTable.GetString(639);
				}
				// This branch has a single sequence for every bill type, so BillTypeID only
				// affects the text through the splice in the parts array.
				builder.Append(StringTable.GetString(1539516));
				builder.Append(StringTable.GetString(1540144));
				builder.Append(StringTable.GetString(1531246));
				builder.Append(StringTable.GetString(1540500));
				builder.Append(StringTable.GetString(1540858));
				builder.Append(StringTable.GetString(1528271));
				builder.Append(StringTable.GetString(1718985));
				builder.Append(StringTable.GetString(1719411));
				builder.Append(StringTable.GetString(1715351));
				builder.Append(StringTable.GetString(1715438));
				builder.Append(StringTable.GetString(1715557));
				builder.Append(StringTable.GetString(1715608));
				// The clauses here mix fixed fragments and BillNumberID splices, in an order set
				// by their closing fragments.
				builder.Append(string.Concat(StringTable.GetString(1715735), BillNumberID, StringTable.GetString(1754294)));
				builder.Append(StringTable.GetString(1541879));
				builder.Append(string.Concat(StringTable.GetString(1541910), BillNumberID, StringTable.GetString(1541947)));
				builder.Append(string.Concat(StringTable.GetString(1542074), BillNumberID, StringTable.GetString(1542474)));
				// This tail ends with its own closing fragment instead of sortName. sortName is
				// appended separately after two fixed fragments.
				parts = new string[IntConstants.GetIndex(169588)];
				parts[IntConstants.GetIndex(169592)] = StringTable.GetString(1529545);
				parts[IntConstants.GetIndex(169596)] = BillNumberID;
				parts[IntConstants.GetIndex(169600)] = StringTable.GetString(1529586);
				parts[IntConstants.GetIndex(169604)] = BillTypeID;
				parts[IntConstants.GetIndex(169608)] = StringTable.GetString(1542567);
				builder.Append(string.Concat(parts));
				builder.Append(StringTable.GetString(1542733));
				builder.Append(StringTable.GetString(1542834));
				// sortName is joined to a fixed fragment as the very last piece of this branch's
				// text. When sortName is empty, only the fixed fragment is added.
				builder.Append(StringConcatenator3.Concat(StringTable.GetString(1754514), sortName));
			}
			else
			{
				// Fallback for any other IsBusiness value, null included. The query is this one
				// fixed fragment, and none of the caller's IDs are used.
				builder.Append(StringTable.GetString(45231));
			}
			// A fresh table is created on every call and handed to the query call together with
			// the text.
			DataTable dataTable = new DataTable();
			// DbName picks the database through DbHelperSQL.getDataBase. The builder's contents
			// are converted to text and run, and whatever QueryDataTable returns is passed
			// straight back to the caller.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(builder), dataTable);
		}
	}
}
