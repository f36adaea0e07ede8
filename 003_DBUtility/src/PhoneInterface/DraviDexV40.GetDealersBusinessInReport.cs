/*
 * Builds one SQL query from fixed table fragments and the caller's filter strings, runs it against
 * the database chosen by DbName, and returns the rows as a DataTable. Role strings are loaded for
 * the user first, and the filters are escaped. IsBusiness then picks one of two query shapes, and
 * each shape appends its fragments to a single StringBuilder in a fixed order. The first shape can
 * add a product-scoped sub-filter and a record-date filter. The second adds a business flag and a
 * product fragment chosen by whether a product was given.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 手机接口通用数据访问类
	/// </summary>
	public partial class DraviDexV40 : BasePhoneInterface
	{
		#region 经销商进销存报表
		/// <summary>
		/// 根据条件获取经销商进销存报表数据
		/// </summary>
		/// <param name="DbName">区库</param>
		/// <param name="SortID">筛选的企业类型TypeID</param>
		/// <param name="STypeID_">经营范围，多个用逗号隔开</param>
		/// <param name="IsBusiness">1进2销</param>
		/// <param name="BTypeID_">业务类型，多个用逗号隔开</param>
		/// <param name="ETypeID_">业务员，多个用逗号隔开</param>
		/// <param name="ETypeID2_">二级经销商，多个用逗号隔开</param>
		/// <param name="KTypeID_">仓库，多个用逗号隔开</param>
		/// <param name="DTypeID_">省份，多个用逗号隔开</param>
		/// <param name="BillCode">单据编号</param>
		/// <param name="BillType">单据类型</param>
		/// <param name="Comment">备注关键字</param>
		/// <param name="BeginDate">开始日期</param>
		/// <param name="EndDate">结束日期</param>
		/// <param name="JHBeginDate">建档开始时间</param>
		/// <param name="JHEndDate">建档结束时间</param>
		/// <param name="ZT">1业务2车销3零售4其他</param>
		/// <param name="DJTQ">单据统计下级经销商仓库</param>
		/// <param name="UserID">当前登录人ID</param>
		/// <param name="PTypeID_">商品</param>
		/// <returns></returns>
		public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
		{
			// strSql collects the whole query text, and the chosen branch appends its fragments in
			// sequence, so the SQL is complete only after that branch has appended every piece.
			StringBuilder strSql = new StringBuilder();

			//PNum=普通用户
			//BNum=采购购销用业务员
			//KNum=仓库库管员
			//ANum=会计
			//SNum=统计员
			//ENum=车销管理员
			string PNum = "", BNum = "", KNum = "", ANum = "", SNum = "", ENum = "";
			string RightWhere = "";
			string KTypeRightWhere = "";
			// Fuchsia.Load fills the six role strings by ref from DbName and UserID. PNum keeps
			// the loaded value and later decides the sales-side user clause, while BNum, KNum and
			// ENum are replaced just below.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// Each filter is escaped once here, before any comparison or concatenation, so every
			// later check (such as the UserID test) and every spliced value uses the escaped form.
			BTypeID_ = EscapeSql(BTypeID_); ETypeID_ = EscapeSql(ETypeID_); ETypeID2_ = EscapeSql(ETypeID2_); KTypeID_ = EscapeSql(KTypeID_); DTypeID_ = EscapeSql(DTypeID_); PTypeID_ = EscapeSql(PTypeID_);
			BillCode = EscapeSql(BillCode); BillType = EscapeSql(BillType); Comment = EscapeSql(Comment); ZT = EscapeSql(ZT); UserID = EscapeSql(UserID);
			BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate); JHBeginDate = EscapeSql(JHBeginDate); JHEndDate = EscapeSql(JHEndDate);

			//不取权限了，让其自己选择，这样单据统计和明细统计的权限相一致
			BNum = StringTable.GetString(12982);
			// BNum, KNum and ENum all receive the same table entry, so the later BNum tests
			// compare that entry with itself and follow their matching path whatever role was
			// loaded.
			KNum = StringTable.GetString(12982);
			ENum = StringTable.GetString(12982);

			string JHWhere = "";
			string OtherWhere = "";
			string WhereKFDJ = string.Empty;
			string BillCode_i = "";
			string SaleTableName = "";
			string BuyTableName = "";
			string BuyTableWhere = "";
			string SaleTableWhere = "";
			// BillCode_i wraps BillType between two fixed fragments only when a bill type was
			// given. It is built before the remapping below, so here it holds the caller's
			// original value.
			if (BillType != "")
			{
				BillCode_i = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
			}
			// Three specific bill-type values are each swapped for another table value. The checks
			// run in sequence, so a value produced by one swap is also tested by the checks after
			// it.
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

			DataTable mydt;
			// IsBusiness is trimmed and compared with one table value to select this first shape.
			// Any other value, including an empty one, goes to the else branch.
			if (IsBusiness.Trim() == StringTable.GetString(1198847))
			{
				// The record-date filter is built only when both JHBeginDate and JHEndDate are
				// non-empty; if either is missing, JHWhere stays empty and adds nothing to the
				// query.
				if (JHBeginDate != "")
				{
					if (JHEndDate != "")
					{
						// Array length and slot positions come from IntConstants.GetIndex, and
						// string.Concat joins the slots in index order, so the slot positions fix
						// where each value lands in the SQL text.
						string[] sNum = new string[IntConstants.GetIndex(264112)];
						sNum[IntConstants.GetIndex(264116)] = StringTable.GetString(1396310);
						sNum[IntConstants.GetIndex(264120)] = JHBeginDate;
						sNum[IntConstants.GetIndex(264124)] = StringTable.GetString(1396349);
						sNum[IntConstants.GetIndex(264128)] = JHEndDate;
						sNum[IntConstants.GetIndex(264132)] = StringTable.GetString(75);
						JHWhere = string.Concat(sNum);
					}
				}

				// WhereKFDJ wraps ETypeID2_ in two fixed fragments only when DJTQ equals one table
				// value; otherwise it stays empty.
				if (DJTQ == StringTable.GetString(39499))
				{
					WhereKFDJ = string.Concat(StringTable.GetString(2779174), ETypeID2_, StringTable.GetString(22323));
				}

				string ETypeWhere = "";
				string ETypeSaleWhere = "";
				string UserWhere = "";
				// The product-scoped UserWhere clause is built only when PTypeID_, converted by
				// SingletonHolder116.ToText, is non-empty; otherwise UserWhere stays empty.
				if (SingletonHolder116.ToText(PTypeID_) != "")
				{
					string SaleUserWhere = "";
					// If UserID matches one table value, both employee fragments get fixed text
					// and no user clause is added. Otherwise PNum decides whether SaleUserWhere
					// gains a clause that embeds UserID.
					if (UserID == StringTable.GetString(28256))
					{
						ETypeWhere = StringTable.GetString(195092);
						ETypeSaleWhere = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == StringTable.GetString(12982))
						{
							ETypeWhere = StringTable.GetString(195092);
						}
						if (PNum == StringTable.GetString(12982))
						{
							ETypeSaleWhere = StringTable.GetString(195092);
						}
						else
						{
							ETypeSaleWhere = StringTable.GetString(2824218);
							SaleUserWhere = string.Concat(SaleUserWhere, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
						}
					}

					// Fixed fragments alternate with the product, employee-fragment,
					// business-type, date, warehouse, bill-code, comment and date-range values, so
					// this sub-filter repeats most of the outer filters for the product.
					string[] sNum2 = new string[IntConstants.GetIndex(264136)];
					sNum2[IntConstants.GetIndex(264140)] = StringTable.GetString(2824352);
					sNum2[IntConstants.GetIndex(264144)] = PTypeID_;
					sNum2[IntConstants.GetIndex(264148)] = StringTable.GetString(102952);
					sNum2[IntConstants.GetIndex(264152)] = ETypeSaleWhere;
					sNum2[IntConstants.GetIndex(264156)] = StringTable.GetString(2780198);
					sNum2[IntConstants.GetIndex(264160)] = RightWhere;
					sNum2[IntConstants.GetIndex(264164)] = StringTable.GetString(2780426);
					sNum2[IntConstants.GetIndex(264168)] = ETypeWhere;
					sNum2[IntConstants.GetIndex(264172)] = StringTable.GetString(2780549);
					sNum2[IntConstants.GetIndex(264176)] = BTypeID_;
					sNum2[IntConstants.GetIndex(264180)] = StringTable.GetString(472134);
					sNum2[IntConstants.GetIndex(264184)] = JHWhere;
					sNum2[IntConstants.GetIndex(264188)] = WhereKFDJ;
					sNum2[IntConstants.GetIndex(264192)] = KTypeRightWhere;
					sNum2[IntConstants.GetIndex(264196)] = SaleUserWhere;
					sNum2[IntConstants.GetIndex(264200)] = StringTable.GetString(2780651);
					sNum2[IntConstants.GetIndex(264204)] = ETypeID_;
					sNum2[IntConstants.GetIndex(264208)] = StringTable.GetString(2780694);
					sNum2[IntConstants.GetIndex(264212)] = KTypeID_;
					sNum2[IntConstants.GetIndex(264216)] = StringTable.GetString(2780741);
					sNum2[IntConstants.GetIndex(264220)] = BillCode;
					sNum2[IntConstants.GetIndex(264224)] = StringTable.GetString(2780794);
					sNum2[IntConstants.GetIndex(264228)] = Comment;
					sNum2[IntConstants.GetIndex(264232)] = StringTable.GetString(2780930);
					sNum2[IntConstants.GetIndex(264236)] = BeginDate;
					sNum2[IntConstants.GetIndex(264240)] = StringTable.GetString(2780971);
					sNum2[IntConstants.GetIndex(264244)] = EndDate;
					sNum2[IntConstants.GetIndex(264248)] = StringTable.GetString(2781012);
					UserWhere = string.Concat(sNum2);
				}

				// In this shape both table names are fixed entries and both table conditions are
				// emptied, whatever the user's role.
				BuyTableName = StringTable.GetString(2781059);
				BuyTableWhere = "";
				SaleTableName = StringTable.GetString(1398681);
				SaleTableWhere = "";

				// Header fragments come first, then the buy table name, in the order the final SQL
				// text needs.
				strSql.Append(StringTable.GetString(2824584));
				strSql.Append(StringTable.GetString(2782022));
				strSql.Append(StringTable.GetString(1399859));
				strSql.Append(StringTable.GetString(1450524));
				strSql.Append(StringConcatenator3.Concat(StringTable.GetString(2782292), RightWhere));
				strSql.Append(string.Concat(StringTable.GetString(45231), BuyTableName, StringTable.GetString(2782802), KTypeRightWhere));

				// The WhereKFDJ condition and the business-type list follow the table section.
				string[] sNum3 = new string[IntConstants.GetIndex(264252)];
				sNum3[IntConstants.GetIndex(264256)] = StringTable.GetString(2782897);
				sNum3[IntConstants.GetIndex(264260)] = WhereKFDJ;
				sNum3[IntConstants.GetIndex(264264)] = StringTable.GetString(2782948);
				sNum3[IntConstants.GetIndex(264268)] = BTypeID_;
				sNum3[IntConstants.GetIndex(264272)] = StringTable.GetString(472134);
				strSql.Append(string.Concat(sNum3));

				// The employee list and the warehouse list are appended next.
				string[] sNum4 = new string[IntConstants.GetIndex(264276)];
				sNum4[IntConstants.GetIndex(264280)] = StringTable.GetString(2782989);
				sNum4[IntConstants.GetIndex(264284)] = ETypeID_;
				sNum4[IntConstants.GetIndex(264288)] = StringTable.GetString(2783030);
				sNum4[IntConstants.GetIndex(264292)] = KTypeID_;
				sNum4[IntConstants.GetIndex(264296)] = StringTable.GetString(1324400);
				strSql.Append(string.Concat(sNum4));

				// The bill-code filter uses both the raw BillCode and BillCode_i, followed by the
				// comment keyword.
				string[] sNum5 = new string[IntConstants.GetIndex(264300)];
				sNum5[IntConstants.GetIndex(264304)] = StringTable.GetString(1401214);
				sNum5[IntConstants.GetIndex(264308)] = BillCode;
				sNum5[IntConstants.GetIndex(264312)] = StringTable.GetString(102952);
				sNum5[IntConstants.GetIndex(264316)] = BillCode_i;
				sNum5[IntConstants.GetIndex(264320)] = StringTable.GetString(1401259);
				sNum5[IntConstants.GetIndex(264324)] = Comment;
				sNum5[IntConstants.GetIndex(264328)] = StringTable.GetString(102952);
				strSql.Append(string.Concat(sNum5));

				// The date range, the table conditions and UserWhere close the query. UserWhere is
				// empty when no product was given, which leaves only the surrounding fixed
				// fragments.
				string[] sNum6 = new string[IntConstants.GetIndex(264332)];
				sNum6[IntConstants.GetIndex(264336)] = StringTable.GetString(1401302);
				sNum6[IntConstants.GetIndex(264340)] = BeginDate;
				sNum6[IntConstants.GetIndex(264344)] = StringTable.GetString(1401339);
				sNum6[IntConstants.GetIndex(264348)] = EndDate;
				sNum6[IntConstants.GetIndex(264352)] = StringTable.GetString(3626);
				sNum6[IntConstants.GetIndex(264356)] = OtherWhere;
				sNum6[IntConstants.GetIndex(264360)] = BuyTableWhere;
				sNum6[IntConstants.GetIndex(264364)] = SaleTableWhere;
				sNum6[IntConstants.GetIndex(264368)] = StringTable.GetString(2783075);
				sNum6[IntConstants.GetIndex(264372)] = UserWhere;
				sNum6[IntConstants.GetIndex(264376)] = StringTable.GetString(2783168);
				strSql.Append(string.Concat(sNum6));
			}
			else
			{
				// BillCode_i is rebuilt here after the remapping, so in this shape it carries the
				// mapped bill type rather than the original.
				if (BillType != "")
				{
					BillCode_i = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
				}
				// BusinessFlag starts with a default table value, and two specific IsBusiness
				// values replace it with other entries.
				string BusinessFlag = StringTable.GetString(1401925);
				if (IsBusiness.Trim() == StringTable.GetString(1198824))
				{
					BusinessFlag = StringTable.GetString(39499);
				}
				else if (IsBusiness.Trim() == StringTable.GetString(1198805))
				{
					BusinessFlag = StringTable.GetString(12982);
				}

				// The WhereKFDJ condition has the same shape as in the first branch but starts
				// from a different fixed fragment.
				if (DJTQ == StringTable.GetString(39499))
				{
					WhereKFDJ = string.Concat(StringTable.GetString(2783211), ETypeID2_, StringTable.GetString(22323));
				}

				// Table names are set only on the UserID match or the BNum match; if neither test
				// matches, both names stay empty strings.
				if (UserID == StringTable.GetString(28256))
				{
					BuyTableName = StringTable.GetString(2785778);
					BuyTableWhere = "";
					SaleTableName = StringTable.GetString(2785849);
					SaleTableWhere = "";
				}
				else if (BNum == StringTable.GetString(12982))
				{
					BuyTableName = StringTable.GetString(2785778);
					BuyTableWhere = "";
				}

				// One of two fixed fragments is chosen depending on whether a product was given.
				// PTypeID_ itself is not spliced into this shape.
				string PTypeWhere;
				if (SingletonHolder116.ToText(PTypeID_) == "")
				{
					PTypeWhere = StringTable.GetString(2825993);
				}
				else
				{
					PTypeWhere = StringTable.GetString(2826383);
				}

				// Header fragments come first, then the sale table name, then the buy table name.
				strSql.Append(StringTable.GetString(2786966));
				strSql.Append(StringTable.GetString(2787270));
				strSql.Append(StringTable.GetString(1399859));
				strSql.Append(StringTable.GetString(1454532));
				strSql.Append(string.Concat(StringTable.GetString(1991229), SaleTableName, StringTable.GetString(2787576), RightWhere));
				strSql.Append(string.Concat(StringTable.GetString(45231), BuyTableName, StringTable.GetString(2787732)));

				// BusinessFlag is placed ahead of the business-type list.
				string[] sNum7 = new string[IntConstants.GetIndex(264712)];
				sNum7[IntConstants.GetIndex(264716)] = StringTable.GetString(1408348);
				sNum7[IntConstants.GetIndex(264720)] = BusinessFlag;
				sNum7[IntConstants.GetIndex(264724)] = StringTable.GetString(2787928);
				sNum7[IntConstants.GetIndex(264728)] = BTypeID_;
				sNum7[IntConstants.GetIndex(264732)] = StringTable.GetString(102952);
				strSql.Append(string.Concat(sNum7));

				// Employees, then WhereKFDJ, then warehouses are appended.
				string[] sNum8 = new string[IntConstants.GetIndex(264736)];
				sNum8[IntConstants.GetIndex(264740)] = StringTable.GetString(2782989);
				sNum8[IntConstants.GetIndex(264744)] = ETypeID_;
				sNum8[IntConstants.GetIndex(264748)] = StringTable.GetString(472134);
				sNum8[IntConstants.GetIndex(264752)] = WhereKFDJ;
				sNum8[IntConstants.GetIndex(264756)] = StringTable.GetString(2787973);
				sNum8[IntConstants.GetIndex(264760)] = KTypeID_;
				sNum8[IntConstants.GetIndex(264764)] = StringTable.GetString(1324400);
				sNum8[IntConstants.GetIndex(264768)] = KTypeRightWhere;
				strSql.Append(string.Concat(sNum8));

				// The bill-code, BillCode_i and comment filters use a different joining fragment
				// from the first branch.
				string[] sNum9 = new string[IntConstants.GetIndex(264772)];
				sNum9[IntConstants.GetIndex(264776)] = StringTable.GetString(1401214);
				sNum9[IntConstants.GetIndex(264780)] = BillCode;
				sNum9[IntConstants.GetIndex(264784)] = StringTable.GetString(1408488);
				sNum9[IntConstants.GetIndex(264788)] = BillCode_i;
				sNum9[IntConstants.GetIndex(264792)] = StringTable.GetString(1401259);
				sNum9[IntConstants.GetIndex(264796)] = Comment;
				sNum9[IntConstants.GetIndex(264800)] = StringTable.GetString(102952);
				strSql.Append(string.Concat(sNum9));

				// The date range, PTypeWhere and the table conditions close the query.
				string[] sNum10 = new string[IntConstants.GetIndex(264804)];
				sNum10[IntConstants.GetIndex(264808)] = StringTable.GetString(1401302);
				sNum10[IntConstants.GetIndex(264812)] = BeginDate;
				sNum10[IntConstants.GetIndex(264816)] = StringTable.GetString(1401339);
				sNum10[IntConstants.GetIndex(264820)] = EndDate;
				sNum10[IntConstants.GetIndex(264824)] = StringTable.GetString(3626);
				sNum10[IntConstants.GetIndex(264828)] = PTypeWhere;
				sNum10[IntConstants.GetIndex(264832)] = BuyTableWhere;
				sNum10[IntConstants.GetIndex(264836)] = SaleTableWhere;
				sNum10[IntConstants.GetIndex(264840)] = StringTable.GetString(2788014);
				strSql.Append(string.Concat(sNum10));
			}

			// The query text and the empty table go to QueryDataTable on the database handle
			// chosen by DbName, and its return value is passed straight back to the caller.
			mydt = new DataTable();
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), mydt);//取得表格数据
		}
		#endregion
	}
}
