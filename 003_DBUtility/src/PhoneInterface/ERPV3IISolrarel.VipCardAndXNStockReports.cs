/*
 * Builds and runs report queries against the database named by DbName: card queries filtered by a
 * card code and an optional date range, a stock query keyed by KTypeID_ and PTypeID_, a stock
 * report run as a stored procedure, and a bill check run as a stored procedure. The first three
 * methods splice caller values, passed through EscapeSql, into SQL text taken from StringTable and
 * run it with QueryDataTable. The last two pass named values to a procedure instead. The methods
 * share no state; each builds its own DataTable for DbHelperSQL to fill and return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
	{
		/// <summary>
		/// Returns card rows matching an optional card code and optional start/end dates, built as
		/// one SQL string from StringTable fragments.
		/// </summary>
		public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
		{
	
			DataTable table = new DataTable();
			string Sql_SelectStock = "";
			string text = "";
			// An empty or null card code adds no code filter, so the query then covers every card.
			if (!string.IsNullOrEmpty(VipCardCode))
			{
				text = string.Concat(text, StringTable.GetString(2009813), EscapeSql(VipCardCode), StringTable.GetString(3626));
			}
			if (!string.IsNullOrEmpty(StratDate))
			{
				// The date filter is added only when both StratDate and EndDate are non-empty; a
				// start without an end, or an end without a start, is ignored.
				if (!string.IsNullOrEmpty(EndDate))
				{
					string[] strCondition = new string[IntConstants.GetIndex(200004)];
					// The earlier filter text goes first, so the card code and the date range are
					// combined in one string that replaces text.
					strCondition[IntConstants.GetIndex(200008)] = text;
					strCondition[IntConstants.GetIndex(200012)] = StringTable.GetString(1439029);
					strCondition[IntConstants.GetIndex(200016)] = EscapeSql(SingletonHolder116.ToText(StratDate));
					strCondition[IntConstants.GetIndex(200020)] = StringTable.GetString(181597);
					strCondition[IntConstants.GetIndex(200024)] = EscapeSql(SingletonHolder116.ToText(EndDate));
					strCondition[IntConstants.GetIndex(200028)] = StringTable.GetString(3626);
					text = string.Concat(strCondition);
				}
			}
			// The same filter text is inserted at two places in the query, so both parts of the
			// statement are restricted the same way.
			Sql_SelectStock = string.Concat(StringTable.GetString(2009854), text, StringTable.GetString(2011106), text);
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_SelectStock), table);
		}

		/// <summary>
		/// Uses the same filter-building steps as GetVipCardConsumption, but with a different
		/// card-code fragment and a query that inserts the filter only once.
		/// </summary>
		public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
		{
	
			DataTable table = new DataTable();
			string Sql_Select = "";
			string text = "";
			if (!string.IsNullOrEmpty(VipCardCode))
			{
				text = string.Concat(text, StringTable.GetString(1438988), EscapeSql(VipCardCode), StringTable.GetString(3626));
			}
			if (!string.IsNullOrEmpty(StratDate))
			{
				if (!string.IsNullOrEmpty(EndDate))
				{
					string[] strCondition = new string[IntConstants.GetIndex(200032)];
					strCondition[IntConstants.GetIndex(200036)] = text;
					strCondition[IntConstants.GetIndex(200040)] = StringTable.GetString(1439029);
					strCondition[IntConstants.GetIndex(200044)] = EscapeSql(SingletonHolder116.ToText(StratDate));
					strCondition[IntConstants.GetIndex(200048)] = StringTable.GetString(181597);
					strCondition[IntConstants.GetIndex(200052)] = EscapeSql(SingletonHolder116.ToText(EndDate));
					strCondition[IntConstants.GetIndex(200056)] = StringTable.GetString(3626);
					text = string.Concat(strCondition);
				}
			}
			// The filter text is appended after the fixed query text, so an empty filter leaves
			// the base query unchanged.
			Sql_Select = StringConcatenator3.Concat(StringTable.GetString(1439134), text);
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_Select), table);
		}

		/// <summary>
		/// Builds one stock query as a sequence of StringTable fragments, with a store condition
		/// chosen from KTypeID_.
		/// </summary>
		public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
		{
	
			StringBuilder Sql_SelectStock = new StringBuilder();
			string sqlAgent_3 = "";
			// Only an exact empty string selects the fixed fragment; any other value is escaped
			// and inserted twice into the condition.
			if (KTypeID_ == "")
			{
				sqlAgent_3 = StringTable.GetString(2012284);
			}
			else
			{
				string[] strCondition = new string[IntConstants.GetIndex(200060)];
				strCondition[IntConstants.GetIndex(200064)] = StringTable.GetString(2012770);
				strCondition[IntConstants.GetIndex(200068)] = EscapeSql(KTypeID_);
				strCondition[IntConstants.GetIndex(200072)] = StringTable.GetString(1426639);
				strCondition[IntConstants.GetIndex(200076)] = EscapeSql(KTypeID_);
				strCondition[IntConstants.GetIndex(200080)] = StringTable.GetString(166666);
				sqlAgent_3 = string.Concat(strCondition);
			}
			// StringBuilder.Append returns the same builder, so every tmp variable here refers to
			// Sql_SelectStock. The order of these calls is the order of the final SQL text, and
			// moving one reorders the query.
			StringBuilder tmpStockCondition = Sql_SelectStock.Append(StringTable.GetString(2013320));
			StringBuilder tmpPCategoryCondition = Sql_SelectStock.Append(StringTable.GetString(1427062));
			StringBuilder tmpGoodType = Sql_SelectStock.Append(StringTable.GetString(1291631));
			StringBuilder tmpGoodBrand = Sql_SelectStock.Append(StringTable.GetString(1234000));
			StringBuilder tmpGoodRank = Sql_SelectStock.Append(StringTable.GetString(1427222));
			StringBuilder tmpGoodUnit = Sql_SelectStock.Append(StringTable.GetString(1427440));
			StringBuilder tmpGoodMaterial = Sql_SelectStock.Append(StringTable.GetString(1427461));
			StringBuilder tmpGoodLocation = Sql_SelectStock.Append(StringTable.GetString(1427743));
			StringBuilder tmpGoodStock = Sql_SelectStock.Append(StringTable.GetString(1427915));
			StringBuilder tmpGoodStockTail = Sql_SelectStock.Append(StringTable.GetString(2013684));
			StringBuilder row = Sql_SelectStock.Append(string.Concat(StringTable.GetString(45231), sqlAgent_3, StringTable.GetString(1428076)));
			StringBuilder tmpGoodRow = Sql_SelectStock;
			// PTypeID_ and KTypeID_ are spliced in whether or not they are empty. Unlike the store
			// condition above, this part has no empty-string branch.
			string[] strCondition2 = new string[IntConstants.GetIndex(200084)];
			strCondition2[IntConstants.GetIndex(200088)] = StringTable.GetString(1428139);
			strCondition2[IntConstants.GetIndex(200092)] = EscapeSql(PTypeID_);
			strCondition2[IntConstants.GetIndex(200096)] = StringTable.GetString(1428186);
			strCondition2[IntConstants.GetIndex(200100)] = EscapeSql(KTypeID_);
			strCondition2[IntConstants.GetIndex(200104)] = StringTable.GetString(102952);
			StringBuilder tmpGoodSubType = tmpGoodRow.Append(string.Concat(strCondition2));
			StringBuilder tmpDcmp = Sql_SelectStock.Append(StringTable.GetString(1428235));
			StringBuilder tmpGoodSize = Sql_SelectStock.Append(StringTable.GetString(1428314));
			StringBuilder tmpStockList = Sql_SelectStock.Append(StringTable.GetString(2013713));
			DataTable table = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(Sql_SelectStock), table);
		}

		/// <summary>
		/// Picks a where-clause fragment from SortID and reads two boundary values from the
		/// database. It then passes twelve named values to a stored procedure whose result fills
		/// the returned table.
		/// </summary>
		public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
		{
	
			string Sql_Where = "";
			// SortID is converted and trimmed, then compared with four lookup strings in order;
			// the first match wins, and any other value, including empty, gets the default
			// fragment.
			if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(12982))
			{
				Sql_Where = StringTable.GetString(1256633);
			}
			else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14008))
			{
				Sql_Where = StringTable.GetString(1256718);
			}
			else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
			{
				Sql_Where = StringTable.GetString(1256803);
			}
			else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
			{
				Sql_Where = StringTable.GetString(1256894);
			}
			else
			{
				Sql_Where = StringTable.GetString(1428530);
			}
			string strSqlParamLeft = "";
			string strSqlParam = StringTable.GetString(1428567);
			// Table indexing happens outside the try block. Only the row count check and the
			// first-cell read are covered by the empty catch.
			DataTable dtParaView = DbHelperSQL.getDataBase(DbName).Query(strSqlParam).Tables[IntConstants.GetIndex(200108)];
			try
			{
				if (dtParaView.Rows.Count > IntConstants.GetIndex(200112))
				{
					// Takes the first cell of the first row as the left boundary. When there are
					// no rows, or reading the cell throws, strSqlParamLeft stays empty.
					strSqlParamLeft = dtParaView.Rows[IntConstants.GetIndex(200116)][IntConstants.GetIndex(200120)].ToString();
				}
			}
			catch
			{
			}
			string strSqlParamRight = "";
			strSqlParam = StringTable.GetString(1428795);
			// Same steps as the left boundary, but with a second query; its result becomes
			// strSqlParamRight.
			dtParaView = DbHelperSQL.getDataBase(DbName).Query(strSqlParam).Tables[IntConstants.GetIndex(200124)];
			try
			{
				if (dtParaView.Rows.Count > IntConstants.GetIndex(200128))
				{
					strSqlParamRight = dtParaView.Rows[IntConstants.GetIndex(200132)][IntConstants.GetIndex(200136)].ToString();
				}
			}
			catch
			{
			}
			Dictionary<string, object> mappingList;
			DataTable dtReportTemplates;
			DateTime cdate_back;
			// An empty boundary falls back to a value that ScopedHolder101.AddDate derives from
			// the current time. Each side gets its own fresh DateTime.Now.
			if (SingletonHolder116.ToText(strSqlParamLeft) == "")
			{
				cdate_back = DateTime.Now;
				strSqlParamLeft = ScopedHolder101.AddDate(ref cdate_back, StringTable.GetString(94773));
			}
			if (SingletonHolder116.ToText(strSqlParamRight) == "")
			{
				cdate_back = DateTime.Now;
				strSqlParamRight = ScopedHolder101.AddDate(ref cdate_back, StringTable.GetString(94773));
			}
			// Twelve entries are added in this order. They include both boundaries, Sql_Where and
			// the caller's UserId, PTypeID_ and KTypeID_; the rest are fixed lookups or empty
			// strings.
			mappingList = new Dictionary<string, object>();
			Holder0542.Add(mappingList, StringTable.GetString(1429019), UserId);
			Holder0542.Add(mappingList, StringTable.GetString(1235337), PTypeID_);
			Holder0542.Add(mappingList, StringTable.GetString(1429040), KTypeID_);
			Holder0542.Add(mappingList, StringTable.GetString(1226007), "");
			Holder0542.Add(mappingList, StringTable.GetString(1226308), StringTable.GetString(38804));
			Holder0542.Add(mappingList, StringTable.GetString(1429059), "");
			Holder0542.Add(mappingList, StringTable.GetString(1226338), StringTable.GetString(14197));
			Holder0542.Add(mappingList, StringTable.GetString(1429086), StringTable.GetString(1429103));
			Holder0542.Add(mappingList, StringTable.GetString(1429178), strSqlParamLeft);
			Holder0542.Add(mappingList, StringTable.GetString(1429197), strSqlParamRight);
			Holder0542.Add(mappingList, StringTable.GetString(1429212), StringTable.GetString(39499));
			Holder0542.Add(mappingList, StringTable.GetString(1429239), Sql_Where);
			dtReportTemplates = new DataTable();
			return DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1429250), dtReportTemplates, mappingList);
		}

		/// <summary>
		/// Runs a stored procedure with the operator, bill number and bill index type as input
		/// parameters and returns its result table. STypeID_ is not passed to the procedure.
		/// </summary>
		public override DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
		{
	
			// The array length and the three slot indexes come from IntConstants, so they must
			// stay in step with the procedure's expected parameters.
			IDataParameter[] parms = new IDataParameter[IntConstants.GetIndex(200140)];
			parms[IntConstants.GetIndex(200144)] = ParameterFactory.MakeInParam(StringTable.GetString(1243406), OperatorId);
			parms[IntConstants.GetIndex(200148)] = ParameterFactory.MakeInParam(StringTable.GetString(1243429), BillNumberId);
			parms[IntConstants.GetIndex(200152)] = ParameterFactory.MakeInParam(StringTable.GetString(1243456), BillIndexType);
			DataTable dtReportTemplates = new DataTable();
			// Calls the static RunProcite with the connection string of the database looked up by
			// DbName, rather than an instance method on that database.
			return DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1425418), parms, dtReportTemplates);
		}
	}
}
