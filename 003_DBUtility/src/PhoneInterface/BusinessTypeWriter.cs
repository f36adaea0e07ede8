/*
 * AddBtype adds a business-type record through the DBP_AddBType stored procedure and then runs a
 * scalar query whose result becomes the key string it returns. Parameters are gathered into a
 * name-keyed dictionary, and a price-type label is mapped to an ETypeID code. When the procedure
 * returns rows and the key is non-empty, the edition-specific phone interface updates an existing
 * customer record; otherwise a pending-review record is inserted. Coordinates and a line link are
 * then saved where given, and failures in these follow-up steps are swallowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
	internal partial class BusinessTypeWriter : BTypeSaleReportProvider
	{
		public BusinessTypeWriter()
		{
		}

		public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
		{
			// strs carries the stored-procedure parameters by name; dataTable is passed empty to
			// RunProcedure alongside them.
			Dictionary<string, object> strs = new Dictionary<string, object>();
			DataTable dataTable = new DataTable();
			CZFunction.SetValue(strs, "@ParID", Parid);
			CZFunction.SetValue(strs, "@PY", "");
			CZFunction.SetValue(strs, "@Name", FullName);
			CZFunction.SetValue(strs, "@ShortName", FullName);
			CZFunction.SetValue(strs, "@Code", UserCode);
			// Argument placement is not one-to-one: LinkTel1 feeds @Tel while @LinkTel1 is blank,
			// and the LinkComment1 argument goes to @Field13 while @LinkComment1 gets fixed text.
			CZFunction.SetValue(strs, "@Tel", LinkTel1);
			CZFunction.SetValue(strs, "@Address", TelAndAddress);
			CZFunction.SetValue(strs, "@Email", "");
			CZFunction.SetValue(strs, "@LinkMan1", LinkMan1);
			CZFunction.SetValue(strs, "@LinkTel1", "");
			CZFunction.SetValue(strs, "@LinkFax1", "");
			CZFunction.SetValue(strs, "@LinkComment1", "操作添加");
			CZFunction.SetValue(strs, "@OpUserID", "操作添加");
			CZFunction.SetValue(strs, "@Field13", LinkComment1);
			CZFunction.SetValue(strs, "@LinkQQ1", "");
			CZFunction.SetValue(strs, "@InsteadPay", 0);
			CZFunction.SetValue(strs, "@GatherBType", GatherBTypeID);
			CZFunction.SetValue(strs, "@Field1", "");
			CZFunction.SetValue(strs, "@Field2", "");
			string str = "";
			// Labels are compared with UtilityClass.SameString against seven fixed labels; for
			// example the second special-price label maps to "ETypeTJ1", and any unmatched label
			// leaves str empty.
			if (UtilityClass.SameString(pricetype, "零售价"))
			{
				str = "ETypeLS";
			}
			else if (UtilityClass.SameString(pricetype, "零售价1"))
			{
				str = "ETypeLS1";
			}
			else if (UtilityClass.SameString(pricetype, "零售价2"))
			{
				str = "ETypeLS2";
			}
			else if (UtilityClass.SameString(pricetype, "零售价3"))
			{
				str = "ETypeLS3";
			}
			else if (UtilityClass.SameString(pricetype, "特价"))
			{
				str = "ETypeTJ";
			}
			else if (UtilityClass.SameString(pricetype, "特价1"))
			{
				str = "ETypeTJ1";
			}
			else if (UtilityClass.SameString(pricetype, "特价2"))
			{
				str = "ETypeTJ2";
			}
			// @ETypeID receives the mapped price code, not the ETypeID argument, which this method
			// does not use.
			CZFunction.SetValue(strs, "@ETypeID", str);
			CZFunction.SetValue(strs, "@SaleArea", "操作添加");
			CZFunction.SetValue(strs, "@ManageType", "操作添加");
			CZFunction.SetValue(strs, "@Note", "操作添加");
			CZFunction.SetValue(strs, "@Field14", "操作添加");
			CZFunction.SetValue(strs, "@Field15", "");
			CZFunction.SetValue(strs, "@Deleted", "");
			CZFunction.SetValue(strs, "@EditionControl", "");
			CZFunction.SetValue(strs, "@BuildID", "操作添加");
			CZFunction.SetValue(strs, "@BusinessControl", "");
			CZFunction.SetValue(strs, "@LinkMobile2", "");
			CZFunction.SetValue(strs, "@LinkMobile1", LinkMobile1);
			CZFunction.SetValue(strs, "@BuildTime", "操作添加");
			CZFunction.SetValue(strs, "@Field3", "");
			CZFunction.SetValue(strs, "@Field4", "");
			CZFunction.SetValue(strs, "@Field5", "");
			CZFunction.SetValue(strs, "@Field6", "");
			CZFunction.SetValue(strs, "@Field7", "");
			CZFunction.SetValue(strs, "@Field8", "");
			CZFunction.SetValue(strs, "@Field9", "");
			CZFunction.SetValue(strs, "@Field10", "");
			CZFunction.SetValue(strs, "@Locked", "");
			// ProcedureExecutor.Execute turns the procedure result into a table; its row count
			// decides whether any follow-up work runs.
			DataTable dataTable1 = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure("DBP_AddBType", dataTable, strs));
			string str1 = "";
			if (dataTable1.Rows.Count > 0)
			{
				if (dataTable1.Rows.Count > 0)
				{
					DbHelperSQL dB = DbHelperSQL.getDataBase(DbName);
					string[] tranSqlParam = new string[7];
					tranSqlParam[0] = "@OperateType";
					// Single quotes are doubled before UserCode and FullName are concatenated into
					// query text.
					tranSqlParam[1] = (UserCode ?? string.Empty).Replace("'", "''");
					tranSqlParam[2] = "@BusinessType";
					tranSqlParam[3] = (FullName ?? string.Empty).Replace("'", "''");
					tranSqlParam[4] = "@AdjustNumContent";
					// The array's last two slots stay null, which string.Concat treats as empty,
					// so the text is the three markers interleaved with the two escaped values;
					// the scalar result becomes str1.
					str1 = Convert.ToString(dB.GetSingle(string.Concat(tranSqlParam), 0));
				}
				// Any exception in the follow-up steps is caught and ignored, so str1 is returned
				// whether or not they succeeded.
				try
				{
					if (!UtilityClass.SameString(str1, ""))
					{
						// The interface implementation is chosen by editionname.
						BasePhoneInterface phoneAddCustomerZZInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
						if (phoneAddCustomerZZInterface.UpdateCustomerifexists(DbName, str1))
						{
							if (phoneAddCustomerZZInterface.UpdateCustomerupdate(DbName, str1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
							{
							}
						}
						else
						{
							// This class's own insert is used when no existing customer matches,
							// passing an empty string and loginid twice.
							bool flag = UpdateCustomerinsertdatashenhe(DbName, "", str1, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
						}
						// Coordinates are saved only when Longitude is non-empty; Latitude is not
						// checked.
						if (DataConvert.ToString(Longitude) != "")
						{
							bool flag1 = savedata(DbName, str1, Longitude, Latitude);
						}
						if (!string.IsNullOrEmpty(LineID))
						{
							bool flag2 = insertnewbtypeid(DbName, str1, LineID, loginid);
						}
					}
				}
				catch
				{
				}
				return str1;
			}
			// Reached when the procedure returns no rows, so the caller gets an empty string.
			return str1;
		}
	}
}
