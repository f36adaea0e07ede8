/*
 * Keeps a SQL Server table of phone registrations (Belrator_Register) and decides whether a phone
 * may be admitted under a time limit and a device-count limit. Most methods build SQL text by
 * concatenation, escaping values with EscapeSql or PubConstant.GetSqlValue, and run it through a
 * DbHelperSQL that is either passed in or opened on DbNames.BelratorManager; many take an optional
 * virtual name that adds an equality filter. Register makes the decision: it reads encrypted start
 * and end dates and an encrypted maximum count from the table's first row, or else from
 * HKCU\Software\PhoneRegister. It decrypts them with MD5Decrypt, compares them with today and
 * GetZhuceCount, then updates or inserts the phone row keyed by an encrypted machine id from
 * GetPCMACaddress. Phones admitted on this machine are tracked under
 * HKCU\Software\PhoneRegister\Phone by IsPhoneRecorded and RecordPhone, and IsPhoneRecorded must
 * run first because it creates that key.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Microsoft.Win32;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// Holds no state apart from constants: every method opens or receives its own DbHelperSQL, so
	/// instances can be created freely.
	/// </summary>
	public class Belrator_Register
	{
        /// <summary>
        /// Registry source under HKCU for EndTime, StartTime, Imei and pgid, used when the table
        /// yields no row; the count fallback in Register also reads pgid from here directly.
        /// </summary>
        private const string RegisterKeyPath = "Software\\PhoneRegister";
        /// <summary>
        /// Subkey whose value names are phone numbers already seen on this machine; each value's
        /// data is that number DES-encrypted with PhoneKey.
        /// </summary>
        private const string PhoneKeyPath = "Software\\PhoneRegister\\Phone";
        private const string EndTimeValueName = "EndTime";
        private const string StartTimeValueName = "StartTime";
        /// <summary>
        /// Each KEY string is used as both the DES key and the IV through ASCII encoding, so each
        /// must stay exactly 8 ASCII characters, the only key length DES accepts. They pair with
        /// the start date, machine id, end date, count, imei, phone and stop mark respectively.
        /// </summary>
        private const string StartTimeKey = "KEY00001";
        private const string GuidKey = "KEY00002";
        private const string EndTimeKey = "KEY00003";
        private const string CountKey = "KEY00004";
        private const string ImeiKey = "KEY00005";
        private const string PhoneKey = "KEY00006";
        private const string StopKey = "KEY00007";
        /// <summary>
        /// Splits the decrypted pgid text into the licensed maximum and a second field; Register
        /// needs both parts to be present.
        /// </summary>
        private const char CountSeparator = '|';
        /// <summary>
        /// Appended to the machine id before encryption with StopKey to build the isstop value for
        /// rows inserted for a registry-recorded phone.
        /// </summary>
        private const string StopSuffix = "_stop";
        /// <summary>
        /// Checked only when there is no end date, against whole elapsed days, so day 30 still
        /// passes and day 31 expires.
        /// </summary>
        private const int TrialDays = 30;
        /// <summary>
        /// Register's results: ResultBlocked for a phone refused by iflizhi, ResultSuccess when a
        /// row was updated or inserted, ResultFailed when an insert failed, ResultExpired past the
        /// trial or end date, ResultFull when the device count is used up; the remaining paths
        /// return an empty string.
        /// </summary>
        private const string ResultBlocked = "此IMEI号所在地的磁卡！";
        private const string ResultSuccess = "YHZ";
        private const string ResultFailed = "YI";
        private const string ResultExpired = "EXPIRED";
        private const string ResultFull = "FULL";

		public Belrator_Register()
		{}
		#region BasicMethod

		#region  ExtensionMethod

        /// <summary>
        /// Deletes rows with this GUID whose issoft equals the given text and whose del is '0';
        /// returns true when at least one row was removed.
        /// </summary>
        public bool deleted(string DbName, string Guid,string deleted, string VirualName)
        {
            // An empty or null virtual name adds no filter, so the delete then spans all virtual
            // names.
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            string strSql = "delete from Belrator_Register where GUID='"+EscapeSql(Guid)+"' and issoft='"+EscapeSql(deleted)+"' and del='0' " + VirualName + "";
            if (new DbHelperSQL(DbName).ExecuteNonQuery(strSql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Pages through inactive or deleted registrations (issoft '1' or '2', or del other than
        /// '0'), filtered by substring matches on name, type, tel and imei. It runs two queries.
        /// The first returns every match with COUNT(*) OVER(), so each row carries the total used
        /// for recordCount. The second selects one page by excluding the GUIDs of earlier pages.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order, string virual)
        {
            string wheresql = "";
            string virualwheresql = "";
            // Each non-empty filter adds an AND ... LIKE '%value%' clause on its column, with the
            // value passed through PubConstant.GetSqlValue first.
            if (!string.IsNullOrEmpty(name))
            {
                wheresql += " And UseName" + " like '%" + PubConstant.GetSqlValue(name) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                wheresql += " And PhoneType" + " like '%" + PubConstant.GetSqlValue(type) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                wheresql += " And PhoneTel" + " like '%" + PubConstant.GetSqlValue(tel) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                wheresql += " And Imei" + " like '%" + PubConstant.GetSqlValue(imie) + "%'";
            }

            // Unlike the column filters, the virtual name is matched exactly and escaped with
            // EscapeSql.
            if (!string.IsNullOrEmpty(virual))
            {
                virualwheresql = "And VirualName='" + EscapeSql(virual) + "'";
            }
            else
            {
                virualwheresql = "";
            }
            string strSql = "SELECT GUID,UseName,ifissupere,issoft,Imei,PhoneTel,PhoneType,FstVisit,UsePeople,recordCnt=COUNT(*) OVER() FROM Belrator_Register where 1=1 and (issoft in('1','2') or del<>'0') " + wheresql + " " + virualwheresql + "";

            DataTable dt = new DbHelperSQL(DbName).Query(strSql).Tables[0];
            // Every row carries the same recordCnt, so the first row is enough; an empty result
            // sets recordCount to 0.
            recordCount = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["recordCnt"].ToString()) : 0;

            // Pages by exclusion: it takes the TOP pageSize rows whose GUID is not among the first
            // pageSize*(pIndex-1) matches. With pageSize 20 and pIndex 3, the subquery holds 40
            // GUIDs and the outer query returns the next 20. With pIndex 1 the subquery is TOP 0,
            // so nothing is excluded. Both halves repeat the same filters so that they select from
            // the same set.
            object[] objParam = new object[] {
                    "SELECT TOP ",
                    pageSize,
                    " GUID,UseName,ifissupere,issoft,Imei,PhoneTel,PhoneType,FstVisit,UsePeople FROM Belrator_Register where GUID not in (SELECT TOP ",
                    pageSize*(pIndex-1),
                    " GUID FROM Belrator_Register where 1=1 and (issoft in('1','2') or del<>'0') ",
                    virualwheresql,
                    " ",
                    wheresql,
                    ") and 1=1 and (issoft in('1','2') or del<>'0') ",
                    virualwheresql,
                    " ",
                    wheresql,
                    ""
                    };
            strSql = string.Concat(objParam);

            return new DbHelperSQL(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Appends where after 'where 1=1 ' exactly as given, so callers pass text that starts with
        /// AND and must escape their own values.
        /// </summary>
        public DataTable GetRegister(DbHelperSQL stock, string where)
        {
            string strSql = "SELECT  * FROM Belrator_Register where 1=1 " + where;
            return stock.Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns at most one active (del '0') row; an empty virtual name falls back to the
        /// 'GalviVia' scope rather than to no scope.
        /// </summary>
        public DataTable GetRegisterID(string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = "And VirualName='GalviVia'";
            }
            string strSql = "SELECT top 1 * FROM Belrator_Register where del='0' " + VirualName + "";
            // Always queries DbNames.BelratorManager, regardless of which connection other calls
            // used.
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Overwrites the three contact fields and stamps time with the local clock on every row
        /// with this GUID; returns true when one or more rows changed.
        /// </summary>
        public bool UpdateUser(DbHelperSQL stock, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            string strSql = "Update Belrator_Register set USEPEOPLE='" + EscapeSql(USEPEOPLE) + "',PHONETYPE='" + EscapeSql(PHONETYPE) + "',PHONETEL='" + EscapeSql(PHONETEL) + "',time='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' where GUID='" + EscapeSql(GUID) + "'";
            if (stock.ExecuteNonQuery(strSql) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public DataTable GetData()
        {
            DataTable dt = new DataTable();
            string strSql = "select * from Belrator_Register";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns true when the table holds any row; the count comes from reading the whole table.
        /// </summary>
        public bool GetRegisterr()
        {
            string strSql = "select * from dbo.Belrator_Register";
            if (new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Unpaged variant over the passed connection: it returns rows with PHONETYPE '是' or del
        /// other than '0', plus the substring filters. A filter is skipped when
        /// PubConstant.GetSqlValue yields an empty string. The virtual name is always matched
        /// exactly, so a null or empty name selects only rows whose VirualName is ''.
        /// </summary>
        public DataTable GetisstopUserRegister(DbHelperSQL stock, string imie, string name, string type, string tel,string virualname)
        {
            string wheresql = "";
            if (!string.Equals(PubConstant.GetSqlValue(name), ""))
            {
                wheresql += " And UseName" + " like '%" + PubConstant.GetSqlValue(name) + "%'";
            }
            if (!string.Equals(PubConstant.GetSqlValue(type), ""))
            {
                wheresql += " And PhoneType" + " like '%" + PubConstant.GetSqlValue(type) + "%'";
            }
            if (!string.Equals(PubConstant.GetSqlValue(tel), ""))
            {
                wheresql += " And PhoneTel" + " like '%" + PubConstant.GetSqlValue(tel) + "%'";
            }
            if (!string.Equals(PubConstant.GetSqlValue(imie), ""))
            {
                wheresql += " And Imei" + " like '%" + PubConstant.GetSqlValue(imie) + "%'";
            }

            String[] deleteSql = { "SELECT  * FROM Belrator_Register where 1=1 and (PHONETYPE='是' or del<>'0') " , wheresql, " and VirualName='", EscapeSql(virualname), "'" };
          string strSql=  string.Concat(deleteSql);
            return stock.Query(strSql).Tables[0];
        }

        /// <summary>
        /// Sets phonetype to 'no' on rows whose PhoneTel equals the imie argument, optionally
        /// scoped; returns true when one or more rows changed.
        /// </summary>
        public bool UpdateOne(DbHelperSQL stock, string imie, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "and VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            bool ifupdatefrist = true;
            string strSql = "Update Belrator_Register set phonetype='no' where PhoneTel='" + EscapeSql(imie) + "'" + VirualName + "";
            if (stock.ExecuteNonQuery(strSql) >= 1)
            {
                ifupdatefrist = true;
            }
            else
            {
                ifupdatefrist = false;
            }
            return ifupdatefrist;

        }
        //更新绑定状态
        public bool UpdateUserUpID(DbHelperSQL stock, string Guid, string upid, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = " And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            string strSql = "Update Belrator_Register set upid='" + EscapeSql(upid) + "' where GUID='" + EscapeSql(Guid) + "'" + VirualName + " and issoft='是'";
            if (stock.ExecuteNonQuery(strSql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public DataTable GetDataa()
        {
            DataTable dt = new DataTable();
            string strSql = "select * from Belrator_Register";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Counts registered devices (issoft '是') and returns the count as text; Register parses it
        /// with int.Parse. Unlike GetUserRegisterCount, it applies no del or virtual-name filter.
        /// </summary>
        public string GetZhuceCount(DbHelperSQL stock)
        {
            string strSql = "select count(*) from dbo.Belrator_Register where issoft='是'";
            return stock.Query(strSql).Tables[0].Rows[0][0].ToString();
        }

        private string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Returns the first row's UseName from an unordered full-table read, or an empty string
        /// when the table is empty.
        /// </summary>
        public string GetShiyong()
        {
            string strSql = "select * from Belrator_Register";
            DataTable dt = new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
            string loginId = string.Empty;
            if (dt.Rows.Count > 0)
            {
                loginId = dt.Rows[0]["UseName"].ToString();
            }
            return loginId;
        }

        public DataTable GetUserLife()
        {
            string strSql = "select * from Belrator_Register";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns true only when a row with this PhoneTel and PhoneType 'No' exists and the first
        /// such row has ifissupere false; Register uses this to refuse a phone that ifbangg reports
        /// as bound.
        /// </summary>
        public bool iflizhi(DbHelperSQL stock, string Phonenum)
        {
            bool iflizhin = false;
            string strSql = "select * from Belrator_Register where PhoneTel='" + EscapeSql(Phonenum) + "' and PhoneType='No'";
            DataTable dt = stock.Query(strSql).Tables[0];
            if (Int32.Parse(dt.Rows.Count.ToString()) > 0)
            {
                if (Convert.ToBoolean(dt.Rows[0]["ifissupere"]) == false)
                {
                    iflizhin = true;
                }
            }
            return iflizhin;
        }

        /// <summary>
        /// Decides whether Phonenum is admitted and writes the outcome to the table. The steps run
        /// in this order: refuse blocked phones, load the encrypted dates and count, run the trial
        /// or licensed date check, then update, insert or record depending on the count. It returns
        /// one of the Result constants or an empty string.
        /// </summary>
        public string Register(DbHelperSQL stock, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            string pzstring = "";
            string startTime = "";
            string endTime = "";
            string imeis = "";
            string pcid = "";
            // A phone is refused only when both checks hold: its Imie row has issupere above 0,
            // and a PhoneTel row marks it 'No' with ifissupere false.
            if (ifbangg(stock, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
            {
                if (iflizhi(stock, Phonenum))
                {
                    pzstring = ResultBlocked;
                    return pzstring;
                }
            }
            // fromRegistry stays true unless the table supplied a row, so the registry is read
            // only when the table is empty.
            bool fromRegistry = true;
            if (GetRegister())
            {
                GetShiyong();
                // The end and start dates come encrypted from the first row's ifissupere and
                // issupere columns, after PubConstant.GetSqlValue.
                endTime = GetIfRegister();
                startTime = GetIfISSTOP();
                DataTable dttrust = GetUserLife();
                if (dttrust.Rows.Count > 0)
                {
                    // imeis and pcid come from the first row of another full-table read; pcid
                    // carries the encrypted licensed count used below.
                    imeis = dttrust.Rows[0]["Imei"].ToString();
                    pcid = dttrust.Rows[0]["pgid"].ToString();
                    fromRegistry = false;
                }
            }
            if (fromRegistry)
            {
                // Missing values read as empty strings through ReadRegistryValue; a missing key
                // leaves all four values empty.
                RegistryKey keyRegister = Registry.CurrentUser.OpenSubKey(RegisterKeyPath);
                if (keyRegister != null)
                {
                    endTime = ReadRegistryValue(keyRegister, EndTimeValueName);
                    startTime = ReadRegistryValue(keyRegister, StartTimeValueName);
                    imeis = ReadRegistryValue(keyRegister, "Imei");
                    pcid = ReadRegistryValue(keyRegister, "pgid");
                    keyRegister.Close();
                }
            }

            // No end date means trial mode, where the start date decrypted with StartTimeKey fixes
            // the window. This step and the end-date check below are outside the try, so a start
            // or end value that fails to decrypt or parse raises an exception to the caller.
            if (endTime == "")
            {
                TimeSpan used = DateTime.Now - Convert.ToDateTime(MD5Decrypt(startTime, StartTimeKey));
                // The cast truncates: 30.9 elapsed days gives 30 and passes, while 31.0 gives 31
                // and expires.
                if ((int)used.TotalDays > TrialDays)
                {
                    pzstring = ResultExpired;
                    return pzstring;
                }
                // In trial mode the phone row is first updated in place through ifbang, and a new
                // row with an empty isstop is inserted only when that update fails; the machine id
                // is encrypted with GuidKey and stored as the GUID.
                string trialGuid = GetPCMACaddress();
                if (ifbang(stock, MD5Encrypt(trialGuid, GuidKey), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    pzstring = ResultSuccess;
                    return pzstring;
                }
                trialGuid = GetPCMACaddress();
                if (InsertUser(stock, MD5Encrypt(trialGuid, GuidKey), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {
                    pzstring = ResultSuccess;
                    return pzstring;
                }
                pzstring = ResultFailed;
                return pzstring;
            }

            // Today is cut to midnight by formatting to yyyy-MM-dd, so an end date equal to today
            // still passes and expiry starts the day after.
            DateTime today = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            DateTime endDate = Convert.ToDateTime(MD5Decrypt(endTime, EndTimeKey));
            if (DateTime.Compare(today, endDate) > 0)
            {
                pzstring = ResultExpired;
                return pzstring;
            }

            // Everything from here on is inside a catch-all: any exception leaves pzstring empty,
            // and the method returns ''.
            try
            {
                string userCount = "";
                string maxCount = "";
                try
                {
                    // pgid decrypts with CountKey to text of the form max|check, and counts[0] is
                    // the licensed maximum. Reading counts[1] throws when no separator is present,
                    // which sends control to the catch and its registry fallback.
                    string[] counts = MD5Decrypt(pcid, CountKey).Split(new char[] { CountSeparator });
                    userCount = GetZhuceCount(stock);
                    maxCount = counts[0];
                    string countCheck = counts[1];
                }
                catch
                {
                    // The fallback reads pgid straight from the registry key. If that value is
                    // missing or empty, maxCount stays empty, and the int.Parse below throws into
                    // the outer catch.
                    RegistryKey keyRegister = Registry.CurrentUser.OpenSubKey(RegisterKeyPath);
                    if (keyRegister != null)
                    {
                        object value = keyRegister.GetValue("pgid");
                        if (Convert.ToString(value) != "")
                        {
                            string[] counts = MD5Decrypt(value.ToString(), CountKey).Split(new char[] { CountSeparator });
                            maxCount = counts[0];
                            userCount = GetZhuceCount(stock);
                            string countCheck = counts[1];
                        }
                    }
                }
                MD5Decrypt(imeis, ImeiKey);
                // Three cases compare the licensed maximum with the registered count. For example,
                // a maximum of 5 with a count of 3 takes the first branch, 5 and 5 take the
                // second, and 5 and 6 return FULL.
                if (int.Parse(maxCount) > int.Parse(userCount))
                {
                    try
                    {
                        // A phone already bound in the table (issupere above 0) is refreshed and
                        // recorded on this machine, and succeeds whatever ifbang returns.
                        if (ifbangding(stock, Phonenum))
                        {
                            string guid = GetPCMACaddress();
                            ifbang(stock, MD5Encrypt(guid, GuidKey), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                            // IsPhoneRecorded must come before RecordPhone: RecordPhone writes
                            // only into an existing Phone key, and IsPhoneRecorded creates that
                            // key when it is missing.
                            if (!IsPhoneRecorded(Phonenum))
                            {
                                RecordPhone(Phonenum);
                            }
                            pzstring = ResultSuccess;
                            return pzstring;
                        }
                        // A phone that is recorded on this machine but not bound is updated if
                        // possible. Otherwise it is inserted with an isstop value built from the
                        // machine id plus StopSuffix and encrypted with StopKey.
                        if (IsPhoneRecorded(Phonenum))
                        {
                            string guid = GetPCMACaddress();
                            if (ifbang(stock, MD5Encrypt(guid, GuidKey), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                            {
                                pzstring = ResultSuccess;
                                return pzstring;
                            }
                            guid = GetPCMACaddress();
                            string stopMark = guid + StopSuffix;
                            if (InsertUser(stock, MD5Encrypt(guid, GuidKey), logihnid, loginname, Phonenum, PhoneType, PhoneTel, MD5Encrypt(stopMark, StopKey), UsePeople))
                            {
                                pzstring = ResultSuccess;
                                return pzstring;
                            }
                            pzstring = ResultFailed;
                            return pzstring;
                        }
                        // A phone that is neither bound nor recorded is only recorded here, and
                        // the method falls through to return an empty string; the next call for
                        // the same phone takes the recorded branch above.
                        RecordPhone(Phonenum);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (int.Parse(maxCount) == int.Parse(userCount))
                {
                    // At the limit, a bound phone still succeeds, but a recorded phone succeeds
                    // only if its existing row can be updated. No new row is inserted; otherwise
                    // the result is FULL.
                    if (ifbangding(stock, Phonenum))
                    {
                        if (!IsPhoneRecorded(Phonenum))
                        {
                            RecordPhone(Phonenum);
                        }
                        pzstring = ResultSuccess;
                        return pzstring;
                    }
                    if (IsPhoneRecorded(Phonenum))
                    {
                        string guid = GetPCMACaddress();
                        if (ifbang(stock, MD5Encrypt(guid, GuidKey), IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                        {
                            pzstring = ResultSuccess;
                            return pzstring;
                        }
                        pzstring = ResultFull;
                        return pzstring;
                    }
                    // An unbound, unrecorded phone at the limit is recorded and gets an empty
                    // result; a later call then reaches the recorded branch.
                    RecordPhone(Phonenum);
                }
                else
                {
                    // The registered count is above the maximum, so the phone is refused without
                    // touching the table.
                    pzstring = ResultFull;
                    return pzstring;
                }
            }
            catch (Exception)
            {
            }
            return pzstring;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes an
        /// empty string because Convert.ToString of a null object returns string.Empty.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Returns the named value as text, or '' when the value is absent or empty.
        /// </summary>
        private static string ReadRegistryValue(RegistryKey key, string name)
        {
            object value = key.GetValue(name);
            if (Convert.ToString(value) == "")
            {
                return "";
            }
            return value.ToString();
        }

        /// <summary>
        /// Returns true only when the phone number has a non-empty value under the Phone key. When
        /// the key is missing, it is created and false is returned, which lets a later RecordPhone
        /// write. The empty machine name passed to OpenRemoteBaseKey selects the local machine.
        /// </summary>
        private bool IsPhoneRecorded(string Phonenum)
        {
            bool recorded = false;
            RegistryKey keyPhone = RegistryKey.OpenRemoteBaseKey(RegistryHive.CurrentUser, "").OpenSubKey(PhoneKeyPath, false);
            if (keyPhone != null)
            {
                object value = keyPhone.GetValue(Phonenum);
                if (value == null)
                {
                    recorded = false;
                }
                else if (PubConstant.GetSqlValue(value.ToString()) == "")
                {
                    recorded = false;
                }
                else
                {
                    recorded = true;
                }
                keyPhone.Close();
            }
            else
            {
                Registry.CurrentUser.CreateSubKey(PhoneKeyPath).Close();
            }
            return recorded;
        }

        /// <summary>
        /// Stores the phone number as the value name, with its DES encryption under PhoneKey as the
        /// data. Does nothing when the Phone key does not yet exist.
        /// </summary>
        private void RecordPhone(string Phonenum)
        {
            RegistryKey keyPhone = Registry.CurrentUser.OpenSubKey(PhoneKeyPath, true);
            if (keyPhone != null)
            {
                keyPhone.SetValue(Phonenum, MD5Encrypt(Phonenum, PhoneKey));
                keyPhone.Close();
            }
        }

        /// <summary>
        /// Inserts one phone row stamped with the current time. Register passes the phone number as
        /// Imie, the column that ifbang, ifbangg and ifbangding later search. When isstop is empty
        /// after PubConstant.GetSqlValue, the row gets the literal '否'; otherwise the given isstop
        /// is stored.
        /// </summary>
        public bool InsertUser(DbHelperSQL stock, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string torrestring = "";
            if (string.Equals(PubConstant.GetSqlValue(isstop), ""))
            {
                String[] deleteSql = { "INSERT INTO Belrator_Register ( isstop,GUID ,Loginid , UserName ,Imie, PhoneType ,PhoneTel,UsePeople,fstvisit ) VALUES  ( '否','", EscapeSql(Guid), "','", EscapeSql(Loginid), "','", EscapeSql(UserName), "','", EscapeSql(Imie), "','", EscapeSql(PhoneType), "','", EscapeSql(PhoneTel), "','", EscapeSql(UsePeople), "','", time, "')" };
                torrestring = string.Concat(deleteSql);
            }
            else
            {
                String[] deleteSql = { "INSERT INTO Belrator_Register ( GUID ,Loginid , UserName ,Imie, PhoneType ,PhoneTel,isstop,UsePeople,fstvisit ) VALUES  ( '", EscapeSql(Guid), "','", EscapeSql(Loginid), "','", EscapeSql(UserName), "','", EscapeSql(Imie), "','", EscapeSql(PhoneType), "','", EscapeSql(PhoneTel), "','", EscapeSql(isstop), "','", EscapeSql(UsePeople), "','", time, "')" };
                torrestring = string.Concat(deleteSql);
            }
            if (stock.ExecuteNonQuery(torrestring) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns every row whose Imie equals the argument.
        /// </summary>
        public DataTable Getifbang(DbHelperSQL stock, string imie)
        {
            String[] deleteSql = { "Select * from Belrator_Register where Imie='", EscapeSql(imie), "'" };
            string strSql = string.Concat(deleteSql);
            return (stock.Query(strSql).Tables[0]);
        }

        public bool update(DbHelperSQL stock, string imie, string guid, string loginid)
        {
            bool ifupdatefrist = false;
            string[] deleteSql = { "Update Belrator_Register set time='", EscapeSql(imie), "',logined='", EscapeSql(guid), "' where loginid='", EscapeSql(loginid), "'" };
            string strSql = string.Concat(deleteSql);
            if (stock.ExecuteNonQuery(strSql) > 0)
            {
                ifupdatefrist = true;
            }
            return ifupdatefrist;
        }

        /// <summary>
        /// Returns true when the first row with this Imie has an issupere that parses to an integer
        /// above 0. No matching row gives false, and a non-integer issupere makes Int32.Parse throw
        /// FormatException.
        /// </summary>
        public bool ifbangding(DbHelperSQL stock, string imie)
        {
            bool isbangding = false;
            string[] deleteSql = { "Select * from Belrator_Register where Imie='", EscapeSql(imie), "'" };
            string strSql = string.Concat(deleteSql);
            DataTable dt = stock.Query(strSql).Tables[0];
            if (int.Parse(dt.Rows.Count.ToString()) > 0)
            {
                if (Int32.Parse(dt.Rows[0]["issupere"].ToString()) > 0)
                {
                    isbangding = true;
                }
            }
            return isbangding;
        }

        /// <summary>
        /// Applies the same test as ifbangding; Register uses it as the first half of the block
        /// check.
        /// </summary>
        public bool ifbangg(DbHelperSQL stock, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool ifupdatefrist = false;
            string[] deleteSql = { "Select * from Belrator_Register where Imie='", EscapeSql(imie), "'" };
            string strSql = string.Concat(deleteSql);
            DataTable dt = stock.Query(strSql).Tables[0];
            if (int.Parse(dt.Rows.Count.ToString()) > 0)
            {
                if (Int32.Parse(dt.Rows[0]["issupere"].ToString()) > 0)
                {
                    ifupdatefrist = true;
                }
            }
            return ifupdatefrist;
        }

        /// <summary>
        /// Applies the ifbangding test and, when it passes, overwrites login, user, people, type,
        /// tel and time on every row with this Imie. Returns true only when that update changed a
        /// row, so an unbound phone always gives false.
        /// </summary>
        public bool ifbang(DbHelperSQL stock, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool ifupdatefrist = false;
            string[] deleteSql = { "Select * from Belrator_Register where Imie='", EscapeSql(imie), "'" };
            string strSql = string.Concat(deleteSql);
            DataTable dt = stock.Query(strSql).Tables[0];
            if (int.Parse(dt.Rows.Count.ToString()) > 0)
            {
                if (Int32.Parse(dt.Rows[0]["issupere"].ToString()) > 0)
                {
                    String[] delete2Sql = { "UPDATE Belrator_Register SET Loginid ='", EscapeSql(Loginid), "' ,UserName='", EscapeSql(UserName), "' ,", "UsePeople='", EscapeSql(UsePeople), "' ,", "PhoneType='", EscapeSql(PhoneType), "' ,", "PhoneTel='", EscapeSql(PhoneTel), "' ,", "Time='", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "' WHERE Imie='", EscapeSql(imie), "' " };
                    string str2Sql = string.Concat(delete2Sql);
                    if (stock.ExecuteNonQuery(str2Sql) > 0)
                    {
                        ifupdatefrist = true;
                    }
                }
            }
            return ifupdatefrist;
        }
        /// <summary>
        /// DES-encrypts the UTF-16 bytes of CDKEY in the default CBC mode with PKCS7 padding, using
        /// the ASCII bytes of sKey as both key and IV, and returns uppercase hex. A 1-character
        /// input is 2 bytes, padded to one 8-byte block, which gives 16 hex characters. A
        /// 4-character input is exactly 8 bytes and gains a full padding block, which gives 32.
        /// </summary>
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Unicode.GetBytes(CDKEY);
            des.Key = UnicodeEncoding.ASCII.GetBytes(sKey);
            des.IV = UnicodeEncoding.ASCII.GetBytes(sKey);

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }
        /// <summary>
        /// Builds a machine identifier: MachineGuid from the current user's
        /// SoftWare\Microsoft\Cryptography key when present, followed by the joined MAC addresses
        /// of qualifying Wi-Fi and Ethernet adapters. Register encrypts it with GuidKey for the
        /// GUID column, so a change in any of these inputs yields a different id.
        /// </summary>
        public string GetPCMACaddress()
        {
            string sMAC = "";
            try
            {
                RegistryKey keyMachine = Registry.CurrentUser.OpenSubKey("SoftWare\\Microsoft\\Cryptography");
                if (keyMachine != null)
                {
                    object objMachineGuid = keyMachine.GetValue("MachineGuid");
                    if (objMachineGuid == null)
                    {
                        sMAC = sMAC ?? "";
                    }
                    else if (objMachineGuid.ToString() != "")
                    {
                        sMAC = sMAC + objMachineGuid.ToString();
                    }
                }

                // Class key under which each adapter's settings are looked up by appending the
                // adapter Id.
                string regKeyNetCard = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}";
                string sBaseMAC = string.Empty;

                try
                {
                    NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface ni in nis)
                    {
                        // An adapter adds its MAC only when it has a physical address, has a key
                        // under regKeyNetCard named by its Id, and has a non-empty ServiceName
                        // that sorts at or after 'VMnetAdapter' under culture-aware comparison.
                        if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ||
                            ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            if (ni.GetPhysicalAddress().ToString().Length != 0)
                            {
                                string subKeyBaseNetCard = regKeyNetCard + @"\" + ni.Id;
                                RegistryKey keyBaseNetCard = Registry.LocalMachine.OpenSubKey(subKeyBaseNetCard, false);
                                if (keyBaseNetCard != null)
                                {
                                    string sServiceName = keyBaseNetCard.GetValue("ServiceName", "").ToString();
                                    int sBusType = Convert.ToInt32(keyBaseNetCard.GetValue("BusType", (int)-1));
                                    if (sServiceName.Length > 0)
                                    {
                                        if (sServiceName.CompareTo("VMnetAdapter") >= 0)
                                        {
                                            // PhysicalAddress.ToString gives 12 hex digits without
                                            // separators, so two qualifying adapters add 24
                                            // characters.
                                            sBaseMAC += ni.GetPhysicalAddress().ToString();
                                        }

                                    }
                                }


                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
                // A failure while scanning adapters keeps the machine GUID and any MACs found
                // before it; NUL characters are stripped before the two parts are joined.
                sMAC = sMAC + sBaseMAC.Replace("\0", string.Empty);
            }
            catch { }
            // On any other failure, the identifier built so far is returned, which may be empty.
            return sMAC;
        }
        /// <summary>
        /// Reverses MD5Encrypt: each pair of hex digits becomes one byte, and an odd trailing digit
        /// is ignored. The bytes are then DES-decrypted with the same key and IV and decoded as
        /// UTF-16. A pair that is not hex makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = new byte[CDKEY.Length / 2];

            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            des.Key = UnicodeEncoding.ASCII.GetBytes(sKey);
            des.IV = UnicodeEncoding.ASCII.GetBytes(sKey);

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();

            return System.Text.Encoding.Unicode.GetString(ms.ToArray());

        }

        /// <summary>
        /// Returns the first row's issupere text after PubConstant.GetSqlValue, or '' for an empty
        /// table; Register decrypts it as the start date.
        /// </summary>
        public string GetIfISSTOP()
        {
            string ret = "";
            string sql = "select * from Belrator_Register";
            DataTable dt = new DbHelperSQL(DbNames.BelratorManager).Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                ret = PubConstant.GetSqlValue(dt.Rows[0]["issupere"].ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns the first row's ifissupere text, which Register decrypts as the end date; an
        /// empty result puts Register in trial mode.
        /// </summary>
        public string GetIfRegister()
        {
            string ret = "";
            string sql = "select * from dbo.Belrator_Register";
            DataTable dt = new DbHelperSQL(DbNames.BelratorManager).Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                ret = PubConstant.GetSqlValue(dt.Rows[0]["ifissupere"].ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns true when the table has any row; Register uses this to choose table values over
        /// registry values.
        /// </summary>
        public bool GetRegister()
        {
            string strSql = "select * from dbo.Belrator_Register";
            if (new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first active row (del '0'), scoped to the virtual name only when one is
        /// given.
        /// </summary>
        public DataTable GetUserLife(string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            string strSql = "select top 1 * from Belrator_Register where del='0' " + VirualName;
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Updates company details on rows with this Imei and virtual name, but only when the first
        /// such row's PgId equals pcid. A missing row or a different PgId returns false without
        /// writing. A null or empty virualname matches rows whose VirualName is ''.
        /// </summary>
        public bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng,
            string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname)
        {
            string virt = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                virt = "'" + EscapeSql(virualname) + "'";
            }
            else
            {
                virt = "''";
            }
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            bool insertfrist = false;
            string sql = "SELECT * FROM dbo.Belrator_Register where ((Imei='" + EscapeSql(uniqueid) + "')) and VirualName=" + virt + "";
            DataTable dt = new DbHelperSQL(DbNames.BelratorManager).Query(sql).Tables[0];
            if (int.Parse(dt.Rows.Count.ToString()) > 0)
            {
                // Equals compares the column's value object with the string, so a NULL PgId never
                // matches.
                if (!dt.Rows[0]["PgId"].Equals(pcid))
                {
                    insertfrist = false;
                }
                else
                {
                    strSql.Append("UPDATE Belrator_Register SET");
                    strSql.Append(" CUserCode= '");
                    strSql.Append(EscapeSql(Cusercode));
                    strSql.Append("',");
                    strSql.Append("Company='");
                    strSql.Append(EscapeSql(Company));
                    strSql.Append("',");
                    strSql.Append("Sheng='");
                    strSql.Append(EscapeSql(Sheng));
                    strSql.Append("',");
                    strSql.Append("Shi='");
                    strSql.Append(EscapeSql(Shi));
                    strSql.Append("',");
                    strSql.Append("Person='");
                    strSql.Append(EscapeSql(Person));
                    strSql.Append("', ");
                    strSql.Append("Tel='");
                    strSql.Append(EscapeSql(Tel));
                    strSql.Append("',");
                    strSql.Append("UserCount='");
                    strSql.Append(EscapeSql(Usercount));
                    strSql.Append("',");
                    strSql.Append("PayFor='");
                    strSql.Append(EscapeSql(PayFor));
                    strSql.Append("',");
                    strSql.Append("banben='");
                    strSql.Append(EscapeSql(banben));
                    strSql.Append("'");
                    strSql.Append(" WHERE Imei='");
                    strSql.Append(EscapeSql(uniqueid));
                    strSql.Append("' and VirualName=");
                    strSql.Append("'");
                    strSql.Append(EscapeSql(virualname));
                    strSql.Append("'");
                    if (new DbHelperSQL(DbNames.BelratorManager).ExecuteNonQuery(strSql.ToString()) > 0)
                    {
                        insertfrist = true;
                    }
                }
            }
            else
            {
                insertfrist = false;
            }
            return insertfrist;
        }

        /// <summary>
        /// Updates company and licence details on the row with this id, issoft '是' and the given
        /// virtual name, or 'GalviVia' when none is given. Any non-negative ExecuteNonQuery result
        /// counts as success, so a statement that matches no row still returns true.
        /// </summary>
        public bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType,
            string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname)
        {
            string v = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                v = "'" + EscapeSql(virtualname) + "'";
            }
            else
            {
                v = "'GalviVia'";
            }
            string strSql = " Update Belrator_Register set CUserCode='" + EscapeSql(Cusercode) + "',Company='" + EscapeSql(Company) + "',Sheng='" + EscapeSql(Sheng) + "',Shi='" + EscapeSql(Shi) + "',RegisterType='" + EscapeSql(RegisterType) + "',Person='" + EscapeSql(Person) + "',Tel='" + EscapeSql(Tel) + "',UserCount='" + EscapeSql(Usercount) + "',Payfor='" + EscapeSql(Payfor) + "',banben='" + EscapeSql(banben) + "' where id='" + EscapeSql(id) + "' and issoft='是' and VirualName=" + v + "";
            if (new DbHelperSQL(DbNames.BelratorManager).ExecuteNonQuery(strSql) >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first active row in the given scope, defaulting to 'GalviVia'.
        /// </summary>
        public DataTable GetRegisterIDIstop(string virtualname)
        {
            string v = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                v = "'" + EscapeSql(virtualname) + "'";
            }
            else
            {
                v = "'GalviVia'";
            }
            string strSql = "SELECT top 1 * FROM Belrator_Register where del='0' and VirualName=" + v + "";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// With a virtual name, runs getmac.exe with redirected output and no window. It extracts
        /// the MAC from every line that contains the label '物理地址', strips the dashes, joins the
        /// results, and appends a comma and the name. Without a name, it returns the registry and
        /// adapter identifier from the parameterless overload.
        /// </summary>
        public string GetPCMACaddress(string virtualname)
        {
            string mac = string.Empty;
            if (!string.IsNullOrEmpty(virtualname))
            {
                Process pid = new Process();
                pid.StartInfo = new ProcessStartInfo("getmac.exe", "");
                pid.StartInfo.UseShellExecute = false;
                pid.StartInfo.RedirectStandardOutput = true;
                pid.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pid.StartInfo.CreateNoWindow = true;
                pid.Start();

                // The output is trimmed and then split on CRLF, giving one entry per line.
                String[] mm = Regex.Split(pid.StandardOutput.ReadToEnd().Trim(), "\r\n");
                for (int i = 0; i < mm.Length; i++)
                {
                    if (mm[i].Contains("物理地址"))
                    {
                        try
                        {
                            // Match returns an empty Value when a line holds no MAC, so such lines
                            // add nothing.
                            mac = mac + Regex.Match(mm[i], "([0-9A-Fa-f]{2}-){5}[0-9A-Fa-f]{2}").Value.Replace("-", "");
                        }
                        catch {  }
                    }
                }
                return mac + "," + virtualname;
            }
            return this.GetPCMACaddress();
        }

        public DataTable GetAll()
        {
            string strSql = "SELECT * FROM Belrator_Register";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }
        #endregion  ExtensionMethod

        #endregion  BasicMethod

        /// <summary>
        /// Returns the registered (issoft '是'), active rows in the given scope, defaulting to
        /// 'GalviVia'.
        /// </summary>
        public DataTable GetAllRegisterInfo(string virtualname)
        {
            string v = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                v = "'" + EscapeSql(virtualname) + "'";
            }
            else
            {
                v = "'GalviVia'";
            }
            string strSql = "SELECT * FROM Belrator_Register where del='0' and issoft='是' and VirualName=" + v + "";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns active rows whose issoft is '1' or '是', with no scope when virualname is empty.
        /// </summary>
        public DataTable GetDataBy(string virualname)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                virualname = "And VirualName='" + EscapeSql(virualname) + "'";
            }
            else
            {
                virualname = string.Empty;
            }
            string strSql = "SELECT * FROM Belrator_Register where del='0' and issoft in('1','是') " + virualname + "";
            return new DbHelperSQL(DbNames.BelratorManager).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Rewrites ten descriptive columns from the model on rows with the model's Imei in the
        /// given scope, defaulting to 'GalviVia'. A null property sets its column to SQL NULL, so
        /// callers must fill every field they want to keep.
        /// </summary>
        public bool Update(Model.Belrator_Register model, string virualname)
        {

            string VirtualName1 = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                VirtualName1 = "'" + EscapeSql(virualname) + "'";
            }
            else
            {
                // The leading space is outside the quotes, so the comparison is still against
                // 'GalviVia'.
                VirtualName1 = " 'GalviVia'";
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("UPDATE Belrator_Register SET ");
            if (model.Type != null)
            {
                strSql.Append("Type='" + EscapeSql(model.Type) + "',");
            }
            else
            {
                strSql.Append("Type=null,");
            }
            if (model.CUserCode != null)
            {
                strSql.Append("CUserCode='" + EscapeSql(model.CUserCode) + "',");
            }
            else
            {
                strSql.Append("CUserCode=null,");
            }
            if (model.Company != null)
            {
                strSql.Append("Company='" + EscapeSql(model.Company) + "',");
            }
            else
            {
                strSql.Append("Company=null,");
            }
            if (model.Sheng != null)
            {
                strSql.Append("Sheng='" + EscapeSql(model.Sheng) + "',");
            }
            else
            {
                strSql.Append("Sheng=null,");
            }
            if (model.Shi != null)
            {
                strSql.Append("Shi='" + EscapeSql(model.Shi) + "',");
            }
            else
            {
                strSql.Append("Shi=null,");
            }
            if (model.Person != null)
            {
                strSql.Append("Person='" + EscapeSql(model.Person) + "',");
            }
            else
            {
                strSql.Append("Person=null,");
            }
            if (model.Tel != null)
            {
                strSql.Append("Tel='" + EscapeSql(model.Tel) + "',");
            }
            else
            {
                strSql.Append("Tel=null,");
            }
            if (model.UserCount != null)
            {
                strSql.Append("UserCount='" + EscapeSql(model.UserCount) + "',");
            }
            else
            {
                strSql.Append("UserCount=null,");
            }
            if (model.PayFor != null)
            {
                strSql.Append("PayFor='" + EscapeSql(model.PayFor) + "',");
            }
            else
            {
                strSql.Append("PayFor=null,");
            }
            if (model.banben != null)
            {
                strSql.Append("banben='" + EscapeSql(model.banben) + "',");
            }
            else
            {
                strSql.Append("banben=null,");
            }
            // Each branch above ends its piece with a comma, so the last comma is always the
            // trailing one, and removing it leaves a valid SET list.
            int n = strSql.ToString().LastIndexOf(",");
            StringBuilder strSql1 = strSql.Remove(n, 1);
            strSql1.Append(" WHERE Imei='" + EscapeSql(model.Imei) + "' and virtualname=" + VirtualName1);
            if (new DbHelperSQL(DbNames.BelratorManager).ExecuteNonQuery(strSql1.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Counts registered, active rows (issoft '是', del '0'), scoped only when a virtual name is
        /// given; unlike GetZhuceCount, it returns an int.
        /// </summary>
        public int GetUserRegisterCount(DbHelperSQL stock, string VirualName)
        {

            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            string strSql = "select count(*) from dbo.Belrator_Register where issoft='是' and del='0' " + VirualName + "";
            return Convert.ToInt32(stock.Query(strSql).Tables[0].Rows[0][0].ToString());
        }

        /// <summary>
        /// Deletes rows with this Imei, optionally scoped, on the DbNames.BelratorManager database;
        /// returns true when any row was removed.
        /// </summary>
        public bool deleteinfo(DbHelperSQL stock, string pcid, string uniqueid, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            String[] deleteSql = { "Delete FROM Belrator_Register where Imei='", EscapeSql(uniqueid), "' ", VirualName, "" };
            string strSql = string.Concat(deleteSql);
            if (new DbHelperSQL(DbNames.BelratorManager).ExecuteNonQuery(strSql.ToString()) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Deletes every active row (del '0') whose deleted column differs from the fixed marker
        /// value; without a virtual name it spans all scopes. Returns true when any row was
        /// removed.
        /// </summary>
        public bool DelAllUser(DbHelperSQL stock, string VirualName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                VirualName = "And VirualName='" + EscapeSql(VirualName) + "'";
            }
            else
            {
                VirualName = string.Empty;
            }
            String[] deleteSql = { "Delete FROM Belrator_Register where deleted!='-3852301726' And del='0' ", VirualName, "" };
            string strSql = string.Concat(deleteSql);
            if (stock.ExecuteNonQuery(strSql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
		
	}
}
