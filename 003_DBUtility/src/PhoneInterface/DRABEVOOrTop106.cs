/*
 * Registers a customer record through a database procedure and returns the identifier it produced.
 * The fields are gathered into a dictionary and sent to the procedure. Then, depending on what it
 * returned, extra SQL runs and customer, location and line records are written through other
 * helpers. Failures in those later steps are caught, so the method still returns a value once the
 * procedure itself has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using System.IO;
using Newtonsoft.Json;
using Support;


namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides AddBtype from LanriRix and relies on static helpers for field setting, SQL
    /// execution and the follow-up writes.
    /// </summary>
    public class DRABEVOOrTop106 : LanriRix
    {
        public DRABEVOOrTop106()
        { 
        
            
        }

        /// <summary>
        /// Returns rel, the first value read from the procedure result. If rel equals the table
        /// string also used as a default field value, it returns rel16 instead. Parameters such as
        /// ETypeID are accepted but not used in this body.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Procedure parameters keyed by table strings. Fields with no caller input get an
            // empty string or a fixed table string.
            Dictionary<string, object> dicFiled = new Dictionary<string, object>();
            DataTable tableCompany = new DataTable();

            Holder0542.SetValue(dicFiled, StringTable.GetString(1235337), Parid);
            Holder0542.SetValue(dicFiled, StringTable.GetString(29112), FullName);
            Holder0542.SetValue(dicFiled, StringTable.GetString(29095), UserCode);

            // A FullName no longer than the index limit is stored whole; a longer one is cut to
            // the substring given by the two index constants.
            Holder0542.SetValue(dicFiled, StringTable.GetString(1226581)
                , FullName.Length <= IntConstants.GetIndex(247828) ? FullName : FullName.Substring(IntConstants.GetIndex(247832), IntConstants.GetIndex(247836)));
            // Stores a value converted from FullName, separate from the raw FullName set above.
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098377), SingletonHolder131.Convert(FullName));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098390), TelAndAddress);
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454810), LinkTel1);
            Holder0542.SetValue(dicFiled, StringTable.GetString(1235564), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454817), LinkMobile1);
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098426), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(1235388), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(96117), LinkMan1);
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454832), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454847), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(1235607), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454891), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098530), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(1235432), StringTable.GetString(39499));

            Holder0542.SetValue(dicFiled, StringTable.GetString(1235451), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454916), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454935), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454954), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098641), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2098650), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454975), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(29375), LinkComment1);
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454984), StringTable.GetString(39499));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2455003), StringTable.GetString(827));
            Holder0542.SetValue(dicFiled, StringTable.GetString(2455024), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2455035), "");
            Holder0542.SetValue(dicFiled, StringTable.GetString(2455054), StringTable.GetString(39499));
            // GatherBTypeID is passed to the procedure and also decides below whether the extra
            // SQL statement runs.
            Holder0542.SetValue(dicFiled, StringTable.GetString(2454864), GatherBTypeID);
            // Runs the procedure for DbName with the dictionary; ProcedureExecutor.Execute
            // supplies the table that the later reads use.
            tableCompany = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2455067), tableCompany, dicFiled));
            try
            {
                // Only an exactly empty GatherBTypeID triggers the statement. A null value skips
                // it.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL dbHelper = DbHelperSQL.getDataBase(DbName);
                    // Builds the SQL by joining fixed text pieces with trimmed cells read from
                    // tableCompany.
                    string[] strSql = new string[IntConstants.GetIndex(247840)];
                    strSql[IntConstants.GetIndex(247844)] = StringTable.GetString(2640221);
                    strSql[IntConstants.GetIndex(247848)] = tableCompany.Rows[IntConstants.GetIndex(247852)][IntConstants.GetIndex(247856)].ToString().Trim();
                    strSql[IntConstants.GetIndex(247860)] = StringTable.GetString(22434);
                    strSql[IntConstants.GetIndex(247864)] = tableCompany.Rows[IntConstants.GetIndex(247868)][IntConstants.GetIndex(247872)].ToString().Trim();
                    strSql[IntConstants.GetIndex(247876)] = StringTable.GetString(4546);
                    // The affected-row count is not checked. Any exception here, including a
                    // missing row, is swallowed by the empty catch.
                    int flag = dbHelper.ExecuteNonQuery(string.Concat(strSql));
                }
            }
            catch { }

            // Both result values are read before the table is disposed, so the rest of the method
            // works only on these strings.
            string rel = tableCompany.Rows[IntConstants.GetIndex(247880)][IntConstants.GetIndex(247884)].ToString().Trim();
            string rel16 = tableCompany.Rows[IntConstants.GetIndex(247888)][IntConstants.GetIndex(247892)].ToString().Trim();
            tableCompany.Dispose();
            try
            {
                // Follow-up writes happen only when rel differs from this table string.
                if (!(rel == StringTable.GetString(3519)))
                {
                    // The interface implementation is chosen by editionname.
                    BasePhoneInterface _IBasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    // An existing customer for rel is updated; otherwise a new one is added.
                    // TelAndAddress fills two arguments in both calls.
                    if (_IBasePhoneInterface.UpdateCustomerifexists(DbName, rel))
                    {
                        _IBasePhoneInterface.UpdateCustomerupdate(DbName, rel, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
                    }
                    else
                    { 
                        bool ret = SharedSlot047.AddNew(this, DbName, "", rel, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    
                    }
                    // Location is written only when the converted Longitude text is non-empty.
                    if (SingletonHolder116.ToText(Longitude) != "")
                    {
                        bool ret = LocationUpdater.Update(this, DbName, rel, Longitude, Latitude);
                    }
                    // A line entry is added only for a non-null, non-empty LineID.
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        bool ret = ScopedHolder012.AddLine(this, DbName, rel, LineID, loginid);
                    }                
                }
            }
            catch 
            {
            
            }            
            // If rel holds the same table string used as a default field value above, the second
            // result value is returned instead.
            if (!(rel == StringTable.GetString(39499)))
            {
                return rel;
            }
            else
            {
                return rel16;
            }
        }
    }
}
