/*
 * Builds and runs the phone report query for outbound-return inspection bills and returns a
 * DataTable. It loads the caller's permission flags through getUserPower, passes the filter values
 * through SqlText, and picks an ordering clause from SortID. It then assembles the command from
 * StringTable fragments and those values. IsBusiness selects one of two assemblies: one for the
 * literal 已转业务, and one for every other value, whose flag and extra filter depend on two further
 * string-table entries. In both, a non-empty PTypeID_ adds an extra filter held in VIPCardWhere,
 * and the permission flags decide which field and WHERE fragments join the text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 业务模块：出库退货验货单（业务管理）,验货单转出库退货单、未转出库退货单的验货函数
	/// </summary>
	partial class BusinessBillReport : ReportPhoneInterface
	{
		#region 出库退货验货单查询
		/// <summary>
		/// 获取出库退货验货单
		/// </summary>
		/// <param name="SortID">排序方式:1制单日期,2客户,3商品</param>
		public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
		{
			// Fills PNum, BNum, KNum and ENum for this user. Every later branch compares them
			// against "0", so this call must run before any fragment is chosen.
			getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);			//权限设置
			// Each filter value spliced into the command goes through SqlText first. SortID,
			// IsBusiness, ZT and DJTQ are only compared against constants.
			BillCode = SqlText(BillCode); Comment = SqlText(Comment); BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate);
			UserID = SqlText(UserID); BillType = SqlText(BillType); PTypeID_ = SqlText(PTypeID_); ETypeID_ = SqlText(ETypeID_); ETypeID2_ = SqlText(ETypeID2_); DTypeID_ = SqlText(DTypeID_); BTypeID_ = SqlText(BTypeID_); KTypeID_ = SqlText(KTypeID_);
			StringBuilder CmdText = new StringBuilder();
			//排序
			string strSortString = "";
			// A null SortID, or any value other than "1", "2" or "3", leaves strSortString empty,
			// so no ordering is added from here.
			if (SortID != null)
			{
				if (SortID.Trim().Equals("1"))//按制单日期
				{
					strSortString = " Order by ERP_IN_FactoryInvM.MadeDate Desc,ERP_IN_FactoryInvM.BillNumber Desc";
				}
				else if (SortID.Trim().Equals("2"))//按供应商
				{
					// Option 2 orders by BTypeID and IsBusiness first, then by the date and
					// bill-number order of option 1.
					strSortString = " Order by ERP_IN_FactoryInvM.BTypeID Desc,ERP_IN_FactoryInvM.IsBusiness Desc,ERP_IN_FactoryInvM.MadeDate Desc,ERP_IN_FactoryInvM.BillNumber Desc";
				}
				else if (SortID.Trim().Equals("3"))//按商品
				{
					// Option 3 keeps option 1's date and bill-number order and only then orders by
					// BTypeID and IsBusiness.
					strSortString = " Order by ERP_IN_FactoryInvM.MadeDate Desc,ERP_IN_FactoryInvM.BillNumber Desc,ERP_IN_FactoryInvM.BTypeID Desc,ERP_IN_FactoryInvM.IsBusiness Desc";
				}
			}
			string strENumField = "";
			string strENumWhere = "";
			string ZTWhere = "";
			string DJTQWhere = string.Empty;
			string BillTypeWhere = "";
			// An empty BillType leaves BillTypeWhere empty, so no bill-type condition is added.
			if (BillType != "")
			{
				BillTypeWhere = StringTable.GetString(1543058) + BillType + StringTable.GetString(75);
			}
			string VIPCardWhere = "";		//会员操作员权限后，放到这个变量里面，根据会员类型和操作员类型权限来浏览数据
			// The trimmed value must match this literal exactly. Every other value, including the
			// two string-table values tested later, goes to the else branch.
			if (IsBusiness.Trim().Equals("已转业务"))
			{
				string strMadeWhere = "";
				string strModifiedWhere = "";
				string WriteDataWhere = "";
				// The permission fragments chosen here feed only VIPCardWhere. They are rebuilt
				// after this block for the main query.
				if (PTypeID_.ToString() != "")
				{
					// For admin, WriteDataWhere, strENumField and strENumWhere stay empty.
					if (UserID == "admin")
					{
						strMadeWhere = StringTable.GetString(195092);
						strModifiedWhere = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == "0")
						{
							strMadeWhere = StringTable.GetString(195092);
						}
						else
						{
							// When BNum is not "0", WriteDataWhere embeds the user ID. A KNum
							// other than "0" then swaps only the made fragment, because the
							// WriteDataWhere text is rebuilt identically.
							strMadeWhere = StringTable.GetString(1543095);
							WriteDataWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
							if (KNum != "0")
							{
								strMadeWhere = StringTable.GetString(1543208);
								WriteDataWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
							}
						}
						if (PNum == "0")
						{
							strModifiedWhere = StringTable.GetString(195092);
						}
						else
						{
							strModifiedWhere = StringTable.GetString(1543426);
							// A PNum other than "0" appends a second user-scoped condition to
							// whatever BNum produced. WriteDataWhere can therefore hold zero, one
							// or two conditions.
							WriteDataWhere = WriteDataWhere + StringTable.GetString(1397023) + UserID + StringTable.GetString(4546);
						}
						if (ENum == "0")
						{
							strENumField = "";
						}
						else
						{
							strENumField = StringTable.GetString(1397058);
							strENumWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
						}
					}
					// Fragments and values alternate in a fixed order, so each value depends on
					// the fragments on both sides of it. Reordering or dropping one breaks the
					// text.
					VIPCardWhere = StringTable.GetString(1543539) + strModifiedWhere + StringTable.GetString(1543658) + strENumField + strMadeWhere
						+ StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_ + StringTable.GetString(1543837) + DTypeID_
						+ StringTable.GetString(1543892) + BillCode + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
						+ StringTable.GetString(1408475) + WriteDataWhere + strENumWhere + StringTable.GetString(1544032) + Comment
						+ StringTable.GetString(1544075) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(3626)
						+ StringTable.GetString(1544141);
				}
				// ZT adds a condition only when it equals entry 39499 or "0". Any other non-empty
				// value is ignored.
				if (ZT != "")
				{
					if (ZT == StringTable.GetString(39499))
					{
						ZTWhere = StringTable.GetString(1544221);
					}
					else if (ZT == "0")
					{
						ZTWhere = StringTable.GetString(1544302);
					}
				}
				// Resets the values consumed by VIPCardWhere so the main query recomputes them.
				// strENumWhere is not reset, but it can only hold the value the ENum test below
				// would give again.
				strENumField = "";
				strMadeWhere = "";
				WriteDataWhere = "";
				if (UserID == "admin")
				{
					strMadeWhere = StringTable.GetString(195092);
				}
				else
				{
					if (BNum == "0")
					{
						strMadeWhere = StringTable.GetString(195092);
					}
					else
					{
						strMadeWhere = StringTable.GetString(1543095);
						WriteDataWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
						if (KNum != "0")
						{
							strMadeWhere = StringTable.GetString(1543208);
							// Unlike the VIPCardWhere pass, a KNum other than "0" puts the user ID
							// in twice here, joined by entry 1544385.
							WriteDataWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(3626);
						}
					}
					if (ENum == "0")
					{
						strENumField = "";
					}
					else
					{
						strENumField = StringTable.GetString(1397058);
						strENumWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
					}
				}
				// Main command: header fragments, then the ENum field and made fragment, then
				// filters on BTypeID_, KTypeID_, DTypeID_, ETypeID_, BillCode, bill type, Comment
				// and dates, then VIPCardWhere, ZTWhere and WriteDataWhere, then the sort.
				CmdText.Append(StringTable.GetString(1544534));
				CmdText.Append(StringTable.GetString(1544960));
				CmdText.Append(StringTable.GetString(1545556));
				CmdText.Append(StringTable.GetString(1749481) + strENumField + strMadeWhere + StringTable.GetString(1546123));
				CmdText.Append(StringTable.GetString(1546397));
				CmdText.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952));
				CmdText.Append(StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1546681) + DTypeID_ + StringTable.GetString(102952));
				CmdText.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(1546736) + BillCode + StringTable.GetString(102952) + strENumWhere + BillTypeWhere + StringTable.GetString(1544032) + Comment + StringTable.GetString(1408475));
				CmdText.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(1546812) + VIPCardWhere + ZTWhere + WriteDataWhere);
				CmdText.Append(StringTable.GetString(6021) + strSortString);
			}
			else
			{
				// Default flag, kept when IsBusiness matches neither of the two string-table
				// values tested below.
				string strIsBusinessFlag = StringTable.GetString(1547421);
				string strModifiedWhere = "";
				string strMadeWhere = "";
				string strKNumField = "";
				string strBNumField = "";
				string strBNumWhere = "";
				string strKNumWhere = "";
				if (PTypeID_.ToString() != "")
				{
					string WriteDataWhere = "";
					if (UserID == "admin")
					{
						strMadeWhere = StringTable.GetString(195092);
						strModifiedWhere = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == "0")
						{
							strMadeWhere = StringTable.GetString(195092);
						}
						else
						{
							strMadeWhere = StringTable.GetString(1547438);
							// This branch uses entries 1396577 and 4546 around the user ID, not
							// the pair used in the 已转业务 branch.
							WriteDataWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(4546);
							if (KNum != "0")
							{
								strMadeWhere = StringTable.GetString(1547553);
								WriteDataWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(21808);
							}
						}
						if (PNum == "0")
						{
							strModifiedWhere = StringTable.GetString(195092);
						}
						else
						{
							strModifiedWhere = StringTable.GetString(1543426);
							WriteDataWhere = WriteDataWhere + StringTable.GetString(1547777) + UserID + StringTable.GetString(151464);
						}
						if (ENum == "0")
						{
							strENumField = "";
						}
						else
						{
							strENumField = StringTable.GetString(1397058);
							strENumWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
						}
					}
					// Yields one copy of the filter that differs only in the fragment placed
					// before BillCode. The lambda reads the captured variables when it is called,
					// which happens right after they are final.
					Func<string, string> filterPart = billCodeField => strModifiedWhere + StringTable.GetString(1547923) + strENumField + strMadeWhere
						+ StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_ + StringTable.GetString(1543837) + DTypeID_
						+ billCodeField + BillCode + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
						+ StringTable.GetString(1548086) + Comment + StringTable.GetString(1544075) + BeginDate + StringTable.GetString(1544110) + EndDate
						+ StringTable.GetString(151464) + WriteDataWhere + strENumWhere;
					if (IsBusiness.Trim().Equals(StringTable.GetString(1198824)))
					{
						// One IsBusiness value joins three copies of the filter, each with its own
						// bill-code fragment. The other value uses a single copy. Any other value
						// leaves VIPCardWhere empty.
						VIPCardWhere = StringTable.GetString(1547814) + filterPart(StringTable.GetString(1547944))
							+ StringTable.GetString(1548141) + filterPart(StringTable.GetString(1548285))
							+ StringTable.GetString(1548465) + filterPart(StringTable.GetString(1548611))
							+ StringTable.GetString(1548787);
					}
					else if (IsBusiness.Trim().Equals(StringTable.GetString(1198805)))
					{
						VIPCardWhere = StringTable.GetString(1548842) + filterPart(StringTable.GetString(1548951)) + StringTable.GetString(1549377);
					}
				}
				// Sets the flag spliced into the query: entry 14008 for the first value and "0"
				// for the second.
				if (IsBusiness.Trim().Equals(StringTable.GetString(1198824)))
				{
					strIsBusinessFlag = StringTable.GetString(14008);
				}
				else if (IsBusiness.Trim().Equals(StringTable.GetString(1198805)))
				{
					strIsBusinessFlag = "0";
				}
				// DJTQ equal to entry 39499 adds a condition on ETypeID2_. Otherwise DJTQWhere
				// stays empty.
				if (DJTQ == StringTable.GetString(39499))
				{
					DJTQWhere = StringTable.GetString(1549464) + ETypeID2_ + StringTable.GetString(3626);
				}
				// The BNum and KNum field and WHERE fragments are used only in this branch. Admin
				// and a "0" flag get the same field fragment and no WHERE condition.
				if (UserID == "admin")
				{
					strBNumField = StringTable.GetString(1450117);
					strBNumWhere = "";
					strKNumField = StringTable.GetString(1549497);
					strKNumWhere = "";
				}
				else
				{
					if (BNum == "0")
					{
						strBNumField = StringTable.GetString(1450117);
						strBNumWhere = "";
					}
					else
					{
						strBNumField = StringTable.GetString(1549582);
						strBNumWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(151464);
					}
					if (KNum == "0")
					{
						strKNumField = StringTable.GetString(1549497);
						strKNumWhere = "";
					}
					else
					{
						strKNumField = StringTable.GetString(1549778);
						strKNumWhere = StringTable.GetString(1399160) + UserID + StringTable.GetString(4546);
					}
					if (ENum == "0")
					{
						strENumField = "";
					}
					else
					{
						strENumField = StringTable.GetString(1397058);
						strENumWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
					}
				}
				// First block: header fragments, then the ENum, BNum and KNum fields, then the
				// filters, the permission conditions, the date range and VIPCardWhere.
				CmdText.Append(StringTable.GetString(1407331));
				CmdText.Append(StringTable.GetString(1549966));
				CmdText.Append(StringTable.GetString(1544960));
				CmdText.Append(StringTable.GetString(1545556));
				CmdText.Append(StringTable.GetString(1550270) + strENumField + StringTable.GetString(1550345) + strBNumField + strKNumField + StringTable.GetString(1550438));
				CmdText.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + strENumWhere);
				CmdText.Append(StringTable.GetString(1550539) + strIsBusinessFlag + StringTable.GetString(1550564) + KTypeID_ + StringTable.GetString(1546681) + DTypeID_ + StringTable.GetString(102952));
				CmdText.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + DJTQWhere + StringTable.GetString(1550613) + BillCode + StringTable.GetString(1550656) + BillTypeWhere + StringTable.GetString(1544032) + Comment + StringTable.GetString(102952) + strBNumWhere + strKNumWhere);
				CmdText.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(1550701) + VIPCardWhere + StringTable.GetString(3600));
				// Only when PTypeID_ is empty is a second block with the same fields and filters
				// appended. It omits VIPCardWhere and wraps DTypeID_ in different fragments. When
				// PTypeID_ is set, VIPCardWhere carries the extra filter instead.
				if (PTypeID_.ToString() == "")
				{
					CmdText.Append(StringTable.GetString(1551051));
					CmdText.Append(StringTable.GetString(1551381));
					CmdText.Append(StringTable.GetString(1545556));
					CmdText.Append(StringTable.GetString(1551903) + strENumField + StringTable.GetString(1551980) + strBNumField + strKNumField + StringTable.GetString(1550438));
					CmdText.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + strENumWhere);
					CmdText.Append(StringTable.GetString(1550539) + strIsBusinessFlag + StringTable.GetString(1550564) + KTypeID_ + StringTable.GetString(1552071) + DTypeID_ + StringTable.GetString(472134));
					CmdText.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + DJTQWhere + StringTable.GetString(1550613) + BillCode + StringTable.GetString(1550656) + BillTypeWhere + StringTable.GetString(1544032) + Comment + StringTable.GetString(102952) + strBNumWhere + strKNumWhere);
					CmdText.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(1749570));
				}
				// The closing fragment and the sort follow either one block or two.
				CmdText.Append(StringTable.GetString(1552288) + strSortString);
			}
			DataTable DT = new DataTable();
			// The command runs against the database name resolved by CommonDB.GetDbName, with a
			// new DataTable passed in for the result.
			return SqlCommandExecute.SelectData(CommonDB.GetDbName(DbName), CmdText.ToString(), DT);
		}
		#endregion
	}
}
