/*
 * Registers a new business partner and then writes the follow-up records tied to the code it gets
 * back. AddBtype gathers the partner's column values into a dictionary and queries t_BizPartner
 * through DbHelperSQL. It then gets the new code as text from RunProcedureGetText, using a command
 * built from the escaped user code and full name. That code drives the later steps: an optional
 * cooperation-model update, a customer update or insert, and optional coordinate and line records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// Returns the code produced by the procedure call, or an empty string when the lookup
        /// query yields no rows; the follow-up steps never change what is returned.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress,
        string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID,
        string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID,
        string loginid, string GatherBTypeID)
        {
            // Column-name to value pairs handed to the lookup query; most slots hold fixed
            // placeholders or empty strings, and a few carry the caller's inputs.
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            keyValues.Add("FParentID", Parid);
            keyValues.Add("FOrgID", "1174334");
            keyValues.Add("FCode", UserCode);
            keyValues.Add("FFullName", FullName);
            // The short name is the full name cut to its first 30 characters, so a 45-character
            // name keeps characters 0 to 29 and a 12-character name is kept whole.
            keyValues.Add("FShortName", FullName.Length <= 30 ? FullName : FullName.Substring(0, 30));
            keyValues.Add("FAlias", string.Empty);
            keyValues.Add("FAddress", TelAndAddress);
            keyValues.Add("FBankAcc", string.Empty);
            keyValues.Add("FTaxRate", "");
            keyValues.Add("FTaxNum", string.Empty);
            keyValues.Add("FArea", string.Empty);
            keyValues.Add("FShopTypeID", "0");
            keyValues.Add("FZip", "0");
            keyValues.Add("FComment", LinkComment1);
            keyValues.Add("FDetail", "1");
            keyValues.Add("FLocalCurrID", "5324");
            keyValues.Add("FCoopAmount", "1899");
            keyValues.Add("FAmount", "1899");
            keyValues.Add("FMinAmount", LinkTel1);
            keyValues.Add("FMaxVarValue", string.Empty);
            keyValues.Add("FDiscount", string.Empty);
            keyValues.Add("FDate", string.Empty);
            keyValues.Add("FMaxConsumption", string.Empty);
            keyValues.Add("FAmountPrecision", string.Empty);
            keyValues.Add("FVarValuePre", string.Empty);
            keyValues.Add("FCardNumber", string.Empty);
            keyValues.Add("FLinkMan1", LinkMan1);
            keyValues.Add("FLinkTel1", "1");
            keyValues.Add("FLinkType1", string.Empty);
            keyValues.Add("FDepartment1", string.Empty);
            keyValues.Add("FLinkPost1", string.Empty);
            keyValues.Add("FLinkPlace1", string.Empty);
            keyValues.Add("FLinkMobile1", LinkMobile1);
            keyValues.Add("FLinkFax1", string.Empty);
            keyValues.Add("FLinkEMail1", string.Empty);
            keyValues.Add("FLinkMan2", string.Empty);
            keyValues.Add("FLinkTel2", string.Empty);
            keyValues.Add("FLinkType2", string.Empty);
            keyValues.Add("FDepartment2", "1");
            keyValues.Add("FLinkPost2", "1000");
            keyValues.Add("FLinkPlace2", string.Empty);
            keyValues.Add("FLinkMobile2", string.Empty);
            keyValues.Add("FLinkFax2", string.Empty);
            keyValues.Add("FLinkEMail2", string.Empty);
            keyValues.Add("FLinkMan3", string.Empty);
            keyValues.Add("FLinkTel3", string.Empty);
            keyValues.Add("FSysBTypeID", string.Empty);
            keyValues.Add("FPrice", string.Empty);
            string CreateDate;
            // The current local time, formatted with the current culture's default pattern, is
            // stored in the FLinkType3 slot.
            DateTime subTimeDB = System.DateTime.Now;
            CreateDate = subTimeDB.ToString();
            keyValues.Add("FLinkType3", CreateDate);
            keyValues.Add("FDepartment3", "1");
            keyValues.Add("FLinkPost3", "1");
            keyValues.Add("FLinkPlace3", FullName);
            keyValues.Add("FLinkMobile3", "0");
            keyValues.Add("FLinkFax3", "");
            keyValues.Add("FLinkEMail3", "0");
            keyValues.Add("FPriceRate", "");
            keyValues.Add("FBarCode", "0");
            keyValues.Add("FVarValue", "");
            keyValues.Add("FBDFactoryTel", "");
            keyValues.Add("FBType", string.Empty);
            keyValues.Add("FUuID", "0");
            keyValues.Add("FCoopModel", GatherBTypeID);
            keyValues.Add("FCoopStatus", "0");
            keyValues.Add("FAppraise", "0");
            // Takes the highest FCode among codes of at most six characters, counting any
            // non-numeric code as 100000.
            dt = DbHelperSQL.Query(DbHelperSQL.ConnectionString(DbName), @"
SELECT MAX(
CASE ISNUMERIC(FCode)
WHEN 1 THEN CAST(FCode AS int)
WHEN 0 THEN 100000
ELSE 100000
END) FCode FROM dbo.t_BizPartner WHERE LEN(FCode)<=6", keyValues);
            string newCode = "";
            // Without rows, newCode stays empty and is returned with no further database work.
            if (dt.Rows.Count > 0)
            {
                DbHelperSQL dbHelperSQL = DbHelperSQL.ConnectionString(DbName);
                // The five pieces are joined with no separators, so user code A1 and name Bo give
                // typeA1FNameBoFText; both inputs are escaped first.
                string[] parametersCode = new string[5];
                parametersCode[0] = "type";
                parametersCode[1] = EscapeSqlText(UserCode);
                parametersCode[2] = "FName";
                parametersCode[3] = EscapeSqlText(FullName);
                parametersCode[4] = "FText";
                newCode = DbHelperSQL.RunProcedureGetText(dbHelperSQL, string.Concat(parametersCode), 0);
                // An empty GatherBTypeID sets FCoopModel to 2 in both partner tables for the new
                // index; a null value is not equal to the empty string and skips this.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL db2 = DbHelperSQL.ConnectionString(DbName);
                    string[] strAry2 = new string[5];
                    strAry2[0] = "UPDATE t_BizPartner SET FCoopModel = '2' WHERE FIndex = ";
                    strAry2[1] = newCode;
                    strAry2[2] = "; UPDATE t_BizPartnerExt SET FCoopModel = '2' WHERE FIndex = ";
                    strAry2[3] = newCode;
                    strAry2[4] = "; ";
                    var ret = DbHelperSQL.ExecuteSql(db2, string.Concat(strAry2));
                }
                // Any exception in the follow-up steps is caught and discarded, so the new code is
                // still returned even when those records were not written.
                try
                {

                    // A code of 0 skips every follow-up record.
                    if (newCode != "0")
                    {
                        // The interface is chosen by edition name; an existing customer with this
                        // code is updated through it, otherwise a new record is inserted through
                        // this class.
                        BasePhoneInterface bpi = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (bpi.UpdateCustomerifexists(DbName, newCode))
                        {
                            if (bpi.UpdateCustomerupdate(DbName, newCode, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1,
                                                  Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            bool isOk = UpdateCustomerinsertdatashenhe(DbName, "", newCode, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1,
                                                  Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only for a non-blank longitude; whitespace alone
                        // counts as blank.
                        if (Longitude.Trim() != "")
                        {
                            bool isOK = savedata(DbName, newCode, Longitude, Latitude);
                        }
                        // The line is linked only when ComHelper.StrIsEmpty reports LineID as not
                        // empty.
                        if (!ComHelper.StrIsEmpty(LineID))
                        {
                            bool isOK = insertnewbtypeid(DbName, newCode, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
                return newCode;
            }
            return newCode;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, turning it's
        /// into it''s; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
