/*
 * Builds and runs list queries for the phone interface against the database named by DBName,
 * returning one table from each result set. The employee and S-type lists follow the same path.
 * Three lookup queries set a setting flag, a user flag and a right flag. A condition built from
 * parid is then appended to one of two final queries. Only when the setting flag holds the marker
 * value, the right flag does not, and the user flag does not either, is the final query narrowed
 * by loginid. The department list skips the flags and filters by parid alone.
 */
namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
{
	/// <summary>
	/// Runs four queries in sequence: three lookups that set the flags, then the final list query
	/// whose text depends on those flags.
	/// </summary>
	public override global::System.Data.DataTable GetEmployeeList(string DBName, string loginid, string parid)
	{
		// Each flag starts from its own initial string and keeps it if its lookup returns no rows.
		// Later checks test only for equality with the marker value, so an unchanged flag counts
		// as not set.
		string settingFlag = global::Support.StringTable.GetString(-347622);
		string rightFlag = global::Support.StringTable.GetString(-357396);
		string userFlag = global::Support.StringTable.GetString(-357393);
		string sql = global::Support.StringTable.GetString(1486049);
		global::System.Data.DataTable table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(202992)];
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				// The setting flag is decided by a single column of one row in the first lookup.
				// Any value other than the expected string sets it to the non-marker value.
				if (table.Rows[global::Support.IntConstants.GetIndex(202996)][global::Support.StringTable.GetString(354677)].ToString() == global::Support.StringTable.GetString(354698))
				{
					settingFlag = global::Support.StringTable.GetString(12982);
				}
				else
				{
					settingFlag = global::Support.StringTable.GetString(39499);
				}
			}
		}
		sql = string.Concat(global::Support.StringTable.GetString(1489115), loginid, global::Support.StringTable.GetString(1486255));
		table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(203000)];
		// Unlike the other two flags, the user flag is also cleared when the result table is null.
		// Only whether loginid matched any row matters, not what the row holds.
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				userFlag = global::Support.StringTable.GetString(12982);
			}
			else
			{
				userFlag = global::Support.StringTable.GetString(39499);
			}
		}
		else
		{
			userFlag = global::Support.StringTable.GetString(39499);
		}
		sql = string.Concat(global::Support.StringTable.GetString(1486332), loginid, global::Support.StringTable.GetString(16124));
		table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(203004)];
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				// The right flag copies whether one column of the user's row already equals the
				// marker value.
				if (table.Rows[global::Support.IntConstants.GetIndex(203008)][global::Support.StringTable.GetString(1486419)].ToString() == global::Support.StringTable.GetString(12982))
				{
					rightFlag = global::Support.StringTable.GetString(12982);
				}
				else
				{
					rightFlag = global::Support.StringTable.GetString(39499);
				}
			}
		}
		string condition = global::Support.StringTable.GetString(272482);
		string query = global::Support.StringTable.GetString(-359385);
		// Six pieces joined in order, with parid inserted twice, so the array size and the slot
		// indexes must stay in step.
		string[] parts = new string[global::Support.IntConstants.GetIndex(203012)];
		parts[global::Support.IntConstants.GetIndex(203016)] = condition;
		parts[global::Support.IntConstants.GetIndex(203020)] = global::Support.StringTable.GetString(1489206);
		parts[global::Support.IntConstants.GetIndex(203024)] = parid;
		parts[global::Support.IntConstants.GetIndex(203028)] = global::Support.StringTable.GetString(1487623);
		parts[global::Support.IntConstants.GetIndex(203032)] = parid;
		parts[global::Support.IntConstants.GetIndex(203036)] = global::Support.StringTable.GetString(1489267);
		condition = string.Concat(parts);
		// This parid value removes the parent filter, so the whole list is returned under the base
		// condition.
		if (parid == global::Support.StringTable.GetString(1486543))
		{
			condition = global::Support.StringTable.GetString(272482);
		}
		// Three of the four paths use the unfiltered query. For example, setting flag on, right
		// flag off and user flag off is the only combination that reaches the loginid filter.
		if (settingFlag == global::Support.StringTable.GetString(12982))
		{
			if (rightFlag != global::Support.StringTable.GetString(12982))
			{
				if (userFlag == global::Support.StringTable.GetString(12982))
				{
					query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1489306), condition);
				}
				else
				{
					// Five pieces: the filtered query text, the parent condition, then loginid
					// between two fragments.
					string[] filterParts = new string[global::Support.IntConstants.GetIndex(203040)];
					filterParts[global::Support.IntConstants.GetIndex(203044)] = global::Support.StringTable.GetString(1489478);
					filterParts[global::Support.IntConstants.GetIndex(203048)] = condition;
					filterParts[global::Support.IntConstants.GetIndex(203052)] = global::Support.StringTable.GetString(1487320);
					filterParts[global::Support.IntConstants.GetIndex(203056)] = loginid;
					filterParts[global::Support.IntConstants.GetIndex(203060)] = global::Support.StringTable.GetString(1487353);
					query = string.Concat(filterParts);
				}
			}
			else
			{
				query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1489306), condition);
			}
		}
		else
		{
			query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1489306), condition);
		}
		// A fifth query, after the three lookups, returns the chosen list.
		return DbHelperSQL.getDataBase(DBName).Query(query).Tables[global::Support.IntConstants.GetIndex(203064)];
	}
	/// <summary>
	/// Needs no flag lookups and does not use loginid. The result depends only on Parid, which is
	/// inserted twice into a five-piece query.
	/// </summary>
	public override global::System.Data.DataTable GetDepartmentList(string DBName, string loginid, string Parid)
	{
		string[] parts = new string[global::Support.IntConstants.GetIndex(203068)];
		parts[global::Support.IntConstants.GetIndex(203072)] = global::Support.StringTable.GetString(1489742);
		parts[global::Support.IntConstants.GetIndex(203076)] = Parid;
		parts[global::Support.IntConstants.GetIndex(203080)] = global::Support.StringTable.GetString(1487623);
		parts[global::Support.IntConstants.GetIndex(203084)] = Parid;
		parts[global::Support.IntConstants.GetIndex(203088)] = global::Support.StringTable.GetString(1489912);
		string query = string.Concat(parts);
		return DbHelperSQL.getDataBase(DBName).Query(query).Tables[global::Support.IntConstants.GetIndex(203092)];
	}
	/// <summary>
	/// Same flag logic and same decision table as GetEmployeeList. The right-flag lookup uses the
	/// same query text, but the user lookup, the parent condition and both final queries use their
	/// own strings.
	/// </summary>
	public override global::System.Data.DataTable GetSTypeList(string DBName, string loginid, string parid)
	{
		string settingFlag = global::Support.StringTable.GetString(-347622);
		string rightFlag = global::Support.StringTable.GetString(-357396);
		string userFlag = global::Support.StringTable.GetString(-357393);
		string sql = global::Support.StringTable.GetString(1486049);
		global::System.Data.DataTable table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(203096)];
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				if (table.Rows[global::Support.IntConstants.GetIndex(203100)][global::Support.StringTable.GetString(354677)].ToString() == global::Support.StringTable.GetString(354698))
				{
					settingFlag = global::Support.StringTable.GetString(12982);
				}
				else
				{
					settingFlag = global::Support.StringTable.GetString(39499);
				}
			}
		}
		// The user flag for this list comes from a different lookup than the employee one, so the
		// two lists can filter differently for the same login.
		sql = string.Concat(global::Support.StringTable.GetString(1489981), loginid, global::Support.StringTable.GetString(1487519));
		table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(203104)];
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				userFlag = global::Support.StringTable.GetString(12982);
			}
			else
			{
				userFlag = global::Support.StringTable.GetString(39499);
			}
		}
		else
		{
			userFlag = global::Support.StringTable.GetString(39499);
		}
		sql = string.Concat(global::Support.StringTable.GetString(1486332), loginid, global::Support.StringTable.GetString(16124));
		table = DbHelperSQL.getDataBase(DBName).Query(sql).Tables[global::Support.IntConstants.GetIndex(203108)];
		if (table != null)
		{
			if (table.Rows.Count != 0)
			{
				if (table.Rows[global::Support.IntConstants.GetIndex(203112)][global::Support.StringTable.GetString(1486419)].ToString() == global::Support.StringTable.GetString(12982))
				{
					rightFlag = global::Support.StringTable.GetString(12982);
				}
				else
				{
					rightFlag = global::Support.StringTable.GetString(39499);
				}
			}
		}
		string condition = global::Support.StringTable.GetString(272482);
		string query = global::Support.StringTable.GetString(-359385);
		string[] parts = new string[global::Support.IntConstants.GetIndex(203116)];
		parts[global::Support.IntConstants.GetIndex(203120)] = condition;
		// The parid pieces differ from the employee condition, but the special parid value below
		// still resets the condition the same way.
		parts[global::Support.IntConstants.GetIndex(203124)] = global::Support.StringTable.GetString(1486434);
		parts[global::Support.IntConstants.GetIndex(203128)] = parid;
		parts[global::Support.IntConstants.GetIndex(203132)] = global::Support.StringTable.GetString(1486467);
		parts[global::Support.IntConstants.GetIndex(203136)] = parid;
		parts[global::Support.IntConstants.GetIndex(203140)] = global::Support.StringTable.GetString(1490072);
		condition = string.Concat(parts);
		if (parid == global::Support.StringTable.GetString(1486543))
		{
			condition = global::Support.StringTable.GetString(272482);
		}
		if (settingFlag == global::Support.StringTable.GetString(12982))
		{
			if (rightFlag != global::Support.StringTable.GetString(12982))
			{
				if (userFlag == global::Support.StringTable.GetString(12982))
				{
					query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1490151), condition);
				}
				else
				{
					// Uses the same loginid-wrapping fragments as the employee filter, around this
					// list's own query text.
					string[] filterParts = new string[global::Support.IntConstants.GetIndex(203144)];
					filterParts[global::Support.IntConstants.GetIndex(203148)] = global::Support.StringTable.GetString(1490313);
					filterParts[global::Support.IntConstants.GetIndex(203152)] = condition;
					filterParts[global::Support.IntConstants.GetIndex(203156)] = global::Support.StringTable.GetString(1487320);
					filterParts[global::Support.IntConstants.GetIndex(203160)] = loginid;
					filterParts[global::Support.IntConstants.GetIndex(203164)] = global::Support.StringTable.GetString(1487353);
					query = string.Concat(filterParts);
				}
			}
			else
			{
				query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1490151), condition);
			}
		}
		else
		{
			query = global::Support.StringConcatenator3.Concat(global::Support.StringTable.GetString(1490151), condition);
		}
		// Returns the table for whichever of the two query forms was selected.
		return DbHelperSQL.getDataBase(DBName).Query(query).Tables[global::Support.IntConstants.GetIndex(203168)];
	}
}
}
