/*
 * Builds and runs a procurement detail statistics query. The SQL text is assembled from fixed
 * fragments fetched from StringTable by number, with caller values passed through EscapeSqlText
 * and spliced in between. It is run against the database named by DbName, and the result is
 * returned as a DataTable. SortID picks the fragment that ends the text, while PNum and BNum each
 * pick a pair of filter and join fragments.
 */
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
	internal partial class SaleReportPhoneInterface : BasePhoneInterface
	{
		public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
		{
			throw Ash.Create();
		}

		public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
		{
			throw Ash.Create();
		}

		public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
		{
			throw Ash.Create();
		}

		public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
		{
			throw Ash.Create();
		}

		public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
		{
			throw Ash.Create();
		}

		public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
		{
			// This empty table is handed to QueryDataTable, and its return value replaces it.
			DataTable table = new DataTable();
			StringBuilder stringBuilder = new StringBuilder();
			string groupColumns = "";
			// A null SortID, or one matching none of the six entries, leaves groupColumns empty,
			// so the closing fragment is appended alone.
			if (SortID != null)
			{
				// The comparison ignores surrounding spaces and letter case, so " x " and "X"
				// select the same grouping.
				if (SortID.Trim().ToUpper().Equals(StringTable.GetString(12982)))
				{
					groupColumns = StringTable.GetString(1256633);
				}
				else if (SortID.Trim().ToUpper().Equals(StringTable.GetString(14008)))
				{
					groupColumns = StringTable.GetString(1416827);
				}
				else if (SortID.Trim().ToUpper().Equals(StringTable.GetString(14197)))
				{
					groupColumns = StringTable.GetString(1256803);
				}
				else if (SortID.Trim().ToUpper().Equals(StringTable.GetString(889)))
				{
					groupColumns = StringTable.GetString(1256894);
				}
				else if (SortID.Trim().ToUpper().Equals(StringTable.GetString(1217111)))
				{
					groupColumns = StringTable.GetString(1256983);
				}
				else if (SortID.Trim().ToUpper().Equals(StringTable.GetString(677)))
				{
					groupColumns = StringTable.GetString(1257074);
				}
			}
			string extraColumns = "";
			string extraCondition = "";
			string productFilter, partnerFilter, productJoin;
			// Unlike SortID, PNum and BNum are not null-checked, trimmed or upper-cased, so a null
			// value throws here and a padded value takes the else branch.
			if (PNum.Equals(StringTable.GetString(12982)))
			{
				productFilter = StringTable.GetString(2063573);
				productJoin = StringTable.GetString(45231);
			}
			else
			{
				// The escaped UserId fills placeholder {0} and a fixed fragment fills {1}, and the
				// join fragment changes with the filter.
				productFilter = string.Format(StringTable.GetString(1284801), EscapeSqlText(UserId), StringTable.GetString(75));
				productJoin = StringTable.GetString(2063592);
			}
			string partnerJoin;
			if (BNum.Equals(StringTable.GetString(12982)))
			{
				partnerFilter = StringTable.GetString(2063637);
				// With no partner join, the later format call receives an empty string for {0}.
				partnerJoin = "";
			}
			else
			{
				partnerFilter = string.Format(StringTable.GetString(1597850), EscapeSqlText(UserId), StringTable.GetString(3626));
				partnerJoin = StringTable.GetString(2063660);
			}
			// The fragments are appended in order to form one statement, so reordering any append
			// changes the resulting SQL.
			stringBuilder.Append(StringTable.GetString(2389191));
			stringBuilder.Append(StringTable.GetString(2064047));
			stringBuilder.Append(StringTable.GetString(2197062));
			stringBuilder.Append(StringTable.GetString(2197290));
			stringBuilder.Append(StringTable.GetString(2389589));
			stringBuilder.Append(StringTable.GetString(2198042));
			stringBuilder.Append(StringTable.GetString(2198165));
			stringBuilder.Append(StringTable.GetString(2198311));
			// Joined in array order, with the product filter before the partner filter.
			string[] selectParts = new string[]
			{
				StringTable.GetString(2064205),
				productFilter,
				partnerFilter,
				StringTable.GetString(195092),
				extraColumns
			};
			stringBuilder.Append(string.Concat(selectParts));
			stringBuilder.Append(StringTable.GetString(2198485));
			stringBuilder.Append(string.Concat(StringTable.GetString(2064318), productJoin, StringTable.GetString(2064369), extraCondition));
			// partnerJoin fills {0}, so it is an empty string when BNum matched.
			stringBuilder.Append(string.Format(StringTable.GetString(2064484), partnerJoin, StringTable.GetString(195092)));
			// BeginDate and EndDate are escaped but not parsed or checked here, and they reach the
			// SQL as given.
			string[] dateParts = new string[]
			{
				StringTable.GetString(2060866),
				EscapeSqlText(BeginDate),
				StringTable.GetString(1510496),
				EscapeSqlText(EndDate),
				StringTable.GetString(3626)
			};
			stringBuilder.Append(string.Concat(dateParts));
			// PTypeID_ and BTypeID_ are inserted between fixed fragments in that order.
			string[] typeParts = new string[]
			{
				StringTable.GetString(1324306),
				EscapeSqlText(PTypeID_),
				StringTable.GetString(1324347),
				EscapeSqlText(BTypeID_),
				StringTable.GetString(1324400)
			};
			stringBuilder.Append(string.Concat(typeParts));
			// KTypeID_ and then ETypeID are inserted the same way.
			string[] stockParts = new string[]
			{
				StringTable.GetString(1959883),
				EscapeSqlText(KTypeID_),
				StringTable.GetString(1959928),
				EscapeSqlText(ETypeID),
				StringTable.GetString(1408475)
			};
			stringBuilder.Append(string.Concat(stockParts));
			stringBuilder.Append(StringTable.GetString(2064670));
			// The grouping chosen from SortID is the very last text appended.
			stringBuilder.Append(string.Concat(StringTable.GetString(2390175), groupColumns));
			// DbName selects the database helper, and the whole statement runs as one query.
			table = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), table);
			return table;
		}
	}
}
