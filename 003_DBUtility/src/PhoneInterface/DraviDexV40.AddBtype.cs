/*
 * Registers a new trading-partner record by filling a large named-parameter set and running one
 * stored procedure on the database named by DbName. Most parameters get fixed StringTable values
 * or empty strings, and only a few take the arguments. When the procedure returns enough rows, the
 * new record's ID is read back by matching code and full name. The interface chosen by edition
 * name then updates or inserts the customer details, saves coordinates and adds the record to a
 * route line. Failures in those follow-up steps are swallowed, so they never change the returned
 * value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 取票通OA接口   V4.0
    /// </summary>
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// Returns either the ID found after the insert or a fixed StringTable value meaning
        /// failure. The link, image, location and route arguments are used mainly in the follow-up
        /// steps, not in the procedure call.
        /// </summary>
        public override string AddBtype(
            string DbName,
            string editionname,
            string Parid,//往来单位分组ID
            string UserCode,//拼音简写代码
            string FullName,//全称
            string TelAndAddress,//电话/地址
            //额外客户信息
            string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1,

            string pricetype,

            string ETypeID, string UpdateReason, //备注
            string Image1, string Image2, string Image3,
            string Longitude, string Latitude, string Distance, string LineID, string loginid,
            string GatherBTypeID//收款往来单位类别ID
        )
        {
            // Parameter names come from StringTable lookups, and Dictionary.Add throws
            // ArgumentException on a repeated key, so every lookup used below must give distinct
            // text.
            Dictionary<string, object> p = new Dictionary<string, object>();
            DataTable dt = new DataTable();

            p.Add(StringTable.GetString(1235337), Parid);
            p.Add(StringTable.GetString(1235348), StringTable.GetString(1174334));

            p.Add(StringTable.GetString(29095), UserCode);
            p.Add(StringTable.GetString(29112), FullName);
            // FullName is stored whole when its length is within the IntConstants limit, otherwise
            // a Substring of it is stored. A null FullName throws here, outside the try block, so
            // the exception leaves the method.
            p.Add(StringTable.GetString(1226581), FullName.Length <= IntConstants.GetIndex(262992) ? FullName : FullName.Substring(IntConstants.GetIndex(262996), IntConstants.GetIndex(263000)));
            p.Add(StringTable.GetString(1226616), "");
            p.Add(StringTable.GetString(1235361), TelAndAddress);
            p.Add(StringTable.GetString(1235388), "");
            p.Add(StringTable.GetString(96117), "");

            p.Add(StringTable.GetString(1227470), "");
            p.Add(StringTable.GetString(1235405), "");

            p.Add(StringTable.GetString(1235432), StringTable.GetString(39499));
            p.Add(StringTable.GetString(1235451), StringTable.GetString(39499));
            p.Add(StringTable.GetString(29375), LinkComment1);
            p.Add(StringTable.GetString(1235470), StringTable.GetString(12982));
            p.Add(StringTable.GetString(1235483), StringTable.GetString(39499));
            p.Add(StringTable.GetString(1235498), StringTable.GetString(1235521));
            p.Add(StringTable.GetString(1235530), StringTable.GetString(1235521));
            p.Add(StringTable.GetString(1235555), LinkTel1);
            p.Add(StringTable.GetString(1235564), "");
            p.Add(StringTable.GetString(1235573), "");
            p.Add(StringTable.GetString(1235582), "");
            p.Add(StringTable.GetString(1235589), "");
            p.Add(StringTable.GetString(1235600), "");
            p.Add(StringTable.GetString(1235607), "");
            p.Add(StringTable.GetString(1235616), "");
            p.Add(StringTable.GetString(1235633), LinkMan1);
            p.Add(StringTable.GetString(2902072), "");
            p.Add(StringTable.GetString(1235650), StringTable.GetString(12982));
            p.Add(StringTable.GetString(1235667), "");
            p.Add(StringTable.GetString(1235694), "");
            p.Add(StringTable.GetString(1235711), "");
            p.Add(StringTable.GetString(1235730), "");
            p.Add(StringTable.GetString(1235747), LinkMobile1);
            p.Add(StringTable.GetString(1235770), "");
            p.Add(StringTable.GetString(1235791), "");
            p.Add(StringTable.GetString(1235810), "");
            p.Add(StringTable.GetString(1235835), "");
            p.Add(StringTable.GetString(1235860), "");
            p.Add(StringTable.GetString(2902101), "");
            p.Add(StringTable.GetString(1235877), StringTable.GetString(12982));
            p.Add(StringTable.GetString(1235894), StringTable.GetString(1235921));
            p.Add(StringTable.GetString(1235960), "");
            p.Add(StringTable.GetString(1235977), "");
            p.Add(StringTable.GetString(1235996), "");
            p.Add(StringTable.GetString(1236013), "");
            p.Add(StringTable.GetString(1236036), "");
            p.Add(StringTable.GetString(1236057), "");
            p.Add(StringTable.GetString(1236076), "");
            p.Add(StringTable.GetString(1236101), "");

            DateTime now = DateTime.Now;
            // The current local time is passed by reference to DateFormatter and stored as text,
            // stamping the record with the moment of this call.
            p.Add(StringTable.GetString(1236126), DateFormatter.Format(ref now));
            p.Add(StringTable.GetString(1236147), StringTable.GetString(12982));
            p.Add(StringTable.GetString(1236166), StringTable.GetString(12982));
            // This field holds a value computed from FullName by SingletonHolder131.Transform, so
            // it follows whatever name the caller passed.
            p.Add(StringTable.GetString(1236183), SingletonHolder131.Transform(FullName));
            p.Add(StringTable.GetString(1236196), StringTable.GetString(39499));
            p.Add(StringTable.GetString(1236207), "");
            p.Add(StringTable.GetString(1236228), StringTable.GetString(39499));
            p.Add(StringTable.GetString(96891), "");
            p.Add(StringTable.GetString(1236243), StringTable.GetString(39499));
            p.Add(StringTable.GetString(1236260), "");
            p.Add(StringTable.GetString(1236279), "");
            p.Add(StringTable.GetString(1236304), "");
            p.Add(StringTable.GetString(2902130), "");
            p.Add(StringTable.GetString(2902149), "");

            string result_ = "";

            // The empty DataTable is handed to RunProcedure together with p. The result goes
            // through ProcedureExecutor.Execute and replaces dt.
            dt = ProcedureExecutor.Execute(new DbHelperSQL(DbName).RunProcedure(StringTable.GetString(1236437), dt, p));
            // Only a row count above the IntConstants threshold counts as a successful insert and
            // leads to the ID lookup.
            if (dt.Rows.Count > IntConstants.GetIndex(263004))
            {
                DbHelperSQL helper = new DbHelperSQL(DbName);
                // The lookup query text is built by concatenating fixed StringTable fragments with
                // the escaped UserCode and FullName.
                string[] PData = new string[IntConstants.GetIndex(263008)];
                PData[IntConstants.GetIndex(263012)] = StringTable.GetString(1236458);
                // A null UserCode becomes an empty string, and each single quote is doubled before
                // the value is placed inside quoted text in the query.
                PData[IntConstants.GetIndex(263016)] = (UserCode ?? "").Replace("'", "''");
                PData[IntConstants.GetIndex(263020)] = StringTable.GetString(1227901);
                PData[IntConstants.GetIndex(263024)] = EscapeSql(FullName);
                PData[IntConstants.GetIndex(263028)] = StringTable.GetString(3626);
                // Convert.ToString turns a null result from GetSingle into an empty string, so
                // result_ is never null.
                result_ = Convert.ToString(helper.GetSingle(string.Concat(PData), IntConstants.GetIndex(263032)));
                // Any exception from the update, insert, coordinate or route steps is caught and
                // ignored, so a partly applied follow-up still returns the ID.
                try
                {
                    // This is the same value returned on failure at the end. If the lookup yields
                    // it, all follow-up work is skipped and the caller receives the failure value.
                    if (result_ != StringTable.GetString(3519))
                    {
                        // The implementation is chosen by editionname, so the customer update or
                        // insert may run different version logic than this class.
                        BasePhoneInterface bp = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);

                        // An existing customer entry for the new ID is updated; otherwise a new
                        // one is inserted through UpdateCustomerinsertdatashenhe.
                        if (bp.UpdateCustomerifexists(DbName, result_))
                        {
                            if (bp.UpdateCustomerupdate(DbName, result_, loginid, TelAndAddress, TelAndAddress, UpdateReason,
                                LinkMan1, LinkMobile1,
                                Image1, Image2, Image3,
                              Longitude, Latitude, Distance, LineID,
                             FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {

                            bool iAdd = bp.UpdateCustomerinsertdatashenhe(DbName, "", result_, loginid, TelAndAddress, TelAndAddress, UpdateReason,
                                LinkMan1, LinkMobile1,
                                Image1, Image2, Image3,
                            Longitude, Latitude, Distance, LineID,
                              loginid, FullName, LinkMobile1);
                        }

                        // Coordinates are saved only when Longitude, after csStr, is non-empty.
                        // Latitude is passed along without its own check.
                        if (Core.csPubAtt.csStr(Longitude) != "")
                        {
                            //更新坐标 
                            savedata(DbName, result_, Longitude, Latitude);
                        }
                        // The new ID is added to the route line only when LineID is neither null
                        // nor empty.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            //直接把客户加到明细 
                            insertnewbtypeid(DbName, result_, LineID, loginid);
                        }

                    }
                }
                catch
                {

                }
                // The found ID is returned here whether or not the follow-up steps succeeded.
                return result_;
            }
            // Returned when the procedure result has too few rows, so no lookup or follow-up work
            // happens.
            return StringTable.GetString(3519);

        }

    }
}
