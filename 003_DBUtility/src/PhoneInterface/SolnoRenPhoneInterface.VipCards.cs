/*
 * Runs read-only SQL reports over member-card data: card lookup, birthday window, consumption
 * totals and recharge history. Each method follows the same path. Optional string filters are
 * checked, each one in use is passed through EscapeSql and appended as an "and …" condition after
 * a fixed SELECT, and the finished text goes to DataBaseObj.OpenTable with the connection string
 * that SettingObj.GetStringValue returns for DbName. No state is kept between calls, and the
 * DataTable from OpenTable is returned as is.
 */
using System;
using System.Data;
using DBUtility;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
	{
		/// <summary>
		/// Lists customers joined to their type, their display type (Sys_STCustomType), a
		/// per-customer balance aggregate and any authorization that is active now, filtered by
		/// whichever arguments are non-blank.
		/// </summary>
		public override DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
		{
			DataTable dataTable = new DataTable();
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			string text = string.Empty;
			// Trim() is called on every filter argument, so a null argument throws; callers pass
			// empty strings for unused filters. A value of only spaces counts as absent.
			if (VipCardCode.Trim().Length != 0)
			{
				// One code value matches any of three columns: card number, customer code or
				// device code.
				text = string.Concat(new string[]
				{
					text,
					" and (hy.fhyKH = '",
					EscapeSql(VipCardCode),
					"' or hy.fKhCode = '",
					EscapeSql(VipCardCode),
					"' or hy.fDeviceCode = '",
					EscapeSql(VipCardCode),
					"')"
				});
			}
			// This fragment and the ones after it start with "and" but no leading space. They
			// still parse because the text before them ends in a space, a quote or a closing
			// parenthesis. A name "Li" alone gives "Where 1=1 and hy.fName like '%Li%'".
			if (VipCardName.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.fName like '%",
					EscapeSql(VipCardName),
					"%'"
				});
			}
			if (VipCardPhone.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.fSTel like '%",
					EscapeSql(VipCardPhone),
					"%'"
				});
			}
			// The date strings are compared as SQL literals against hy.fDate. Both bounds are
			// inclusive and either may be given alone.
			if (BeginDate.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.fDate >= '",
					EscapeSql(BeginDate),
					"'"
				});
			}
			if (EndDate.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.fDate <= '",
					EscapeSql(EndDate),
					"'"
				});
			}
			if (CardZT.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.fZT = '",
					EscapeSql(CardZT),
					"'"
				});
			}
			if (CardType.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.CardType_ = '",
					EscapeSql(CardType),
					"'"
				});
			}
			if (STypeID_.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and hy.STypeID = '",
					EscapeSql(STypeID_),
					"'"
				});
			}
			// The CASE has no ELSE, so an fLevel other than '0', '1' or '2' comes back as NULL.
			stringBuilder.Append("Select fhyKH,fKhCode, fName, hyType.fType fHyType,hy.CardType_,ack.fName ack_name,Case fLevel When '0' Then '金卡' When '1' Then '白金卡' When '2' Then '钻石卡' End  fLevel,");
			stringBuilder.Append("     fApplyDate,fArrearage,hy.fEndDate as fYeDate,fSTel,fTJFzr,fRemark,fZT, hy.STypeID,hy.fDate as fTime,isnull(hys.bSelf,0) as bSelf,isnull(hys.bChain,0) as bChain ");
			stringBuilder.Append("     ,isnull(NetCustomerID,0) as NetCustomerID, fRyID,isnull(bNetSaleAllow,0) as bNetSaleAllow,isnull(hys.bNoShow,0) as bNoShow,isnull(hys.bDisable,0) as bDisable,isnull(hys.bAuthorized,0) as bAuthorized, fPrtBatchId,fDeviceCode");
			stringBuilder.Append(" from tbCustomer hy left join tbCustomerType hyType on hy.fHyType =hyType.ftypeId");
			// Per customer, fArrearage sums amounts from four sources. The authorization flags are
			// summed and then converted to bit, so any positive sum becomes 1. fEndDate keeps the
			// latest end date.
			stringBuilder.Append("     left join (select hy.fhyKH,sum(ltrs.fye) as fArrearage,convert(bit, sum(hyts.NetCustomerID)) NetCustomerID,convert(bit, sum(hyts.bNetSaleAllow)) bNetSaleAllow,max(ltrs.fEndDate) fEndDate from tbCustomer hy   ");
			stringBuilder.Append("     left join");
			stringBuilder.Append("    (");
			// The three sales tables contribute only rows with empty fyhkBillCode and fDeviceCode
			// and non-zero fpay. The first two have no end date and supply '' instead.
			stringBuilder.Append(" Select fhyKH,fpay As fye,'92.0' As  Fsname,'92.0' As Ftkh,fDate,'' fEndDate from tbCustomerSales Where fyhkBillCode=''and fDeviceCode='' and fpay<>0 Union All ");
			stringBuilder.Append(" Select fhyKH,fpay As fye,'92.0' As  Fsname,'92.0' As Ftkh,fDate,'' fEndDate from tbJiFenSales   Where fyhkBillCode ='' and fDeviceCode='' and fpay<>0 Union All ");
			stringBuilder.Append(" Select fhyKH,fpay As fye,'92.0' As  Fsname,'92.0' As Ftkh,fDate,fEndDate from tbSales Where fyhkBillCode =''and fDeviceCode='' and fpay<>0    ");
			// The fhykh<>'-1' condition belongs to the tbSales branch only. The balance branch
			// below has its own.
			stringBuilder.Append("     and fhykh<>'-1'  Union All");
			// Balance rows contribute fje when fBalance is 0 and fye otherwise, and only where fje
			// is non-zero.
			stringBuilder.Append("     Select fhyKH,Case fBalance  When 0 Then isnull(fje,0) Else isnull(fye,0) END as fye,'92.0' As  Fsname,'92.0' As Ftkh,fDate,fEndDate as fEndDate      ");
			stringBuilder.Append("     From tbMemberBalance Where  fhyKH <> '-1' AND isnull(fje,0)<>0 )ltrs on hy.fhyKH = ltrs.fhyKH");
			stringBuilder.Append("     left join");
			stringBuilder.Append("     (");
			// An authorization counts only while the current time lies between its begin and end
			// dates and it is not disabled.
			stringBuilder.Append("    	Select fhyKH,1 as NetCustomerID,bNetSaleAllow   From tbMemberAuthorize Where  GETDATE() Between fBeginDate And fEndDate And bDisable=0 And fhyKH<>'-1'");
			// hyts joins on ltrs.fhyKH, so a customer with no rows in the four sources gets no
			// authorization match and ends with NetCustomerID 0.
			stringBuilder.Append("     )hyts on hyts.fhyKH=ltrs.fhyKH Group By hy.fhyKH ) hyl on hyl.fhyKH = hy.fhyKH");
			stringBuilder.Append("     left join Sys_STCustomType ack on hy.STypeID=ack.STypeID");
			// Customers without a current Ht_CrmAuthorize row get NULL flags here, which the
			// isnull calls in the select list turn into 0.
			stringBuilder.Append("    left join  (Select fCode,isnull(bSelf,0) as bSelf ,isnull(bChain,0) as bChain  ,bNoShow  ,bDisable,bAuthorized  From Ht_CrmAuthorize Where  GETDATE() Between fDATE And fEndDate) as  hys on hys.fCode=hy.fhyKH ");
			// "1=1" lets every optional fragment begin with "and" whatever combination is present.
			stringBuilder.Append("    Where 1=1 " + text + "");
			dataTable = this.DataBaseObj.OpenTable(this.SettingObj.GetStringValue(DbName), stringBuilder.ToString());
			return dataTable;
		}

		/// <summary>
		/// Finds customers, other than those with the excluded status value, whose birthday falls
		/// in the range once it is moved into the current year. datediff counts the year boundaries
		/// since fBirthday, and dateadd adds that many years back, so the month and day stay the
		/// same.
		/// </summary>
		public override DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
		{
			DataTable dataTable = new DataTable();
			string text = "";
			string sSql = string.Empty;
			if (BeginDate.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"And dateadd(year, Datediff(year,fBirthday,getdate()), fBirthday)>= '",
					EscapeSql(BeginDate),
					"'"
				});
			}

			if (EndDate.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and dateadd(year, Datediff(year,fBirthday,getdate()), fBirthday) <= '",
					EscapeSql(EndDate),
					"'"
				});
			}

			if (STypeID_.Trim().Length != 0)
			{
				text = string.Concat(new string[]
				{
					text,
					"and STypeID = '",
					EscapeSql(STypeID_),
					"'"
				});
			}

			// Rows with no fDate or no fBirthday are excluded before the optional conditions
			// apply.
			sSql = string.Concat("Select * from tbCustomer where fzt<> '注销' and fDate Is Not null And fBirthday IS NOT NULL ", text);
			dataTable = this.DataBaseObj.OpenTable(this.SettingObj.GetStringValue(DbName), sSql);
			return dataTable;
		}

		/// <summary>
		/// Reports purchase counts and totals per customer from tbSales, tbJiFenSales and
		/// tbCustomerSales, combined with UNION. UNION drops rows that are identical across the
		/// three.
		/// </summary>
		public override DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
		{
			DataTable dataTable = new DataTable();
			string str = "";
			string str2 = "";
			// Unlike GetVipCard, this check accepts null and skips it, but a string of only spaces
			// is still added as a condition.
			if (!string.IsNullOrEmpty(VipCardCode))
			{
				str2 = str2 + "And tbCustomer.fhyKH='" + EscapeSql(VipCardCode) + "'";
			}

			if (!string.IsNullOrEmpty(VipCardName))
			{
				str2 += "And tbCustomer.fName like ('%" + EscapeSql(VipCardName) + "%') ";
			}

			if (!string.IsNullOrEmpty(VipCardPhone))
			{
				str2 += "And tbCustomer.fSTel like ('%" + EscapeSql(VipCardPhone) + "%') ";
			}

			if (!string.IsNullOrEmpty(CardType))
			{
				str2 += "And tbCustomer.fHyType='" + EscapeSql(CardType) + "' ";
			}

			// The date filter is applied only when both bounds are given. A single bound is
			// ignored.
			if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
			{
				string[] value = new string[]
				{
					" And Math.fDate>='",
					EscapeSql(StratDate),
					"' ",
					"And Math.fDate<='",
					EscapeSql(EndDate),
					"'"
				};
				str2 += string.Concat(value);
			}

			// The filter fragment str2 is inserted twice, once inside the grouped derived query
			// and once in the outer WHERE, so the same conditions apply at both levels. fzrs
			// divides the summed fxfje by the summed fcsfs.
			str = string.Concat(new string[]
			{
				"SELECT tbCustomer.fhyKH,IsNull( tbCustomer.fName ,'')as fName, tbCustomer.fSTel,fcomment as fhyType,fsales, isnull(fcsfs,0) as fcsfs, isnull(fxfje,0) as fxfje ,fzrs,Date FROM tbCustomer  Left join ( Select fhyKH,IsNUll(fcomment,'')as fcomment, sum(fsales) as fsales, sum(fcsfs) as fcsfs, sum(fxfje) as fxfje, sum(fxfje)/sum(fcsfs) as fzrs,LstDate as Date from (" +
				"Select tbCustomer.fhyKH,fcomment as fhyType,isnull(sum(fcsfs),0) as fcsfs,isnull(sum(fxfje),0) as fxfje,isnull(sum(fzrs),0) as fzrs  from tbCustomer  " +
				"Left join " +
				"( Select fhyKH,fcomment,1 as fcsfs,sum(ntbs) as fxfje,sum(ntbs)/ntbs as fzrs,max(fDate)as LstDate from (" +
				"Select tbCustomer.fhyKH,fcomment,tbSales.fbillcode,count(tbSales.fbillcode) as ntbs,isnull(max(fdate),'')as fDate  from tbSales Left join tbCustomer  On isnull(tbSales.fhykh,'')= tbCustomer.fhykh  Left join tbCustomerType On tbCustomerType.ftypeid= tbCustomer.fhytype  Where tbCustomer.fhytype is not null  Group By tbCustomer.fhyKH,fcomment,tbSales.fbillcode " +
				"Union Select tbCustomer.fhyKH,fcomment,tbJiFenSales.fbillcode,count(tbJiFenSales.fbillcode) as ntbs,isnull(max(fdate),'')as fDate  from tbJiFenSales Left join tbCustomer  On isnull(tbJiFenSales.fhykh,'')= tbCustomer.fhykh  Left join tbCustomerType On tbCustomerType.ftypeid= tbCustomer.fhytype  Where tbCustomer.fhytype is not null  Group By tbCustomer.fhyKH,fcomment,tbJiFenSales.fbillcode " +
				"Union Select tbCustomer.fhyKH,fcomment,tbCustomerSales.fbillcode,count(tbCustomerSales.fbillcode) as ntbs,isnull(max(fdate),'')as fDate  from tbCustomerSales Left join tbCustomer  On isnull(tbCustomerSales.fhykh,'')= tbCustomer.fhykh  Left join tbCustomerType On tbCustomerType.ftypeid= tbCustomer.fhytype  Where tbCustomer.fhytype is not null  Group By tbCustomer.fhyKH,fcomment,tbCustomerSales.fbillcode " +
				")AS A  Group By fhyKH,fcomment,ntbs " +
				")as Math  On Math.fhyKH = tbCustomer.fhyKH   Where  Math.fhyKH is not null   Group By tbCustomer.fhyKH,fcomment " +
				")tblVip  Left join sys_STCustomType On sys_STCustomType.STypeID = tbCustomer.STypeID Where tbCustomer.fhykh is not null ",
				str2,
				" Group by fhyKH,fcomment ,LstDate) AS t Where tbCustomer.fhyKH is not null  ",
				str2
			});
			dataTable = this.DataBaseObj.OpenTable(this.SettingObj.GetStringValue(DbName), str);
			return dataTable;
		}

		/// <summary>
		/// Reports each customer's balance entries with fByPre of 0, skipping customers whose fzt
		/// contains the excluded status text, along with their latest entry date and a sales total.
		/// </summary>
		public override DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
		{
			DataTable dataTable = new DataTable();
			string str = "";
			string str2 = "";
			if (!string.IsNullOrEmpty(VipCardCode))
			{
				str2 = str2 + "And tbMemberBalance.fhyKH='" + EscapeSql(VipCardCode) + "'";
			}

			// As in the consumption report, the range on Math.Date is used only when both bounds
			// are present, and both bounds are inclusive.
			if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
			{
				string[] value = new string[]
				{
					" And Math.Date>='",
					EscapeSql(StratDate),
					"' ",
					"And Math.Date<='",
					EscapeSql(EndDate),
					"'"
				};
				str2 += string.Concat(value);
			}

			// Recharge is fje when fBalance is 0 and otherwise fye. RechTotal is 0 when fBalance
			// is 0 and otherwise fje. For example, fBalance 1, fje 100 and fye 250 give Recharge
			// 250 and RechTotal 100. The tbSales subquery groups by fhyKH and fpay, so equal
			// amounts for one customer are counted once in SyFy. "Math.Date Is Not null" drops
			// customers with no qualifying balance rows.
			str = string.Concat(
				"SELECT  tbCustomer.fhyKH, tbCustomer.fName,tbCustomer.fzt,Recharge,RechTotal,Math.Date,SUm(tbSales.fPay) as SyFy From tbCustomer  Left join (" +
				"Select tbCustomer.fhyKH, tbCustomer.fzt,Case fBalance  When 0 Then fje else fye END AS Recharge,Case fBalance  When 0 Then 0 Else fje END  AS RechTotal ,max(tbMemberBalance.fDate)as Date  From tbMemberBalance  Left join tbCustomer  On tbCustomer.fHyKH = tbMemberBalance.fHyKH  Where tbMemberBalance.fByPre=0 AND tbCustomer.fzt Not Like '%注销%'  Group By tbCustomer.fhyKH,tbCustomer.fzt ,Case fBalance  When 0 Then fje else fye END,Case fBalance  When 0 Then 0 Else fje END " +
				")Math  On Math.fhyKH = tbCustomer.fhyKH  Left join (Select fhyKH,fpay From tbSales  Group By fhyKH,fpay)tbSales On tbSales.fhyKH = tbCustomer.fhyKH  Where Math.Date Is Not null And tbCustomer.fzt Not Like '%注销%' ",
				str2,
				" Group By tbCustomer.fhyKH,tbCustomer.fName,tbCustomer.fzt,Recharge,RechTotal,Math.Date");
			dataTable = this.DataBaseObj.OpenTable(this.SettingObj.GetStringValue(DbName), str);
			return dataTable;
		}
	}
}
