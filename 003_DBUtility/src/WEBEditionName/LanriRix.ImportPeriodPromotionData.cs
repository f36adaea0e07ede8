/*
 * Imports promotions for a date window into bill records. One query lists the source promotion
 * rows, and each row becomes an insert built from string-table templates and run against the
 * database named by DBName. After each insert, the promotion's detail rows are read. If the insert
 * touched rows, one of two things happens. A promotion without details gets a pair of follow-up
 * statements. Otherwise a count-bearing statement runs, and then InsertBillPosDetails,
 * UpdateProduct, UpdateProductType and UpdateExtra write the details and related values in that
 * order. Each database call opens its own DbHelperSQL on DBName.
 */
using System;
using System.Data;
using System.Text;
using DBUtility.WEBEditionName.DataAccessHelpers;
using StringTable = Support.StringTable;

namespace DBUtility.WEBEditionName
{
	public partial class LanriRix : BaseWEBEditionName
	{
		/// <summary>
		/// The start date, end date and LoginId pass through SqlText before being placed in SQL
		/// text. Values read from result rows are formatted in as read.
		/// </summary>
		public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
		{
			string queryFormat = StringTable.GetString(1011633);
			string startDate = staDate;
			string endDate = endDate1;
			DateTime now = DateTime.Now;
			// The list query fills three placeholders: the wrapped start date, the wrapped end
			// date, and the current time formatted with a string-table pattern.
			string query = string.Format(queryFormat, SqlText(startDate), SqlText(endDate), now.ToString(StringTable.GetString(94773)));
			DataTable pos = new DbHelperSQL(DBName).Query(query).Tables[IntConstants.GetIndex(93660)];
			string sqlText = string.Empty;
			string firstValue = string.Empty;
			string secondValue = string.Empty;
			string dateText = string.Empty;
			string promotionCode = string.Empty;
			// When the list query returns no rows, nothing is written and the later return is
			// taken.
			if (pos.Rows.Count > IntConstants.GetIndex(93664))
			{
				for (int i = IntConstants.GetIndex(93668); i < pos.Rows.Count; i += IntConstants.GetIndex(93828))
				{
					promotionCode = pos.Rows[i][StringTable.GetString(1012395)].ToString();
					firstValue = pos.Rows[i][StringTable.GetString(1012410)].ToString();
					secondValue = pos.Rows[i][StringTable.GetString(1012439)].ToString();
					// A row whose marker column matches a fixed string gets a fixed date text.
					// Otherwise a slice of its own date column is used. Either way, one character
					// is then swapped for another.
					if (pos.Rows[i][StringTable.GetString(1012464)].ToString() == StringTable.GetString(39499))
					{
						dateText = StringTable.GetString(538831);
						dateText = dateText.Replace((char)IntConstants.GetIndex(93672), (char)IntConstants.GetIndex(93676));
					}
					else
					{
						dateText = pos.Rows[i][StringTable.GetString(1012483)].ToString().Substring(IntConstants.GetIndex(93680), IntConstants.GetIndex(93684));
						dateText = dateText.Replace((char)IntConstants.GetIndex(93688), (char)IntConstants.GetIndex(93692));
					}
					string sql = StringTable.GetString(1012500);
					object[] parms = new object[IntConstants.GetIndex(93696)];
					parms[IntConstants.GetIndex(93700)] = promotionCode;
					parms[IntConstants.GetIndex(93704)] = pos.Rows[i][StringTable.GetString(1013128)].ToString();
					parms[IntConstants.GetIndex(93708)] = pos.Rows[i][StringTable.GetString(540226)].ToString();
					parms[IntConstants.GetIndex(93712)] = SqlText(LoginId);
					parms[IntConstants.GetIndex(93716)] = DateTime.Now.ToString().Replace(StringTable.GetString(313), StringTable.GetString(88886));
					parms[IntConstants.GetIndex(93720)] = firstValue;
					parms[IntConstants.GetIndex(93724)] = secondValue;
					// This parms slot gets the number of pieces dateText splits into on one
					// separator character; for example, a text containing two separators gives 3.
					char[] separators = new char[IntConstants.GetIndex(93732)];
					separators[IntConstants.GetIndex(93736)] = (char)IntConstants.GetIndex(93740);
					parms[IntConstants.GetIndex(93728)] = dateText.Split(separators).Length;
					parms[IntConstants.GetIndex(93744)] = dateText;
					parms[IntConstants.GetIndex(93748)] = pos.Rows[i][StringTable.GetString(1013141)].ToString();
					parms[IntConstants.GetIndex(93752)] = pos.Rows[i][StringTable.GetString(1013170)].ToString();
					parms[IntConstants.GetIndex(93756)] = pos.Rows[i][StringTable.GetString(1013195)].ToString();
					parms[IntConstants.GetIndex(93760)] = pos.Rows[i][StringTable.GetString(1013216)].ToString();
					parms[IntConstants.GetIndex(93764)] = DateTime.Now;
					// string.Format fills the template's numbered placeholders from parms. parms
					// needs an entry for every index the template uses, or a FormatException is
					// thrown.
					sqlText = string.Format(sql, parms);
					string[] sqlArray = new string[IntConstants.GetIndex(93768)];
					sqlArray[IntConstants.GetIndex(93772)] = sqlText;
					sqlArray[IntConstants.GetIndex(93776)] = StringTable.GetString(236487);
					sqlArray[IntConstants.GetIndex(93780)] = promotionCode;
					sqlArray[IntConstants.GetIndex(93784)] = StringTable.GetString(13738);
					sqlArray[IntConstants.GetIndex(93788)] = DateTime.Now.ToShortDateString();
					sqlArray[IntConstants.GetIndex(93792)] = StringTable.GetString(29924);
					// The formatted insert, fixed fragments, the promotion code and today's short
					// date are joined into one batch. Its affected-row count gates the rest.
					sqlText = string.Concat(sqlArray);
					int affected = new DbHelperSQL(DBName).ExecuteSql(sqlText);
					string productValue = pos.Rows[i][StringTable.GetString(236669)].ToString();
					string productTypeValue = pos.Rows[i][StringTable.GetString(236684)].ToString();
					string extraValue = pos.Rows[i][StringTable.GetString(96891)].ToString();
					// Detail rows are fetched even when the insert affected nothing, but they are
					// used only inside the affected branch.
					string detailSql = string.Concat(StringTable.GetString(1013231), promotionCode, StringTable.GetString(75));
					DataTable posIn = new DbHelperSQL(DBName).Query(detailSql).Tables[IntConstants.GetIndex(93796)];
					if (affected > IntConstants.GetIndex(93800))
					{
						int count = posIn.Rows.Count;
						// With no detail rows, two statements keyed on the promotion code run as
						// one batch, and no detail or product updates follow.
						if (count == 0)
						{
							sqlText = string.Concat(StringTable.GetString(279083), promotionCode, StringTable.GetString(22679));
							sqlText = string.Concat(sqlText, StringTable.GetString(279190), promotionCode, StringTable.GetString(22679));
							new DbHelperSQL(DBName).ExecuteSql(sqlText);
						}
						else
						{
							object[] sqlArray2 = new object[IntConstants.GetIndex(93804)];
							sqlArray2[IntConstants.GetIndex(93808)] = StringTable.GetString(1013577);
							sqlArray2[IntConstants.GetIndex(93812)] = count;
							sqlArray2[IntConstants.GetIndex(93816)] = StringTable.GetString(1013668);
							sqlArray2[IntConstants.GetIndex(93820)] = promotionCode;
							sqlArray2[IntConstants.GetIndex(93824)] = StringTable.GetString(22679);
							// The detail row count is embedded in this statement, which runs
							// before the details themselves are inserted.
							sqlText = string.Concat(sqlArray2);
							new DbHelperSQL(DBName).ExecuteSql(sqlText);
							// The details insert comes before the product, product type and extra
							// updates, all keyed by promotionCode.
							this.InsertBillPosDetails(posIn, DBName);
							this.UpdateProduct(promotionCode, productValue, DBName);
							this.UpdateProductType(promotionCode, productTypeValue, DBName);
							this.UpdateExtra(promotionCode, extraValue, DBName);
						}
					}
				}
				// The result comes from a constant lookup; the no-rows path below uses a different
				// lookup.
				return IntConstants.GetIndex(93832) != 0;
			}
			return IntConstants.GetIndex(93836) != 0;
		}
	}
}
