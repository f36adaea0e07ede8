/*
 * Updates a sales warehousing record's bill number, bill type, notes and invoice number from a
 * JSON request, and can attach an image. It first refuses the update if the header already carries
 * this bill number or any detail row is flagged. Any exception before the inner block returns the
 * failure text. An exception inside the inner block is swallowed and leaves the result empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using DBUtility;
using Model.JsonClass;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
	internal partial class SaleReportPhoneInterface : BasePhoneInterface
	{
		public override string UpdatePtype(string DbName, string BelratorValue)
		{
			string result = "";
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			UpdateP updateP = (UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
			try
			{
				// Only a row with both this bill number and this ID counts, so the same bill
				// number on the same record rejects the request.
				string text = "select count(*) from T_Sales_warehousering where billno=?BillNo and id=?SalesID";
				Dictionary<string, object> countParameters = new Dictionary<string, object>();
				countParameters.Add("BillNo", System.Convert.ToString(updateP.BillNoID));
				countParameters.Add("SalesID", System.Convert.ToString(updateP.SalesID));
				DataTable countTable = DbHelperMySQLP.GetDataTable(DbName, text, new DataTable(), countParameters);
				if (int.Parse(countTable.Rows[0][0].ToString()) > 0)
				{
					return "写入收货数量仓库失败!";
				}
				// Any flagged detail row for this SalesID blocks the update.
				text = "select count(*) from T_Sales_warehouserdtl where SalesID=?SalesID and Flag=1";
				countParameters = new Dictionary<string, object>();
				countParameters.Add("SalesID", System.Convert.ToString(updateP.SalesID));
				countTable = DbHelperMySQLP.GetDataTable(DbName, text, new DataTable(), countParameters);
				if (int.Parse(countTable.Rows[0][0].ToString()) > 0)
				{
					return "写入收货数量仓库失败!";
				}
				int num;
				// Each field is written only when its text is non-empty. Empty input leaves that
				// column unchanged, and a null field throws into the outer catch.
				if (updateP.BillNoID.ToString() != "")
				{
					text = "update T_Sales_warehousering set BillNo='" + EscapeSqlAndBackslash(updateP.BillNoID) + "' where id='" + EscapeSqlAndBackslash(updateP.SalesID) + "'";
					num = DbHelperMySQLP.ExecuteSql(DbName, text);
				}
				if (updateP.BillType.ToString() != "")
				{
					text = "update T_Sales_warehousering set BillType='" + EscapeSqlAndBackslash(updateP.BillType) + "' where id='" + EscapeSqlAndBackslash(updateP.SalesID) + "'";
					num = DbHelperMySQLP.ExecuteSql(DbName, text);
				}
				if (updateP.Notes.ToString() != "")
				{
					text = "update T_Sales_warehousering set Notes='" + EscapeSqlAndBackslash(updateP.Notes) + "' where id='" + EscapeSqlAndBackslash(updateP.SalesID) + "'";
					num = DbHelperMySQLP.ExecuteSql(DbName, text);
				}
				try
				{
					dictionary = new Dictionary<string, object>();
					dictionary.Add("DATANAME", "DATABASE_QRPIC");
					dictionary.Add("LOGNAME", "");
					DataTable qrpic = new DataTable();
					// Reads the configured value under the name DATABASE_QRPIC and copies the
					// first row's val into InvoiceNo. No matching row makes Rows[0] throw into the
					// swallowed inner catch.
					qrpic = DbHelperMySQLP.GetDataTable(DbName, "select val FROM `t_sys_config` where `name`=?DATANAME|| `name`=?LOGNAME  ", qrpic, dictionary);
					string sql7 = "update t_sales_warehousering set InvoiceNo='" + EscapeSqlAndBackslash(qrpic.Rows[0][0]) + "' where id='" + EscapeSqlAndBackslash(updateP.SalesID) + "' ";
					num = DbHelperMySQLP.ExecuteSql(DbName, sql7);
					if (!string.IsNullOrEmpty(updateP.Bitmapbyte))
					{
						Bitmap image = (Bitmap)Image.FromStream(new MemoryStream(System.Convert.FromBase64String(updateP.Bitmapbyte)));
						string path = AppDomain.CurrentDomain.BaseDirectory + "BF\\";
						if (!Directory.Exists(path))
						{
							Directory.CreateDirectory(path);
						}
						string folder = Path.GetFullPath(path);
						// Appending the separator keeps a sibling folder such as BFX from passing
						// the prefix check below.
						if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
						{
							folder += Path.DirectorySeparatorChar;
						}
						// The file name is BillType plus BillNoID, so "SO" and "123" give
						// BF\SO123.jpg. A name that resolves outside the folder fails the
						// StartsWith check and is rejected.
						string text3 = Path.GetFullPath(Path.Combine(folder, updateP.BillType + updateP.BillNoID + ".jpg"));
						if (!text3.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
						{
							image.Dispose();
							throw new ArgumentException("Invalid image file name.");
						}
						image.Save(text3);
						image.Dispose();
						byte[] buffer;
						// The saved JPEG is read back, so the stored bytes are the re-encoded file
						// rather than the incoming Base64 data.
						using (FileStream fileStream = new FileStream(text3, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							buffer = new byte[(int)fileStream.Length];
							fileStream.Read(buffer, 0, buffer.Length);
						}
						// Attachments are keyed by SalesID under type BFFJ. An existing row has
						// its Stream replaced, otherwise a new row is inserted with filesize 0.
						string sql8 = "select ID from T_Sys_FileBin where BillNo=?BillNo and BillType=?BillType";
						Dictionary<string, object> fileParameters = new Dictionary<string, object>();
						fileParameters.Add("BillNo", System.Convert.ToString(updateP.SalesID));
						fileParameters.Add("BillType", "BFFJ");
						if (DbHelperMySQLP.GetDataTable(DbName, sql8, new DataTable(), fileParameters).Rows.Count > 0)
						{
							sql8 = string.Format("update T_Sys_FileBin set Stream=?Stream where BillType='BFFJ' and BillNo='{0}{1}", EscapeSqlAndBackslash(updateP.SalesID), "'");
						}
						else
						{
							DateTime now = DateTime.Now;
							sql8 = string.Format("insert into T_Sys_FileBin (BillNo,BillType,Stream,filesize,createtime) values ('{0}','BFFJ',?Stream,{1},'{2}')", EscapeSqlAndBackslash(updateP.SalesID), 0, EscapeSqlAndBackslash(now.ToString()));
						}
						// The saved file's bytes go with the statement that uses ?Stream.
						num = DbHelperMySQLP.ExecuteSql(DbName, sql8, buffer);
					}
					result = "该单据收货成功";
				}
				catch
				{
				}
			}
			catch
			{
				result = "该单据收货失败";
			}
			return result;
		}

		/// <summary>
		/// Doubles backslashes before doubling quotes, so O'B\x becomes O''B\\x. Null becomes empty
		/// text.
		/// </summary>
		private static string EscapeSqlAndBackslash(object value)
		{
			if (value == null)
			{
				return "";
			}
			return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
		}
	}
}
