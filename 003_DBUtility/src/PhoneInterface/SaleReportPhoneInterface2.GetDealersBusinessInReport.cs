/*
 * Builds one SQL query as text and runs it against the database named by DbName, returning a
 * dealer business report as a DataTable. Inputs that are pasted into the SQL first pass through
 * EscapeSqlLiteral, and per-user values are loaded by Fuchsia.Load. The trimmed IsBusiness value
 * picks one of two query shapes, and the second shape is the fallback for every value the first
 * does not match. Each shape is put together in a StringBuilder from string table fragments and
 * the filter values, then sent to DbHelperSQL.QueryDataTable with no command parameters.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
   
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
		/// <summary>
		/// Only the parameters that end up inside the SQL text are escaped. IsBusiness and DJTQ are
		/// only compared, and DbName only selects the database. SortID, STypeID_, DTypeID_ and ZT
		/// are not read by the code below.
		/// </summary>
		public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
		{
			// Each escape is stored back into the parameter, so every later concatenation uses the
			// escaped text.
			BTypeID_ = EscapeSqlLiteral(BTypeID_);
			ETypeID_ = EscapeSqlLiteral(ETypeID_);
			ETypeID2_ = EscapeSqlLiteral(ETypeID2_);
			KTypeID_ = EscapeSqlLiteral(KTypeID_);
			BillCode = EscapeSqlLiteral(BillCode);
			BillType = EscapeSqlLiteral(BillType);
			Comment = EscapeSqlLiteral(Comment);
			BeginDate = EscapeSqlLiteral(BeginDate);
			EndDate = EscapeSqlLiteral(EndDate);
			StringBuilder rs = new StringBuilder();
			string sFieldExt = "";
			string sWhereExt = "";
			// Load receives UserID before it is escaped at the next step. It fills the PNum, BNum,
			// KNum, ANum, SNum and ENum members by reference.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// Whatever Load put in BNum, KNum and ENum is replaced with one shared table entry.
			// The later checks of BNum against entry 12982 compare against this value, not the
			// loaded one.
			BNum = (KNum = (ENum = StringTable.GetString(12982)));
			// These escapes come after Load on purpose. Load got the raw values, and the query
			// text gets the escaped ones.
			UserID = EscapeSqlLiteral(UserID);
			JHBeginDate = EscapeSqlLiteral(JHBeginDate);
			JHEndDate = EscapeSqlLiteral(JHEndDate);
			PTypeID_ = EscapeSqlLiteral(PTypeID_);
			string BWhere = "";
			string EWhere = "";
			string PBStr = string.Empty;
			// These fragments start empty. Each branch fills only the ones it uses, and the empty
			// ones add nothing to the concatenations. sFieldExt and sWhereExt are never
			// reassigned.
			string sDataFlagWhereD = "";
			string sTablePart = "";
			string sFieldPart = "";
			string sFieldExtra = "";
			string sTableExtra = "";
			// The bill type clause is built from BillType before the remapping below. The business
			// branch uses this version, while the other branch rebuilds it from the remapped
			// value.
			if (BillType != "")
			{
				sDataFlagWhereD = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
			}
			// Three specific BillType values are each swapped for another table entry. Any other
			// value is left as it is.
			if (BillType == StringTable.GetString(2338))
			{
				BillType = StringTable.GetString(2215);
			}
			if (BillType == StringTable.GetString(2341))
			{
				BillType = StringTable.GetString(2222);
			}
			if (BillType == StringTable.GetString(805))
			{
				BillType = StringTable.GetString(2255);
			}
			DataTable dt;
			// The first query shape is used only when the trimmed IsBusiness equals entry 1198847.
			// Every other value, including an empty one, goes to the else branch.
			if (IsBusiness.Trim() == StringTable.GetString(1198847))
			{
				// The second date range is added only when both JHBeginDate and JHEndDate are
				// non-empty. If either is empty, BWhere stays empty and no range is applied.
				if ((JHBeginDate != "") && (JHEndDate != ""))
				{
					string[] strDateRange = new string[IntConstants.GetIndex(260188)];
					strDateRange[IntConstants.GetIndex(260192)] = StringTable.GetString(1396310);
					strDateRange[IntConstants.GetIndex(260196)] = JHBeginDate;
					strDateRange[IntConstants.GetIndex(260200)] = StringTable.GetString(1396349);
					strDateRange[IntConstants.GetIndex(260204)] = JHEndDate;
					strDateRange[IntConstants.GetIndex(260208)] = StringTable.GetString(75);
					BWhere = string.Concat(strDateRange);
				}
				// PBStr is set only when DJTQ matches entry 39499. It wraps ETypeID2_ between two
				// fixed fragments, and this branch uses different fragments from the else branch.
				if (DJTQ == StringTable.GetString(39499))
				{
					PBStr = string.Concat(StringTable.GetString(2779174), ETypeID2_, StringTable.GetString(22323));
				}
				string sBNumWhere = "";
				string sPNumWhere = "";
				string BarCodeValidity = "";

				// The product-filtered subquery is built only when the text form of PTypeID_ is
				// non-empty. Otherwise BarCodeValidity stays empty and is appended later as
				// nothing.
				if (SingletonHolder116.ToText(PTypeID_) != "")
				{
					string sDataFlagWhere = "";
					// For the UserID matching entry 28256, both number filters get fixed
					// fragments. For other users, the BNum and PNum checks choose the fragments
					// instead.
					if (UserID == StringTable.GetString(28256))
					{
						sBNumWhere = StringTable.GetString(195092);
						sPNumWhere = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == StringTable.GetString(12982))
						{
							sBNumWhere = StringTable.GetString(195092);
						}
						// When PNum differs from entry 12982, a different product fragment is
						// used. A user-scoped clause containing the escaped UserID is also added
						// to sDataFlagWhere.
						if (PNum == StringTable.GetString(12982))
						{
							sPNumWhere = StringTable.GetString(195092);
						}
						else
						{
							sPNumWhere = StringTable.GetString(2824218);
							sDataFlagWhere = string.Concat(sDataFlagWhere, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
						}
					}
					// The slots alternate between fixed fragments and the filter values, and
					// string.Concat joins them in index order. A null slot adds nothing.
					string[] sqlWhere = new string[IntConstants.GetIndex(260212)];
					sqlWhere[IntConstants.GetIndex(260216)] = StringTable.GetString(2824352);
					sqlWhere[IntConstants.GetIndex(260220)] = PTypeID_;
					sqlWhere[IntConstants.GetIndex(260224)] = StringTable.GetString(102952);
					sqlWhere[IntConstants.GetIndex(260228)] = sPNumWhere;
					sqlWhere[IntConstants.GetIndex(260232)] = StringTable.GetString(2780198);
					sqlWhere[IntConstants.GetIndex(260236)] = sFieldExt;
					sqlWhere[IntConstants.GetIndex(260240)] = StringTable.GetString(2780426);
					sqlWhere[IntConstants.GetIndex(260244)] = sBNumWhere;
					sqlWhere[IntConstants.GetIndex(260248)] = StringTable.GetString(2780549);
					sqlWhere[IntConstants.GetIndex(260252)] = BTypeID_;
					sqlWhere[IntConstants.GetIndex(260256)] = StringTable.GetString(472134);
					sqlWhere[IntConstants.GetIndex(260260)] = BWhere;
					sqlWhere[IntConstants.GetIndex(260264)] = PBStr;
					sqlWhere[IntConstants.GetIndex(260268)] = sWhereExt;
					sqlWhere[IntConstants.GetIndex(260272)] = sDataFlagWhere;
					sqlWhere[IntConstants.GetIndex(260276)] = StringTable.GetString(2780651);
					sqlWhere[IntConstants.GetIndex(260280)] = ETypeID_;
					sqlWhere[IntConstants.GetIndex(260284)] = StringTable.GetString(2780694);
					sqlWhere[IntConstants.GetIndex(260288)] = KTypeID_;
					sqlWhere[IntConstants.GetIndex(260292)] = StringTable.GetString(2780741);
					sqlWhere[IntConstants.GetIndex(260296)] = BillCode;
					sqlWhere[IntConstants.GetIndex(260300)] = StringTable.GetString(2780794);
					sqlWhere[IntConstants.GetIndex(260304)] = Comment;
					sqlWhere[IntConstants.GetIndex(260308)] = StringTable.GetString(2780930);
					sqlWhere[IntConstants.GetIndex(260312)] = BeginDate;
					sqlWhere[IntConstants.GetIndex(260316)] = StringTable.GetString(2780971);
					sqlWhere[IntConstants.GetIndex(260320)] = EndDate;
					sqlWhere[IntConstants.GetIndex(260324)] = StringTable.GetString(2781012);
					BarCodeValidity = string.Concat(sqlWhere);
				}
				sFieldPart = StringTable.GetString(2781059);
				sFieldExtra = "";
				sTablePart = StringTable.GetString(1398681);
				sTableExtra = "";
				// The main query is appended piece by piece. The order of the Append calls is the
				// order of the SQL text, so moving a call changes the statement.
				rs.Append(StringTable.GetString(2824584));
				rs.Append(StringTable.GetString(2782022));
				rs.Append(StringTable.GetString(1399859));
				rs.Append(StringTable.GetString(1450524));
				rs.Append(StringConcatenator3.Concat(StringTable.GetString(2782292), sFieldExt));
				rs.Append(string.Concat(StringTable.GetString(45231), sFieldPart, StringTable.GetString(2782802), sWhereExt));
				string[] sqlBType = new string[IntConstants.GetIndex(260328)];
				sqlBType[IntConstants.GetIndex(260332)] = StringTable.GetString(2782897);
				sqlBType[IntConstants.GetIndex(260336)] = PBStr;
				sqlBType[IntConstants.GetIndex(260340)] = StringTable.GetString(2782948);
				sqlBType[IntConstants.GetIndex(260344)] = BTypeID_;
				sqlBType[IntConstants.GetIndex(260348)] = StringTable.GetString(472134);
				rs.Append(string.Concat(sqlBType));
				string[] sqlEType = new string[IntConstants.GetIndex(260352)];
				sqlEType[IntConstants.GetIndex(260356)] = StringTable.GetString(2782989);
				sqlEType[IntConstants.GetIndex(260360)] = ETypeID_;
				sqlEType[IntConstants.GetIndex(260364)] = StringTable.GetString(2783030);
				sqlEType[IntConstants.GetIndex(260368)] = KTypeID_;
				sqlEType[IntConstants.GetIndex(260372)] = StringTable.GetString(1324400);
				rs.Append(string.Concat(sqlEType));
				string[] sqlBillCode = new string[IntConstants.GetIndex(260376)];
				sqlBillCode[IntConstants.GetIndex(260380)] = StringTable.GetString(1401214);
				sqlBillCode[IntConstants.GetIndex(260384)] = BillCode;
				sqlBillCode[IntConstants.GetIndex(260388)] = StringTable.GetString(102952);
				sqlBillCode[IntConstants.GetIndex(260392)] = sDataFlagWhereD;
				sqlBillCode[IntConstants.GetIndex(260396)] = StringTable.GetString(1401259);
				sqlBillCode[IntConstants.GetIndex(260400)] = Comment;
				sqlBillCode[IntConstants.GetIndex(260404)] = StringTable.GetString(102952);
				rs.Append(string.Concat(sqlBillCode));
				// The date fragment closes the query. BarCodeValidity goes near the end, so the
				// product subquery sits inside this statement, and EWhere is always empty here.
				string[] sqlDate = new string[IntConstants.GetIndex(260408)];
				sqlDate[IntConstants.GetIndex(260412)] = StringTable.GetString(1401302);
				sqlDate[IntConstants.GetIndex(260416)] = BeginDate;
				sqlDate[IntConstants.GetIndex(260420)] = StringTable.GetString(1401339);
				sqlDate[IntConstants.GetIndex(260424)] = EndDate;
				sqlDate[IntConstants.GetIndex(260428)] = StringTable.GetString(3626);
				sqlDate[IntConstants.GetIndex(260432)] = EWhere;
				sqlDate[IntConstants.GetIndex(260436)] = sFieldExtra;
				sqlDate[IntConstants.GetIndex(260440)] = sTableExtra;
				sqlDate[IntConstants.GetIndex(260444)] = StringTable.GetString(2783075);
				sqlDate[IntConstants.GetIndex(260448)] = BarCodeValidity;
				sqlDate[IntConstants.GetIndex(260452)] = StringTable.GetString(2783168);
				rs.Append(string.Concat(sqlDate));
			}
			else
			{
				// This recomputes the bill type clause using the remapped BillType, replacing the
				// version built earlier from the original value.
				if (BillType != "")
				{
					sDataFlagWhereD = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
				}
				// The bill kind defaults to entry 1401925. It is switched only for the two
				// IsBusiness values tested below and is inlined into the query by sqlBillKind.
				string sBillKind = StringTable.GetString(1401925);
				if (IsBusiness.Trim() == StringTable.GetString(1198824))
				{
					sBillKind = StringTable.GetString(39499);
				}
				else if (IsBusiness.Trim() == StringTable.GetString(1198805))
				{
					sBillKind = StringTable.GetString(12982);
				}
				if (DJTQ == StringTable.GetString(39499))
				{
					PBStr = string.Concat(StringTable.GetString(2783211), ETypeID2_, StringTable.GetString(22323));
				}
				// The special UserID sets both the field part and the table part. A BNum equal to
				// entry 12982 sets only the field part, so sTablePart may stay empty.
				if (UserID == StringTable.GetString(28256))
				{
					sFieldPart = StringTable.GetString(2785778);
					sFieldExtra = "";
					sTablePart = StringTable.GetString(2785849);
					sTableExtra = "";
				}
				else if (BNum == StringTable.GetString(12982))
				{
					sFieldPart = StringTable.GetString(2785778);
					sFieldExtra = "";
				}
				string sPTypeWhere;
				// The product condition depends only on whether the text form of PTypeID_ is
				// empty. PTypeID_ is not concatenated in this branch.
				if (SingletonHolder116.ToText(PTypeID_) == "")
				{
					sPTypeWhere = StringTable.GetString(2825993);
				}
				else
				{
					sPTypeWhere = StringTable.GetString(2826383);
				}
				rs.Append(StringTable.GetString(2786966));
				rs.Append(StringTable.GetString(2787270));
				rs.Append(StringTable.GetString(1399859));
				rs.Append(StringTable.GetString(1454532));
				// sTablePart is inserted between two fixed fragments. When neither condition above
				// set it, an empty string goes there.
				rs.Append(string.Concat(StringTable.GetString(1991229), sTablePart, StringTable.GetString(2787576), sFieldExt));
				rs.Append(string.Concat(StringTable.GetString(45231), sFieldPart, StringTable.GetString(2787732)));
				string[] sqlBillKind = new string[IntConstants.GetIndex(260788)];
				sqlBillKind[IntConstants.GetIndex(260792)] = StringTable.GetString(1408348);
				sqlBillKind[IntConstants.GetIndex(260796)] = sBillKind;
				sqlBillKind[IntConstants.GetIndex(260800)] = StringTable.GetString(2787928);
				sqlBillKind[IntConstants.GetIndex(260804)] = BTypeID_;
				sqlBillKind[IntConstants.GetIndex(260808)] = StringTable.GetString(102952);
				rs.Append(string.Concat(sqlBillKind));
				string[] sqlEType = new string[IntConstants.GetIndex(260812)];
				sqlEType[IntConstants.GetIndex(260816)] = StringTable.GetString(2782989);
				sqlEType[IntConstants.GetIndex(260820)] = ETypeID_;
				sqlEType[IntConstants.GetIndex(260824)] = StringTable.GetString(472134);
				sqlEType[IntConstants.GetIndex(260828)] = PBStr;
				sqlEType[IntConstants.GetIndex(260832)] = StringTable.GetString(2787973);
				sqlEType[IntConstants.GetIndex(260836)] = KTypeID_;
				sqlEType[IntConstants.GetIndex(260840)] = StringTable.GetString(1324400);
				sqlEType[IntConstants.GetIndex(260844)] = sWhereExt;
				rs.Append(string.Concat(sqlEType));
				string[] sqlBillCode = new string[IntConstants.GetIndex(260848)];
				sqlBillCode[IntConstants.GetIndex(260852)] = StringTable.GetString(1401214);
				sqlBillCode[IntConstants.GetIndex(260856)] = BillCode;
				sqlBillCode[IntConstants.GetIndex(260860)] = StringTable.GetString(1408488);
				sqlBillCode[IntConstants.GetIndex(260864)] = sDataFlagWhereD;
				sqlBillCode[IntConstants.GetIndex(260868)] = StringTable.GetString(1401259);
				sqlBillCode[IntConstants.GetIndex(260872)] = Comment;
				sqlBillCode[IntConstants.GetIndex(260876)] = StringTable.GetString(102952);
				rs.Append(string.Concat(sqlBillCode));
				// As in the other branch, the dates close the statement, with sPTypeWhere and the
				// extra field and table fragments just before the final fragment.
				string[] sqlDate = new string[IntConstants.GetIndex(260880)];
				sqlDate[IntConstants.GetIndex(260884)] = StringTable.GetString(1401302);
				sqlDate[IntConstants.GetIndex(260888)] = BeginDate;
				sqlDate[IntConstants.GetIndex(260892)] = StringTable.GetString(1401339);
				sqlDate[IntConstants.GetIndex(260896)] = EndDate;
				sqlDate[IntConstants.GetIndex(260900)] = StringTable.GetString(3626);
				sqlDate[IntConstants.GetIndex(260904)] = sPTypeWhere;
				sqlDate[IntConstants.GetIndex(260908)] = sFieldExtra;
				sqlDate[IntConstants.GetIndex(260912)] = sTableExtra;
				sqlDate[IntConstants.GetIndex(260916)] = StringTable.GetString(2788014);
				rs.Append(string.Concat(sqlDate));
			}
			// A new DataTable is handed to QueryDataTable together with the text of the
			// StringBuilder. The method returns what QueryDataTable returns.
			dt = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(rs), dt);
		}
	}
}
