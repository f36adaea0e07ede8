/*
 * Builds SQL text out of numbered string-table entries and runs it against the database named by
 * DbName through DbHelperSQL. The two list and detail methods escape the caller's values, splice
 * them into fixed query text and return one table of the result. The fill method runs a fixed
 * series of scripts and then a series of table fills, stopping at the first step that reports
 * failure. Every helper is static, and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using Support;
namespace DBUtility.PhoneInterface
{

    class ProductionBillService : PhoneBillAuditor
	{
		public ProductionBillService()
		{
		}
		/// <summary>
		/// Joins fixed fragments, then BillId with its quotes doubled and wrapped between two
		/// fragments, then a closing fragment, so the order of the Append calls decides the SQL
		/// text.
		/// </summary>
		public override DataTable GetProductionBillDetail(string DbName,String LoginID, String BillId)
		{
			StringBuilder sql = new StringBuilder();
			AppendStrings(sql, 1786421, 1786579, 1786725, 1786782, 1786944, 1787047, 1787158, 1787183, 1787268, 1787381, 1787478, 1787529);
			sql.Append(string.Concat(StringTable.GetString(1787572), EscapeSql(BillId), StringTable.GetString(3626)));
			sql.Append(StringTable.GetString(1787607));
			return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(184048)];
		}

		public override DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment)
		{
			// Starts empty, and each filter whose text is not blank after trimming appends one
			// clause, so with every filter blank the query gets the bare fragment with nothing
			// after it.
			string condition = "";
			StringBuilder sql = new StringBuilder();
			if (SingletonHolder116.ToText(ScanBar).Trim() != "")
			{
				// Six pieces go into slots chosen by looked-up indices: the earlier condition, an
				// opening fragment, the escaped value, a middle fragment, the escaped value again
				// and a closing fragment.
				string[] parts = new string[IntConstants.GetIndex(184052)];
				parts[IntConstants.GetIndex(184056)] = condition;
				parts[IntConstants.GetIndex(184060)] = StringTable.GetString(1787648);
				parts[IntConstants.GetIndex(184064)] = EscapeSql(ScanBar);
				parts[IntConstants.GetIndex(184068)] = StringTable.GetString(1787685);
				parts[IntConstants.GetIndex(184072)] = EscapeSql(ScanBar);
				parts[IntConstants.GetIndex(184076)] = StringTable.GetString(1787859);
				condition = string.Concat(parts);
			}
			if (SingletonHolder116.ToText(BillCode).Trim() != "")
			{
				// Uses the same fragments as the ScanBar block with BillCode in their place, and
				// it appends after any ScanBar clause.
				string[] parts = new string[IntConstants.GetIndex(184080)];
				parts[IntConstants.GetIndex(184084)] = condition;
				parts[IntConstants.GetIndex(184088)] = StringTable.GetString(1787648);
				parts[IntConstants.GetIndex(184092)] = EscapeSql(BillCode);
				parts[IntConstants.GetIndex(184096)] = StringTable.GetString(1787685);
				parts[IntConstants.GetIndex(184100)] = EscapeSql(BillCode);
				parts[IntConstants.GetIndex(184104)] = StringTable.GetString(1787859);
				condition = string.Concat(parts);
			}
			if (SingletonHolder116.ToText(BeginDate).Trim() != "")
			{
				// The date, warehouse-type and product-type filters each add an opening fragment,
				// the escaped value and the shared closing fragment 4546.
				condition = string.Concat(condition, StringTable.GetString(1788023), SingletonHolder116.ToText(EscapeSql(BeginDate)), StringTable.GetString(4546));
			}
			if (SingletonHolder116.ToText(EndDate).Trim() != "")
			{
				condition = string.Concat(condition, StringTable.GetString(1788058), SingletonHolder116.ToText(EscapeSql(EndDate)), StringTable.GetString(4546));
			}
			if (SingletonHolder116.ToText(WTypeID_).Trim() != "")
			{
				condition = string.Concat(condition, StringTable.GetString(1788093), SingletonHolder116.ToText(EscapeSql(WTypeID_)), StringTable.GetString(4546));
			}
			if (SingletonHolder116.ToText(PTypeID_).Trim() != "")
			{
				condition = string.Concat(condition, StringTable.GetString(1788132), SingletonHolder116.ToText(EscapeSql(PTypeID_)), StringTable.GetString(4546));
			}
			if (SingletonHolder116.ToText(Comment).Trim() != "")
			{
				// Comment alone ends with a different closing fragment, 472134.
				condition = string.Concat(condition, StringTable.GetString(1788169), SingletonHolder116.ToText(EscapeSql(Comment)), StringTable.GetString(472134));
			}
			AppendStrings(sql, 1788220, 1788374, 1788524, 1788668, 1788814, 1788970, 1789053, 1789166, 1789217, 1789381, 1789470, 1789573, 1789676, 1789763);
			// The whole filter text sits after this fragment, so an empty condition still leaves
			// valid surrounding text only if that fragment allows it.
			sql.Append(StringConcatenator3.Concat(StringTable.GetString(1789822), condition));
			sql.Append(StringTable.GetString(1789905));
			return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(sql)).Tables[IntConstants.GetIndex(184108)];
		}

        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(String DbName,String connectstr,String typeid,String EditionName)
		{
			// This value comes from a looked-up constant compared with zero, and each early return
			// below hands it back unchanged.
			bool result = IntConstants.GetIndex(184112) != 0;
			StringBuilder script = new StringBuilder();
			AppendStrings(script, 1259847, 1259919, 1585522, 1259919, 1585607, 1259919, 1585692, 1259919, 1585777, 1259919, 1585862, 1259919, 1585947, 1259919, 1260632, 1259919, 1586038);
			// ExecuteScript returns the row count from ExecuteNonQuery, and a count below the
			// looked-up threshold ends the method.
			if (ExecuteScript(DbName, script) < IntConstants.GetIndex(184116))
			{
				return result;
			}
			// Setting Length clears the builder so it can be reused for the next script.
			script.Length = IntConstants.GetIndex(184120);
			AppendStrings(script, 1260810);
			if (ExecuteScript(DbName, script) < IntConstants.GetIndex(184124))
			{
				return result;
			}
			script = new StringBuilder();
			AppendStrings(script, 1586121, 1261288, 1261426);
			// The row count of this script is not checked, so its outcome never stops the
			// sequence.
			ExecuteScript(DbName, script);

			script = new StringBuilder();
			AppendStrings(script, 1586244);
			// The current time is read again before each timestamped script, so the two scripts
			// can get different times.
			DateTime now = DateTime.Now;
			script.Append(string.Concat(StringTable.GetString(1586380), ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
			AppendStrings(script, 1586563, 1586674, 1586769);
			if (ExecuteScript(DbName, script) < IntConstants.GetIndex(184128))
			{
				return result;
			}
			script.Length = IntConstants.GetIndex(184132);
			AppendStrings(script, 1586244);
			now = DateTime.Now;
			script.Append(string.Concat(StringTable.GetString(1586830), ScopedHolder101.FormatDate(ref now, StringTable.GetString(21734)), StringTable.GetString(1586538)));
			AppendStrings(script, 1586988, 1586674, 1587099);
			if (ExecuteScript(DbName, script) < IntConstants.GetIndex(184136))
			{
				return result;
			}

			// From here on, result holds whether the named object of type "U" exists, and the
			// method stops when it does not.
			result = DbHelperSQL.getDataBase(DbName).ExistsObjectId(StringTable.GetString(1262636), "U");
			if (!result)
			{
				return result;
			}
			// The fills run only when typeid equals this entry; any other typeid goes straight to
			// the final return.
			if (typeid == StringTable.GetString(14008))
			{
				result = FillTable(DbName, StringTable.GetString(1587160), StringTable.GetString(1264526), connectstr, EditionName);
				if (!result)
				{
					return IntConstants.GetIndex(184140) != 0;
				}
				// fill script id, table name id, result id on failure
				int[,] steps =
				{
					{ 1587160, 1265535, 184144 },
					{ 1588194, 1270053, 184148 },
					{ 1589330, 1271557, 184152 },
					{ 1589558, 1274282, 184156 },
					{ 1590168, 1279363, 184160 },
					{ 1591516, 1280682, 184164 },
					{ 1592008, 1281475, 184168 },
					{ 1592360, 1282286, 184172 },
					{ 1592722, 1593066, 184176 },
					{ 1593087, 1283966, 184180 },
					{ 1593935, 1284395, 184184 },
					{ 1790032, 1790332, 184188 }
				};
				// Each row holds a fill script id, a table name id and the id of the value
				// returned on failure, and the loop stops at the first fill that returns false.
				for (int i = 0; i < steps.GetLength(0); i++)
				{
					string fillSql = StringTable.GetString(steps[i, 0]);
					result = FillTable(DbName, fillSql, StringTable.GetString(steps[i, 1]), connectstr, EditionName);
					if (!result)
					{
						return IntConstants.GetIndex(steps[i, 2]) != 0;
					}
				}
			}
			// Reached after the fills or when typeid did not match, and it returns a looked-up
			// constant rather than result.
			return IntConstants.GetIndex(184192) != 0;
		}

		/// <summary>
		/// Appends the entries in the order of the arguments, so ids repeated in a call add their
		/// text again.
		/// </summary>
		private static void AppendStrings(StringBuilder sql, params int[] ids)
		{
			foreach (int id in ids)
			{
				sql.Append(StringTable.GetString(id));
			}
		}

		private static int ExecuteScript(string DbName, StringBuilder script)
		{
			return DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(SingletonHolder116.ToText(script));
		}

		/// <summary>
		/// Passes the fill script, table name, connection string and edition through to
		/// DbTable.ISunTable, with the database resolved from DbName.
		/// </summary>
		private static bool FillTable(string DbName, string fillSql, string tableName, string connectstr, string EditionName)
		{
			return DbTable.ISunTable(DbHelperSQL.getDataBase(DbName), fillSql, tableName, connectstr, EditionName);
		}

		private static string EscapeSql(string value)
		{
			// Doubles each single quote, so O'Neil becomes O''Neil, and passes null through
			// unchanged.
			return value == null ? null : value.Replace("'", "''");
		}
    }
}
