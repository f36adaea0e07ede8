/*
 * Builds one query text from fixed string-table fragments and the caller's filter arguments, runs
 * it against the database chosen by DbName, and returns the resulting DataTable. Arguments that
 * get spliced into the text are passed through EscapeSql first. Fuchsia.Load then receives the
 * instance and can set PNum, BNum, KNum, ANum, SNum and ENum by ref before the query is built.
 * IsBusiness selects one of two query bodies, and in both a non-empty PTypeID_ adds an extra
 * filter block (text8) built from the same escaped arguments. SortID picks an ordering fragment
 * that is appended last in either body.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class ReportPhoneInterface : BasePhoneInterface
	{
		public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
		{
			// Only values that are later inserted into the query text are escaped. SortID,
			// IsBusiness, ZT and DJTQ are only compared against table strings and are never
			// inserted themselves.
			BTypeID_ = EscapeSql(BTypeID_);
			ETypeID_ = EscapeSql(ETypeID_);
			ETypeID2_ = EscapeSql(ETypeID2_);
			KTypeID_ = EscapeSql(KTypeID_);
			DTypeID_ = EscapeSql(DTypeID_);
			BillCode = EscapeSql(BillCode);
			BillType = EscapeSql(BillType);
			Comment = EscapeSql(Comment);
			BeginDate = EscapeSql(BeginDate);
			EndDate = EscapeSql(EndDate);
			// UserID is escaped only after this call, so Load receives the caller's raw value. The
			// six fields are passed by ref, so Load can overwrite any of them on this instance.
			Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
			// BNum, KNum and ENum are replaced with one fixed table string whatever Load wrote, so
			// later comparisons of BNum against that same string see it match. PNum, ANum and SNum
			// keep what Load set.
			this.BNum = StringTable.GetString(12982);
			this.KNum = StringTable.GetString(12982);
			this.ENum = StringTable.GetString(12982);
			UserID = EscapeSql(UserID);
			PTypeID_ = EscapeSql(PTypeID_);
			// Collects the whole query in order. It is only converted to text in the final
			// QueryDataTable call, so each section's position depends on the order of the Append
			// calls below.
			StringBuilder stringBuilder = new StringBuilder();
			// Holds the ordering fragment. It stays empty when SortID is null or matches none of
			// the three values, and then only the fixed prefix is appended at the end of each
			// branch.
			string text = "";
			if (SortID != null)
			{
				// SortID is normalised through ToText and trimmed before each comparison. The
				// first of the three matching values wins, and the later checks are skipped.
				if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
				{
					text = StringTable.GetString(1256803);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
				{
					text = StringTable.GetString(1256894);
				}
				else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
				{
					text = StringTable.GetString(1395881);
				}
			}
			string text2 = "";
			string text3 = "";
			// Read once here. It is only consulted in the first branch, where it decides whether
			// the ZT fragment is replaced.
			string editionName = EditionName;
			string text4 = "";
			string text5 = "";
			string text6 = string.Empty;
			string text7 = "";
			// text7 wraps the escaped BillType between two fragments and is empty when BillType is
			// empty. It is built before the remapping just below, so it always carries the
			// caller's value, not the remapped one.
			if (BillType != "")
			{
				text7 = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
			}
			if (BillType == StringTable.GetString(2338))
			{
				BillType = StringTable.GetString(615);
			}
			if (BillType == StringTable.GetString(2341))
			{
				BillType = StringTable.GetString(639);
			}
			string text8 = "";
			DataTable result;
			// A null IsBusiness makes Trim throw a NullReferenceException. Only one exact trimmed
			// value takes this branch; every other value, including the two tested in the else
			// branch, goes to the else branch.
			if (IsBusiness.Trim() == StringTable.GetString(1198847))
			{
				string text9 = "";
				string empName = "";
				string text10 = "";
				// The filter block text8 is built only when PTypeID_ is non-empty after ToText.
				// Otherwise text8 stays empty and contributes nothing where it is spliced below.
				if (SingletonHolder116.ToText(PTypeID_) != "")
				{
					// One specific UserID value gets a fixed pair of fragments and no user clause.
					// Any other user gets empName from BNum and text10 from PNum. For example,
					// when PNum differs from the table string, text10 takes a different fragment
					// and text9 gains a clause wrapping the escaped UserID.
					if (UserID == StringTable.GetString(28256))
					{
						empName = StringTable.GetString(195092);
						text10 = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == StringTable.GetString(12982))
						{
							empName = StringTable.GetString(195092);
						}
						if (PNum == StringTable.GetString(12982))
						{
							text10 = StringTable.GetString(195092);
						}
						else
						{
							text10 = StringTable.GetString(1660747);
							text9 = string.Concat(text9, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
						}
					}
					// Array length and every slot position come from IntConstants.GetIndex, and
					// string.Concat joins the slots in index order. Concat treats a null slot as
					// empty, so any unassigned slot adds nothing to text8.
					string[] array = new string[IntConstants.GetIndex(162068)];
					array[IntConstants.GetIndex(162072)] = StringTable.GetString(1543539);
					array[IntConstants.GetIndex(162076)] = text10;
					array[IntConstants.GetIndex(162080)] = StringTable.GetString(1543658);
					array[IntConstants.GetIndex(162084)] = text2;
					array[IntConstants.GetIndex(162088)] = empName;
					array[IntConstants.GetIndex(162092)] = StringTable.GetString(1543689);
					array[IntConstants.GetIndex(162096)] = PTypeID_;
					array[IntConstants.GetIndex(162100)] = StringTable.GetString(1543784);
					array[IntConstants.GetIndex(162104)] = ETypeID_;
					array[IntConstants.GetIndex(162108)] = StringTable.GetString(1543837);
					array[IntConstants.GetIndex(162112)] = DTypeID_;
					array[IntConstants.GetIndex(162116)] = StringTable.GetString(1543892);
					array[IntConstants.GetIndex(162120)] = BillCode;
					array[IntConstants.GetIndex(162124)] = StringTable.GetString(1449586);
					array[IntConstants.GetIndex(162128)] = BTypeID_;
					array[IntConstants.GetIndex(162132)] = StringTable.GetString(1397803);
					array[IntConstants.GetIndex(162136)] = KTypeID_;
					array[IntConstants.GetIndex(162140)] = StringTable.GetString(1408475);
					// text9 appears inside text8 here and is appended again after text8 in array4.
					// So for a restricted user the UserID clause occurs twice when PTypeID_ is
					// set, and once when it is not.
					array[IntConstants.GetIndex(162144)] = text9;
					array[IntConstants.GetIndex(162148)] = text3;
					array[IntConstants.GetIndex(162152)] = StringTable.GetString(1544032);
					array[IntConstants.GetIndex(162156)] = Comment;
					array[IntConstants.GetIndex(162160)] = StringTable.GetString(1544075);
					array[IntConstants.GetIndex(162164)] = BeginDate;
					array[IntConstants.GetIndex(162168)] = StringTable.GetString(1544110);
					array[IntConstants.GetIndex(162172)] = EndDate;
					array[IntConstants.GetIndex(162176)] = StringTable.GetString(1660874);
					text8 = string.Concat(array);
				}
				// Both accepted ZT values give the same fragment here. Any other non-empty value,
				// like an empty one, leaves text5 empty.
				if (ZT != "")
				{
					if (ZT == StringTable.GetString(39499))
					{
						text5 = StringTable.GetString(1544186);
					}
					else if (ZT == StringTable.GetString(12982))
					{
						text5 = StringTable.GetString(1544186);
					}
				}
				// For any of these twelve edition names the block below overrides the text5 chosen
				// above. It gives a different fragment per ZT value, so it has to stay after the
				// general ZT check.
				if ((editionName == StringTable.GetString(567))
					|| (editionName == StringTable.GetString(550))
					|| (editionName == StringTable.GetString(3019))
					|| (editionName == StringTable.GetString(3053))
					|| (editionName == StringTable.GetString(430))
					|| (editionName == StringTable.GetString(445))
					|| (editionName == StringTable.GetString(460))
					|| (editionName == StringTable.GetString(475))
					|| (editionName == StringTable.GetString(490))
					|| (editionName == StringTable.GetString(505))
					|| (editionName == StringTable.GetString(535))
					|| (editionName == StringTable.GetString(520)))
				{
					if (ZT != "")
					{
						if (ZT == StringTable.GetString(39499))
						{
							text5 = StringTable.GetString(1544221);
						}
						else if (ZT == StringTable.GetString(12982))
						{
							text5 = StringTable.GetString(1544302);
						}
					}
				}
				// The first body is appended as fixed fragments, then the BTypeID_,
				// KTypeID_/DTypeID_ and ETypeID_/BillCode/text7/Comment filters, then the date
				// range. After these come text8, text5 and text9 in that order, and finally the
				// ordering.
				stringBuilder.Append(StringTable.GetString(1660963));
				stringBuilder.Append(StringTable.GetString(1544960));
				stringBuilder.Append(StringTable.GetString(1618387));
				stringBuilder.Append(string.Concat(StringTable.GetString(1661349), text2, StringTable.GetString(1546123)));
				stringBuilder.Append(StringTable.GetString(1546397));
				stringBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952)));
				// As with array above, slot count and positions come from IntConstants.GetIndex,
				// and Concat joins them in index order with nulls read as empty.
				string[] array2 = new string[IntConstants.GetIndex(162180)];
				array2[IntConstants.GetIndex(162184)] = StringTable.GetString(1546638);
				array2[IntConstants.GetIndex(162188)] = KTypeID_;
				array2[IntConstants.GetIndex(162192)] = StringTable.GetString(1546681);
				array2[IntConstants.GetIndex(162196)] = DTypeID_;
				array2[IntConstants.GetIndex(162200)] = StringTable.GetString(102952);
				stringBuilder.Append(string.Concat(array2));
				string[] array3 = new string[IntConstants.GetIndex(162204)];
				array3[IntConstants.GetIndex(162208)] = StringTable.GetString(1401128);
				array3[IntConstants.GetIndex(162212)] = ETypeID_;
				array3[IntConstants.GetIndex(162216)] = StringTable.GetString(1546736);
				array3[IntConstants.GetIndex(162220)] = BillCode;
				array3[IntConstants.GetIndex(162224)] = StringTable.GetString(102952);
				array3[IntConstants.GetIndex(162228)] = text3;
				array3[IntConstants.GetIndex(162232)] = text7;
				array3[IntConstants.GetIndex(162236)] = StringTable.GetString(1544032);
				array3[IntConstants.GetIndex(162240)] = Comment;
				array3[IntConstants.GetIndex(162244)] = StringTable.GetString(1408475);
				stringBuilder.Append(string.Concat(array3));
				string[] array4 = new string[IntConstants.GetIndex(162248)];
				array4[IntConstants.GetIndex(162252)] = StringTable.GetString(1546783);
				array4[IntConstants.GetIndex(162256)] = BeginDate;
				array4[IntConstants.GetIndex(162260)] = StringTable.GetString(1544110);
				array4[IntConstants.GetIndex(162264)] = EndDate;
				array4[IntConstants.GetIndex(162268)] = StringTable.GetString(1546812);
				array4[IntConstants.GetIndex(162272)] = text8;
				array4[IntConstants.GetIndex(162276)] = text4;
				array4[IntConstants.GetIndex(162280)] = text5;
				array4[IntConstants.GetIndex(162284)] = text9;
				stringBuilder.Append(string.Concat(array4));
				// The table prefix is always appended, even when text is empty. Only the ordering
				// fragment itself depends on SortID.
				stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(195092), text));
			}
			else
			{
				// text11 starts with a default fragment and is replaced below for the two
				// recognised IsBusiness values. Any other value keeps this default in both query
				// sections.
				string text11 = StringTable.GetString(1547421);
				string text12 = "";
				string text13 = "";
				string text14 = "";
				string text15 = "";
				string text16 = "";
				string text17 = "";
				// This repeats the first branch's user-permission logic. Here the UserID clause
				// text18 uses different wrapping fragments and appears only inside text8.
				if (SingletonHolder116.ToText(PTypeID_) != "")
				{
					string text18 = "";
					if (UserID == StringTable.GetString(28256))
					{
						text13 = StringTable.GetString(195092);
						text12 = StringTable.GetString(3600);
					}
					else
					{
						if (BNum == StringTable.GetString(12982))
						{
							text13 = StringTable.GetString(195092);
						}
						if (PNum == StringTable.GetString(12982))
						{
							text12 = StringTable.GetString(195092);
						}
						else
						{
							text12 = StringTable.GetString(1660747);
							text18 = string.Concat(text18, StringTable.GetString(1547777), UserID, StringTable.GetString(151464));
						}
					}
					// array5 builds the same filter set three times with different leading and
					// joining fragments. Each copy carries PTypeID_, the type IDs, BillCode,
					// Comment, the date range and text18, so every part receives the same
					// restriction.
					if (IsBusiness.Trim() == StringTable.GetString(1198824))
					{
						text11 = StringTable.GetString(14008);
						string[] array5 = new string[IntConstants.GetIndex(162288)];
						array5[IntConstants.GetIndex(162292)] = StringTable.GetString(1547814);
						array5[IntConstants.GetIndex(162296)] = text12;
						array5[IntConstants.GetIndex(162300)] = StringTable.GetString(1547923);
						array5[IntConstants.GetIndex(162304)] = text2;
						array5[IntConstants.GetIndex(162308)] = text13;
						array5[IntConstants.GetIndex(162312)] = StringTable.GetString(1543689);
						array5[IntConstants.GetIndex(162316)] = PTypeID_;
						array5[IntConstants.GetIndex(162320)] = StringTable.GetString(1543784);
						array5[IntConstants.GetIndex(162324)] = ETypeID_;
						array5[IntConstants.GetIndex(162328)] = StringTable.GetString(1543837);
						array5[IntConstants.GetIndex(162332)] = DTypeID_;
						array5[IntConstants.GetIndex(162336)] = StringTable.GetString(1547944);
						array5[IntConstants.GetIndex(162340)] = BillCode;
						array5[IntConstants.GetIndex(162344)] = StringTable.GetString(1449586);
						array5[IntConstants.GetIndex(162348)] = BTypeID_;
						array5[IntConstants.GetIndex(162352)] = StringTable.GetString(1397803);
						array5[IntConstants.GetIndex(162356)] = KTypeID_;
						array5[IntConstants.GetIndex(162360)] = StringTable.GetString(1548086);
						array5[IntConstants.GetIndex(162364)] = Comment;
						array5[IntConstants.GetIndex(162368)] = StringTable.GetString(1544075);
						array5[IntConstants.GetIndex(162372)] = BeginDate;
						array5[IntConstants.GetIndex(162376)] = StringTable.GetString(1544110);
						array5[IntConstants.GetIndex(162380)] = EndDate;
						array5[IntConstants.GetIndex(162384)] = StringTable.GetString(151464);
						array5[IntConstants.GetIndex(162388)] = text18;
						array5[IntConstants.GetIndex(162392)] = text3;
						array5[IntConstants.GetIndex(162396)] = StringTable.GetString(1548141);
						array5[IntConstants.GetIndex(162400)] = text12;
						array5[IntConstants.GetIndex(162404)] = StringTable.GetString(1547923);
						array5[IntConstants.GetIndex(162408)] = text2;
						array5[IntConstants.GetIndex(162412)] = text13;
						array5[IntConstants.GetIndex(162416)] = StringTable.GetString(1543689);
						array5[IntConstants.GetIndex(162420)] = PTypeID_;
						array5[IntConstants.GetIndex(162424)] = StringTable.GetString(1543784);
						array5[IntConstants.GetIndex(162428)] = ETypeID_;
						array5[IntConstants.GetIndex(162432)] = StringTable.GetString(1543837);
						array5[IntConstants.GetIndex(162436)] = DTypeID_;
						array5[IntConstants.GetIndex(162440)] = StringTable.GetString(1548285);
						array5[IntConstants.GetIndex(162444)] = BillCode;
						array5[IntConstants.GetIndex(162448)] = StringTable.GetString(1449586);
						array5[IntConstants.GetIndex(162452)] = BTypeID_;
						array5[IntConstants.GetIndex(162456)] = StringTable.GetString(1397803);
						array5[IntConstants.GetIndex(162460)] = KTypeID_;
						array5[IntConstants.GetIndex(162464)] = StringTable.GetString(1548086);
						array5[IntConstants.GetIndex(162468)] = Comment;
						array5[IntConstants.GetIndex(162472)] = StringTable.GetString(1544075);
						array5[IntConstants.GetIndex(162476)] = BeginDate;
						array5[IntConstants.GetIndex(162480)] = StringTable.GetString(1544110);
						array5[IntConstants.GetIndex(162484)] = EndDate;
						array5[IntConstants.GetIndex(162488)] = StringTable.GetString(151464);
						array5[IntConstants.GetIndex(162492)] = text18;
						array5[IntConstants.GetIndex(162496)] = text3;
						array5[IntConstants.GetIndex(162500)] = StringTable.GetString(1548465);
						array5[IntConstants.GetIndex(162504)] = text12;
						array5[IntConstants.GetIndex(162508)] = StringTable.GetString(1547923);
						array5[IntConstants.GetIndex(162512)] = text2;
						array5[IntConstants.GetIndex(162516)] = text13;
						array5[IntConstants.GetIndex(162520)] = StringTable.GetString(1543689);
						array5[IntConstants.GetIndex(162524)] = PTypeID_;
						array5[IntConstants.GetIndex(162528)] = StringTable.GetString(1543784);
						array5[IntConstants.GetIndex(162532)] = ETypeID_;
						array5[IntConstants.GetIndex(162536)] = StringTable.GetString(1543837);
						array5[IntConstants.GetIndex(162540)] = DTypeID_;
						array5[IntConstants.GetIndex(162544)] = StringTable.GetString(1661436);
						array5[IntConstants.GetIndex(162548)] = BillCode;
						array5[IntConstants.GetIndex(162552)] = StringTable.GetString(1449586);
						array5[IntConstants.GetIndex(162556)] = BTypeID_;
						array5[IntConstants.GetIndex(162560)] = StringTable.GetString(1397803);
						array5[IntConstants.GetIndex(162564)] = KTypeID_;
						array5[IntConstants.GetIndex(162568)] = StringTable.GetString(1548086);
						array5[IntConstants.GetIndex(162572)] = Comment;
						array5[IntConstants.GetIndex(162576)] = StringTable.GetString(1544075);
						array5[IntConstants.GetIndex(162580)] = BeginDate;
						array5[IntConstants.GetIndex(162584)] = StringTable.GetString(1544110);
						array5[IntConstants.GetIndex(162588)] = EndDate;
						array5[IntConstants.GetIndex(162592)] = StringTable.GetString(151464);
						array5[IntConstants.GetIndex(162596)] = text18;
						array5[IntConstants.GetIndex(162600)] = text3;
						array5[IntConstants.GetIndex(162604)] = StringTable.GetString(1548787);
						text8 = string.Concat(array5);
					}
					else if (IsBusiness.Trim() == StringTable.GetString(1198805))
					{
						text11 = StringTable.GetString(12982);
						// Positions again come from IntConstants.GetIndex. An IsBusiness value
						// that matches neither test leaves text8 empty even when PTypeID_ is set.
						string[] array6 = new string[IntConstants.GetIndex(162608)];
						array6[IntConstants.GetIndex(162612)] = StringTable.GetString(1548842);
						array6[IntConstants.GetIndex(162616)] = text12;
						array6[IntConstants.GetIndex(162620)] = StringTable.GetString(1547923);
						array6[IntConstants.GetIndex(162624)] = text2;
						array6[IntConstants.GetIndex(162628)] = text13;
						array6[IntConstants.GetIndex(162632)] = StringTable.GetString(1543689);
						array6[IntConstants.GetIndex(162636)] = PTypeID_;
						array6[IntConstants.GetIndex(162640)] = StringTable.GetString(1543784);
						array6[IntConstants.GetIndex(162644)] = ETypeID_;
						array6[IntConstants.GetIndex(162648)] = StringTable.GetString(1543837);
						array6[IntConstants.GetIndex(162652)] = DTypeID_;
						array6[IntConstants.GetIndex(162656)] = StringTable.GetString(1548951);
						array6[IntConstants.GetIndex(162660)] = BillCode;
						array6[IntConstants.GetIndex(162664)] = StringTable.GetString(1449586);
						array6[IntConstants.GetIndex(162668)] = BTypeID_;
						array6[IntConstants.GetIndex(162672)] = StringTable.GetString(1397803);
						array6[IntConstants.GetIndex(162676)] = KTypeID_;
						array6[IntConstants.GetIndex(162680)] = StringTable.GetString(1548086);
						array6[IntConstants.GetIndex(162684)] = Comment;
						array6[IntConstants.GetIndex(162688)] = StringTable.GetString(1544075);
						array6[IntConstants.GetIndex(162692)] = BeginDate;
						array6[IntConstants.GetIndex(162696)] = StringTable.GetString(1544110);
						array6[IntConstants.GetIndex(162700)] = EndDate;
						array6[IntConstants.GetIndex(162704)] = StringTable.GetString(151464);
						array6[IntConstants.GetIndex(162708)] = text18;
						array6[IntConstants.GetIndex(162712)] = text3;
						array6[IntConstants.GetIndex(162716)] = StringTable.GetString(1549377);
						text8 = string.Concat(array6);
					}
				}
				// text11 is set again outside the PTypeID_ check. That way it holds the
				// per-IsBusiness value even when the filter block above was skipped.
				if (IsBusiness.Trim() == StringTable.GetString(1198824))
				{
					text11 = StringTable.GetString(14008);
				}
				else if (IsBusiness.Trim() == StringTable.GetString(1198805))
				{
					text11 = StringTable.GetString(12982);
				}
				// Only this DJTQ value adds the escaped ETypeID2_ filter, wrapped in two
				// fragments. Any other value leaves text6 empty.
				if (DJTQ == StringTable.GetString(39499))
				{
					text6 = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
				}
				// These four are fixed here. text15 and text14 feed the first section's header,
				// and text16 and text17 are spliced in as empty strings.
				text15 = StringTable.GetString(1450117);
				text16 = "";
				text14 = StringTable.GetString(1549497);
				text17 = "";
				// The second body begins with fixed fragments. Then text15/text14 join the header,
				// followed by BTypeID_, then text11 with KTypeID_/DTypeID_, then ETypeID_, text6,
				// BillCode, text7 and Comment.
				stringBuilder.Append(StringTable.GetString(1407331));
				stringBuilder.Append(StringTable.GetString(1549966));
				stringBuilder.Append(StringTable.GetString(1544960));
				stringBuilder.Append(StringTable.GetString(1618387));
				string[] array7 = new string[IntConstants.GetIndex(162720)];
				array7[IntConstants.GetIndex(162724)] = StringTable.GetString(1550270);
				array7[IntConstants.GetIndex(162728)] = text2;
				array7[IntConstants.GetIndex(162732)] = StringTable.GetString(1550345);
				array7[IntConstants.GetIndex(162736)] = text15;
				array7[IntConstants.GetIndex(162740)] = text14;
				array7[IntConstants.GetIndex(162744)] = StringTable.GetString(1550438);
				stringBuilder.Append(string.Concat(array7));
				// The same fragment pair wraps BTypeID_ in both branches. Here an empty text3
				// follows it.
				stringBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), text3));
				string[] array8 = new string[IntConstants.GetIndex(162748)];
				array8[IntConstants.GetIndex(162752)] = StringTable.GetString(1550539);
				array8[IntConstants.GetIndex(162756)] = text11;
				array8[IntConstants.GetIndex(162760)] = StringTable.GetString(1550564);
				array8[IntConstants.GetIndex(162764)] = KTypeID_;
				array8[IntConstants.GetIndex(162768)] = StringTable.GetString(1546681);
				array8[IntConstants.GetIndex(162772)] = DTypeID_;
				array8[IntConstants.GetIndex(162776)] = StringTable.GetString(102952);
				stringBuilder.Append(string.Concat(array8));
				string[] array9 = new string[IntConstants.GetIndex(162780)];
				array9[IntConstants.GetIndex(162784)] = StringTable.GetString(1401128);
				array9[IntConstants.GetIndex(162788)] = ETypeID_;
				array9[IntConstants.GetIndex(162792)] = StringTable.GetString(102952);
				array9[IntConstants.GetIndex(162796)] = text6;
				array9[IntConstants.GetIndex(162800)] = StringTable.GetString(1550613);
				array9[IntConstants.GetIndex(162804)] = BillCode;
				array9[IntConstants.GetIndex(162808)] = StringTable.GetString(1550656);
				array9[IntConstants.GetIndex(162812)] = text7;
				array9[IntConstants.GetIndex(162816)] = StringTable.GetString(1544032);
				array9[IntConstants.GetIndex(162820)] = Comment;
				array9[IntConstants.GetIndex(162824)] = StringTable.GetString(102952);
				array9[IntConstants.GetIndex(162828)] = text16;
				array9[IntConstants.GetIndex(162832)] = text17;
				stringBuilder.Append(string.Concat(array9));
				// text8 goes after the date range, followed by a closing fragment. When PTypeID_
				// is empty, text8 is empty and the section closes straight after the dates.
				string[] array10 = new string[IntConstants.GetIndex(162836)];
				array10[IntConstants.GetIndex(162840)] = StringTable.GetString(1546783);
				array10[IntConstants.GetIndex(162844)] = BeginDate;
				array10[IntConstants.GetIndex(162848)] = StringTable.GetString(1544110);
				array10[IntConstants.GetIndex(162852)] = EndDate;
				array10[IntConstants.GetIndex(162856)] = StringTable.GetString(1550701);
				array10[IntConstants.GetIndex(162860)] = text8;
				array10[IntConstants.GetIndex(162864)] = StringTable.GetString(3600);
				stringBuilder.Append(string.Concat(array10));
				// Without a PTypeID_ filter a second section is appended. It repeats the same
				// filters (text11, KTypeID_, DTypeID_, ETypeID_, text6, BillCode, text7, Comment
				// and the dates) with its own header and closing fragments, so both sections see
				// identical filtering.
				if (SingletonHolder116.ToText(PTypeID_) == "")
				{
					stringBuilder.Append(StringTable.GetString(1551051));
					stringBuilder.Append(StringTable.GetString(1551381));
					stringBuilder.Append(StringTable.GetString(1618387));
					// text15 is reused here but text14 is not. That makes this header differ from
					// the first section's header.
					string[] array11 = new string[IntConstants.GetIndex(162868)];
					array11[IntConstants.GetIndex(162872)] = StringTable.GetString(1551903);
					array11[IntConstants.GetIndex(162876)] = text2;
					array11[IntConstants.GetIndex(162880)] = StringTable.GetString(1551980);
					array11[IntConstants.GetIndex(162884)] = text15;
					array11[IntConstants.GetIndex(162888)] = StringTable.GetString(1550438);
					stringBuilder.Append(string.Concat(array11));
					stringBuilder.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), text3));
					// This matches array8 except that DTypeID_ is wrapped by different fragments
					// on each side.
					string[] array12 = new string[IntConstants.GetIndex(162892)];
					array12[IntConstants.GetIndex(162896)] = StringTable.GetString(1550539);
					array12[IntConstants.GetIndex(162900)] = text11;
					array12[IntConstants.GetIndex(162904)] = StringTable.GetString(1550564);
					array12[IntConstants.GetIndex(162908)] = KTypeID_;
					array12[IntConstants.GetIndex(162912)] = StringTable.GetString(1552071);
					array12[IntConstants.GetIndex(162916)] = DTypeID_;
					array12[IntConstants.GetIndex(162920)] = StringTable.GetString(472134);
					stringBuilder.Append(string.Concat(array12));
					string[] array13 = new string[IntConstants.GetIndex(162924)];
					array13[IntConstants.GetIndex(162928)] = StringTable.GetString(1401128);
					array13[IntConstants.GetIndex(162932)] = ETypeID_;
					array13[IntConstants.GetIndex(162936)] = StringTable.GetString(102952);
					array13[IntConstants.GetIndex(162940)] = text6;
					array13[IntConstants.GetIndex(162944)] = StringTable.GetString(1550613);
					array13[IntConstants.GetIndex(162948)] = BillCode;
					array13[IntConstants.GetIndex(162952)] = StringTable.GetString(1550656);
					array13[IntConstants.GetIndex(162956)] = text7;
					array13[IntConstants.GetIndex(162960)] = StringTable.GetString(1544032);
					array13[IntConstants.GetIndex(162964)] = Comment;
					array13[IntConstants.GetIndex(162968)] = StringTable.GetString(102952);
					array13[IntConstants.GetIndex(162972)] = text16;
					array13[IntConstants.GetIndex(162976)] = text17;
					stringBuilder.Append(string.Concat(array13));
					// This section ends with its own closing fragment after the date range, with
					// no text8 slot, since text8 is always empty on this path.
					string[] array14 = new string[IntConstants.GetIndex(162980)];
					array14[IntConstants.GetIndex(162984)] = StringTable.GetString(1546783);
					array14[IntConstants.GetIndex(162988)] = BeginDate;
					array14[IntConstants.GetIndex(162992)] = StringTable.GetString(1544110);
					array14[IntConstants.GetIndex(162996)] = EndDate;
					array14[IntConstants.GetIndex(163000)] = StringTable.GetString(1552124);
					stringBuilder.Append(string.Concat(array14));
				}
				// The ordering goes after a different table prefix than in the first branch. It is
				// appended once, after the optional second section, so it applies to the query as
				// a whole.
				stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(1552288), text));
			}
			// A new empty DataTable is handed to QueryDataTable together with the built text. The
			// method returns whatever QueryDataTable returns, not the local result variable.
			result = new DataTable();
			// DbName is used again here to pick the database helper. It is the same name passed to
			// Fuchsia.Load earlier, so both calls refer to one database.
			return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
		}
	}
}
