/*
 * Builds two mobile sales reports by running SQL against the database that DbName selects. The
 * receivables method fills the caller's total table from one stored procedure, then returns the
 * list rows from a second procedure, or an empty table when the first row carries a marker value.
 * The sale detail method first looks up the user's permission flags, then uses them to choose SQL
 * filter fragments. It assembles one query from string-table pieces and escaped inputs, and
 * returns the query's result.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using System.Web;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
		/// <summary>
		/// Makes two separate procedure calls on the same database: one sets the caller's dtTotal
		/// through ref, and the other is the return value.
		/// </summary>
		public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
		{
			// The first parameter set mixes fixed values, empty strings and the inputs; it takes
			// starttime but not endtime.
			Dictionary<string, object> param = new Dictionary<string, object>();
			param.Add(StringTable.GetString(2064999), StringTable.GetString(1174334));
			param.Add(StringTable.GetString(2065016), StringTable.GetString(2065035));
			param.Add(StringTable.GetString(2065056), "");
			param.Add(StringTable.GetString(2065075), BTypeID_);
			param.Add(StringTable.GetString(2065094), "");
			param.Add(StringTable.GetString(2065113), "");
			param.Add(StringTable.GetString(2065132), starttime);
			param.Add(StringTable.GetString(2065147), "");
			param.Add(StringTable.GetString(2065156), "");
			param.Add(StringTable.GetString(2057256), STypeID_);
			param.Add(StringTable.GetString(2065169), StringTable.GetString(28256));
			param.Add(StringTable.GetString(2065190), IntConstants.GetIndex(225132));
			param.Add(StringTable.GetString(2065203), IntConstants.GetIndex(225136));
			param.Add(StringTable.GetString(2065222), IntConstants.GetIndex(225140));
			param.Add(StringTable.GetString(5405), IntConstants.GetIndex(225144));
			// dtTotal goes into RunProcedure and is then overwritten by what
			// ProcedureExecutor.Execute returns, so the caller's reference now points to that
			// returned table.
			dtTotal = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065241), dtTotal, param));
			DataTable dt = new DataTable();
			// The second parameter set is passed to a different procedure and takes both starttime
			// and endtime. It shares one key and value with the first set.
			Dictionary<string, object> mailPara = new Dictionary<string, object>();
			mailPara.Add(StringTable.GetString(1552303), StringTable.GetString(2065276));
			mailPara.Add(StringTable.GetString(2065281), StringTable.GetString(2065035));
			mailPara.Add(StringTable.GetString(2065300), "");
			mailPara.Add(StringTable.GetString(2065319), BTypeID_);
			mailPara.Add(StringTable.GetString(2065338), "");
			mailPara.Add(StringTable.GetString(1429040), "");
			mailPara.Add(StringTable.GetString(2065357), "");
			mailPara.Add(StringTable.GetString(2065374), starttime);
			mailPara.Add(StringTable.GetString(2065397), endtime);
			mailPara.Add(StringTable.GetString(2065416), StringTable.GetString(39499));
			mailPara.Add(StringTable.GetString(2065425), "");
			mailPara.Add(StringTable.GetString(2065438), "");
			mailPara.Add(StringTable.GetString(2065453), "");
			mailPara.Add(StringTable.GetString(2065466), "");
			mailPara.Add(StringTable.GetString(2065493), "");
			mailPara.Add(StringTable.GetString(2065506), "");
			mailPara.Add(StringTable.GetString(2065523), STypeID_);
			mailPara.Add(StringTable.GetString(2065169), StringTable.GetString(28256));
			mailPara.Add(StringTable.GetString(2065540), StringTable.GetString(12982));
			mailPara.Add(StringTable.GetString(2065563), StringTable.GetString(3519));
			mailPara.Add(StringTable.GetString(2065576), StringTable.GetString(3519));
			mailPara.Add(StringTable.GetString(2065601), StringTable.GetString(39499));
			mailPara.Add(StringTable.GetString(2065622), "");
			mailPara.Add(StringTable.GetString(2065643), "");
			mailPara.Add(StringTable.GetString(5405), StringTable.GetString(2065672));
			dt = DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2065687), dt, mailPara);
			// The marker check runs only when the row count is above the IntConstants threshold.
			// If the chosen cell's text equals the marker string, the result is dropped and an
			// empty table is returned in its place.
			if (dt.Rows.Count > IntConstants.GetIndex(225148))
			{
				if (dt.Rows[IntConstants.GetIndex(225152)][IntConstants.GetIndex(225156)].ToString() == StringTable.GetString(41090))
				{
					dt = new DataTable();
				}
			}
			return dt;
		}

		public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
		{
			// getUserPower can rewrite PNum, BNum and ENum, and the instance fields KNum, ANum and
			// SNum, through ref. The branches below therefore test the adjusted values, not the
			// ones the caller passed.
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref ENum);
			DataTable dt = new DataTable();
			StringBuilder sb = new StringBuilder();
			string PuserCode = string.Empty;
			string theModelCode, theUserCode, theSaleModelCode;
			// When PNum equals the flag string, fixed fragments with no user are used. Otherwise
			// the escaped UserId is placed inside both the model fragment and the sale fragment.
			if (PNum == StringTable.GetString(12982))
			{
				theModelCode = StringTable.GetString(2063573);
				theSaleModelCode = StringTable.GetString(45231);
			}
			else
			{
				theModelCode = StringTable.GetString(1284801) + EscapeSql(UserId) + StringTable.GetString(75);
				theSaleModelCode = StringTable.GetString(2063592);
			}
			// This uses the same flag test for BNum. In the first branch PuserCode stays empty, so
			// the append that uses it adds only its surrounding text.
			if (BNum == StringTable.GetString(12982))
			{
				theUserCode = StringTable.GetString(2063637);
				PuserCode = "";
			}
			else
			{
				theUserCode = StringTable.GetString(1597850) + EscapeSql(UserId) + StringTable.GetString(3626);
				PuserCode = StringTable.GetString(2063660);
			}
			// The appends join into one SQL statement in order, so changing the order changes the
			// query.
			sb.Append(StringTable.GetString(2063713));
			sb.Append(StringTable.GetString(2064047));
			sb.Append(StringTable.GetString(2058538));
			sb.Append(StringTable.GetString(2058772));
			sb.Append(StringTable.GetString(2058938));
			sb.Append(StringTable.GetString(2059542));
			sb.Append(StringTable.GetString(2059669));
			sb.Append(StringTable.GetString(2059817));
			sb.Append(StringTable.GetString(2064205) + theModelCode + theUserCode + StringTable.GetString(195092));
			sb.Append(StringTable.GetString(2061711));
			sb.Append(StringTable.GetString(2064318) + theSaleModelCode + StringTable.GetString(2064369));
			sb.Append(StringTable.GetString(2064484) + PuserCode + StringTable.GetString(195092));
			// The dates and type IDs pass through EscapeSql before they are joined into the SQL
			// text.
			sb.Append(StringTable.GetString(2060866) + EscapeSql(BeginDate) + StringTable.GetString(1510496) + EscapeSql(EndDate) + StringTable.GetString(3626));
			sb.Append(StringTable.GetString(1324306) + EscapeSql(PTypeID_) + StringTable.GetString(1324347) + EscapeSql(BTypeID_) + StringTable.GetString(1324400));
			sb.Append(StringTable.GetString(1959883) + EscapeSql(KTypeID_) + StringTable.GetString(1959928) + EscapeSql(ETypeID) + StringTable.GetString(1408475));
			sb.Append(StringTable.GetString(2064670));
			sb.Append(StringTable.GetString(2064757));
			// The finished text runs against the database named by DbName, and the filled table is
			// returned unchanged.
			dt = DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
			return dt;
		}
	}
}
