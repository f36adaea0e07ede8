/*
 * Builds one SQL text from string-table fragments and the caller's filter values, runs it against
 * the database picked by DbName, and returns the result as a DataTable. The method first loads
 * per-user flags through Fuchsia.Load and passes most filter values through SqlText. It then takes
 * one of two branches on IsBusiness. Each branch picks column and restriction fragments from
 * UserID and those flags, adds a product sub-filter when PTypeID_ is non-empty, and appends
 * everything to sbPlus in a fixed order. The flags must be loaded before either branch reads them,
 * and every fragment must be set before the appends that use it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Support;
namespace DBUtility.PhoneInterface
{
	public partial class SaleReportPhoneInterface2: BasePhoneInterface
	{
		/// <summary>
		/// 购销统计
		/// </summary>
		/// <param name="DbName">数据库名称</param>
		/// <param name="SortID">排序方式</param>
		/// <param name="STypeID_">单据类型</param>
		/// <param name="IsBusiness">是否事务单据</param>
		/// <param name="BTypeID_">往来单位</param>
		/// <param name="ETypeID_">业务员</param>
		/// <param name="ETypeID2_">登记人</param>
		/// <param name="KTypeID_">客户分类</param>
		/// <param name="DTypeID_">单据从属</param>
		/// <param name="BillCode">单据编号</param>
		/// <param name="BillType">单据种类</param>
		/// <param name="Comment">备注</param>
		/// <param name="BeginDate">开始日期</param>
		/// <param name="EndDate">结束日期</param>
		/// <param name="JHBeginDate">交货日期开始</param>
		/// <param name="JHEndDate">交货日期结束</param>
		/// <param name="ZT">制装</param>
		/// <param name="DJTQ">对方提取</param>
		/// <param name="UserID">用户ID</param>
		/// <param name="PTypeID_">查询货品时所用参数</param>
		/// <returns></returns>
		public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
		{
			// PNum, BNum, KNum, ANum, SNum and ENum are passed by reference so this call can set
			// them. The branches below compare BNum, KNum, PNum and ENum to decide which column
			// and restriction fragments go into the query.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// Reassigning the parameters means every later use in both branches sees the SqlText
			// result, so these lines must stay ahead of the branching.
			BTypeID_ = SqlText(BTypeID_);
			ETypeID_ = SqlText(ETypeID_);
			ETypeID2_ = SqlText(ETypeID2_);
			KTypeID_ = SqlText(KTypeID_);
			PTypeID_ = SqlText(PTypeID_);
			BillCode = SqlText(BillCode);
			BillType = SqlText(BillType);
			Comment = SqlText(Comment);
			BeginDate = SqlText(BeginDate);
			EndDate = SqlText(EndDate);
			JHBeginDate = SqlText(JHBeginDate);
			JHEndDate = SqlText(JHEndDate);
			// Fragments start empty, so a condition that is not met adds nothing when its variable
			// is concatenated into the query.
			StringBuilder sbPlus = new StringBuilder();
			string JHDateWhere = "";
			string ETypeRightWhere = "";
			string ETypeRightColumn = "";
			string ExtraWhere = "";
			string ETypeIDString2 = string.Empty;
			string BillTypename = "";
			string KTypeColumn = "";
			string BTypeColumn = "";
			string BTypeRightWhere = "";
			string KTypeRightWhere = "";

			// An empty BillType leaves BillTypename empty. Otherwise the value is wrapped between
			// two fixed fragments and spliced into the WHERE part of either branch.
			if (BillType != "")
			{
				BillTypename = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
			}

			#region 是否事务
			// IsBusiness is trimmed before the comparison, so surrounding spaces do not change
			// which branch runs. Any value other than this one goes to the else branch.
			if (IsBusiness.Trim() == StringTable.GetString(1198847))
			{
				// The delivery-date filter needs both ends. If only JHBeginDate is given,
				// JHDateWhere stays empty and no delivery-date condition is added. It is only used
				// inside ProductWhere, so it has no effect when PTypeID_ is empty.
				if (JHBeginDate != "")
				{
					if (JHEndDate != "")
					{
						JHDateWhere = string.Concat(StringTable.GetString(1396310), JHBeginDate, StringTable.GetString(1396349), JHEndDate, StringTable.GetString(75));
					}
				}

				// The registrant filter is built only when DJTQ matches this value; otherwise
				// ETypeID2_ is ignored.
				if (DJTQ == StringTable.GetString(39499))
				{
					ETypeIDString2 = string.Concat(StringTable.GetString(2779174), ETypeID2_, StringTable.GetString(22323));
				}
				string ProductBTypeColumn = "";
				string ProductPTypeColumn = "";
				string ProductWhere = "";
				// The product sub-filter is only built when PTypeID_ is non-empty. Otherwise
				// ProductWhere, ProductBTypeColumn and ProductPTypeColumn stay empty in the final
				// text.
				if (Convert.ToString(PTypeID_) != "")
				{
					string ProductRightWhere = "";
					// For this one UserID value, both product columns get fixed fragments and
					// ProductRightWhere stays empty, so no per-user restriction is applied.
					if (UserID == StringTable.GetString(28256))
					{
						ProductBTypeColumn = StringTable.GetString(195092);
						ProductPTypeColumn = StringTable.GetString(3600);
					}
					else
					{
						// When BNum does not match, a unit restriction keyed on UserID is added.
						// If KNum also fails to match, the next block replaces both the column and
						// the restriction with a variant that uses UserID twice.
						if (BNum == StringTable.GetString(12982))
						{
							ProductBTypeColumn = StringTable.GetString(195092);
						}
						else
						{
							ProductBTypeColumn = StringTable.GetString(2779287);
							ProductRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(21808));
							if (KNum != StringTable.GetString(12982))
							{
								ProductBTypeColumn = StringTable.GetString(2779402);
								ProductRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(151464));
							}
						}
						// The PNum restriction is appended to whatever ProductRightWhere already
						// holds, so both unit and product restrictions can apply together.
						if (PNum == StringTable.GetString(12982))
						{
							ProductPTypeColumn = StringTable.GetString(195092);
						}
						else
						{
							ProductPTypeColumn = StringTable.GetString(2779624);
							ProductRightWhere = string.Concat(ProductRightWhere, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
						}
						// These ENum results are set again after this block for the same users.
						// The later assignment is the one the appends below read.
						if (ENum == StringTable.GetString(12982))
						{
							ETypeRightColumn = "";
						}
						else
						{
							ETypeRightColumn = StringTable.GetString(2779743);
							ETypeRightWhere = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(2779971), UserID, StringTable.GetString(3626));
						}
					}

					// The sub-filter repeats the main filters (unit, product, salesperson,
					// category, bill code, comment, date range) so they also apply inside it.
					// Order matters: each value sits between the two fragments that form its
					// condition.
					ProductWhere = string.Concat(new string[]
					{
						StringTable.GetString(2780012), ProductPTypeColumn,
						StringTable.GetString(2780198), ETypeRightColumn,
						StringTable.GetString(2780426), ProductBTypeColumn,
						StringTable.GetString(2780549), BTypeID_,
						StringTable.GetString(2780598), PTypeID_,
						StringTable.GetString(1324400), JHDateWhere, ETypeIDString2, ETypeRightWhere, ProductRightWhere,
						StringTable.GetString(2780651), ETypeID_,
						StringTable.GetString(2780694), KTypeID_,
						StringTable.GetString(2780741), BillCode,
						StringTable.GetString(2780794), Comment,
						StringTable.GetString(2780930), BeginDate,
						StringTable.GetString(2780971), EndDate,
						StringTable.GetString(2781012)
					});
				}

				// Same rule as the product block: this UserID value gets unrestricted column
				// fragments and empty restriction clauses.
				if (UserID == StringTable.GetString(28256))
				{
					BTypeColumn = StringTable.GetString(2781059);
					BTypeRightWhere = "";
					KTypeColumn = StringTable.GetString(3600);
					KTypeRightWhere = "";
				}
				else
				{
					// Each of BNum, KNum and ENum switches on its restriction on its own. For
					// example, BNum matching and KNum not matching adds only KTypeRightWhere.
					if (BNum == StringTable.GetString(12982))
					{
						BTypeColumn = StringTable.GetString(2781059);
						BTypeRightWhere = "";
					}
					else
					{
						BTypeColumn = StringTable.GetString(2781130);
						BTypeRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(151464));
					}
					// KTypeRightWhere here ends with a different closing fragment than the unit
					// restriction, so the two are not interchangeable.
					if (KNum == StringTable.GetString(12982))
					{
						KTypeColumn = StringTable.GetString(3600);
						KTypeRightWhere = "";
					}
					else
					{
						KTypeColumn = StringTable.GetString(2781310);
						KTypeRightWhere = string.Concat(StringTable.GetString(2781417), UserID, StringTable.GetString(4546));
					}
					if (ENum == StringTable.GetString(12982))
					{
						ETypeRightColumn = "";
					}
					else
					{
						ETypeRightColumn = StringTable.GetString(2781454);
						ETypeRightWhere = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(2779971), UserID, StringTable.GetString(3626));
					}
				}

				// These appends must keep this order, because each fragment continues the SQL text
				// left by the previous one.
				sbPlus.Append(StringTable.GetString(2781678));
				sbPlus.Append(StringTable.GetString(2782022));
				sbPlus.Append(StringTable.GetString(1399859));
				sbPlus.Append(StringTable.GetString(1450524));
				sbPlus.Append(string.Concat(StringTable.GetString(2782292), ETypeRightColumn));
				// The column list is built from the chosen unit, product-unit and category
				// columns, so a restricted user gets different columns than the special UserID.
				sbPlus.Append(string.Concat(StringTable.GetString(45231), BTypeColumn, ProductBTypeColumn, KTypeColumn, StringTable.GetString(2782802)));
				sbPlus.Append(string.Concat(StringTable.GetString(2782897), ETypeIDString2, StringTable.GetString(2782948), BTypeID_, StringTable.GetString(472134)));
				sbPlus.Append(string.Concat(StringTable.GetString(2782989), ETypeID_, StringTable.GetString(2783030), KTypeID_, StringTable.GetString(1324400)));
				sbPlus.Append(string.Concat(StringTable.GetString(1401214), BillCode, StringTable.GetString(102952), BillTypename, ETypeRightWhere, StringTable.GetString(1401259), Comment, StringTable.GetString(102952)));
				// ExtraWhere, BTypeRightWhere, KTypeRightWhere and ProductWhere are placed after
				// the date range. Any empty one drops out of the text with no gap to fix.
				sbPlus.Append(string.Concat(StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), ExtraWhere, BTypeRightWhere, KTypeRightWhere, StringTable.GetString(2783075), ProductWhere, StringTable.GetString(2783168)));
			}
			else
			{
				// In this branch JHDateWhere is never used, so delivery dates have no effect.
				string ProductBTypeColumn = "";
				string ProductPTypeColumn = "";
				string ProductWhere = "";
				// BillKind starts at a default fragment and is replaced only when the trimmed
				// IsBusiness matches one of the two values checked next.
				string BillKind = StringTable.GetString(1401925);
				if (IsBusiness.Trim() == StringTable.GetString(1198824))
				{
					BillKind = StringTable.GetString(39499);
				}
				else if (IsBusiness.Trim() == StringTable.GetString(1198805))
				{
					BillKind = StringTable.GetString(12982);
				}

				// Same DJTQ rule as the first branch, but the registrant fragment starts with a
				// different table entry.
				if (DJTQ == StringTable.GetString(39499))
				{
					ETypeIDString2 = string.Concat(StringTable.GetString(2783211), ETypeID2_, StringTable.GetString(22323));
				}

				if (Convert.ToString(PTypeID_) != "")
				{
					string ProductRightWhere = "";
					if (UserID == StringTable.GetString(28256))
					{
						ProductBTypeColumn = StringTable.GetString(195092);
						ProductPTypeColumn = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == StringTable.GetString(12982))
						{
							ProductBTypeColumn = StringTable.GetString(195092);
						}
						else
						{
							ProductBTypeColumn = StringTable.GetString(2779287);
							// Unlike the first branch, this single-restriction variant closes with
							// a different fragment, and the combined KNum variant uses its own
							// joining fragment.
							ProductRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(4546));
							if (KNum != StringTable.GetString(12982))
							{
								ProductBTypeColumn = StringTable.GetString(2783320);
								ProductRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(2189611), UserID, StringTable.GetString(151464));
							}
						}
						if (PNum == StringTable.GetString(12982))
						{
							ProductPTypeColumn = StringTable.GetString(195092);
						}
						else
						{
							ProductPTypeColumn = StringTable.GetString(2783544);
							ProductRightWhere = string.Concat(ProductRightWhere, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
						}
						if (ENum == StringTable.GetString(12982))
						{
							ETypeRightColumn = "";
						}
						else
						{
							ETypeRightColumn = StringTable.GetString(2779743);
							ETypeRightWhere = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(2779971), UserID, StringTable.GetString(3626));
						}
					}

					// The same filter block appears three times, each opened by a different
					// fragment and each taking PTypeID_. A change to one filter has to be made in
					// all three copies to keep them in step.
					ProductWhere = string.Concat(new string[]
					{
						StringTable.GetString(2783665), ProductPTypeColumn,
						StringTable.GetString(2783849), ETypeRightColumn, ProductBTypeColumn,
						StringTable.GetString(2780549), BTypeID_,
						StringTable.GetString(2784197), PTypeID_,
						StringTable.GetString(472134), ETypeIDString2, ETypeRightWhere, ProductRightWhere,
						StringTable.GetString(2784258), ETypeID_,
						StringTable.GetString(2780694), KTypeID_,
						StringTable.GetString(2780741), BillCode,
						StringTable.GetString(2784303), Comment,
						StringTable.GetString(2780930), BeginDate,
						StringTable.GetString(2780971), EndDate,
						StringTable.GetString(2784737), PTypeID_,
						StringTable.GetString(102952), ProductPTypeColumn,
						StringTable.GetString(2784999), ETypeRightColumn, ProductBTypeColumn,
						StringTable.GetString(2780549), BTypeID_,
						StringTable.GetString(2785345), PTypeID_,
						StringTable.GetString(472134), ETypeIDString2, ETypeRightWhere, ProductRightWhere,
						StringTable.GetString(2784258), ETypeID_,
						StringTable.GetString(2780694), KTypeID_,
						StringTable.GetString(2780741), BillCode,
						StringTable.GetString(2784303), Comment,
						StringTable.GetString(2780930), BeginDate,
						StringTable.GetString(2780971), EndDate,
						StringTable.GetString(2785400), PTypeID_,
						StringTable.GetString(102952), ProductPTypeColumn,
						StringTable.GetString(2784999), ETypeRightColumn, ProductBTypeColumn,
						StringTable.GetString(2780549), BTypeID_,
						StringTable.GetString(2785664), PTypeID_,
						StringTable.GetString(472134), ETypeIDString2, ETypeRightWhere, ProductRightWhere,
						StringTable.GetString(2784258), ETypeID_,
						StringTable.GetString(2780694), KTypeID_,
						StringTable.GetString(2780741), BillCode,
						StringTable.GetString(2784303), Comment,
						StringTable.GetString(2780930), BeginDate,
						StringTable.GetString(2780971), EndDate,
						StringTable.GetString(2785721)
					});
				}

				// This branch uses its own default unit and category column fragments, so the
				// column choice differs from the first branch even for the same user.
				if (UserID == StringTable.GetString(28256))
				{
					BTypeColumn = StringTable.GetString(2785778);
					BTypeRightWhere = "";
					KTypeColumn = StringTable.GetString(2785849);
					KTypeRightWhere = "";
				}
				else
				{
					if (BNum == StringTable.GetString(12982))
					{
						BTypeColumn = StringTable.GetString(2785778);
						BTypeRightWhere = "";
					}
					else
					{
						BTypeColumn = StringTable.GetString(2785920);
						BTypeRightWhere = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
					}
					if (KNum == StringTable.GetString(12982))
					{
						KTypeColumn = StringTable.GetString(2785849);
						KTypeRightWhere = "";
					}
					else
					{
						KTypeColumn = StringTable.GetString(2786100);
						// The category restriction here starts with a different fragment than in
						// the first branch, though it is still keyed only on UserID.
						KTypeRightWhere = string.Concat(StringTable.GetString(1407247), UserID, StringTable.GetString(3626));
					}
					if (ENum == StringTable.GetString(12982))
					{
						ETypeRightColumn = "";
					}
					else
					{
						ETypeRightColumn = StringTable.GetString(2781454);
						ETypeRightWhere = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(2779971), UserID, StringTable.GetString(3626));
					}
				}

				// ProductCondition is picked from PTypeID_ being empty or not. With no product
				// filter, it adds the first fragment. Otherwise it adds the second, which goes
				// with the ProductWhere sub-filter placed earlier in the text.
				string ProductCondition = "";
				if (Convert.ToString(PTypeID_) == "")
				{
					ProductCondition = StringTable.GetString(2786272);
				}
				else
				{
					ProductCondition = StringTable.GetString(2786706);
				}

				sbPlus.Append(StringTable.GetString(2786966));
				sbPlus.Append(StringTable.GetString(2787270));
				sbPlus.Append(StringTable.GetString(1399859));
				sbPlus.Append(StringTable.GetString(1454532));
				sbPlus.Append(string.Concat(StringTable.GetString(1991229), KTypeColumn, StringTable.GetString(2787576), ETypeRightColumn));
				sbPlus.Append(string.Concat(StringTable.GetString(45231), BTypeColumn, StringTable.GetString(2787732)));
				// BillKind, chosen from IsBusiness above, goes into the WHERE text here.
				// ProductWhere is spliced right after the unit filter in this branch, not at the
				// end as in the first branch.
				sbPlus.Append(string.Concat(StringTable.GetString(1408348), BillKind, StringTable.GetString(2787928), BTypeID_, StringTable.GetString(102952), ProductWhere));
				sbPlus.Append(string.Concat(StringTable.GetString(2782989), ETypeID_, StringTable.GetString(472134), ETypeIDString2, StringTable.GetString(2787973), KTypeID_, StringTable.GetString(1324400), ETypeRightWhere));
				sbPlus.Append(string.Concat(StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), BillTypename, StringTable.GetString(1401259), Comment, StringTable.GetString(102952)));
				// The restriction clauses come after ProductCondition, and the closing fragment
				// ends the statement started on the first append.
				sbPlus.Append(string.Concat(StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), ProductCondition, BTypeRightWhere, KTypeRightWhere, StringTable.GetString(2788014)));
			}
			#endregion
			// A new empty DataTable is passed with the query text. The returned table is what the
			// caller gets.
			DataTable JHDetail = new DataTable();
			// DbName picks the database for the query. sbPlus is turned into text only here, once
			// every branch has finished appending.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(Convert.ToString(sbPlus), JHDetail);

		}
	}
}
