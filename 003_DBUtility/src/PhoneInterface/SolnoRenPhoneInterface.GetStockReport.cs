/*
 * Builds the text of a stock report query from fragments held in StringTable plus escaped caller
 * values, runs it against the database named by DbName through SqlHelper, and returns the
 * resulting DataTable. getUserPower first fills the PNum and KNum values by ref, and these decide
 * which user-restriction fragments are added. The comma-separated STypeID_, PTypeID_ and KTypeID_
 * arguments each become a filter fragment, with different wrapping for the first, middle and last
 * items. NotZreo equal to 1 adds one more fragment.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class SolnoRenPhoneInterface : BasePhoneInterface
	{
		// 库存报表
		public override DataTable GetStockReport(
			string DbName,
			string SortID,
			string KTypeID_,
			string PTypeID_,
			string STypeID_,
			int j,
			string UserId, int NotZreo
		)
		{
			// Must run before the branches below, because PNum and KNum are read there and are
			// only set by this call.
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			DataTable dt = new DataTable();
			StringBuilder cmdText = new StringBuilder();

			string sortId = "";
			string UserIdCondition = "";
			string KTypeIdCondition = "";
			string PTypeIdCondition = "";
			// When PTypeID_ equals this table entry, j is forced to 2; j is later written into the
			// query text twice.
			if (PTypeID_.Equals(StringTable.GetString(28256)))
			{
				j = 2;
			}
			// A UserId equal to that same entry leaves UserIdCondition and PTypeIdCondition empty,
			// so no user-based restriction is added.
			if (UserId.Equals(StringTable.GetString(28256)))
			{
				sortId = StringTable.GetString(2214775);
				KTypeIdCondition = StringTable.GetString(2214796);
			}
			else
			{
				// If PNum matches entry 12982, only sortId is chosen and no UserId-based condition
				// is built.
				if (PNum.Equals(StringTable.GetString(12982)))
				{
					sortId = StringTable.GetString(1284719);
				}
				else
				{
					sortId = StringTable.GetString(2214891);
					UserIdCondition = StringTable.GetString(2215023) + EscapeSql(UserId) + StringTable.GetString(4546);
					KTypeIdCondition = StringTable.GetString(2215060);
					PTypeIdCondition = StringTable.GetString(2215266) + EscapeSql(UserId) + StringTable.GetString(4546);
				}
				// On a match, KTypeIdCondition is replaced outright, discarding any value set at
				// the line above; otherwise a fragment is appended to it.
				if (KNum.Equals(StringTable.GetString(12982)))
				{
					KTypeIdCondition = StringTable.GetString(2215303);
				}
				else
				{
					KTypeIdCondition = KTypeIdCondition + StringTable.GetString(2215392);
					PTypeIdCondition = PTypeIdCondition + StringTable.GetString(2215592) + EscapeSql(UserId) + StringTable.GetString(4546);
				}
			}
			string UNameStr = "";
			// An empty or whitespace-only STypeID_ still goes through the single-value fragment,
			// using the untrimmed value.
			if (STypeID_.Trim().Equals(""))
			{
				UNameStr = StringTable.GetString(2215627) + EscapeSql(STypeID_) + StringTable.GetString(472134);
			}
			else
			{
				// Example "a,b,c" gives three items: "a" gets the opening fragment, "b" the middle
				// one, and "c" the closing one ending in entry 1228787. With two items, only the
				// first and last branches run. Items are not trimmed.
				string[] strs = STypeID_.Split(',');
				if (strs.Length == 1)
				{
					UNameStr = StringTable.GetString(2215627) + EscapeSql(STypeID_) + StringTable.GetString(472134);
				}
				else
				{
					for (int i = 0; i < strs.Length; i++)
					{
						if (i == 0)
						{
							UNameStr = UNameStr + StringTable.GetString(2215676) + EscapeSql(strs[i]) + StringTable.GetString(472134);
						}
						else if (i == strs.Length - 1)
						{
							UNameStr = UNameStr + StringTable.GetString(2215727) + EscapeSql(strs[i]) + StringTable.GetString(1228787);
						}
						else
						{
							UNameStr = UNameStr + StringTable.GetString(2215727) + EscapeSql(strs[i]) + StringTable.GetString(472134);
						}
					}
				}
			}
			string PTypeIDStr = "";
			if (PTypeID_.Trim().Equals(""))
			{
				// Each product value is inserted twice, between the same pair of fragments, both
				// in this single-value form and in the loop below.
				PTypeIDStr = StringTable.GetString(2215774) + EscapeSql(PTypeID_) + StringTable.GetString(2207403) + EscapeSql(PTypeID_) + StringTable.GetString(2215819);
			}
			else
			{
				string[] strs = PTypeID_.Split(',');
				if (strs.Length == 1)
				{
					PTypeIDStr = StringTable.GetString(2215774) + EscapeSql(PTypeID_) + StringTable.GetString(2207403) + EscapeSql(PTypeID_) + StringTable.GetString(2215819);
				}
				else
				{
					for (int i = 0; i < strs.Length; i++)
					{
						if (i == 0)
						{
							PTypeIDStr = PTypeIDStr + StringTable.GetString(2215868) + EscapeSql(strs[i]) + StringTable.GetString(2207403) + EscapeSql(strs[i]) + StringTable.GetString(2215917);
						}
						else if (i == strs.Length - 1)
						{
							PTypeIDStr = PTypeIDStr + StringTable.GetString(2215970) + EscapeSql(strs[i]) + StringTable.GetString(2207403) + EscapeSql(strs[i]) + StringTable.GetString(2216011);
						}
						else
						{
							PTypeIDStr = PTypeIDStr + StringTable.GetString(2215970) + EscapeSql(strs[i]) + StringTable.GetString(2207403) + EscapeSql(strs[i]) + StringTable.GetString(2215917);
						}
					}
				}
			}
			string KTypeIDStr = "";
			if (KTypeID_.Trim().Equals(""))
			{
				// Unlike the other filters, an empty KTypeID_ uses a different leading fragment
				// (2216062) from the single-value case (2216103).
				KTypeIDStr = StringTable.GetString(2216062) + EscapeSql(KTypeID_) + StringTable.GetString(472134);
			}
			else
			{
				string[] strs = KTypeID_.Split(',');
				if (strs.Length == 1)
				{
					KTypeIDStr = StringTable.GetString(2216103) + EscapeSql(KTypeID_) + StringTable.GetString(472134);
				}
				else
				{
					for (int i = 0; i < strs.Length; i++)
					{
						if (i == 0)
						{
							KTypeIDStr = KTypeIDStr + StringTable.GetString(2216142) + EscapeSql(strs[i]) + StringTable.GetString(472134);
						}
						else if (i == strs.Length - 1)
						{
							KTypeIDStr = KTypeIDStr + StringTable.GetString(1257314) + EscapeSql(strs[i]) + StringTable.GetString(1228787);
						}
						else
						{
							KTypeIDStr = KTypeIDStr + StringTable.GetString(1257314) + EscapeSql(strs[i]) + StringTable.GetString(472134);
						}
					}
				}
			}
			string NotZreoStr = "";
			// Only the value 1 adds this filter; any other value leaves it out.
			if (NotZreo == 1)
			{
				NotZreoStr = StringTable.GetString(2216187);
			}

			// Fragments are appended in a fixed order, and the query text depends on that order,
			// so insertions must keep it.
			cmdText.Append(StringTable.GetString(2216224));
			cmdText.Append(StringTable.GetString(2216540));
			cmdText.Append(StringTable.GetString(2216810));
			cmdText.Append(StringTable.GetString(2216986));
			cmdText.Append(StringTable.GetString(2217029));
			cmdText.Append(StringTable.GetString(2217499));
			cmdText.Append(StringTable.GetString(2217717));
			cmdText.Append(StringTable.GetString(2217999));
			cmdText.Append(StringTable.GetString(2218175));
			cmdText.Append(StringTable.GetString(2218469));
			cmdText.Append(StringTable.GetString(2218649));
			cmdText.Append(StringTable.GetString(1334322) + sortId + StringTable.GetString(2219045));
			cmdText.Append(StringTable.GetString(1287638) + EscapeSql(PTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(2219072));
			cmdText.Append(StringTable.GetString(1287821));
			cmdText.Append(StringTable.GetString(2219175));
			// The permission conditions and the warehouse, STypeID_ and product-permission filters
			// are joined here in this order.
			cmdText.Append(StringTable.GetString(2219485) + KTypeIdCondition + StringTable.GetString(2219550) + KTypeIDStr + StringTable.GetString(2219575) + UNameStr + PTypeIdCondition);
			cmdText.Append(StringTable.GetString(2219688) + EscapeSql(PTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(1288319) + EscapeSql(PTypeID_) + StringTable.GetString(1287715) + j + StringTable.GetString(2219767) + UserIdCondition + StringTable.GetString(2219836));
			cmdText.Append(PTypeIDStr + NotZreoStr + StringTable.GetString(2219889));
			// 数据库连接
			dt = new SqlHelper(DbName).GetDataTable(cmdText.ToString(), dt);
			return dt;
		}
	}
}
