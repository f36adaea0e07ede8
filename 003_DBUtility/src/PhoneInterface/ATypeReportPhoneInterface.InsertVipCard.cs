/*
 * Registers a VIP card in the SQLite database named by DbName and returns the new record's
 * identifier. It fills a parameter dictionary from the InsertVip model and runs the insert
 * statement, taking the first cell of its result as the identifier. If that result has no rows, a
 * lookup query is built from the card number, today's date and the issuing shop. When that lookup
 * finds a row and an account image is supplied, the image is stored under a name derived from the
 * identifier. Failures return message codes instead of an identifier.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Data;
using Model;
using System.Data.SQLite;
using zlib;
using DBUtility;

using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;




namespace DBUtility.PhoneInterface
{
	partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
	{
		/// <summary>
		/// Returns the identifier, Messagenew.MESSAGE_9999 when none is found, or
		/// Messagenew.MESSAGE_3005 when any step throws, because the outer catch swallows the
		/// exception.
		/// </summary>
		public override  string  InsertVipCard(string  DbName, Model.InsertVip  back)
		{
			  try
			{
				  				  Dictionary<string, Object> nvcList = new Dictionary<string, Object>();
				  				  Dictionary<string, Object> nvcJingXiao = new Dictionary<string, Object>();
				  				  DataTable dt_Product = new DataTable();
				  // Dictionary.Add throws on a repeated key, so each key appears once; "iPreMoney"
				  // and "@iPreMoney" count as distinct keys.
				  nvcList.Add("cUserId", "--");
				  nvcList.Add("@ManaShop", back.ManaShop);/*发卡门店*/
				  nvcList.Add("iMemberGrade", back.iMemberGrade);
				  nvcList.Add("cOpenId", back.cWxNo);
				  nvcList.Add("cLinkman", back.vip_cName);
				  nvcList.Add("dAssTime", DateTime.Now.ToString("yyyy-MM-dd"));
				  nvcList.Add("cSex", back.vip_cSex);
				  nvcList.Add("cBirthday", back.vip_cBirthday);
				  nvcList.Add("iMarriage", back.vip_iMarriage);
				  nvcList.Add("cCareer", back.vip_cCareer);
				  nvcList.Add("iWeChatFocus", back.iWeChatFocus);
				  nvcList.Add("cMemo", "--");
				  nvcList.Add("dtAddTime", "--");
				  nvcList.Add("dtModify", "--");
				  nvcList.Add("cCreater", "--");
				  // Rounded to two decimals, e.g. 12.3456 becomes 12.35.
				  nvcList.Add("iPreMoney", Math.Round(back.iPreMoney, 2));
				  nvcList.Add("cModifier", "");
				  nvcList.Add("cPoints", "");
				  nvcList.Add("cAllocation", "");
				  nvcList.Add("cMemberID", "");
				  nvcList.Add("Finished", "");
				  nvcList.Add("iArrears", back.iArrears);
				  nvcList.Add("cCardNo", back.vip_cCard);
				  nvcList.Add("@iPayment", back.iPayment);  /*储值金额*/
				  nvcList.Add("dcaddate", DateTime.Now.ToString("yyyy-MM-dd"));
				  nvcList.Add("iMenggeng", "0");
				  nvcList.Add("@iPreMoney", "0.00");
				  nvcList.Add("@cSeller", Convert.ToString(back.ManaShop));
				  nvcList.Add("@Finished", "--");
				  nvcList.Add("@cMemberID", "--");
				  nvcList.Add("@cCompanyName", "");
				  nvcList.Add("@cCompanyNumber", "");
				  nvcList.Add("@cCompanyAdress", "");
				  nvcList.Add("@cCompanyMemo", "");
				  nvcList.Add("@cVipCreater", "");
				  nvcList.Add("@nRatio", "10");
				  nvcList.Add("@cBirthday", back.vip_cBirthday);
				  nvcList.Add("@iCusSum", "");
				  nvcList.Add("@iCusLimit", "");
				  nvcList.Add("@nCreditAmount", "");
				  nvcList.Add("@nBalance", "");
				  nvcList.Add("@iGrade", "");

				  try
				  {
					  dt_Product = SQLiteHelper.GetDataTable(DbName, SQLStringNew.VIP_InsertVip, nvcList);
				  }
				  catch
				  { throw; }

					   String i = "";
					  if (dt_Product.Rows.Count > 0)
					  {
						  // The identifier is the first column of the first row, trimmed.
						  i = Convert.ToString(dt_Product.Rows[0][0]).Trim();
					  }
					  else
					  {
						  string[] aa = new string[10];
						  aa[0] = NVL.SelectMax_cPsGuid;
						  // Single quotes are doubled so the values stay inside SQL string
						  // literals, and null becomes empty; the unfilled array slots are null,
						  // which string.Concat treats as empty.
						  aa[1] = (back.vip_cCard ?? "").Replace("'", "''");
						  aa[2] = DateTime.Now.ToString("yyyy-MM-dd");
						  aa[3] = (back.ManaShop ?? "").Replace("'", "''");
						  aa[4] = NVL.SelectMax_cPsGuid_3;
						  String sql = string.Concat(aa);
						  DataTable db = SQLiteHelper.ExecuteDataTable(DbName, Convert.ToString(sql));
						  if (db.Rows.Count > 0)
						  {
							  i = Convert.ToString(db.Rows[0][0]);
							  if (!string.IsNullOrEmpty(back.AccountImg))
							  {
								  // The image arrives as Base64 and is decoded to raw bytes before
								  // storage.
								  byte[] re = Convert.FromBase64String(back.AccountImg);
								  MemoryStream pic = new MemoryStream(re);
								  re = new BinaryReader(pic).ReadBytes(Convert.ToInt32(pic.Length));
								  // The file name is "08", then the identifier, then ".jpg", so
								  // identifier 125 gives "08125.jpg".
								  string s = string.Concat("08", i, ".jpg");
								  int rr = SQLiteHelper.InterImage(DbName, s, re);
							  }
						  }
						  else
						  {
							  i = "";
						  }
					  }
					  // An empty identifier from either path is reported as MESSAGE_9999.
					  if (i.Trim() == "")
					  {
						  return Messagenew.MESSAGE_9999;
					  }

					  dt_Product.Dispose();
					  return i;
			}
			catch
			{

			}
			return Messagenew.MESSAGE_3005;

		}

	}
}
