/*
 * Builds the text of a bill report query and runs it against the database named by DbName,
 * returning the result as a DataTable. The query text is assembled from numbered StringTable
 * entries, with the bill number and bill type spliced in between them. A warehouse fragment chosen
 * from SortID is appended last in every branch except the fallback. IsBusiness picks one of four
 * query families, and within the first two, BillTypeID picks the variant. Any other IsBusiness
 * value yields one fixed entry as the whole query.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BusinessTypeWriter : BTypeSaleReportProvider
	{
		/// <summary>
		/// The result depends on the exact text of IsBusiness and BillTypeID matching StringTable
		/// entries; unmatched values never raise an error and instead fall through to a default
		/// variant or the fallback query.
		/// </summary>
		public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
		{
			StringBuilder strSql = new StringBuilder();
			// Both IDs are concatenated straight into the query text, so each single quote is
			// doubled so that the value cannot end a quoted SQL literal early; null stays null and
			// concatenates below as empty text.
			if (BillNumberID != null) { BillNumberID = BillNumberID.Replace("'", "''"); }
			if (BillTypeID != null) { BillTypeID = BillTypeID.Replace("'", "''"); }
			// Stays empty when SortID is null or matches none of the four entries, so nothing
			// follows the final fragment of each query.
			string warehouseSql = "";
			if (SortID != null)
			{
				// SortID is converted and trimmed before each comparison, so surrounding spaces
				// still match; the comparisons are exact string equality and the first matching
				// entry wins.
				if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
				{
					warehouseSql = StringTable.GetString(1198161);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
				{
					warehouseSql = StringTable.GetString(1198252);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
				{
					warehouseSql = StringTable.GetString(1198343);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
				{
					warehouseSql = StringTable.GetString(1198440);
				}
			}
			// IsBusiness is not trimmed, so only an exact match selects a family; a null
			// IsBusiness reaches the fallback branch.
			if (IsBusiness == StringTable.GetString(1198805))
			{
				// Four bill types share this query, which uses the bill number in five places and
				// the bill type once before the warehouse fragment.
				if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889)
				 || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
				{
					strSql.Append(
					StringTable.GetString(1526997) +
					StringTable.GetString(1527561) +
					StringTable.GetString(1527839) +
					StringTable.GetString(1531628) +
					StringTable.GetString(1528228) +
					StringTable.GetString(1528271) +
					StringTable.GetString(1714449) +
					StringTable.GetString(1714875) +
					StringTable.GetString(1758800) +
					StringTable.GetString(1758915) +
					StringTable.GetString(1759038) +
					StringTable.GetString(1759093) +
					StringTable.GetString(1715608) +
					StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1748017) +
					StringTable.GetString(1529264) + BillNumberID + StringTable.GetString(1529373) +
					StringTable.GetString(1529388) + BillNumberID + StringTable.GetString(1529534) +
					StringTable.GetString(1529545) + BillNumberID +
					StringTable.GetString(1529586) + BillTypeID +
					StringTable.GetString(151464) + warehouseSql
					);
				}
				else
				{
					// Every other bill type in this family gets two appends to the same builder:
					// first a short number-and-type fragment, then the main query, which opens
					// with a second number-and-type fragment. Both fragments end with the same
					// entry.
					strSql.Append(
					StringTable.GetString(1529623) + BillNumberID +
					StringTable.GetString(1529809) + BillTypeID +
					StringTable.GetString(1325601));
					strSql.Append(
StringTable.GetString(1529844) + BillNumberID +
StringTable.GetString(1529809) + BillTypeID +
StringTable.GetString(1325601) +
StringTable.GetString(1530216) +
StringTable.GetString(1530964) +
StringTable.GetString(1531246) +
StringTable.GetString(1531628) +
StringTable.GetString(1537800) +
StringTable.GetString(1532398) +
StringTable.GetString(1748136) +
StringTable.GetString(1714875) +
StringTable.GetString(1758800) +
StringTable.GetString(1758915) +
StringTable.GetString(1759038) +
StringTable.GetString(1759204) +
StringTable.GetString(1715608) +
StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1715774) +
StringTable.GetString(1533254) + BillNumberID + StringTable.GetString(1529373) +
StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710) +
StringTable.GetString(1617621) +
StringTable.GetString(1617712) + BillNumberID + StringTable.GetString(1533974) +
StringTable.GetString(1529545) + BillNumberID +
StringTable.GetString(1529586) + BillTypeID +
StringTable.GetString(151464) + warehouseSql
					);
				}
			}
			else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
			{
				// Two IsBusiness values share this family. Unlike the first family, entry 985 is
				// not grouped with the other three bill types here but gets its own variant below.
				if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805))
				{
					strSql.Append(
StringTable.GetString(1533989) +
StringTable.GetString(1534551) +
StringTable.GetString(1527839) +
StringTable.GetString(1534831) +
StringTable.GetString(1535187) +
StringTable.GetString(1528271) +
StringTable.GetString(1716807) +
StringTable.GetString(1748578) +
StringTable.GetString(1758800) +
StringTable.GetString(1758915) +
StringTable.GetString(1759038) +
StringTable.GetString(1759093) +
StringTable.GetString(1715608) +
StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1748974) +
StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373) +
StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710) +
StringTable.GetString(1533723) +
StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1536449) +
StringTable.GetString(1536462) + BillNumberID +
StringTable.GetString(1529586) + BillTypeID +
StringTable.GetString(151464) + warehouseSql
						);
				}
				else if (BillTypeID == StringTable.GetString(985))
				{
					// This matches the variant above except for one swapped leading fragment and
					// an extra number-and-type clause inserted before the closing part.
					strSql.Append(
					StringTable.GetString(1533989) +
					StringTable.GetString(1534551) +
					StringTable.GetString(1527839) +
					StringTable.GetString(1534831) +
					StringTable.GetString(1535187) +
					StringTable.GetString(1528271) +
					StringTable.GetString(1759313) +
					StringTable.GetString(1748578) +
					StringTable.GetString(1758800) +
					StringTable.GetString(1758915) +
					StringTable.GetString(1759038) +
					StringTable.GetString(1759093) +
					StringTable.GetString(1715608) +
					StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1748974) +
					StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373) +
					StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710) +
					StringTable.GetString(1533723) +
					StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1759837) +
					StringTable.GetString(1759852) + BillNumberID +
					StringTable.GetString(1529809) + BillTypeID +
					StringTable.GetString(1732928) +
					StringTable.GetString(1760018) +
					StringTable.GetString(1536462) + BillNumberID +
					StringTable.GetString(1529586) + BillTypeID +
					StringTable.GetString(151464) + warehouseSql
				 );
				}
				else
				{
					// MId is spliced into the query after entry 1539076; it keeps the default
					// entry unless the bill type belongs to one of the two pairs checked next, and
					// the first matching pair decides.
					string MId = StringTable.GetString(1536505);
					if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
					{
						MId = StringTable.GetString(1536528);
					}
					else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
					{
						MId = StringTable.GetString(1536545);
					}
					// As in the first family's default case, two number-and-type fragments precede
					// the main body. Here both are in the same append.
					strSql.Append(
StringTable.GetString(1536564) + BillNumberID +
StringTable.GetString(1529809) + BillTypeID +
StringTable.GetString(1325601) +
StringTable.GetString(1617806) + BillNumberID +
StringTable.GetString(1529809) + BillTypeID +
StringTable.GetString(1325601) +
StringTable.GetString(1537084) +
StringTable.GetString(1527561) +
StringTable.GetString(1531246) +
StringTable.GetString(1534831) +
StringTable.GetString(1537800) +
StringTable.GetString(1538216) +
StringTable.GetString(1718541) +
StringTable.GetString(1714875) +
StringTable.GetString(1760178) +
StringTable.GetString(1758915) +
StringTable.GetString(1759038) +
StringTable.GetString(1759204) +
StringTable.GetString(1715608) +
StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1715774) +
StringTable.GetString(1539076) + MId +
StringTable.GetString(1539169) + BillNumberID +
StringTable.GetString(1529373) +
StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710) +
StringTable.GetString(1539347) +
StringTable.GetString(1539430) + BillNumberID + StringTable.GetString(1618338) +
StringTable.GetString(1536462) + BillNumberID +
StringTable.GetString(1529586) + BillTypeID +
StringTable.GetString(151464) + warehouseSql
				  );
				}
			}
			else if (IsBusiness == StringTable.GetString(1198847))
			{
				// Two bill types are renamed before use, so the remapped value, not the caller's,
				// is what ends up in the query. The checks run in sequence, not as else-if.
				if (BillTypeID == StringTable.GetString(2215)) { BillTypeID = StringTable.GetString(615); }
				if (BillTypeID == StringTable.GetString(2222)) { BillTypeID = StringTable.GetString(639); }
				// This family ends with entry 1720031 before the warehouse fragment, where the
				// other families end with entry 151464.
				strSql.Append(
				StringTable.GetString(1539516) +
				StringTable.GetString(1540144) +
				StringTable.GetString(1531246) +
				StringTable.GetString(1540500) +
				StringTable.GetString(1540858) +
				StringTable.GetString(1528271) +
				StringTable.GetString(1718985) +
				StringTable.GetString(1719411) +
				StringTable.GetString(1758800) +
				StringTable.GetString(1758915) +
				StringTable.GetString(1759038) +
				StringTable.GetString(1759093) +
				StringTable.GetString(1715608) +
				StringTable.GetString(1715735) + BillNumberID + StringTable.GetString(1749259) +
				StringTable.GetString(1541879) +
				StringTable.GetString(1541910) + BillNumberID + StringTable.GetString(1541947) +
				StringTable.GetString(1542074) + BillNumberID + StringTable.GetString(1542474) +
				StringTable.GetString(1529545) + BillNumberID +
				StringTable.GetString(1529586) + BillTypeID +
				StringTable.GetString(1542567) +
				StringTable.GetString(1542733) +
				StringTable.GetString(1542834) +
				StringTable.GetString(1720031) + warehouseSql
				);
			}
			else
			{
				// The fallback query ignores the bill number, bill type and warehouse fragment
				// entirely.
				strSql.Append(StringTable.GetString(45231));
			}
			// An empty table is passed in. The method returns whatever QueryDataTable returns for
			// the builder's text on the connection chosen by DbName.
			DataTable dt = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
		}
	}
}
