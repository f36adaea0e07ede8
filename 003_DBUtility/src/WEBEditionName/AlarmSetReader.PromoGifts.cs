/*
 * Reads and writes promotion bills in SQL Server tables through DbHelperOleDb, using a connection
 * string resolved from DBName on every call. Each method builds its SQL by string formatting,
 * passing each quoted value through SqlEscape and checking column names or numbers that go in
 * unquoted. The public SavePromoGive overload first calls SaveBill, then optionally runs the
 * private SavePromoGive to update tb_XK_promotion, and finally pages temp_tb_XK_promotion.
 * AddSavePromoGive and EditSavePromoGive insert or update the temp_tb_XK_promotion row of a bill,
 * and the remaining methods adjust promo_num or the per-type list rows.
 */
using System;
using System.Data;
using System.Globalization;

namespace DBUtility.WEBEditionName
{
	public partial class AlarmSetReader : BaseWEBEditionName
	{
		/// <summary>
		/// Turns btypeid, a comma-separated list of "value|rest" entries, into a SET clause for the
		/// bill's tb_XK_promotion row, then builds one statement group per returned row from its
		/// gname, Sales_Date, savemoney and snumber columns and runs them as one batch; any
		/// exception yields false.
		/// </summary>
		public bool SavePromoGive(string btypeid, string billNid, string DBName)
		{
			bool result;
			try
			{
				int num = 0;
				string[] array = btypeid.Split(new char[]
				{
					','
				});
				string text = string.Empty;
				for (int i = 0; i < array.Length; i++)
				{
					// Keeps the text before the first '|'; an entry without '|' makes Substring
					// throw, so the catch returns false.
					string text2 = array[i].Substring(0, array[i].IndexOf('|'));
					// An "Excellent" entry takes the whole following element as its value, and
					// that element is then also handled on the next pass; if "Excellent" is last,
					// the index error is caught and false is returned.
					if (text2.Equals("Excellent"))
					{
						text += string.Format("{0}='{1}',", "Excellent", AlarmSetReader.SqlEscape(array[i + 1]));
					}
					else if (i == 0)
					{
						// Example: "A|x,B|y" yields "p_p_p='A',p_pp='B'," and the trailing comma
						// is trimmed below.
						text += string.Format("{0}='{1}',", "p_p_p", AlarmSetReader.SqlEscape(text2));
					}
					else
					{
						text += string.Format("{0}='{1}',", "p_pp", AlarmSetReader.SqlEscape(text2));
					}
				}
				string sql = string.Format("UPDATE tb_XK_promotion SET {0} WHERE billNumberId='{1}'", text.TrimEnd(','), AlarmSetReader.SqlEscape(billNid));
				DataTable dataTable = DbHelperOleDb.Query(AlarmSetReader.GetConnectionStr(DBName), sql).Tables[0];
				if (dataTable.Rows.Count > 0 && dataTable != null)
				{
					string text3 = string.Empty;
					foreach (DataRow dataRow in dataTable.Rows)
					{
						text3 += string.Format("{0}('{4}','{5}','{1}','{0}','1','{0}','{0}','{3}','{0}','{2}');", new object[]
						{
							"",
							AlarmSetReader.SqlEscape(Convert.ToString(dataRow["gname"])),
							IsNull(dataRow["Sales_Date"].ToString()) ? "" : AlarmSetReader.SqlEscape(Convert.ToString(dataRow["Sales_Date"])),
							AlarmSetReader.SqlEscape(Convert.ToString(dataRow["savemoney"])),
							AlarmSetReader.SqlEscape(billNid),
							AlarmSetReader.SqlEscape(Convert.ToString(dataRow["snumber"]))
						});
					}
					num = DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), text3);
				}
				// True only when the batch reports affected rows; when no rows came back, num
				// stays 0 and the result is false.
				result = (num > 0);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		public override bool SetPtypeqty(string pqty, string billNumberID, string DBName)
		{
			string sql = string.Format("UPDATE tb_XK_pomotionbill SET promo_num='{0}' WHERE billNumberId='{1}'", AlarmSetReader.SqlEscape(pqty), AlarmSetReader.SqlEscape(billNumberID));
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql) > 0;
		}

		/// <summary>
		/// A non-empty btypeid whose update fails returns null, not an empty table, and leaves
		/// count unchanged.
		/// </summary>
		public override DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName)
		{
			bool flag = this.SaveBill(DBName);
			if (!IsNull(btypeid) && !this.SavePromoGive(btypeid, billNid, DBName))
			{
				return null;
			}
			// page is a row offset, not a page number: with page=20 and pagesize=10 the inner
			// query takes the first 30 rows by ID, and the outer query returns rows 21 to 30 in
			// descending ID order. With only 25 rows it returns rows 16 to 25.
			string sql = string.Format("SELECT TOP {0} * FROM (SELECT  TOP {2} * FROM dbo.temp_tb_XK_promotion  WHERE BillNumberID='{1}' ORDER BY ID ) AS TT ORDER BY ID DESC", pagesize, AlarmSetReader.SqlEscape(billNid), page + pagesize);
			// The count uses the same bill filter as the page query, so callers can work out how
			// many pages there are.
			count = DataConvert.ToInt32(DbHelperOleDb.GetSingle(AlarmSetReader.GetConnectionStr(DBName), string.Format("SELECT COUNT(BillNumberID) FROM dbo.temp_tb_XK_promotion WHERE BillNumberID='{0}'", AlarmSetReader.SqlEscape(billNid))));
			return DbHelperOleDb.Query(AlarmSetReader.GetConnectionStr(DBName), sql).Tables[0];
		}

		public override bool delPromoPtype_List(string typeid, string billnumberid, string DBName)
		{
			string sql = string.Format("delete from temp_tb_XK_pomotionbill_list where typeid='{0}' and billnumberid='{1}'", AlarmSetReader.SqlEscape(typeid), AlarmSetReader.SqlEscape(billnumberid));
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql) > 0;
		}

		public override DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName)
		{
			string text = string.Empty;
			// Each filter is appended only when its argument is non-empty, and "where 1=1" lets
			// any subset of filters start with " and".
			if (!IsNull(ptypeId))
			{
				text += string.Format(" and p_promotionID='{0}'", AlarmSetReader.SqlEscape(ptypeId));
			}
			if (!IsNull(strDateLD))
			{
				text += string.Format(" and p_validDate>='{0}'", AlarmSetReader.SqlEscape(strDateLD));
			}
			if (!IsNull(endDateLD))
			{
				text += string.Format(" and p_validDate<='{0}'", AlarmSetReader.SqlEscape(endDateLD));
			}
			if (!IsNull(strDateCX))
			{
				text += string.Format(" and p_pEffectiveDate>='{0}'", AlarmSetReader.SqlEscape(strDateCX));
			}
			if (!IsNull(endDateCX))
			{
				text += string.Format(" and p_pEffectiveDate2<='{0}'", AlarmSetReader.SqlEscape(endDateCX));
			}
			// Uses the same offset paging as SavePromoGive, and the count query shares the filter
			// text so the two queries match.
			string text2 = string.Format("SELECT TOP {1} * FROM (SELECT  TOP {2} * FROM temp_tb_XK_promotion where 1=1 {0} ORDER BY ID ) AS TT ORDER BY ID DESC", text, pageSize, page + pageSize);
			string sql = string.Format("select count(1) from temp_tb_XK_promotion where 1=1 {0}", text);
			counts = DataConvert.ToInt32(DbHelperOleDb.GetSingle(AlarmSetReader.GetConnectionStr(DBName), sql));
			return DbHelperOleDb.Query(AlarmSetReader.GetConnectionStr(DBName), text2).Tables[0];
		}

		public override bool SetQty(string qty, string DBName)
		{
			decimal number;
			// qty goes into the SQL unquoted, so it must parse as an invariant-culture decimal
			// first; otherwise nothing runs.
			if (!decimal.TryParse(qty, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
			{
				return false;
			}
			// Has no WHERE clause, so qty is added to promo_num on every row of the table, and
			// isnull treats a NULL promo_num as 0.
			string sql = string.Format("UPDATE temp_tb_XK_pomotionbill SET promo_num=isnull(promo_num,0)+{0}", qty);
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql) > 0;
		}

		public override bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName)
		{
			// Column names cannot be escaped like values, so fieldName must pass IsColumnName
			// before it is placed into the SQL.
			if (!AlarmSetReader.IsColumnName(fieldName))
			{
				return false;
			}
			string text = string.Format("update temp_tb_XK_pomotionbill_list set {1}='{2}' where typeid='{0}';", AlarmSetReader.SqlEscape(typeid), fieldName, AlarmSetReader.SqlEscape(fieldValue));
			// The second update is added to the same batch only when fieldValue2 is non-empty, and
			// its column name is checked the same way.
			if (!IsNull(fieldValue2))
			{
				if (!AlarmSetReader.IsColumnName(fieldName2))
				{
					return false;
				}
				text += string.Format("update temp_tb_XK_pomotionbill_list set {1}='{2}' where typeid='{0}';", AlarmSetReader.SqlEscape(typeid), fieldName2, AlarmSetReader.SqlEscape(fieldValue2));
			}
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), text) > 0;
		}

		public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
		{
			bool billMaster_IsZD = this.GetBillMaster_IsZD(billnumberId, DBName);
			bool billMaster_ispromocombine = this.GetBillMaster_ispromocombine(billnumberId, DBName);
			bool billMaster_ispromoprice = this.GetBillMaster_ispromoprice(billnumberId, DBName);
			bool billMaster_ispromoexcellent = this.GetBillMaster_ispromoexcellent(billnumberId, DBName);
			string[] array = check.Split(new char[]
			{
				','
			});
			// The leading SELECT strips 'M' from the newest p_promotionID, adds 1 and left-pads
			// the result to 8 characters ('M0000041' becomes '00000042'), and it builds otherid as
			// yyyyMMddHHmmss from the database clock; the INSERT follows in the same batch.
			string sql = string.Format("Select top 1 RIGHT('0000000' + CONVERT(VARCHAR,(replace(p_promotionID,'M','') +1)),8) as pnumberid,substring(convert(varchar(100), GETDATE(), 23),1,4) + substring(convert(varchar(100), GETDATE(), 23),6,2) +substring(convert(varchar(100), GETDATE(), 23),9,2) +substring(convert(varchar(100), GETDATE(), 24),1,2)+ substring(convert(varchar(100), GETDATE(), 24),4,2)+ substring(convert(varchar(100), GETDATE(), 24),7,2) as otherid  from temp_tb_XK_promotion ORDER BY ID DESC;insert into temp_tb_XK_promotion (billnumberid,billnid,p_promotionName,inputer,inputdt,p_validDate,validDate,salenums,promotion,p_promotionID,p_pEffectiveDate,p_pEffectiveDate2,p_note) values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}',{7},'{8}',1,'{9}','{10}','{12}')", new object[]
			{
				AlarmSetReader.SqlEscape(billnumberId),
				AlarmSetReader.SqlEscape(billNid),
				AlarmSetReader.SqlEscape(txtbfullname),
				AlarmSetReader.SqlEscape(loginid),
				DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				AlarmSetReader.SqlEscape(pmStartDate),
				AlarmSetReader.SqlEscape(pmEndDate),
				array.Length,
				AlarmSetReader.SqlEscape(check),
				AlarmSetReader.SqlEscape(strdatename),
				AlarmSetReader.SqlEscape(enddatename),
				this.GetBillCounts(billnumberId, DBName).ToString(),
				AlarmSetReader.SqlEscape(rsRemark),
				DateTime.Now,
				DBName
			});
			// salenums is the number of comma-separated entries in check and goes in unquoted as
			// an integer; inputdt uses the web server clock, not the database clock.
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql) > 0;
		}

		public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName)
		{
			string sql = string.Format("Select count(1) from temp_tb_XK_promotion where  billnumberid='{0}'", AlarmSetReader.SqlEscape(billnumberId));
			DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql);
			bool billMaster_IsZD = this.GetBillMaster_IsZD(billnumberId, DBName);
			bool billMaster_ispromocombine = this.GetBillMaster_ispromocombine(billnumberId, DBName);
			bool billMaster_ispromoprice = this.GetBillMaster_ispromoprice(billnumberId, DBName);
			bool billMaster_ispromoexcellent = this.GetBillMaster_ispromoexcellent(billnumberId, DBName);
			string[] array = check.Split(new char[]
			{
				','
			});
			// Updates every temp_tb_XK_promotion row of the bill, and salenums is recomputed from
			// the entry count of check.
			string sql2 = string.Format("update  temp_tb_XK_promotion set p_promotionName='{0}',promotion='{1}',salenums='{2}',p_validDate='{3}',validDate='{4}',p_pEffectiveDate='{5}',p_pEffectiveDate2='{6}',p_note='{7}' where   billnumberid='{9}'", new object[]
			{
				AlarmSetReader.SqlEscape(txtbfullname),
				AlarmSetReader.SqlEscape(check),
				array.Length,
				AlarmSetReader.SqlEscape(pmStartDate),
				AlarmSetReader.SqlEscape(pmEndDate),
				AlarmSetReader.SqlEscape(strdatename),
				AlarmSetReader.SqlEscape(enddatename),
				AlarmSetReader.SqlEscape(rsRemark),
				this.GetBillCounts(billnumberId, DBName).ToString(),
				AlarmSetReader.SqlEscape(billnumberId)
			});
			return DbHelperOleDb.ExecuteSql(AlarmSetReader.GetConnectionStr(DBName), sql2) > 0;
		}

		/// <summary>
		/// Doubles single quotes so a value stays inside its quoted SQL literal, for example O'Neil
		/// becomes O''Neil; null is passed through unchanged.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
