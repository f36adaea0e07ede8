/*
 * Builds a SQL query text for a bill report and runs it against the database chosen by DbName,
 * returning the rows as a DataTable. The text is assembled from StringTable fragments. SortID
 * picks a trailing fragment, BillTypeID picks a fragment held in IsUseCashBank, and IsBusiness,
 * together with BillTypeID, decides which set of fragments is appended. BillNumberID is escaped
 * once at entry and spliced in at several points, while BillTypeID is escaped inline each time it
 * enters the text.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
    public override DataTable GetBusinessBillReport(string DbName,string SortID,string IsBusiness,string BillTypeID,string BillNumberID)
{
	// Escaping here means every later splice of BillNumberID uses the escaped value. BillTypeID is
	// not reassigned, so it is escaped at each append instead.
	BillNumberID=EscapeSql(BillNumberID);
	System.Text.StringBuilder Sql=new System.Text.StringBuilder();
	// A null SortID, or one matching none of the four trimmed entries, leaves this fragment
	// unchanged when it closes the query.
	string dateSuffix="";
	if(SortID!=null){
		if(SortID.ToString().Trim()==StringTable.GetString(12982)){
			dateSuffix=StringTable.GetString(1198161);
		}else if(SortID.ToString().Trim()==StringTable.GetString(14008)){
			dateSuffix=StringTable.GetString(1198252);
		}else if(SortID.ToString().Trim()==StringTable.GetString(14197)){
			dateSuffix=StringTable.GetString(1198343);
		}else if(SortID.ToString().Trim()==StringTable.GetString(889)){
			dateSuffix=StringTable.GetString(1198440);
		}
	}
	// This is the default fragment, replaced when BillTypeID matches an entry below. It reaches
	// the query only through ZBYj, in branches that do not use the clause that repeats
	// BillNumberID.
	string IsUseCashBank=StringTable.GetString(1198535);
	string SqlBill="";
	string ZBYj="";
	string MXBy="";
	string ParFields="";
	if(BillTypeID==StringTable.GetString(601))
	{
		IsUseCashBank=StringTable.GetString(1198552);
	}
	if(BillTypeID==StringTable.GetString(677))
	{
		IsUseCashBank=StringTable.GetString(1198569);
	}
	// Only the first match in this chain sets IsUseCashBank. Some bill types share a fragment; for
	// example, BillTypeID equal to entry 2255 or entry 985 both get entry 2236.
	if(BillTypeID==StringTable.GetString(695))
	{
		IsUseCashBank=StringTable.GetString(1198592);
	}
	else if(BillTypeID==StringTable.GetString(665))
	{
		IsUseCashBank=StringTable.GetString(1198617);
	}
	else if(BillTypeID==StringTable.GetString(921))
	{
		IsUseCashBank=StringTable.GetString(926);
	}
	else if(BillTypeID==StringTable.GetString(889))
	{
		IsUseCashBank=StringTable.GetString(1198632);
	}
	else if(BillTypeID==StringTable.GetString(2255)||BillTypeID==StringTable.GetString(985))
	{
		IsUseCashBank=StringTable.GetString(2236);
	}
	else if(BillTypeID==StringTable.GetString(2351))
	{
		IsUseCashBank=StringTable.GetString(1198659);
	}
	else if(BillTypeID==StringTable.GetString(2426))
	{
		IsUseCashBank=StringTable.GetString(1198705);
	}
	else if(BillTypeID==StringTable.GetString(2262)||BillTypeID==StringTable.GetString(2269))
	{
		IsUseCashBank=StringTable.GetString(1198676);
	}
	else if(BillTypeID==StringTable.GetString(753))
	{
		IsUseCashBank=StringTable.GetString(1198726);
	}
	else if(BillTypeID==StringTable.GetString(2229))
	{
		IsUseCashBank=StringTable.GetString(1198743);
	}
	// Both IsBusiness entries share one query frame. The bill type only chooses SqlBill, ZBYj,
	// MXBy and ParFields, which fill the slots of that frame below.
	if(IsBusiness==StringTable.GetString(1198786)||IsBusiness==StringTable.GetString(1198805))
	{
		// This group of four bill types leaves ZBYj empty, so nothing follows the fragment that
		// ZBYj would otherwise extend.
		if(BillTypeID==StringTable.GetString(889)||BillTypeID==StringTable.GetString(921)||BillTypeID==StringTable.GetString(2255)||BillTypeID==StringTable.GetString(985))
		{
			SqlBill=StringTable.GetString(1198866);
			ZBYj="";
			MXBy=StringTable.GetString(1198895);
			ParFields=StringTable.GetString(1198930);
		}
		else if(BillTypeID==StringTable.GetString(2229))
		{
			SqlBill=StringTable.GetString(1198965);
			// BillNumberID is placed twice in this clause, with a different fragment after each
			// copy.
			ZBYj=string.Concat(StringTable.GetString(1199323),BillNumberID,StringTable.GetString(1387324),BillNumberID,StringTable.GetString(1199915));
			MXBy=StringTable.GetString(1200010);
			ParFields=StringTable.GetString(1200466);
		}
		else 
		{
			SqlBill=StringTable.GetString(1201038);
			ZBYj=string.Concat(StringTable.GetString(1201418),IsUseCashBank,StringTable.GetString(1201483),BillNumberID,StringTable.GetString(1201532));
			MXBy=StringTable.GetString(1201541);
			ParFields=StringTable.GetString(1202021);
		}
		Sql.Append(StringTable.GetString(1904066));
		Sql.Append(string.Concat(StringTable.GetString(1905048),SqlBill));
		// string.Format substitutes MXBy and ParFields into the placeholders of this table entry.
		Sql.Append(string.Format(StringTable.GetString(1203985),MXBy,ParFields));
		Sql.Append(StringTable.GetString(1204419));
		Sql.Append(string.Concat(StringTable.GetString(1982697),ZBYj));
		// The query ends with the escaped bill number, the escaped bill type, and then the date
		// fragment chosen from SortID.
		Sql.Append(string.Concat(StringTable.GetString(1205695),BillNumberID,StringTable.GetString(1205746),EscapeSql(BillTypeID),StringTable.GetString(1205785),dateSuffix));
	}
	else if(IsBusiness==StringTable.GetString(1198824))
	{
		// In this IsBusiness case, fragments are appended directly rather than through SqlBill,
		// MXBy and ParFields. The same four bill types as above share one fixed body.
		if(BillTypeID==StringTable.GetString(889)||BillTypeID==StringTable.GetString(921)||BillTypeID==StringTable.GetString(2255)||BillTypeID==StringTable.GetString(985))
		{
			Sql.Append(StringTable.GetString(1906600));
			Sql.Append(StringTable.GetString(1206582));
			Sql.Append(StringTable.GetString(1203985));
			Sql.Append(StringTable.GetString(1206942));
			Sql.Append(StringTable.GetString(1206979));
			Sql.Append(StringTable.GetString(1204419));
			Sql.Append(StringTable.GetString(1207016));
			Sql.Append(StringTable.GetString(1907264));
			Sql.Append(StringTable.GetString(1211136));
			Sql.Append(StringTable.GetString(1207913));
			Sql.Append(string.Concat(StringTable.GetString(1208016),BillNumberID,StringTable.GetString(1205746),EscapeSql(BillTypeID),StringTable.GetString(1208063),dateSuffix));
		}
		else if(BillTypeID==StringTable.GetString(753))
		{
			if(BillTypeID==StringTable.GetString(2229))
			{
				ZBYj=string.Concat(StringTable.GetString(1199323),BillNumberID,StringTable.GetString(1387324),BillNumberID,StringTable.GetString(1199915));
			}
			else
			{
				// This clause ends with entry 1208132 rather than 1201532, as used in the earlier
				// branch.
				ZBYj=string.Concat(StringTable.GetString(1201418),IsUseCashBank,StringTable.GetString(1201483),BillNumberID,StringTable.GetString(1208132));
			}
			// This body matches the next branch except for two fragments: entries 1209601 and
			// 1210051 stand where that branch has 1203985 and 1202021.
			Sql.Append(StringTable.GetString(1906600));
			Sql.Append(StringTable.GetString(1907552));
			Sql.Append(StringTable.GetString(1209221));
			Sql.Append(StringTable.GetString(1209601));
			Sql.Append(StringTable.GetString(1201541));
			Sql.Append(StringTable.GetString(1210051));
			Sql.Append(StringTable.GetString(1204419));
			Sql.Append(string.Concat(StringTable.GetString(1210691),ZBYj));
			Sql.Append(StringTable.GetString(1387036));
			Sql.Append(StringTable.GetString(1211136));
			Sql.Append(StringTable.GetString(1211602));
			// The closing uses entry 1208063 after the bill type, unlike the 1205785 closing of
			// the first IsBusiness case.
			Sql.Append(string.Concat(StringTable.GetString(1208016),BillNumberID,StringTable.GetString(1205746),EscapeSql(BillTypeID),StringTable.GetString(1208063),dateSuffix));
		}
		else
		{
			if(BillTypeID==StringTable.GetString(2229))
			{
				ZBYj=string.Concat(StringTable.GetString(1199323),BillNumberID,StringTable.GetString(1387324),BillNumberID,StringTable.GetString(1199915));
			}
			else
			{
				ZBYj=string.Concat(StringTable.GetString(1201418),IsUseCashBank,StringTable.GetString(1201483),BillNumberID,StringTable.GetString(1208132));
			}
			Sql.Append(StringTable.GetString(1906600));
			Sql.Append(StringTable.GetString(1907552));
			Sql.Append(StringTable.GetString(1209221));
			Sql.Append(StringTable.GetString(1203985));
			Sql.Append(StringTable.GetString(1201541));
			Sql.Append(StringTable.GetString(1202021));
			Sql.Append(StringTable.GetString(1204419));
			Sql.Append(string.Concat(StringTable.GetString(1210691),ZBYj));
			Sql.Append(StringTable.GetString(1387036));
			Sql.Append(StringTable.GetString(1211136));
			Sql.Append(StringTable.GetString(1211602));
			Sql.Append(string.Concat(StringTable.GetString(1208016),BillNumberID,StringTable.GetString(1205746),EscapeSql(BillTypeID),StringTable.GetString(1208063),dateSuffix));
		}
	}
	else if(IsBusiness==StringTable.GetString(1198847))
	{
		// This case uses neither IsUseCashBank nor ZBYj. Only BillNumberID, BillTypeID and
		// dateSuffix enter the text.
		Sql.Append(StringTable.GetString(1907926));
		Sql.Append(StringTable.GetString(1908928));
		Sql.Append(StringTable.GetString(1213283));
		Sql.Append(StringTable.GetString(1213667));
		Sql.Append(StringTable.GetString(1503186));
		Sql.Append(StringTable.GetString(1909330));
		Sql.Append(StringTable.GetString(1909806));
		Sql.Append(StringTable.GetString(1910526));
		// BillNumberID and another table entry fill the placeholders of this format entry.
		Sql.Append(string.Format(StringTable.GetString(1216769),BillNumberID,StringTable.GetString(1983875)));
		Sql.Append(string.Concat(StringTable.GetString(1205695),BillNumberID,StringTable.GetString(1205746),EscapeSql(BillTypeID),StringTable.GetString(1216986),dateSuffix));
	}
	else
	{
		// Any IsBusiness value outside the known entries runs this single fixed fragment.
		// BillTypeID, BillNumberID and SortID then have no effect on the query.
		Sql.Append(StringTable.GetString(45231));
	}
	DataTable result=new DataTable();
	// The fresh DataTable is passed with the assembled text, and whatever QueryDataTable returns
	// becomes the method's result.
	return DbHelperSQL.getDataBase(DbName).QueryDataTable(Sql.ToString(), result);
}
}
}
