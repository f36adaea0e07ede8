/*
 * Publishes a new customer record from the phone interface and returns the new record's id, or an
 * empty string. It fills a column dictionary with the caller's values and many fixed defaults,
 * then runs the "SaleBType" procedure. Only when that returns rows does it run
 * "Proc_V3_SaleBType_AddBtype" to get the id, optionally reclassify via "Proc_UpdateBTypeByDiff",
 * and then run the follow-up steps. Those steps are the edition-specific update or an audit
 * insert, a coordinate save and a line association, all inside a try block whose failures are
 * discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// 发布客户信息
        /// </summary>
        /// <returns></returns>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1,
            string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2,
            string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            //向客户表发布信息
            Dictionary<string, object> inValue = new Dictionary<string, object>();

            //客户表
            DataTable copytbl = new DataTable();

            inValue.Add("Parid", Parid);
            inValue.Add("BFullNameEx", "上海");
            inValue.Add("UserCode", UserCode);
            inValue.Add("FullName", FullName);
            // Name keeps at most the first 10 characters of FullName, so a 12-character name is
            // stored as its first 10; a null FullName throws here, before anything is written.
            inValue.Add("Name", FullName.Length <= 10 ? FullName : FullName.Substring(0, 10));
            inValue.Add("City", string.Empty);
            inValue.Add("KH_Address", TelAndAddress);
            inValue.Add("KH_Address2", string.Empty);
            inValue.Add("Tel1", string.Empty);
            inValue.Add("XYBTID", string.Empty);
            inValue.Add("TradeHouseID", string.Empty);
            inValue.Add("TradeHouseID1", "1");
            inValue.Add("CreateBTypeID", "1");//1:客户 2:供应商 3:销售员 4:仓库 5:银行
            inValue.Add("LinkMan1", LinkMan1);
            inValue.Add("LinkResponID1", "未知");//职务
            inValue.Add("LinkSexID", "男");
            inValue.Add("LinkDate2", "1899-12-30");
            inValue.Add("LinkDate3", "1899-12-30");
            inValue.Add("LinkTel1", LinkTel1);
            inValue.Add("LinkFax1", string.Empty);
            inValue.Add("LinkQQ1", string.Empty);
            inValue.Add("LinkMsn1", string.Empty);
            inValue.Add("LinkMail1", string.Empty);
            inValue.Add("LinkResponID2", string.Empty);
            inValue.Add("LinkTel2", string.Empty);
            inValue.Add("LinkFax2", string.Empty);
            inValue.Add("LinkMan2", string.Empty);
            inValue.Add("LinkComment2", "未知");
            inValue.Add("LinkMobile2", string.Empty);
            inValue.Add("LinkQQ2", string.Empty);
            inValue.Add("LinkMsn2", string.Empty);
            inValue.Add("LinkMail2", string.Empty);
            inValue.Add("LinkMobile1", LinkMobile1);
            inValue.Add("KH_DJ", string.Empty);
            inValue.Add("KH_Bank", string.Empty);
            inValue.Add("KH_BankAccounts", string.Empty);
            inValue.Add("KH_Bank2", string.Empty);
            inValue.Add("KH_BankAccounts2", string.Empty);
            inValue.Add("BTypeNatureID", "未知");
            inValue.Add("TaxNum", "000000000000000000");
            inValue.Add("ClassID100", string.Empty);
            inValue.Add("ClassID200", string.Empty);
            inValue.Add("ClassID300", string.Empty);
            inValue.Add("ClassID400", string.Empty);
            inValue.Add("ClassID500", string.Empty);
            inValue.Add("ClassID600", string.Empty);
            inValue.Add("ClassID700", string.Empty);
            inValue.Add("ClassID800", string.Empty);
            DateTime now = DateTime.Now;
            // CreateDate is formatted with the current culture's short date pattern, so the stored
            // text depends on the server's culture settings.
            inValue.Add("CreateDate", now.ToShortDateString());
            inValue.Add("AddUser", "未知");
            inValue.Add("ClassID900", "未知");
            // Comment is not the raw name but FullName passed through SingletonHolder131.Convert.
            inValue.Add("Comment", SingletonHolder131.Convert(FullName));
            inValue.Add("KhRank", "1");
            inValue.Add("DepartmentID", "");
            inValue.Add("SellKindID", "1");
            inValue.Add("TypeOfBusinessID", "");
            inValue.Add("BTypeOfBusinessID", "1");
            inValue.Add("CheckBoxID", "");
            inValue.Add("Bank", "");
            inValue.Add("BankAccounts", "");
            inValue.Add("BankJobID", "1");
            inValue.Add("ClassID1000", GatherBTypeID);
            inValue.Add("ClassID1100", "1");
            inValue.Add("ClassID1200", "1");

            // copytbl is sent in empty and replaced by the procedure's result; its row count alone
            // decides whether any further step runs.
            copytbl = ProcedureExecutor.Execute(DBHelpers.GetInstance(DbName).RunProcedure("SaleBType", copytbl, inValue));
            string gatherWarehouseID = "";

            if (copytbl.Rows.Count > 0)
            {
                DbHelperSQL dbSql = DBHelpers.GetInstance(DbName);

                string[] columName = { "@Action", "@Classid", "@CreateUserCode", "@CreateUserName" };
                object[] columV = { "add", 1, UserCode, FullName };
                // The procedure's return value, converted to a string, becomes the id used by
                // every later call and returned to the caller.
                gatherWarehouseID = dbSql.RunProcReturnDB("Proc_V3_SaleBType_AddBtype", dbSql.CreateSqlPar(columName, columV), ReturnValue.returnValue);
                // Reclassification runs only when Help_Operator_Core.CheckNull(GatherBTypeID, "")
                // is true.
                if (Help_Operator_Core.CheckNull(GatherBTypeID, ""))
                {
                    DbHelperSQL dbSql1 = DBHelpers.GetInstance(DbName);
                    string[] columNameA = { "@action", "@id", "@classId" };
                    // The same new id is passed as both @id and @classId; the returned row count
                    // is not checked.
                    object[] columVA = { "modifyClassAll", gatherWarehouseID, gatherWarehouseID };
                    int rows = dbSql1.RunProcReturnInt("Proc_UpdateBTypeByDiff", dbSql1.CreateSqlPar(columNameA, columVA));
                }
                // Any exception below, including a null Longitude at its ToString call, is
                // swallowed, and the id is still returned.
                try
                {
                    // The follow-up steps are skipped when CheckNull(gatherWarehouseID, "0") is
                    // true.
                    if (!Help_Operator_Core.CheckNull(gatherWarehouseID, "0"))
                    {
                        // The edition object chosen by editionname decides whether the customer
                        // already exists and performs the update. The insert branch instead calls
                        // this instance's own UpdateCustomerinsertdatashenhe.
                        BasePhoneInterface edition = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (edition.UpdateCustomerifexists(DbName, gatherWarehouseID))
                        {
                            // TelAndAddress fills two address parameters and LinkMobile1 two phone
                            // parameters; a false result is ignored by the empty block.
                            if (!edition.UpdateCustomerupdate(DbName, gatherWarehouseID, loginid, TelAndAddress, TelAndAddress,
                                UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {

                            }
                        }
                        else
                        {
                            bool Result = UpdateCustomerinsertdatashenhe(DbName, "", gatherWarehouseID, loginid, TelAndAddress, TelAndAddress,
                                UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is non-blank. Latitude is
                        // passed along without its own check.
                        if (HelpObjectValueHelper.IsNotNullOrBlank(Longitude.ToString(), ""))
                        {
                            bool Result = savedata(DbName, gatherWarehouseID, Longitude, Latitude);
                        }
                        // The customer is linked to LineID only when one is supplied, using
                        // loginid for the link.
                        if (Help_Operator_Core.IsNotNullOrBlank(LineID))
                        {
                            bool Result = insertnewbtypeid(DbName, gatherWarehouseID, LineID, loginid);
                        }
                    }
                }
                catch
                {

                }
                return gatherWarehouseID;
            }
            else
            {
                // An empty string here means "SaleBType" returned no rows, so no id was created.
                return gatherWarehouseID;
            }

        }
    }
}
