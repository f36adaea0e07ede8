/*
 * Handles a review request for a bill. A request whose AudStat does not match one fixed status
 * string only sets the result flag. A matching request goes through a chain of SQL lookups against
 * the database named by DbName. Depending on what those lookups return, the method hands off to
 * CMUnAuditing, calls a stored procedure with the review values, or returns without doing either.
 * Four static helpers run each query and read its row count or cells, resolving table, row and
 * column positions through IntConstants and column names through StringTable.
 */
using Support;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
	internal partial class ReportPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// The result starts from one IntConstants flag and is overwritten by whichever branch
		/// below runs. Values spliced into SQL text go through EscapeSqlLiteral first, while the
		/// stored procedure gets the raw values as parameters.
		/// </summary>
		public override bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
		{
			bool result = IntConstants.GetIndex(159420) != 0;
			string billType = "";
			// billType copies BillIndexType before the alias folding below. The SQL text therefore
			// uses the caller's original type code, while CMUnAuditing and the stored procedure
			// receive the folded one.
			billType = BillIndexType;
			string ruleName = "";
			bool reviewResult;
			// Only a request whose AudStat equals this table string reaches the database checks.
			// Any other status takes the flag from key 159424 and returns without querying.
			if (AudStat != StringTable.GetString(12982))
			{
				result = IntConstants.GetIndex(159424) != 0;
				reviewResult = result;
			}
			else
			{
				// Folds two alias pairs onto one code each. For example, an input equal to
				// StringTable.GetString(2215) becomes GetString(615) here, and further down it
				// picks ruleName GetString(1630652).
				if ((BillIndexType == StringTable.GetString(2215)) || (BillIndexType == StringTable.GetString(615)))
				{
					BillIndexType = StringTable.GetString(615);
				}
				if ((BillIndexType == StringTable.GetString(2222)) || (BillIndexType == StringTable.GetString(639)))
				{
					BillIndexType = StringTable.GetString(639);
				}
				// These are independent ifs rather than else-ifs, and they run on the folded type.
				// A type that matches none of them leaves ruleName at its initial value, and that
				// value is what CMUnAuditing then receives.
				if (BillIndexType == StringTable.GetString(665))
				{
					ruleName = StringTable.GetString(1630495);
				}
				if (BillIndexType == StringTable.GetString(677))
				{
					ruleName = StringTable.GetString(1630520);
				}
				if (BillIndexType == StringTable.GetString(601))
				{
					ruleName = StringTable.GetString(1630553);
				}
				if (BillIndexType == StringTable.GetString(695))
				{
					ruleName = StringTable.GetString(1630580);
				}
				if (BillIndexType == StringTable.GetString(639))
				{
					ruleName = StringTable.GetString(1630615);
				}
				if (BillIndexType == StringTable.GetString(615))
				{
					ruleName = StringTable.GetString(1630652);
				}
				if (BillIndexType == StringTable.GetString(889))
				{
					ruleName = StringTable.GetString(1630687);
				}
				if (BillIndexType == StringTable.GetString(921))
				{
					ruleName = StringTable.GetString(1630724);
				}
				if (BillIndexType == StringTable.GetString(941))
				{
					ruleName = StringTable.GetString(1630757);
				}
				if (BillIndexType == StringTable.GetString(985))
				{
					ruleName = StringTable.GetString(1630804);
				}
				string safeOperatorId = EscapeSqlLiteral(OperatorId);
				string safeBillType = EscapeSqlLiteral(billType);
				string safeBillId = EscapeSqlLiteral(nBillID);
				// The escaped operator, bill type and bill id alternate with fixed SQL fragments.
				// Each part's position comes from IntConstants, so the query's text order follows
				// those indices, not the order of these assignments.
				string[] ruleParts = new string[IntConstants.GetIndex(159428)];
				ruleParts[IntConstants.GetIndex(159432)] = StringTable.GetString(1630847);
				ruleParts[IntConstants.GetIndex(159436)] = safeOperatorId;
				ruleParts[IntConstants.GetIndex(159440)] = StringTable.GetString(1630987);
				ruleParts[IntConstants.GetIndex(159444)] = safeBillType;
				ruleParts[IntConstants.GetIndex(159448)] = StringTable.GetString(1631022);
				ruleParts[IntConstants.GetIndex(159452)] = safeBillId;
				ruleParts[IntConstants.GetIndex(159456)] = StringTable.GetString(75);
				string ruleSql = string.Concat(ruleParts);
				// If this first query returns more rows than the threshold, the flow lookup is
				// skipped entirely and CMUnAuditing takes over.
				if (ReviewRowCount(RunReviewQuery(DbName, ruleSql, 159460)) > IntConstants.GetIndex(159464))
				{
					result = this.CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, ruleName, AudStat);
				}
				else
				{
					// The flow query uses only the bill type. Its row count selects between the
					// multi-row branch below and the separate equality check further down.
					string flowSql = string.Concat(StringTable.GetString(1631053), safeBillType, StringTable.GetString(3626));
					DataTable flowTable = RunReviewQuery(DbName, flowSql, 159468);
					if (ReviewRowCount(flowTable) > IntConstants.GetIndex(159472))
					{
						// This second threshold sits inside the outer count test. Only this path
						// loads the per-step rows for the operator, bill type and bill id.
						if (ReviewRowCount(flowTable) > IntConstants.GetIndex(159476))
						{
							string[] stepParts = new string[IntConstants.GetIndex(159480)];
							stepParts[IntConstants.GetIndex(159484)] = StringTable.GetString(1631152);
							stepParts[IntConstants.GetIndex(159488)] = safeOperatorId;
							stepParts[IntConstants.GetIndex(159492)] = StringTable.GetString(1631326);
							stepParts[IntConstants.GetIndex(159496)] = safeBillType;
							stepParts[IntConstants.GetIndex(159500)] = StringTable.GetString(1631361);
							stepParts[IntConstants.GetIndex(159504)] = safeBillId;
							stepParts[IntConstants.GetIndex(159508)] = StringTable.GetString(151464);
							string stepSql = string.Concat(stepParts);
							DataTable stepTable = RunReviewQuery(DbName, stepSql, 159512);
							if (ReviewRowCount(stepTable) > IntConstants.GetIndex(159516))
							{
								// Each step row is checked with a query built from two of its
								// fields; if that query returns rows, a count query decides
								// whether the row is dropped. The loop bound is re-read on every
								// pass, so it shrinks as rows are removed.
								for (int row = IntConstants.GetIndex(159520); row < ReviewRowCount(stepTable); row += IntConstants.GetIndex(159604))
								{
									string[] checkParts = new string[IntConstants.GetIndex(159524)];
									checkParts[IntConstants.GetIndex(159528)] = StringTable.GetString(1631396);
									checkParts[IntConstants.GetIndex(159532)] = ReviewField(stepTable, row, 1631497);
									checkParts[IntConstants.GetIndex(159536)] = StringTable.GetString(1631516);
									checkParts[IntConstants.GetIndex(159540)] = ReviewField(stepTable, row, 1631551);
									checkParts[IntConstants.GetIndex(159544)] = StringTable.GetString(1631566);
									string checkSql = string.Concat(checkParts);
									if (ReviewRowCount(RunReviewQuery(DbName, checkSql, 159548)) > IntConstants.GetIndex(159552))
									{
										string[] countParts = new string[IntConstants.GetIndex(159556)];
										countParts[IntConstants.GetIndex(159560)] = StringTable.GetString(1631609);
										countParts[IntConstants.GetIndex(159564)] = ReviewField(stepTable, row, 1631497);
										countParts[IntConstants.GetIndex(159568)] = StringTable.GetString(1631745);
										countParts[IntConstants.GetIndex(159572)] = ReviewField(stepTable, row, 1568006);
										countParts[IntConstants.GetIndex(159576)] = StringTable.GetString(1631780);
										countParts[IntConstants.GetIndex(159580)] = ReviewField(stepTable, row, 1631551);
										countParts[IntConstants.GetIndex(159584)] = StringTable.GetString(1631811);
										string countSql = string.Concat(countParts);
										// int.Parse throws FormatException when the count cell is
										// not numeric text, and nothing in GetReview catches it.
										if (int.Parse(ReviewCell(RunReviewQuery(DbName, countSql, 159588), 159592, 159596)) >= IntConstants.GetIndex(159600))
										{
											// After RemoveAt, the following row slides into the
											// current index. Subtracting the same step the loop
											// adds makes the next pass revisit this index, so no
											// row is skipped: removing row 2 of 5 leaves 4 rows,
											// and the new row 2 is checked next.
											stepTable.Rows.RemoveAt(row);
											row -= IntConstants.GetIndex(159604);
										}
									}
								}
							}
							// If the step query returned nothing, or every row was removed, the
							// method returns here with the current result and skips both the
							// stored procedure and CMUnAuditing.
							if (ReviewRowCount(stepTable) == 0)
							{
								return result;
							}
							string[] doneParts = new string[IntConstants.GetIndex(159608)];
							doneParts[IntConstants.GetIndex(159612)] = StringTable.GetString(1631846);
							doneParts[IntConstants.GetIndex(159616)] = safeBillType;
							doneParts[IntConstants.GetIndex(159620)] = StringTable.GetString(1631990);
							doneParts[IntConstants.GetIndex(159624)] = safeBillId;
							doneParts[IntConstants.GetIndex(159628)] = StringTable.GetString(1632025);
							// This cell of the filtered stepTable sits at row and column positions
							// given by IntConstants. Which rows were removed above therefore
							// changes the value used in this query.
							doneParts[IntConstants.GetIndex(159632)] = ReviewCell(stepTable, 159636, 159640);
							doneParts[IntConstants.GetIndex(159644)] = StringTable.GetString(75);
							string doneSql = string.Concat(doneParts);
							// If the query returns rows, the stored procedure is called directly,
							// and result records whether it reported a nonzero count.
							if (ReviewRowCount(RunReviewQuery(DbName, doneSql, 159648)) > IntConstants.GetIndex(159652))
							{
								// DateTime.Now is local machine time; DateFormatter turns it into
								// the text passed as the review time parameter.
								DateTime now = DateTime.Now;
								string reviewTime = DateFormatter.Format(ref now);
								// The same parameter set is built in three places. The first
								// parameter carries a fixed table string, and the others pass bill
								// id, folded type, operator, time, AudStat and AudExplain
								// unescaped.
								IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(159656)];
								parameters[IntConstants.GetIndex(159660)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942));
								parameters[IntConstants.GetIndex(159664)] = ParameterFactory.Create(StringTable.GetString(1630413), nBillID);
								parameters[IntConstants.GetIndex(159668)] = ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType);
								parameters[IntConstants.GetIndex(159672)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
								parameters[IntConstants.GetIndex(159676)] = ParameterFactory.Create(StringTable.GetString(1630432), reviewTime);
								parameters[IntConstants.GetIndex(159680)] = ParameterFactory.Create(StringTable.GetString(1243485), AudStat);
								parameters[IntConstants.GetIndex(159684)] = ParameterFactory.Create(StringTable.GetString(1630447), AudExplain);
								result = DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1630468), parameters) != 0;
							}
							else
							{
								// If that query finds nothing, a follow-up query on the escaped
								// bill type and the same stepTable cell decides what happens next.
								string[] nextParts = new string[IntConstants.GetIndex(159688)];
								nextParts[IntConstants.GetIndex(159692)] = StringTable.GetString(1632056);
								nextParts[IntConstants.GetIndex(159696)] = safeBillType;
								nextParts[IntConstants.GetIndex(159700)] = StringTable.GetString(1632163);
								nextParts[IntConstants.GetIndex(159704)] = ReviewCell(stepTable, 159708, 159712);
								nextParts[IntConstants.GetIndex(159716)] = StringTable.GetString(3626);
								string nextSql = string.Concat(nextParts);
								DataTable nextTable = RunReviewQuery(DbName, nextSql, 159720);
								if (ReviewRowCount(nextTable) > IntConstants.GetIndex(159724))
								{
									// If the chosen cell equals this table string, CMUnAuditing
									// handles the review; otherwise the operator query below
									// decides. An empty nextTable leaves result as it was.
									if (ReviewCell(nextTable, 159728, 159732) == StringTable.GetString(39499))
									{
										result = this.CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, ruleName, AudStat);
									}
									else
									{
										// Builds the operator query from the escaped operator,
										// bill type and bill id, plus the stepTable cell.
										string[] operatorParts = new string[IntConstants.GetIndex(159736)];
										operatorParts[IntConstants.GetIndex(159740)] = StringTable.GetString(1632192);
										operatorParts[IntConstants.GetIndex(159744)] = safeOperatorId;
										operatorParts[IntConstants.GetIndex(159748)] = StringTable.GetString(1632386);
										operatorParts[IntConstants.GetIndex(159752)] = safeBillType;
										operatorParts[IntConstants.GetIndex(159756)] = StringTable.GetString(1632461);
										operatorParts[IntConstants.GetIndex(159760)] = safeBillId;
										operatorParts[IntConstants.GetIndex(159764)] = StringTable.GetString(1632163);
										operatorParts[IntConstants.GetIndex(159768)] = ReviewCell(stepTable, 159772, 159776);
										operatorParts[IntConstants.GetIndex(159780)] = StringTable.GetString(75);
										string operatorSql = string.Concat(operatorParts);
										DataTable operatorTable = RunReviewQuery(DbName, operatorSql, 159784);
										if (ReviewRowCount(operatorTable) > IntConstants.GetIndex(159788))
										{
											// Chooses between CMUnAuditing and the stored
											// procedure. On this path, result comes from one of
											// two IntConstants flags rather than straight from the
											// NonQuery count.
											if (ReviewCell(operatorTable, 159792, 159796) == StringTable.GetString(39499))
											{
												result = this.CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, ruleName, AudStat);
											}
											else
											{
												DateTime now = DateTime.Now;
												string reviewTime = DateFormatter.Format(ref now);
												IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(159800)];
												parameters[IntConstants.GetIndex(159804)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942));
												parameters[IntConstants.GetIndex(159808)] = ParameterFactory.Create(StringTable.GetString(1630413), nBillID);
												parameters[IntConstants.GetIndex(159812)] = ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType);
												parameters[IntConstants.GetIndex(159816)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
												parameters[IntConstants.GetIndex(159820)] = ParameterFactory.Create(StringTable.GetString(1630432), reviewTime);
												parameters[IntConstants.GetIndex(159824)] = ParameterFactory.Create(StringTable.GetString(1243485), AudStat);
												parameters[IntConstants.GetIndex(159828)] = ParameterFactory.Create(StringTable.GetString(1630447), AudExplain);
												if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1630468), parameters) != 0)
												{
													result = IntConstants.GetIndex(159832) != 0;
												}
												else
												{
													result = IntConstants.GetIndex(159836) != 0;
												}
											}
										}
									}
								}
							}
						}
						// This check is a separate if, not an else of the multi-row branch, and it
						// runs after that branch. Its query uses the bill type and a fixed suffix
						// but no stepTable cell.
						if (ReviewRowCount(flowTable) == IntConstants.GetIndex(159840))
						{
							string firstSql = string.Concat(StringTable.GetString(1632056), safeBillType, StringTable.GetString(1632498));
							DataTable firstTable = RunReviewQuery(DbName, firstSql, 159844);
							if (ReviewRowCount(firstTable) > IntConstants.GetIndex(159848))
							{
								if (ReviewCell(firstTable, 159852, 159856) == StringTable.GetString(39499))
								{
									result = this.CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, ruleName, AudStat);
								}
								else
								{
									// This matches the multi-row operator query, except that its
									// tail is a fixed table string instead of a stepTable cell.
									string[] operatorParts = new string[IntConstants.GetIndex(159860)];
									operatorParts[IntConstants.GetIndex(159864)] = StringTable.GetString(1632192);
									operatorParts[IntConstants.GetIndex(159868)] = safeOperatorId;
									operatorParts[IntConstants.GetIndex(159872)] = StringTable.GetString(1632386);
									operatorParts[IntConstants.GetIndex(159876)] = safeBillType;
									operatorParts[IntConstants.GetIndex(159880)] = StringTable.GetString(1632461);
									operatorParts[IntConstants.GetIndex(159884)] = safeBillId;
									operatorParts[IntConstants.GetIndex(159888)] = StringTable.GetString(1632533);
									string operatorSql = string.Concat(operatorParts);
									DataTable operatorTable = RunReviewQuery(DbName, operatorSql, 159892);
									if (ReviewRowCount(operatorTable) > IntConstants.GetIndex(159896))
									{
										if (ReviewCell(operatorTable, 159900, 159904) == StringTable.GetString(39499))
										{
											result = this.CMUnAuditing(DbName, nBillID, BillIndexType, OperatorId, AudExplain, ruleName, AudStat);
										}
										else
										{
											DateTime now = DateTime.Now;
											string reviewTime = DateFormatter.Format(ref now);
											IDataParameter[] parameters = new IDataParameter[IntConstants.GetIndex(159908)];
											parameters[IntConstants.GetIndex(159912)] = ParameterFactory.Create(StringTable.GetString(1630400), StringTable.GetString(7942));
											parameters[IntConstants.GetIndex(159916)] = ParameterFactory.Create(StringTable.GetString(1630413), nBillID);
											parameters[IntConstants.GetIndex(159920)] = ParameterFactory.Create(StringTable.GetString(1567595), BillIndexType);
											parameters[IntConstants.GetIndex(159924)] = ParameterFactory.Create(StringTable.GetString(1567635), OperatorId);
											parameters[IntConstants.GetIndex(159928)] = ParameterFactory.Create(StringTable.GetString(1630432), reviewTime);
											parameters[IntConstants.GetIndex(159932)] = ParameterFactory.Create(StringTable.GetString(1243485), AudStat);
											parameters[IntConstants.GetIndex(159936)] = ParameterFactory.Create(StringTable.GetString(1630447), AudExplain);
											if (DbHelperSQL.NonQuery(DbHelperSQL.getDataBase(DbName).connectionString, CommandType.StoredProcedure, StringTable.GetString(1630468), parameters) != 0)
											{
												result = IntConstants.GetIndex(159940) != 0;
											}
											else
											{
												result = IntConstants.GetIndex(159944) != 0;
											}
										}
									}
								}
							}
						}
					}
				}
				// reviewResult is set only at the end of each outer branch; the early return
				// during step filtering bypasses this assignment.
				reviewResult = result;
			}
			return reviewResult;
		}

		/// <summary>
		/// Runs sql against the database object for dbName and returns the table whose position
		/// comes from IntConstants for slotKey. Each caller passes its own key, and the Tables
		/// indexer throws if that position does not exist.
		/// </summary>
		private static DataTable RunReviewQuery(string dbName, string sql, int slotKey)
		{
			return DbHelperSQL.getDataBase(dbName).Query(sql).Tables[IntConstants.GetIndex(slotKey)];
		}

		/// <summary>
		/// A null table throws NullReferenceException rather than yielding zero.
		/// </summary>
		private static int ReviewRowCount(DataTable table)
		{
			return table.Rows.Count;
		}

		/// <summary>
		/// Looks up the column by a name from StringTable. A DBNull value turns into an empty
		/// string through ToString.
		/// </summary>
		private static string ReviewField(DataTable table, int row, int columnKey)
		{
			return table.Rows[row][StringTable.GetString(columnKey)].ToString();
		}

		/// <summary>
		/// Unlike ReviewField, both row and column are positions resolved through IntConstants, so
		/// callers pass keys, not indices. An empty table throws on the row lookup.
		/// </summary>
		private static string ReviewCell(DataTable table, int rowKey, int columnKey)
		{
			return table.Rows[IntConstants.GetIndex(rowKey)][IntConstants.GetIndex(columnKey)].ToString();
		}
	}
}
