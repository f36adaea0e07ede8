/*
 * Builds two report queries against the database that DbName selects. GetFZFZGetBillCourse fills a
 * parameter dictionary from its arguments, fixed literals and StringTable names, then hands it
 * with a stored command text to SqlHelperPub.Getdata4Sql. GetFZSaleDetailReport first calls
 * Fuchsia.Load, which receives PNum and BNum by ref and so can change them. It then picks query
 * fragments from those values, expands the comma-separated STypeID_ list, and joins StringTable
 * fragments with the dates and IDs into one SQL string run by QueryDataTable. Both methods return
 * the DataTable their helper fills.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class PhoneReportService3 : SaleReportPhoneInterface
	{
	
	public override DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
	{
	    DataTable result = new DataTable();
	    StringBuilder stringBuilder = new StringBuilder();
	    string text = "";
	    // Each filter argument that is non-empty after trimming appends its own condition fragment
	    // to text, so empty strings add nothing. Trim requires every argument here to be non-null,
	    // or it throws NullReferenceException.
	    if (BeginDate.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2056787), BeginDate, StringTable.GetString(3626));
	    }
	    if (EndDate.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2056824), EndDate, StringTable.GetString(3626));
	    }
	    if (SaveBeginDate.Trim().Length != 0)
	    {
	        text = text + "FPCSaveDate>=@BeginDate1 and ";
	    }
	    if (SaveEnddate.Trim().Length != 0)
	    {
	        text = text + "FPCSaveDate<=@Enddate1 and ";
	    }
	    if (EtypeID_.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2056973), EtypeID_, StringTable.GetString(102952));
	    }
	    if (BillCode.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2057020), BillCode, StringTable.GetString(102952));
	    }
	    if (KtypeID_.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2057067), KtypeID_, StringTable.GetString(102952));
	    }
	    if (KtypeID2_.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2057114), KtypeID2_, StringTable.GetString(102952));
	    }
	    if (KtypeID2_.Trim().Length != 0)
	    {
	        text = string.Concat(text, StringTable.GetString(2057163), KtypeID2_, StringTable.GetString(102952));
	    }
	    // Dictionary.Add throws ArgumentException on a repeated key, so every parameter name,
	    // including those read from StringTable, must be distinct. Some literal keys take a method
	    // argument and others take fixed literal values.
	    Dictionary<string, object> parsDic = new Dictionary<string, object>();
	    parsDic.Add("@loginid", "103007");
	    parsDic.Add("@psize", "500");
	    parsDic.Add("@BeginDate", BeginDate);
	    parsDic.Add("@EndDate", EndDate);
	    parsDic.Add("@StypeID_", StypeID_);
	    parsDic.Add("@KtypeID_", KtypeID_);
	    parsDic.Add("@KtypeID2_", "");
	    parsDic.Add("@State", State);
	    parsDic.Add("@PtypeID_", PtypeID_);
	    parsDic.Add("@EtypeID_", EtypeID_);
	    parsDic.Add("@CompanyCode", "");
	    parsDic.Add("@UserId", "");
	    parsDic.Add("@BillCode", BillCode);
	    parsDic.Add("@DeclareCode", "");
	    parsDic.Add("@ContractNumber", "");
	    parsDic.Add("@NetworkNumber", "");
	    parsDic.Add("@ShippingNumber", "");
	    parsDic.Add("@PageIndex", "");
	    parsDic.Add("@DrivingNumber", "");
	    parsDic.Add("@LTypeID_", "");
	    parsDic.Add("@FPCAPplicantDate", "500");
	    parsDic.Add(StringTable.GetString(2057431), StringTable.GetString(3519));
	    parsDic.Add(StringTable.GetString(2057448), StringTable.GetString(28256));
	    parsDic.Add(StringTable.GetString(2057477), StringTable.GetString(827));
	    parsDic.Add(StringTable.GetString(2057500), "");
	    parsDic.Add("@SaveBeginDate", SaveBeginDate);
	    parsDic.Add(StringTable.GetString(2057554), StringTable.GetString(2057577));
	    parsDic.Add(StringTable.GetString(5430), "");
	    // The handle chosen by DbName, a command text from StringTable and the dictionary go
	    // together to the helper, whose returned table is passed back unchanged.
	    return SqlHelperPub.Getdata4Sql(DbHelperSQL.getDataBase(DbName), StringTable.GetString(2057598), result, parsDic);
	}
	
	public override DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
	{
		// Fuchsia.Load must run before the checks below, because it receives PNum and BNum by ref
		// and whatever it stores there decides which branches are taken.
		Fuchsia.Load(this, DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
		DataTable result = new DataTable();
		StringBuilder stringBuilder = new StringBuilder();
		string text = StringTable.GetString(2057657);
		string text2 = "";
		string text3 = "";
		string value3 = "";
		string value5 = "";
		string value = "";
		// A PNum equal to the two-character string of two single quotes selects the plain
		// fragments, and any other value selects fragments that embed UserId. BNum works the same
		// way below, except that value5 stays empty in its plain case.
		if (PNum == "''")
		{
			text2 = StringTable.GetString(3600);
			value3 = StringTable.GetString(45231);
		}
		else
		{
			text2 = StringTable.GetString(2057698);
			value3 = string.Concat(StringTable.GetString(1335156), UserId, StringTable.GetString(4546));
		}
		if (BNum == "''")
		{
			text3 = StringTable.GetString(3600);
			value5 = "";
		}
		else
		{
			text3 = StringTable.GetString(2057803);
			value5 = string.Concat(StringTable.GetString(1396840), UserId, StringTable.GetString(75));
		}
		string text4 = "";
		// An STypeID_ that is empty, or that holds a single item, is wrapped once between the same
		// pair of fragments.
		if (SingletonHolder116.ToText(STypeID_).Trim() == "")
		{
			text4 = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
		}
		else
		{
			string[] array = STypeID_.Split(new char[]
			{
				','
			});
			if (array.Length == 1)
			{
				text4 = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
			}
			else
			{
				int num = 0;
				while (num < array.Length)
				{
					// Each list item gets its own fragment. For "a,b,c", item 0 takes the opening
					// fragment, item 1 the middle one and item 2 the closing one. A trailing
					// comma, as in "a,", splits into an empty last item that still receives the
					// closing fragment.
					if (num == 0)
					{
						text4 = string.Concat(text4, StringTable.GetString(2057965), array[num], StringTable.GetString(472134));
					}
					else
					{
						if (num == array.Length - 1)
						{
							text4 = string.Concat(text4, StringTable.GetString(2058014), array[num], StringTable.GetString(1228787));
						}
						else
						{
							text4 = string.Concat(text4, StringTable.GetString(2058014), array[num], StringTable.GetString(472134));
						}
					}
					num += 1;
				}
			}
		}
		// The query is assembled in a fixed order. First come text2 and text3 in one fragment,
		// then value3, value5 and value (still empty) in another. After that come the date range
		// followed by text4, PTypeID_ and BTypeID_, KTypeID_ and ETypeID, and finally text after
		// the last fragment.
		stringBuilder.Append(StringTable.GetString(2058059));
		stringBuilder.Append(StringTable.GetString(2058507));
		stringBuilder.Append(StringTable.GetString(2058538));
		stringBuilder.Append(StringTable.GetString(2058772));
		stringBuilder.Append(StringTable.GetString(2058938));
		stringBuilder.Append(StringTable.GetString(2059542));
		stringBuilder.Append(StringTable.GetString(2059669));
		stringBuilder.Append(StringTable.GetString(2059817));
		stringBuilder.Append(string.Concat(StringTable.GetString(2059993), text2, StringTable.GetString(2060123), text3));
		stringBuilder.Append(StringTable.GetString(2060148));
		stringBuilder.Append(string.Concat(StringTable.GetString(2060506), value3, value5, value));
		stringBuilder.Append(StringTable.GetString(2060676));
		// BeginDate, EndDate and the IDs go into the SQL text exactly as given, so each one must
		// already be in the form the surrounding fragments expect.
		stringBuilder.Append(string.Concat(new string[]
		{
			StringTable.GetString(2060866),
			BeginDate,
			StringTable.GetString(1510496),
			EndDate,
			StringTable.GetString(3626),
			text4
		}));
		stringBuilder.Append(string.Concat(new string[]
		{
			StringTable.GetString(1324306),
			PTypeID_,
			StringTable.GetString(1324347),
			BTypeID_,
			StringTable.GetString(1324400)
		}));
		stringBuilder.Append(string.Concat(new string[]
		{
			StringTable.GetString(1959883),
			KTypeID_,
			StringTable.GetString(1959928),
			ETypeID,
			StringTable.GetString(1408475)
		}));
		stringBuilder.Append(StringTable.GetString(2060897));
		stringBuilder.Append(StringTable.GetString(195092) + text);
		// ToText turns the builder into the command string, which QueryDataTable runs against the
		// DbName database while filling result.
		return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
	}
	
	}
}
