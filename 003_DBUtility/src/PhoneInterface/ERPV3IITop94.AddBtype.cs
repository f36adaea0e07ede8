/*
 * AddBtype fills a parameter dictionary for a new BType record from initialization defaults and
 * the caller's values, and clears the fields it does not use. It then has
 * ClsDataTableHelper.GetDefaultNumberNext create the record, using the next-number configuration.
 * If the returned table has more than one row, it runs p_LLInfoAdd to get a number. With that
 * number it may set GatherBTypeNumber, then has the edition-specific phone interface update or
 * insert the customer record, save coordinates and handle the sales line. The method returns that
 * number, or an empty string when the row check fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;

namespace DBUtility.PhoneInterface
{
	public partial class ERPV3IITop94 : ERPV3IISolrarel
	{
		public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1,
			string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
		{
			Dictionary<string, object> BTypeParam = ClsERPV3PhoneCommon.GetBTypeInitializationParam();
			// The next-number configuration read here is passed to GetDefaultNumberNext below,
			// together with the filled dictionary.
			DataTable dt = ClsERPV3PhoneCommon.GetNextNumberConfig();

			ClsERPV3PhoneCommon.SetParamParentID(BTypeParam, Parid);
			ClsERPV3PhoneCommon.SetParamBTypeNumber(BTypeParam, "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "UserCode", UserCode);

			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Name", FullName);
			// Name gets the full text, while FullName is cut by FormatSubstring(FullName, 0, 80)
			// once it is longer than 80 characters. For a 95-character name, Name keeps all 95 and
			// FullName gets the shortened value. A null FullName throws here, before anything is
			// stored.
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "FullName", FullName.Length <= 80 ? FullName : ClsStrHelper.FormatSubstring(FullName, 0, 80));

			ClsERPV3PhoneCommon.SetParam(BTypeParam, "PriceListID", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Address", TelAndAddress);
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMan2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Tel", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "EMail", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "WebSite", "");
			// BalanceMax and BalanceDays are named in one comma-separated string and set to their
			// default minimum values.
			ClsERPV3PhoneCommon.SetParametersDefaultMinValue(BTypeParam, "BalanceMax,BalanceDays");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Comment", LinkComment1);
			// The salesman ID and, below, the price type come from ClsERPV3PhoneCommon constants,
			// not from the ETypeID and pricetype arguments.
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ETypeID", ClsERPV3PhoneCommon.ETypeIDSaleMan);
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "CarTypeID", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "CarID", "");

			ClsERPV3PhoneCommon.SetParam(BTypeParam, "PriceType", ClsERPV3PhoneCommon.ParamPriceType);
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "InvoiceTitle", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Tel2", LinkTel1);
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Fax", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "DeliveryAddress", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "OpenBank", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "AccountNumber", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMan1", LinkMan1);

			ClsERPV3PhoneCommon.SetParam(BTypeParam, "TaxRegisterNumber", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Province", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "City", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "PostCode", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkPosition1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBP1", LinkMobile1);
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBPMail1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMail1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMan3", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkPosition2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBp2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBPMail2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMail2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMan4", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkPosition3", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBp3", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkBPMail3", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "LinkMail3", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ForbiddenUserID1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ForbiddenDate1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ForbiddenUserID2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ForbiddenDate2", "");

			// AddDate is the current local time, formatted by DatetimeToString.
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "AddDate", ClsERPV3PhoneCommon.DatetimeToString(DateTime.Now));
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ATypeID1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "ATypeID2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Remark1", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "Remark2", "");
			ClsERPV3PhoneCommon.SetParam(BTypeParam, "GatherBTypeID", GatherBTypeID);

			DataTable dtreturn = ClsDataTableHelper.GetDefaultNumberNext(DbHelperSQL.GetInstance(DbName),
				ClsDbConst.TableName_BType, ClsDbConst.FieldName_BTypeNumber, dt, BTypeParam);
			string gaterNumber = "";


			// Every follow-up step runs only when the numbering call returns more than one row.
			// Otherwise the empty gaterNumber is returned.
			if (ClsDataTableHelper.GetRowCount(dtreturn) > 1)
			{
				DbHelperSQL helper = DbHelperSQL.GetInstance(DbName);
				// The five parts are joined by Param_SetString into one procedure call, and
				// "@oldNumber" is read back as the number. Single quotes are doubled so a name
				// such as O'Brien becomes O''Brien and does not end the text early.
				string[] ImageInfopp = new string[5];
				ImageInfopp[0] = "[dbo].[p_LLInfoAdd]";
				ImageInfopp[1] = UserCode == null ? null : UserCode.Replace("'", "''");
				ImageInfopp[2] = "@Position";
				ImageInfopp[3] = FullName == null ? null : FullName.Replace("'", "''");
				ImageInfopp[4] = "New";
				gaterNumber = ClsDataBase.ExecuteProcReturn(helper, ClsDbConst.Param_SetString(ImageInfopp), "@oldNumber");

				// GatherBTypeNumber is set only when the caller supplied no GatherBTypeID, and it
				// is set to the record's own number.
				if (ClsStrHelper.IsStringNullOrEmptyOrDBNullOrNullString(GatherBTypeID, ""))
				{

					DbHelperSQL SETGBT = DbHelperSQL.GetInstance(DbName);
					string[] SETGB = new string[7];
					// The statement is built from fragments that Param_SetString joins. It targets
					// the row whose BTypeNumber matches and whose DCLevel is 2.
					SETGB[0] = "UPDATE BType set GatherBTypeNumber=";
					SETGB[1] = gaterNumber;
					SETGB[2] = " where BTypeNumber=";
					SETGB[3] = gaterNumber;
					SETGB[4] = "and DCLevel=2";
					int sgb = ClsSqlHelper.ExecuteNonQuery(SETGBT, ClsDbConst.Param_SetString(SETGB));
				}
				// Any exception in the follow-up steps is caught and dropped, so the number is
				// still returned to the caller.
				try
				{
					// The follow-up steps are skipped when gaterNumber is null, empty, DBNull or
					// matches the "noNew" string, as judged by
					// IsStringNullOrEmptyOrDBNullOrNullString.
					if (!ClsStrHelper.IsStringNullOrEmptyOrDBNullOrNullString(gaterNumber, "noNew"))
					{
						//1：按版本名动态加载类
						BasePhoneInterface nsp = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
						// If the edition's interface already has a customer row for this number,
						// that row is updated. Otherwise a new row is inserted, with loginid
						// passed twice.
						if (nsp.UpdateCustomerifexists(DbName, gaterNumber))
						{
							nsp.UpdateCustomerupdate(DbName, gaterNumber, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
						}
						else
						{
							UpdateCustomerinsertdatashenhe(DbName, "", gaterNumber, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
						}
						//2：经纬度单独处理
						if (!ClsStrHelper.IsStringNullOrEmptyOrDBNullOrNullString(ClsObject.ObjectToString(Longitude), ""))
						{
							savedata(DbName, gaterNumber, Longitude, Latitude);
						}
						//3：销售线路的处理
						if (!IsValidDCBType(LineID))
						{
							insertnewbtypeid(DbName, gaterNumber, LineID, loginid);
						}
					}
				}
				catch
				{
					;
				}

				return gaterNumber;
			}
			else
			{

				return gaterNumber;

			}
		}



	}
}
