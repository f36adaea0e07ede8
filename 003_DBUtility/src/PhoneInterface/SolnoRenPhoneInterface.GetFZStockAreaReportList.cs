/*
 * Reads the caller's rights flags, then builds shared filter text for rights, products, warehouses
 * and stores from the ID arguments. It then runs three queries in turn against the database named
 * by DbName. The first result goes to dts, the second to kdt, and the third is returned, so one
 * call yields all three tables. Each query is assembled from StringTable fragments, with every
 * caller string passed through EscapeSqlLiteral.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// kdt and dts are only assigned here, never read, so any table the caller passes in is
		/// replaced.
		/// </summary>
		public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
		{
			// Load must run first because it fills PNum and KNum, and those decide below which
			// rights conditions are used; the other loaded flags are not read in this method.
			Fuchsia.Load(this, DbName, LoginID, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
			StringBuilder query = new StringBuilder();
			string rightsFilter = "";
			string productFilter = "";
			string storeFilter = "";
			string warehouseFilter = "";
			// A null or empty PTypeID_ leaves productFilter empty, and so does the single sentinel
			// value compared next, so the queries then apply no product condition.
			if (!string.IsNullOrEmpty(PTypeID_))
			{
				if (PTypeID_ != StringTable.GetString(28256))
				{
					productFilter = string.Concat(StringTable.GetString(2244806), EscapeSqlLiteral(PTypeID_), StringTable.GetString(102952));
				}
			}
			// When PNum matches the flag value a fixed rights condition is used; otherwise the
			// condition is built around the escaped LoginID.
			if (this.PNum == StringTable.GetString(12982))
			{
				rightsFilter = StringTable.GetString(2244853);
			}
			else
			{
				rightsFilter = string.Concat(StringTable.GetString(2244968), EscapeSqlLiteral(LoginID), StringTable.GetString(4546));
			}
			// The same flag test on KNum either adds a fixed fragment to warehouseFilter or
			// appends a second LoginID-based condition to rightsFilter, so rightsFilter can hold
			// two login checks.
			if (this.KNum == StringTable.GetString(12982))
			{
				warehouseFilter = StringConcatenator3.Concat(warehouseFilter, StringTable.GetString(195092));
			}
			else
			{
				rightsFilter = string.Concat(rightsFilter, StringTable.GetString(2245224), EscapeSqlLiteral(LoginID), StringTable.GetString(4546));
			}
			// A blank KTypeID_ is still wrapped into one condition, and this assignment replaces
			// any fragment set by the KNum test above.
			if (SingletonHolder116.ToText(KTypeID_).Trim() == "")
			{
				warehouseFilter = string.Concat(StringTable.GetString(1334897), EscapeSqlLiteral(KTypeID_), StringTable.GetString(472134));
			}
			else
			{
				// Otherwise KTypeID_ is split on one separator character. The first piece, the
				// last piece and the pieces between them each get their own surrounding fragments,
				// so the joined text forms a single condition.
				char[] warehouseSeparators = new char[IntConstants.GetIndex(215580)];
				warehouseSeparators[IntConstants.GetIndex(215584)] = (char)IntConstants.GetIndex(215588);
				string[] warehouseIds = KTypeID_.Split(warehouseSeparators);
				for (int i = IntConstants.GetIndex(215592); i < (int)warehouseIds.Length; i += IntConstants.GetIndex(215600))
				{
					if (i == 0)
					{
						warehouseFilter = string.Concat(warehouseFilter, StringTable.GetString(1319527), EscapeSqlLiteral(warehouseIds[i]), StringTable.GetString(102952));
					}
					else if (i == (int)warehouseIds.Length - IntConstants.GetIndex(215596))
					{
						warehouseFilter = string.Concat(warehouseFilter, StringTable.GetString(1319576), EscapeSqlLiteral(warehouseIds[i]), StringTable.GetString(1228787));
					}
					else
					{
						warehouseFilter = string.Concat(warehouseFilter, StringTable.GetString(1319576), EscapeSqlLiteral(warehouseIds[i]), StringTable.GetString(472134));
					}
				}
				// An extra closing fragment is appended only when the piece count equals the value
				// tested here.
				if ((int)warehouseIds.Length == IntConstants.GetIndex(215604))
				{
					warehouseFilter = StringConcatenator3.Concat(warehouseFilter, StringTable.GetString(2245376));
				}
			}
			// Store IDs follow the warehouse pattern, except that a non-blank value is split only
			// when it contains the separator text tested below; otherwise it is used whole.
			if (SingletonHolder116.ToText(STypeID_).Trim() == "")
			{
				storeFilter = string.Concat(StringTable.GetString(2245383), EscapeSqlLiteral(STypeID_), StringTable.GetString(472134));
			}
			else if (!STypeID_.Contains(StringTable.GetString(64)))
			{
				storeFilter = string.Concat(StringTable.GetString(2245383), EscapeSqlLiteral(STypeID_), StringTable.GetString(472134));
			}
			else
			{
				char[] storeSeparators = new char[IntConstants.GetIndex(215608)];
				storeSeparators[IntConstants.GetIndex(215612)] = (char)IntConstants.GetIndex(215616);
				string[] storeIds = STypeID_.Split(storeSeparators);
				for (int index = IntConstants.GetIndex(215620); index < (int)storeIds.Length; index += IntConstants.GetIndex(215628))
				{
					if (index == 0)
					{
						storeFilter = string.Concat(storeFilter, StringTable.GetString(2245434), EscapeSqlLiteral(storeIds[index]), StringTable.GetString(472134));
					}
					else if (index == (int)storeIds.Length - IntConstants.GetIndex(215624))
					{
						storeFilter = string.Concat(storeFilter, StringTable.GetString(2245485), EscapeSqlLiteral(storeIds[index]), StringTable.GetString(1228787));
					}
					else
					{
						storeFilter = string.Concat(storeFilter, StringTable.GetString(2245485), EscapeSqlLiteral(storeIds[index]), StringTable.GetString(472134));
					}
				}
				if ((int)storeIds.Length == IntConstants.GetIndex(215632))
				{
					storeFilter = StringConcatenator3.Concat(storeFilter, StringTable.GetString(2245376));
				}
			}
			// The first query joins rightsFilter with the product, warehouse and store filters,
			// and its selected result table becomes dts.
			query.Append(StringTable.GetString(2245530));
			query.Append(StringConcatenator3.Concat(StringTable.GetString(2245647), rightsFilter));
			query.Append(StringTable.GetString(2245893));
			query.Append(string.Concat(StringTable.GetString(1238380), productFilter, warehouseFilter, storeFilter));
			dts = DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(query)).Tables[IntConstants.GetIndex(215636)];

			// A fresh builder keeps the first query's text out of the second query.
			query = new StringBuilder();
			query.Append(StringTable.GetString(2246131));
			// PTypeID_ and j appear both before and after the filters in this query; j is an int,
			// so its text is inserted without escaping.
			object[] firstParts = new object[IntConstants.GetIndex(215640)];
			firstParts[IntConstants.GetIndex(215644)] = StringTable.GetString(2246170);
			firstParts[IntConstants.GetIndex(215648)] = EscapeSqlLiteral(PTypeID_);
			firstParts[IntConstants.GetIndex(215652)] = StringTable.GetString(1287715);
			firstParts[IntConstants.GetIndex(215656)] = j;
			firstParts[IntConstants.GetIndex(215660)] = StringTable.GetString(2246249);
			query.Append(string.Concat(firstParts));
			query.Append(StringTable.GetString(2246479));
			query.Append(StringTable.GetString(2246530));
			query.Append(StringConcatenator3.Concat(StringTable.GetString(2246645), rightsFilter));
			query.Append(string.Concat(StringTable.GetString(2246732), productFilter, warehouseFilter, storeFilter));
			object[] secondParts = new object[IntConstants.GetIndex(215664)];
			secondParts[IntConstants.GetIndex(215668)] = StringTable.GetString(2246938);
			secondParts[IntConstants.GetIndex(215672)] = EscapeSqlLiteral(PTypeID_);
			secondParts[IntConstants.GetIndex(215676)] = StringTable.GetString(1287715);
			secondParts[IntConstants.GetIndex(215680)] = j;
			secondParts[IntConstants.GetIndex(215684)] = StringTable.GetString(2247021);
			query.Append(string.Concat(secondParts));
			kdt = DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(query)).Tables[IntConstants.GetIndex(215688)];

			// The third query repeats the second's structure with extra fragments and reuses the
			// same four filters; its table is the method's return value.
			query = new StringBuilder();
			query.Append(StringTable.GetString(2247116));
			object[] thirdParts = new object[IntConstants.GetIndex(215692)];
			thirdParts[IntConstants.GetIndex(215696)] = StringTable.GetString(2247290);
			thirdParts[IntConstants.GetIndex(215700)] = EscapeSqlLiteral(PTypeID_);
			thirdParts[IntConstants.GetIndex(215704)] = StringTable.GetString(1287715);
			thirdParts[IntConstants.GetIndex(215708)] = j;
			thirdParts[IntConstants.GetIndex(215712)] = StringTable.GetString(2247365);
			query.Append(string.Concat(thirdParts));
			query.Append(StringTable.GetString(2247513));
			query.Append(StringTable.GetString(2246530));
			query.Append(StringConcatenator3.Concat(StringTable.GetString(2246645), rightsFilter));
			query.Append(StringTable.GetString(2247564));
			query.Append(string.Concat(StringTable.GetString(2247768), productFilter, warehouseFilter, storeFilter));
			object[] fourthParts = new object[IntConstants.GetIndex(215716)];
			fourthParts[IntConstants.GetIndex(215720)] = StringTable.GetString(2248006);
			fourthParts[IntConstants.GetIndex(215724)] = EscapeSqlLiteral(PTypeID_);
			fourthParts[IntConstants.GetIndex(215728)] = StringTable.GetString(1287715);
			fourthParts[IntConstants.GetIndex(215732)] = j;
			fourthParts[IntConstants.GetIndex(215736)] = StringTable.GetString(2248083);
			query.Append(string.Concat(fourthParts));
			query.Append(StringTable.GetString(2248102));
			return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(query)).Tables[IntConstants.GetIndex(215740)];
		}
	}
}
