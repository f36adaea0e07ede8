/*
 * Builds one SQL query for a procurement detail statistic, runs it on the database named by DbName
 * through DbHelperSQL.Query, and returns the resulting DataTable. The user's permission values are
 * loaded first by getUserPower, then an ordering fragment is chosen from SortID. Next,
 * permission-dependent fragments are chosen, and finally fixed table strings are joined with the
 * caller's filters, each escaped by EscapeSqlLiteral. getUserPower must run before the branches
 * that read PNum, BNum and ENum.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IISolrarel : BasePhoneInterface
	{

		/// <summary>
		/// 获取采购明细统计，采购情况明细查询
		/// </summary>
		public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
		{

			// These start empty and are filled by getUserPower through ref; of the six, only PNum,
			// BNum and ENum are read below.
			string PNum = "";
			string BNum = "";
			string KNum = "";
			string ANum = "";
			string SNum = "";
			string ENum = "";
			getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);


			// This table is handed to DbHelperSQL.Query together with the SQL text, and that
			// call's result is what the method returns.
			DataTable dt = new DataTable();

			StringBuilder strSQL = new StringBuilder();

			// 通过排序下标，筛选排序规则
			string order = "";
			// Matching uses the trimmed SortID with ordinal string equality; a null SortID or one
			// matching none of the six table strings leaves order empty, so no ordering text is
			// appended at the end.
			if (SortID != null)
            {
				if (SortID.Trim() == StringTable.GetString(12982))
                {
					order = StringTable.GetString(1256633);
				}
				else if (SortID.Trim() == StringTable.GetString(14008))
                {
					order = StringTable.GetString(1416827);
				}
				else if (SortID.Trim() == StringTable.GetString(14197))
                {
					order = StringTable.GetString(1256803);
				}
				else if (SortID.Trim() == StringTable.GetString(889))
                {
					order = StringTable.GetString(1256894);
				}
				else if (SortID.Trim() == StringTable.GetString(1217111))
                {
					order = StringTable.GetString(1256983);
				}
				else if (SortID.Trim() == StringTable.GetString(677))
                {
					order = StringTable.GetString(1257074);
				}
			}

			string SupplierID = "";
			string ETypeDetail = "";
			string PTypeOnDate, STypeID, KTypeID, Storage;
			string radioScopeTerminal = string.Empty;

			// A UserId equal to this one table string skips every permission check: it takes fixed
			// fragments, an empty Storage, and leaves SupplierID and ETypeDetail empty.
			if (UserId == StringTable.GetString(38804))
			{
				PTypeOnDate = StringTable.GetString(1319711);
				KTypeID = StringTable.GetString(1319730);
				radioScopeTerminal = StringTable.GetString(1319769);
				STypeID = StringTable.GetString(195092);
				Storage = "";
			}
			else
			{
				// A permission value equal to this table string yields the same fragments as the
				// special-user branch; any other value builds a fragment that embeds the escaped
				// UserId.
				if (PNum == StringTable.GetString(12982))
				{
					PTypeOnDate = StringTable.GetString(1319711);
					KTypeID = StringTable.GetString(1319730);
					radioScopeTerminal = StringTable.GetString(1319769);
				}
				else
				{
					PTypeOnDate = StringTable.GetString(1284801) + EscapeSqlLiteral(UserId) + StringTable.GetString(75);
					KTypeID = StringTable.GetString(1319806);
					radioScopeTerminal = StringTable.GetString(1319847);
				}
				if (BNum == StringTable.GetString(12982))
                {
                    STypeID = StringTable.GetString(195092);
                    Storage = "";
                }
                else
                {
                    STypeID = StringTable.GetString(1319884) + EscapeSqlLiteral(UserId) + StringTable.GetString(3626);
                    Storage = StringTable.GetString(1957212);
                }

                // When ENum does not match, both SupplierID and ETypeDetail get fragments, and
                // ETypeDetail embeds the escaped UserId; on a match both stay empty.
                if (ENum == StringTable.GetString(12982))
				{
					SupplierID = "";
				}
				else
				{
					SupplierID = StringTable.GetString(1996466);
					ETypeDetail = StringTable.GetString(1996587) + EscapeSqlLiteral(UserId) + StringTable.GetString(151464);
				}

			}

			// The SQL text is the Append calls joined in this exact order with no separators added
			// here, so reordering or dropping a call changes the statement.
			strSQL.Append(StringTable.GetString(1996626));
			strSQL.Append(StringTable.GetString(1957471));
			strSQL.Append(StringTable.GetString(1320985) + PTypeOnDate + StringTable.GetString(45231));
			strSQL.Append(StringTable.GetString(1957983));
			strSQL.Append(StringTable.GetString(1996898));
			strSQL.Append(StringTable.GetString(1997104));
			strSQL.Append(StringTable.GetString(1997250));
			strSQL.Append(StringTable.GetString(1997458));
			strSQL.Append(StringTable.GetString(1997596));
			strSQL.Append(StringTable.GetString(1997932));
			strSQL.Append(StringTable.GetString(1998128));
			strSQL.Append(StringTable.GetString(1998370));
			strSQL.Append(StringTable.GetString(1998604));
			strSQL.Append(StringTable.GetString(1998906));
			strSQL.Append(StringTable.GetString(1999110));
			strSQL.Append(StringTable.GetString(1418334) + SupplierID + StringTable.GetString(1999462));
			strSQL.Append(StringTable.GetString(1999610));
			strSQL.Append(StringTable.GetString(1959581) + ETypeDetail);
			strSQL.Append(StringTable.GetString(1959727));
			// Caller-supplied dates and IDs pass through EscapeSqlLiteral before being placed
			// between fixed fragments.
			strSQL.Append(StringTable.GetString(1324228) + EscapeSqlLiteral(BeginDate) + StringTable.GetString(1324267) + EscapeSqlLiteral(EndDate) + StringTable.GetString(3626));
			strSQL.Append(StringTable.GetString(1324306) + EscapeSqlLiteral(PTypeID_) + StringTable.GetString(1324347) + EscapeSqlLiteral(BTypeID_) + StringTable.GetString(1324400));
			strSQL.Append(StringTable.GetString(1959883) + EscapeSqlLiteral(KTypeID_) + StringTable.GetString(1959928) + EscapeSqlLiteral(ETypeID) + StringTable.GetString(1324400));
			// The permission fragments are inserted as built above without further escaping; the
			// UserId inside them was already escaped when they were built.
			strSQL.Append(StringTable.GetString(1324531) + KTypeID + StringTable.GetString(45231) + STypeID + StringTable.GetString(45231));
			// order comes last, so the ordering fragment chosen from SortID closes the statement.
			strSQL.Append(StringTable.GetString(389705) + radioScopeTerminal + StringTable.GetString(45231) + Storage + StringTable.GetString(195092) + order);


			return DbHelperSQL.Query(DbName, strSQL.ToString(), dt);
        }


	}
}
