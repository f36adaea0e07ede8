/*
 * Reads and writes device registrations in the BELRATOR_REGISTER table and reads license rows,
 * building SQL as strings in which caller text placed inside quoted literals goes through
 * EscapeSql first. Connection strings come from MELRATRARegisterDB.GetDBConnStr, called with
 * either the caller's DbName or DbNameRegisterBase.BaseDbName. Register drives the main flow: it
 * checks whether the phone is already bound, loads the license type, start value and limit, and
 * then either binds the device through ifbang or InsertUser or returns a message string.
 * GetPCMACaddress builds a machine identifier from a registry value and the physical addresses of
 * network adapters, and Register stores it as the Guid of new rows.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Has no fields, so no state carries over between calls; each method resolves its connection
    /// string and runs its statements on its own.
    /// </summary>
    public class Belrator_Data
    {
        public Belrator_Data()
        {
        }
        /// <summary>
        /// Doubles every single quote so the value stays one SQL string literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and concatenating null into a statement adds no text
        /// between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Writes the given DELETED value to rows matching Guid. Returns true only when at least
        /// one row changed, so an unknown Guid gives false. The listing queries treat DELETED='0'
        /// as live.
        /// </summary>
        public bool deleted(string DbName, string Guid, string deleted)
        {
            string json = "update BELRATOR_REGISTER set DELETED='" + EscapeSql(deleted) + "' where Guid='" + EscapeSql(Guid) + "'";
            return UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json) > 0;
        }
        /// <summary>
        /// Paged listing of live rows whose isstop is not '0'. Each non-empty filter adds a LIKE
        /// '%value%' contains test, and null or empty filters are skipped.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount, string order)
        {
            string str = "";
            if (!string.IsNullOrEmpty(name))
            {
                str = str + " and USEPEOPLE like '%" + EscapeSql(name) + "%'";
            }
            if (!string.IsNullOrEmpty(type))
            {
                str = str + " and PHONETYPE like '%" + EscapeSql(type) + "%'";
            }
            if (!string.IsNullOrEmpty(tel))
            {
                str = str + " and phonetel like '%" + EscapeSql(tel) + "%'";
            }
            if (!string.IsNullOrEmpty(imie))
            {
                str = str + " and imie like '%" + EscapeSql(imie) + "%'";
            }
            // The count is taken over the same filters and written to recordCount, so a pager can
            // size itself independently of the page returned.
            string countSql = "select count(*) from BELRATOR_REGISTER where DELETED='0' " + str + " and not isstop='0'";
            DataTable value = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), countSql, null, CommandType.Text);
            recordCount = Convert.ToInt32(value.Rows[0][0].ToString());
            // Paging uses TOP with NOT IN. The subquery takes the first pageSize*(pIndex-1) IMIE
            // values in UpdateTime order, and the outer query takes the next pageSize rows. For
            // example, pageSize 20 and pIndex 3 skip 40 and return rows 41–60, while pIndex 1
            // gives "top 0", so nothing is skipped. str appears in both queries so that the
            // skipped set and the page come from the same filtered rows.
            object[] parameterValues = new object[]
            {
                "select top ",
                pageSize,
                " * from BELRATOR_REGISTER where DELETED='0' and not isstop='0' and IMIE not in (select top ",
                pageSize * (pIndex - 1),
                " IMIE from BELRATOR_REGISTER where DELETED='0' and not isstop='0' ",
                str,
                " order by UpdateTime) ",
                str,
                " order by UpdateTime"
            };
            string json = string.Concat(parameterValues);
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json.ToString(), null, CommandType.Text);
        }
        /// <summary>
        /// where is inserted as given, without EscapeSql, right after DELETED='0', so it must begin
        /// with a connector such as " and ...".
        /// </summary>
        public DataTable GetRegister(string DbName, string where)
        {
            string json = "select * from BELRATOR_REGISTER where DELETED='0' " + where + " and not isstop='0'";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// Overwrites the three fields and stamps UpdateTime with local time as yyyy-MM-dd
        /// HH:mm:ss. UpdateTime is the column the paged listing sorts by.
        /// </summary>
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            string json = "update BELRATOR_REGISTER set USEPEOPLE='" + EscapeSql(USEPEOPLE)
                + "',PHONETYPE='" + EscapeSql(PHONETYPE)
                + "',PHONETEL='" + EscapeSql(PHONETEL)
                + "',UpdateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                + "' where Guid='" + EscapeSql(GUID) + "'";
            return UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json) > 0;
        }
        /// <summary>
        /// Ignores DbName and reads USER_License from the base database.
        /// </summary>
        public DataTable GetData(string DbName)
        {
            DataTable result = new DataTable();
            string json = "select * from USER_License";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// True when the table holds any row. All rows are fetched only so they can be counted.
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            string json = "select * from Belrator_Register";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text).Rows.Count > 0;
        }
        /// <summary>
        /// Unpaged form of the filtered listing. Each filter is trimmed before testing, so every
        /// argument must be non-null.
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel)
        {
            string str = "";
            if (name.Trim() != "")
            {
                str = str + " and USEPEOPLE like '%" + EscapeSql(name.Trim()) + "%'";
            }
            if (type.Trim() != "")
            {
                str = str + " and PHONETYPE like '%" + EscapeSql(type.Trim()) + "%'";
            }
            if (tel.Trim() != "")
            {
                str = str + " and phonetel like '%" + EscapeSql(tel.Trim()) + "%'";
            }
            if (imie.Trim() != "")
            {
                str = str + " and imie like '%" + EscapeSql(imie.Trim()) + "%'";
            }
            string json = "select * from BELRATOR_REGISTER where DELETED='0' " + str + " and not isstop='0'";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// Only reads. Returns true when no row has this imie and false when one or more do.
        /// </summary>
        public bool UpdateOne(string DbName, string imie)
        {
            bool result = true;
            string json = "select * from BELRATOR_REGISTER where imie='" + EscapeSql(imie) + "'";
            if (UtilityClas.GetRowCount(MELRATRARegisterDB.GetDBConnStr(DbName), json) < 1)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Sets UpID on rows matching Guid and returns true when any row changed.
        /// </summary>
        public bool UpdateUserUpID(string DbName, string Guid, string upid)
        {
            string json = "update BELRATOR_REGISTER set UpID='" + EscapeSql(upid) + "' where Guid='" + EscapeSql(Guid) + "'";
            return UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json) > 0;
        }
        /// <summary>
        /// Same query and database as GetData, and DbName is likewise ignored.
        /// </summary>
        public DataTable GetDataa(string DbName)
        {
            DataTable result = new DataTable();
            string json = "select * from USER_License";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// Counts every row, including deleted and stopped ones, and returns the count as text.
        /// Register compares this count with the license limit.
        /// </summary>
        public string GetZhuceCount(string DbName)
        {
            string json = "select count(*) from BELRATOR_REGISTER";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text).Rows[0][0].ToString();
        }
        /// <summary>
        /// Returns the Count column of the first MELRATRA_LINOS row from the base database, or ""
        /// when there is none. Register parses this value as a start date when the license Type is
        /// empty.
        /// </summary>
        public string GetShiyong(string DbName)
        {
            string text = "";
            string json = "select Count from dbo.MELRATRA_LINOS WITH(NOLOCK) ";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0)
            {
                text = dataTable.Rows[0][0].ToString();
            }
            return text;
        }
        /// <summary>
        /// Register reads dayCount and IfLiZhi from the first row of this table.
        /// </summary>
        public DataTable GetUserLife(string DbName)
        {
            string json = "select * from MELRATRA_License";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// True unless the first row for Phonenum has IfLiZhi equal to "1". No matching row also
        /// gives true.
        /// </summary>
        public bool iflizhi(string DbName, string Phonenum)
        {
            bool result = true;
            string json = "select * from Belrator_Register where Phonenum='" + EscapeSql(Phonenum) + "'";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0 && dataTable.Rows[0]["IfLiZhi"].ToString() == "1")
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns one of several message strings. It returns an empty string when an exception is
        /// caught in the limit checks below.
        /// </summary>
        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            string result = "";
            string empty = string.Empty;
            string text = "";
            string licenseDate = "";
            string s = "";
            string empty2 = string.Empty;
            // Both checks run the same query on the phone's row. A row with Birthday > 0 ends the
            // call with the first message.
            if (ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel) && ifbangding(DbName, Phonenum))
            {
                result = "当前手机号已经激活，请联系客服";
                return result;
            }
            // License data loads only when BELRATOR_REGISTER in DbName already has a row.
            // Otherwise licenseDate stays "" and the next branch runs.
            if (GetRegister(DbName))
            {
                empty = GetIfISSTOP(DbName);
                licenseDate = GetIfRegister(DbName);
                text = GetShiyong(DbName);
                DataTable userLife = GetUserLife(DbName);
                if (userLife.Rows.Count > 0)
                {
                    s = userLife.Rows[0]["dayCount"].ToString();
                    empty2 = userLife.Rows[0]["IfLiZhi"].ToString();
                }
            }
            // When the license Type is empty, text is taken as the start date. More than 31 whole
            // days since then means expiry: for example, a start of the 1st with now being the 2nd
            // of the next 31-day month at 10:00 gives 31.4 days, which truncates to 31 and passes,
            // while one more day gives 32 and fails.
            if (licenseDate == "")
            {
                TimeSpan timeSpan = DateTime.Now - Convert.ToDateTime(text);
                if ((int)timeSpan.TotalDays > 31)
                {
                    result = "该用户过期，请联系客服";
                    return result;
                }
                // ifbang writes only when a row for the phone exists. When it returns false,
                // InsertUser adds a row whose Guid is the machine identifier, recomputed here by
                // the second GetPCMACaddress call.
                string fileName = GetPCMACaddress();
                if (ifbang(DbName, fileName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    result = "激活成功";
                    return result;
                }
                fileName = GetPCMACaddress();
                if (InsertUser(DbName, fileName, logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {
                    result = "激活成功";
                    return result;
                }
                // Reached only when InsertUser's insert affected no rows.
                result = "已经超过激活次数";
                return result;
            }
            // A non-empty Type is parsed as the expiry date. Today is reduced to midnight, so on
            // the expiry day itself d equals dateTime and the check passes.
            DateTime d = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            DateTime dateTime = Convert.ToDateTime(licenseDate);
            if (d > dateTime)
            {
                result = "该用户过期，请联系客服";
                return result;
            }
            try
            {
                string str = "";
                string text2 = "";
                try
                {
                    text2 = empty2;
                    // text2 is the license row's IfLiZhi, used as a numeric limit, and str is the
                    // registration count. If either fails to parse, Convert.ToInt32 throws, the
                    // outer catch takes over and result stays "".
                    str = GetZhuceCount(DbName);
                }
                catch
                {
                }
                // Under the limit, both iflizhi outcomes bind through ifbang in the same way.
                // Success is returned whatever ifbang returns.
                if (Convert.ToInt32(text2) > Convert.ToInt32(str))
                {
                    try
                    {
                        if (iflizhi(DbName, Phonenum))
                        {
                            string fileName2 = GetPCMACaddress();
                            ifbang(DbName, fileName2, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                            result = "激活成功";
                            return result;
                        }
                        string fileName3 = GetPCMACaddress();
                        ifbang(DbName, fileName3, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                        result = "激活成功";
                        return result;
                    }
                    catch (Exception)
                    {
                        return result;
                    }
                }
                // At the limit, nothing is written. Success is reported only when iflizhi allows
                // it.
                if (Convert.ToInt32(text2) == Convert.ToInt32(str))
                {
                    if (iflizhi(DbName, Phonenum))
                    {
                        result = "激活成功";
                        return result;
                    }
                    result = "领纸完毕";
                    return result;
                }
                // Reached when the registration count is above the limit.
                result = "领纸完毕";
                return result;
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// Upserts by imie: an existing row gets its details updated, and otherwise a new row is
        /// inserted. The isstop column is written only when isstop is non-blank, so a blank value
        /// leaves it to the table's default. isstop must be non-null because it is trimmed.
        /// </summary>
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            string empty = string.Empty;
            bool result = false;
            string DataSourceOfString = "";
            empty = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), "select imie from BELRATOR_REGISTER where imie='" + EscapeSql(Imie) + "'", null, CommandType.Text).Rows.Count > 0)
            {
                string json = "update BELRATOR_REGISTER set Loginid='" + EscapeSql(Loginid)
                    + "',UserName='" + EscapeSql(UserName)
                    + "',UsePeople='" + EscapeSql(UsePeople)
                    + "',PHONETYPE='" + EscapeSql(PhoneType)
                    + "',PHONETEL='" + EscapeSql(PhoneTel)
                    + "',UpdateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' where IMIE='" + EscapeSql(Imie) + "'";
                // The test is >= 0, so an update that changes no rows still reports true.
                if (UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json) >= 0)
                {
                    result = true;
                }
            }
            else
            {
                if (isstop.Trim() == "")
                {
                    DataSourceOfString = "insert into BELRATOR_REGISTER(Guid,Loginid,UserName,IMIE,PHONETYPE,PHONETEL,UsePeople,UpdateTime) values('"
                        + EscapeSql(Guid) + "','"
                        + EscapeSql(Loginid) + "','"
                        + EscapeSql(UserName) + "','"
                        + EscapeSql(Imie) + "','"
                        + EscapeSql(PhoneType) + "','"
                        + EscapeSql(PhoneTel) + "','"
                        + EscapeSql(UsePeople) + "','"
                        + empty + "')";
                }
                else
                {
                    DataSourceOfString = "insert into BELRATOR_REGISTER(Guid,Loginid,UserName,IMIE,PHONETYPE,PHONETEL,isstop,UsePeople,UpdateTime) values('"
                        + EscapeSql(Guid) + "','"
                        + EscapeSql(Loginid) + "','"
                        + EscapeSql(UserName) + "','"
                        + EscapeSql(Imie) + "','"
                        + EscapeSql(PhoneType) + "','"
                        + EscapeSql(PhoneTel) + "','"
                        + EscapeSql(isstop) + "','"
                        + EscapeSql(UsePeople) + "','"
                        + empty + "')";
                }
                // On the insert path, success requires at least one inserted row.
                result = (UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), DataSourceOfString) > 0);
            }
            return result;
        }
        /// <summary>
        /// Returns every row with this imie, including deleted and stopped ones.
        /// </summary>
        public DataTable Getifbang(string DbName, string imie)
        {
            string json = "select * from BELRATOR_REGISTER where imie='" + EscapeSql(imie) + "'";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
        }
        /// <summary>
        /// Moves imie and Guid onto rows matching Loginid and returns true when any row changed.
        /// </summary>
        public bool update(string DbName, string imie, string guid, string loginid)
        {
            bool result = false;
            string json = "update BELRATOR_REGISTER set imie='" + EscapeSql(imie) + "',Guid='" + EscapeSql(guid) + "' where Loginid='" + EscapeSql(loginid) + "'";
            if (UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json) > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// True when the first row for imie has a Birthday above zero. Birthday must parse as an
        /// integer: a database null gives "" and Convert.ToInt32 throws.
        /// </summary>
        public bool ifbangding(string DbName, string imie)
        {
            bool result = false;
            string json = "select * from BELRATOR_REGISTER where imie='" + EscapeSql(imie) + "'";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0 && Convert.ToInt32(dataTable.Rows[0]["Birthday"].ToString()) > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Runs the same query and Birthday test as ifbangding.
        /// </summary>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool result = false;
            string json = "select * from BELRATOR_REGISTER where imie='" + EscapeSql(imie) + "'";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0 && Convert.ToInt32(dataTable.Rows[0]["Birthday"].ToString()) > 0)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// No row for imie gives false with no write. If the first row has Birthday &gt; 0, its
        /// details are updated. Otherwise another row with the same imie is inserted using guid.
        /// Both writes count as success with &gt;= 0 rows affected.
        /// </summary>
        public bool ifbang(string DbName, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool result = false;
            string json = "select * from BELRATOR_REGISTER where imie='" + EscapeSql(imie) + "'";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0)
            {
                string json2;
                if (Convert.ToInt32(dataTable.Rows[0]["Birthday"].ToString()) > 0)
                {
                    json2 = "update BELRATOR_REGISTER set Loginid='" + EscapeSql(Loginid)
                        + "',UserName='" + EscapeSql(UserName)
                        + "',UsePeople='" + EscapeSql(UsePeople)
                        + "',PHONETYPE='" + EscapeSql(PhoneType)
                        + "',PHONETEL='" + EscapeSql(PhoneTel)
                        + "',UpdateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                        + "' where IMIE='" + EscapeSql(imie) + "'";
                    if (UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json2) >= 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    json2 = "insert into BELRATOR_REGISTER(Guid,Loginid,UserName,IMIE,PHONETYPE,PHONETEL,UsePeople,UpdateTime) values('"
                        + EscapeSql(guid) + "','"
                        + EscapeSql(Loginid) + "','"
                        + EscapeSql(UserName) + "','"
                        + EscapeSql(imie) + "','"
                        + EscapeSql(PhoneType) + "','"
                        + EscapeSql(PhoneTel) + "','"
                        + EscapeSql(UsePeople) + "','"
                        + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')";
                    if (UtilityClas.ExecSQLMSSql(MELRATRARegisterDB.GetDBConnStr(DbName), json2) >= 0)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Concatenates a per-user registry value, when present and non-empty, with the physical
        /// addresses of Ethernet and Wi-Fi adapters whose PnpInstanceID contains "PCI". Exceptions
        /// are swallowed, so the method returns whatever was built before the failure, possibly "".
        /// </summary>
        public string GetPCMACaddress()
        {
            string str = "";
            try
            {
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\Zalvatra");
                if (registryKey != null)
                {
                    object value = registryKey.GetValue("dcec554e-086a-48bd-bbb6-3a3e3e43c11b");
                    if (value == null)
                    {
                        // Leaves str as "" when the value is missing.
                        str = str ?? "";
                    }
                    else if (value.ToString() != "")
                    {
                        str += value.ToString();
                    }
                }
                string str2 = "SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E972-E325-11CE-BFC1-08002bE10318}";
                string text2 = string.Empty;
                try
                {
                    NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                    for (int i = 0; i < allNetworkInterfaces.Length; i++)
                    {
                        NetworkInterface networkInterface = allNetworkInterfaces[i];
                        if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                        {
                            // Adapters with no hardware address are skipped before any registry
                            // lookup.
                            if (networkInterface.GetPhysicalAddress().ToString().Length != 0)
                            {
                                // Each adapter's settings key is found under the str2 path by its
                                // interface Id. Adapters without that key are skipped.
                                string text3 = str2 + "\\" + networkInterface.Id;
                                RegistryKey registryKey2 = Registry.LocalMachine.OpenSubKey(text3, false);
                                if (registryKey2 != null)
                                {
                                    string s = registryKey2.GetValue("PnpInstanceID", "").ToString();
                                    int num = Convert.ToInt32(registryKey2.GetValue("DriverDate", 0));
                                    if (s.Length > 3 && s.IndexOf("PCI") >= 0)
                                    {
                                        text2 += networkInterface.GetPhysicalAddress().ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                // Addresses follow the order GetAllNetworkInterfaces returns.
                // PhysicalAddress.ToString gives bare hex digits, so two adapters give 24
                // characters appended after the registry value.
                str += text2.Replace(":", "");
            }
            catch
            {
            }
            return str;
        }
        /// <summary>
        /// Reads from the base database, not DbName. The filter and the Trim make the result "1"
        /// when any stopped row exists and "" otherwise.
        /// </summary>
        public string GetIfISSTOP(string DbName)
        {
            string text = "";
            string json = "select * from BELRATOR_REGISTER where isstop='1'";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0)
            {
                text = dataTable.Rows[0]["isstop"].ToString().Trim();
            }
            return text;
        }
        /// <summary>
        /// Returns the trimmed Type of the first license row. Register treats "" as the dated-start
        /// branch and any other value as an expiry date.
        /// </summary>
        public string GetIfRegister(string DbName)
        {
            string text = "";
            string json = "select * from MELRATRA_License";
            DataTable dataTable = SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbNameRegisterBase.BaseDbName), json, null, CommandType.Text);
            if (dataTable.Rows.Count > 0)
            {
                text = dataTable.Rows[0]["Type"].ToString().Trim();
            }
            return text;
        }
        /// <summary>
        /// Overload chosen by argument count. True when dbo.BELRATOR_REGISTER in DbName has at
        /// least one row. Register uses it to decide whether to load license data.
        /// </summary>
        public bool GetRegister(string DbName)
        {
            string json = "select * from dbo.BELRATOR_REGISTER";
            return SqlHelper.GetDataTable(MELRATRARegisterDB.GetDBConnStr(DbName), json, null, CommandType.Text).Rows.Count >= 1;
        }
    }
}
