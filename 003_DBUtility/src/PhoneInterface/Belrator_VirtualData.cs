/*
 * Registers and binds phones to a named virtual account in a database and answers with short
 * status codes. Register is the entry point: it checks for an existing binding with ifbangg and
 * iflizhi, loads the account's stop date, expiry and registration limit through the Get helpers,
 * and compares them with today. It then either updates a binding (ifbang, ifbangding) or inserts a
 * new one (InsertUser). Each statement is built by concatenating fixed text pieces with caller
 * values passed through EscapeSql, and is run through a newly created DbHelperSQL. MD5Encrypt and
 * MD5Decrypt convert text to and from DES cipher hex, and GetPCMACaddress reads network adapter
 * addresses.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Holds no fields, so calls share no state; each query creates its own DbHelperSQL.
    /// </summary>
    public class Belrator_VirtualData
    {
        public Belrator_VirtualData()
        { }

        /// <summary>
        /// Doubles every single quote so a value stays inside a quoted SQL literal, e.g. it's
        /// becomes it''s; null passes through as null, which string.Concat then treats as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Joins the alternating label and escaped value pieces in array order into one statement,
        /// and reports true only when ExecuteSql returns a positive number; zero gives false.
        /// </summary>
        public bool UpdateUser(string DbName, string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            string[] parm = new string[11];
            parm[0] = "USEPEOPLE";
            parm[1] = EscapeSql(USEPEOPLE);
            parm[2] = "PHONETYPE";
            parm[3] = EscapeSql(PHONETYPE);
            parm[4] = "PHONETEL";
            parm[5] = EscapeSql(PHONETEL);
            parm[6] = "GUID";
            parm[7] = EscapeSql(GUID);
            parm[8] = "name";
            parm[9] = EscapeSql(name);
            parm[10] = "'";
            string sql = string.Concat(parm);
            if (new DbHelperSQL(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public DataTable GetData(string DbName,string name)
        {
            DataTable dt = new DataTable();
            string sql = string.Concat("", EscapeSql(name), "'");
            // Tables[0] throws if the helper returns a DataSet with no tables.
            return new DbHelperSQL("").GetDataTable(sql).Tables[0];
        }
        /// <summary>
        /// True exactly when ExecuteReader, called with the text pd and 0, answers the text false;
        /// any other answer, including different casing, gives false.
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            string pd = "pd";
            if (new DbHelperSQL("").ExecuteReader(pd, 0) == "false")
            {
                return true;
            }

            return false;
        }

        public DataTable GetisstopUserRegister(string DbName,string imie, string name, string type, string tel, string virtualname)
        {
            string str = "";
            // Each non-empty argument appends " and column='value'" in the fixed order name, type,
            // tel, Guid; for name a and tel 5, str becomes " and name='a' and tel='5'". A null
            // argument is not equal to "", so it adds a clause comparing with an empty literal.
            if (Convert.ToString(name) != "")
            {
                str = string.Concat(str, " and name='", EscapeSql(Convert.ToString(name)), "'");
            }
            if (Convert.ToString(type) != "")
            {
                str = string.Concat(str, " and type='", EscapeSql(Convert.ToString(type)), "'");
            }
            if (Convert.ToString(tel) != "")
            {
                str = string.Concat(str, " and tel='", EscapeSql(Convert.ToString(tel)), "'");
            }
            if (Convert.ToString(imie) != "")
            {
                str = string.Concat(str, " and Guid='", EscapeSql(Convert.ToString(imie)), "'");
            }
            // The collected filters sit between the WHERE and virtualname pieces; with every
            // filter empty, str adds nothing.
            string[] parm = new string[5];
            parm[0] = "WHERE";
            parm[1] = str;
            parm[2] = "virtualname";
            parm[3] = EscapeSql(virtualname);
            parm[4] = "";
            string sql = string.Concat(parm);
            return new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
        }
        /// <summary>
        /// True when ExecuteSql reports at least one affected row, false for zero.
        /// </summary>
        public bool UpdateOne(string DbName,string imie, string name)
        {
            bool islizhi = false;
            string[] parm = new string[5];
            parm[0] = "imie";
            parm[1] = EscapeSql(imie);
            parm[2] = "virtualname";
            parm[3] = EscapeSql(name);
            parm[4] = "'";
            string sql = string.Concat(parm);
            if (new DbHelperSQL(DbName).ExecuteSql(sql) >= 1)
            {
                 islizhi= true;
            }
            else
            {
                islizhi = false;
            }
            return islizhi;
        }

        /// <summary>
        /// True only on a positive result from ExecuteSql.
        /// </summary>
        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {   
            string[] parm = new string[7];
            parm[0] = "upid";
            parm[1] = EscapeSql(upid);
            parm[2] = "Guid";
            parm[3] = EscapeSql(Guid);
            parm[4] = "virtualname";
            parm[5] = EscapeSql(name);
            parm[6] = "'";
            string sql = string.Concat(parm);
            if (new DbHelperSQL(DbName).ExecuteSql(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public DataTable GetDataa(string DbName,string name)
        {
            DataTable dt = new DataTable();
            string sql = string.Concat("", EscapeSql(name), "'");
            return new DbHelperSQL("").GetDataTable(sql).Tables[0];
        }
        /// <summary>
        /// Counts Belrator_User rows with this name and returns the count as text for Register to
        /// compare with the allowed limit. COUNT(*) always yields one row, so Rows[0][0] exists and
        /// reads "0" when nothing matches.
        /// </summary>
        public string GetZhuceCount(string DbName,string name)
        {
            string sql = string.Concat("SELECT COUNT(*) FROM Belrator_User WHERE [name]='", EscapeSql(name), "'");
            return new DbHelperSQL(DbName).GetDataTable(sql).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// Multiplies (byte + 1) over the 16 bytes of a new Guid, so each factor is 1 to 256 and
        /// the long product wraps on overflow under default unchecked arithmetic. Subtracting the
        /// current tick count and formatting with {0:x} gives lowercase hex; a negative result
        /// prints as 16 two's-complement digits. Example: a product of 5 and 3 ticks gives "2".
        /// </summary>
        private string GenerateId()
        {
            long i = 1;
            byte[] buffer = Guid.NewGuid().ToByteArray();

            foreach (byte b in buffer)
                i *= ((int)b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        /// <summary>
        /// Returns ISSTOPUSE from the first row with this name and GUID '1', or "" when no row
        /// matches.
        /// </summary>
        public string GetShiyong(string DbName, string name)
        {
            string str = "";
            string sql = string.Concat("SELECT [ISSTOPUSE] FROM [Belrator_User] WHERE [name]='", EscapeSql(name), "' AND [GUID]='1'");
            DataTable dt = new DbHelperSQL("").GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                str = dt.Rows[0][0].ToString();
            }
            return str;
        }
        /// <summary>
        /// Returns the whole EXPIRETIME table, which is empty when no row with this name and GUID
        /// '1' exists.
        /// </summary>
        public DataTable GetUserLife(string DbName, string name)
        {
            string sql = string.Concat("SELECT [EXPIRETIME] FROM [Belrator_User] WHERE [name]='", EscapeSql(name), "' AND [GUID]='1'");
            return new DbHelperSQL("").GetDataTable(sql).Tables[0];
        }
        /// <summary>
        /// Returns "1" when a binding was updated or inserted; "2" when the phone is already bound
        /// elsewhere, the limit is reached or exceeded, or the insert failed; and "3" when an
        /// expiry or stop date has passed. It returns "" or the raw expiry text when a date does
        /// not parse, and the exception text if anything throws.
        /// </summary>
        public string Register(string DbName,string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople, string virtualname)
        {
            string strInfo = "";
            try
            {
                string str = "";
                string str3  = "";
                string str4  = "";
                // A phone that ifbangg finds bound, and whose iflizhi lookup has an empty first
                // cell, is refused with "2" before any date checks.
                if (this.ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                {
                    if(this.iflizhi(DbName, Phonenum, virtualname))
                    {
                        strInfo = "2";//手机号已存在
                        return strInfo;
                    }
                }
                DateTime dt45;
                // Only when GetRegister is true are the stop date (str), expiry (str3) and limit
                // (str4) loaded; otherwise all three stay empty and the str == "" branch runs with
                // an empty expiry.
                if (this.GetRegister(DbName))
                {
                    string strTimeInfo = this.GetShiyong(DbName,virtualname);
                    str = this.GetIfISSTOP(DbName,virtualname);
                    str3 = this.GetIfRegister(DbName, virtualname);
                    DataTable dtInfo = this.GetUserLife(DbName, virtualname);
                    if (dtInfo.Rows.Count>0)
                    {
                        string testDate = dtInfo.Rows[0][""].ToString();
                        str4 = dtInfo.Rows[0][""].ToString();
                    }
                }
                // An empty stop date selects the path driven by EXPIRETIME; a non-empty one
                // selects the dated path further down.
                if (str == "")
                {
                    TimeSpan ts;
                    // An unparsable expiry is returned as the status itself; with GetRegister
                    // false, str3 is "", which Convert.ToDateTime rejects, so the caller gets "".
                    try
                    {
                        ts = DateTime.Now - Convert.ToDateTime(str3);
                    } 
                    catch
                    {
                        return str3;
                    }
                    ts = DateTime.Now - Convert.ToDateTime(str3);
                    // ts counts days since the expiry; more than 30 gives "3". Example: an expiry
                    // 40 days ago makes ts.Days 40, so the method stops here.
                    if (ts.Days > 30)
                    {
                        strInfo = "3";//邦定码即将到期请及时注册
                        return strInfo;
                    }

                    string sql = "";
                    DataTable dt = new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
                    TimeSpan ts1;
                    try
                    {
                        // The first cell of this query must be DES hex that decrypts to a date; a
                        // missing row, bad hex, a wrong key or an unparsable date all land in the
                        // catch and return "".
                        ts1 = DateTime.Now - Convert.ToDateTime(this.MD5Decrypt(dt.Rows[0][0].ToString(), "CHANGEME"));
                    }
                    catch
                    {
                        strInfo = "";
                        return strInfo;
                    }
                    // The 30-day test on the decrypted date applies only once the expiry itself is
                    // in the past: an expiry 10 days ago with a stored date 31 days ago yields
                    // "3".
                    if (ts.Days > 0)
                    {
                        if (ts1.Days > 30)
                        {
                            strInfo = "3";//邦定码即将到期请及时注册
                            return strInfo;
                        }
                    }
                    
                    // An existing binding is updated or completed by ifbang; only when that
                    // reports false is a new user inserted.
                    if (this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                    {
                        strInfo = "1";//邦定成功
                        return strInfo;
                    }

                    // The generated hex id is stored DES-encrypted as the new user's Guid.
                    string customerId = this.GenerateId();
                    if (this.InsertUser(DbName, this.MD5Encrypt(customerId, "CHANGEME"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople, virtualname))
                    {
                        strInfo = "1";//邦定成功
                        return strInfo;
                    }
                    strInfo = "2";
                    return strInfo;
                }
                // Today's date with the time cut off is compared with the stop date, so a stop
                // date earlier than today gives "3" while the stop date itself still passes.
                DateTime time = DateTime.Now;
                DateTime dt3 = Convert.ToDateTime(time.ToString("yyyy-MM-dd"));
                dt45 = Convert.ToDateTime(str);
                if (DateTime.Compare(dt3, dt45) > 0)
                {
                    strInfo = "3";//邦定码即将到期请及时注册
                    return strInfo;
                }
                // str4 is the allowed number of registrations and strZhuce the number used; either
                // one not being an integer throws into the outer catch. Example: with a limit of
                // 5, 3 used takes the first branch, 5 used the equality branch, and 6 used returns
                // "2".
                string strCount = str4;
                string strZhuce = this.GetZhuceCount(DbName, virtualname);
                if (Convert.ToInt32(strCount) > Convert.ToInt32(strZhuce))
                {
                    // With room left, an already bound phone gets "1" whether or not ifbang
                    // succeeds, because ifbang's exceptions are swallowed; an unbound phone gets
                    // "1" only if ifbang succeeds, otherwise the still-empty strInfo.
                    if (this.ifbangding(DbName, Phonenum, virtualname))
                    {
                        try
                        {
                            if (this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                            {
                                strInfo = "1";
                                return strInfo;
                            }
                        }
                        catch
                        {
                        }
                        strInfo = "1";
                        return strInfo;
                    }
                    if (this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                    {
                        strInfo = "1";
                        return strInfo;
                    }
                    return strInfo;
                }
                // At the limit, only a phone that is already bound is accepted.
                if (Convert.ToInt32(strCount) == Convert.ToInt32(strZhuce))
                {
                    if (this.ifbangding(DbName, Phonenum, virtualname))
                    {
                        strInfo = "1";
                        return strInfo;
                    }
                    strInfo = "2";
                    return strInfo;
                }
                strInfo = "2";
                return strInfo;
            }
            catch (Exception ex)
            {
                // Any exception becomes the returned status as its full ToString text, so any
                // result other than 1, 2 or 3 carries error detail.
                strInfo = ex.ToString();
            }
            return strInfo;
        }
        /// <summary>
        /// First looks up the phone under virtualname. If a row exists, it rewrites that row with
        /// the caller's details and today's midnight date and succeeds on at least one affected
        /// row. Otherwise it builds a new record and succeeds on a positive count.
        /// </summary>
        public bool InsertUser(string DbName,string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople,string virtualname)
        {
            bool islizhi = false;
            string str = "";
            DbHelperSQL hepler = new DbHelperSQL(DbName);
            string[] parm = new string[5];
            parm[0] = "Imie";
            parm[1] = EscapeSql(Imie);
            parm[2] = "time";
            parm[3] = EscapeSql(virtualname);
            parm[4] = "nowtime";
            if (hepler.GetDataTable(string.Concat(parm)).Tables[0].Rows.Count > 0)
            {
                string[] p = new string[17];
                p[0] = "Loginid";
                p[1] = EscapeSql(Loginid);
                p[2] = "UserName";
                p[3] = EscapeSql(UserName);
                p[4] = "UsePeople";
                p[5] = EscapeSql(UsePeople);
                p[6] = "PhoneType";
                p[7] = EscapeSql(PhoneType);
                p[8] = "PhoneTel";
                p[9] = EscapeSql(PhoneTel);
                p[10] = "nowtime";
                // The time is forced to 00:00:00, so every call on one day writes the same date
                // text.
                p[11] = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                p[12] = "Imie";
                p[13] = EscapeSql(Imie);
                p[14] = "time";
                p[15] = EscapeSql(virtualname);
                p[16] = "";
                str = string.Concat(p);
                if (new DbHelperSQL(DbName).ExecuteSql(str) >= 1)
                {
                    islizhi = true;
                }
                return islizhi;
            }
            // Convert.ToString keeps a null isstop as null, which is not "", so null takes the
            // 21-piece branch and contributes an empty value there.
            if (Convert.ToString(isstop) == "")
            {
                string[] p = new string[19];
                p[0] = "time";
                p[1] = EscapeSql(virtualname);
                p[2] = "nowtime";
                p[3] = DateTime.Now.ToString("yyyy-MM-dd");
                p[4] = "Guid";
                p[5] = EscapeSql(Guid);
                p[6] = "Loginid";
                p[7] = EscapeSql(Loginid);
                p[8] = "UserName";
                p[9] = EscapeSql(UserName);
                p[10] = "Imie";
                p[11] = EscapeSql(Imie);
                p[12] = "PhoneType";
                p[13] = EscapeSql(PhoneType);
                p[14] = "PhoneTel";
                p[15] = EscapeSql(PhoneTel);
                p[16] = "UsePeople";
                p[17] = EscapeSql(UsePeople);
                p[18] = "isstop";
                str = string.Concat(p);
            }
            else
            {
                string[] p = new string[21];
                p[0] = "time";
                p[1] = EscapeSql(virtualname);
                p[2] = "nowtime";
                p[3] = DateTime.Now.ToString("yyyy-MM-dd");
                p[4] = "Guid";
                p[5] = EscapeSql(Guid);
                p[6] = "Loginid";
                p[7] = EscapeSql(Loginid);
                p[8] = "UserName";
                p[9] = EscapeSql(UserName);
                p[10] = "Imie";
                p[11] = EscapeSql(Imie);
                p[12] = "PhoneType";
                p[13] = EscapeSql(PhoneType);
                p[14] = "PhoneTel";
                p[15] = EscapeSql(PhoneTel);
                p[16] = "isstop";
                p[17] = EscapeSql(isstop);
                p[18] = "UsePeople";
                p[19] = EscapeSql(UsePeople);
                p[20] = "isstop";
                str = string.Concat(p);
            }
            if (new DbHelperSQL(DbName).ExecuteSql(str) > 0)
            {
                islizhi = true;
            }
            return islizhi;
        }
        /// <summary>
        /// Returns the raw lookup table for this phone and name without interpreting it.
        /// </summary>
        public DataTable Getifbang(string DbName,string imie, string name)
        {
            {
                string[] parm = new string[5];
                parm[0] = "Imie";
                parm[1] = EscapeSql(imie);
                parm[2] = "time";
                parm[3] = EscapeSql(name);
                parm[4] = "nowtime";
                string sql = string.Concat(parm);
                return new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
            }
        }
        /// <summary>
        /// True only when ExecuteSql returns a positive number.
        /// </summary>
        public bool update(string DbName,string imie,string guid,string loginid, string name)
        {
             bool islizhi = false;
             string[] parm = new string[9];
             parm[0] = "Imie";
             parm[1] = EscapeSql(imie);
             parm[2] = "Guid";
             parm[3] = EscapeSql(guid);
             parm[4] = "Loginid";
             parm[5] = EscapeSql(loginid);
             parm[6] = "time";
             parm[7] = EscapeSql(name);
             parm[8] = "nowtime";
             string sql = string.Concat(parm);
             if (new DbHelperSQL(DbName).ExecuteSql(sql)>0)
                 {
                     islizhi = true;
             }
             return islizhi;
        }

        /// <summary>
        /// True only when a row comes back and its first cell parses as an integer above 0. No rows
        /// gives false, while a non-numeric or DBNull cell (which reads as "") makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public bool ifbangding(string DbName, string imie, string name)
        {
            bool islizhi = false;
            string[] parm = new string[5];
            parm[0] = "Imie";
            parm[1] = EscapeSql(imie);
            parm[2] = "time";
            parm[3] = EscapeSql(name);
            parm[4] = "nowtime";
            string sql = string.Concat(parm);
            DataTable dt = new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    islizhi = true;
                }
            }
            return islizhi;
        }
        /// <summary>
        /// Runs the same first-cell check as ifbangding. A positive value updates the existing
        /// binding with the caller's details; zero or less inserts a new binding with a GenerateId
        /// value and today's midnight date. With no rows it changes nothing and returns false, and
        /// true means at least one affected row.
        /// </summary>
        public bool ifbang(string DbName,string IfUpdate,string imie, string Loginid, string UserName, string UsePeople,string PhoneType, string PhoneTel, string name)
        {
            bool islizhi = false;
            string[] parm = new string[5];
            parm[0] = "Imie";
            parm[1] = EscapeSql(imie);
            parm[2] = "time";
            parm[3] = EscapeSql(name);
            parm[4] = "nowtime";
            string sql = string.Concat(parm);
            DataTable dt = new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    string[] p = new string[15];
                    p[0] = "Loginid";
                    p[1] = EscapeSql(Loginid);
                    p[2] = "UserName";
                    p[3] = EscapeSql(UserName);
                    p[4] = "UsePeople";
                    p[5] = EscapeSql(UsePeople);
                    p[6] = "PhoneType";
                    p[7] = EscapeSql(PhoneType);
                    p[8] = "PhoneTel";
                    p[9] = EscapeSql(PhoneTel);
                    p[10] = "Imie";
                    p[11] = EscapeSql(imie);
                    p[12] = "time";
                    p[13] = EscapeSql(name);
                    p[14] = "'";
                    string sql1 = string.Concat(p);
                    if (new DbHelperSQL(DbName).ExecuteSql(sql1) >= 1)
                    {
                        islizhi = true;
                    }

                }
                else
                {
                    // GenerateId emits only hex digits and never a quote, so rega goes into the
                    // statement unescaped.
                    string rega = GenerateId();
                    string[] p = new string[19];
                    p[0] = "rega";
                    p[1] = rega;
                    p[2] = "Loginid";
                    p[3] = EscapeSql(Loginid);
                    p[4] = "UserName";
                    p[5] = EscapeSql(UserName);
                    p[6] = "Imie";
                    p[7] = EscapeSql(imie);
                    p[8] = "PhoneType";
                    p[9] = EscapeSql(PhoneType);
                    p[10] = "PhoneTel";
                    p[11] = EscapeSql(PhoneTel);
                    p[12] = "UsePeople";
                    p[13] = EscapeSql(UsePeople);
                    p[14] = "nowtime";
                    p[15] = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                    p[16] = "time";
                    p[17] = EscapeSql(name);
                    p[18] = "isstop";
                    string sql1 = string.Concat(p);
                    if (new DbHelperSQL(DbName).ExecuteSql(sql1) >= 1)
                    {
                        islizhi = true;
                    }
                }
            }
            return islizhi;
        }
        /// <summary>
        /// Encrypts with DES in the provider's default CBC mode and PKCS7 padding, using the ASCII
        /// bytes of sKey as both key and IV, so sKey must be 8 ASCII characters. The text is taken
        /// as UTF-16, so a 3-character input is 6 bytes, padded to one 8-byte block, giving 16 hex
        /// characters. MD5Decrypt with the same key reverses it.
        /// </summary>
        public string MD5Encrypt(string CDKEY,string sKey)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            byte[] bytes = Encoding.Unicode.GetBytes(CDKEY);
            provider.Key = Encoding.ASCII.GetBytes(sKey);
            provider.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream stream1 = new MemoryStream();
            CryptoStream stream = new CryptoStream(stream1, provider.CreateEncryptor(), CryptoStreamMode.Write);
            stream.Write(bytes, 0, bytes.Length);
            stream.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();
            // Each cipher byte becomes two uppercase hex digits, so the output length is always
            // twice the cipher length.
            byte[] buffer1 = stream1.ToArray();
            for (int num1 = 0; num1 < buffer1.Length; num1++)
            {
                byte ch2 = buffer1[num1];
                builder.AppendFormat("{0:X2}", ch2);
            }
            string text1 = builder.ToString();
            return builder.ToString();
        }
        /// <summary>
        /// Returns the macname value saved under the current user's registry key for name, followed
        /// by the physical addresses of the Ethernet and Wi-Fi adapters that pass the checks below,
        /// split into dash-separated pairs. Failures are swallowed and keep what was collected, so
        /// the result may be "".
        /// </summary>
        public string GetPCMACaddress(string name)
        {
            string str = "";
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software//BelratorVirtual/" + name);
                if (key != null)
                {
                    object macname = key.GetValue("macname");
                    if (macname == null)
                    {
                        // A missing macname value leaves str empty; an empty one is skipped by the
                        // next test.
                        str = str ?? "";
                    }
                    else if (Convert.ToString(macname) != "")
                    {
                        str = str + Convert.ToString(macname);
                    }
                }
                //扫描注册表找到本机物理网卡地址
                string regeditKey = "SYSTEM//CurrentControlSet//Control//Class//{4D36E972-E325-11CE-BFC1-08002BE10318}//";
                string mac = String.Empty;
                try
                {
                    NetworkInterface[] nis = NetworkInterface.GetAllNetworkInterfaces();
                    foreach (NetworkInterface ni in nis)
                    {
                        // Only Ethernet and Wi-Fi adapters with a non-empty physical address are
                        // considered.
                        if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet || ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            string PhysicalAddress = Convert.ToString(ni.GetPhysicalAddress());
                            if (PhysicalAddress.Length != 0)
                            {
                                //要从动态的Key3001、3002、3003中让它自动找寻物理网卡对应的Key
                                //这里先搜索第一级
                                string PersistKeyId = regeditKey + ni.Id;
                                RegistryKey MacKey1 = Registry.LocalMachine.OpenSubKey(PersistKeyId, RegistryKeyPermissionCheck.ReadSubTree);
                                //再搜索第二级
                                if (MacKey1 != null)
                                {
                                    string NetCfgInstanceIdValue = Convert.ToString(MacKey1.GetValue("NetCfgInstanceId", ""));
                                    // DriverDesc is converted to an int; a value that does not
                                    // convert throws, and the inner catch then ends the adapter
                                    // scan, keeping the addresses gathered so far.
                                    int DriverValue = Convert.ToInt32(MacKey1.GetValue("DriverDesc", (int)0));
                                    //并且要判断第二级中的此项等于第一级中的值，则可以确定是我们要的物理网卡
                                    if (Convert.ToString(ni.Id).Length > 0)
                                    {
                                        // An adapter is kept when its Id sorts at or after
                                        // NetCfgInstanceId under String.Compare, which includes
                                        // equality and any non-empty Id compared with an empty
                                        // value.
                                        if (String.Compare(Convert.ToString(ni.Id), NetCfgInstanceIdValue) >= 0)
                                        {
                                            // Addresses are appended with no separator, so two
                                            // adapters give 24 hex digits before dashing.
                                            mac = mac + Convert.ToString(ni.GetPhysicalAddress());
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
                // Inserts a dash after every two characters and trims the last one, so
                // AABBCCDDEEFF becomes AA-BB-CC-DD-EE-FF; only the adapter part is dashed, not the
                // registry value in front.
                str = str + Regex.Replace(mac, "(.{2})", "$1-").TrimEnd('-');
            }
            catch (Exception)
            {
            }
            return str;
        }
        /// <summary>
        /// Parses CDKEY two hex digits at a time; the integer halving drops an odd trailing digit,
        /// and a non-hex pair throws FormatException. The bytes are DES-decrypted with sKey as key
        /// and IV, a wrong key or damaged text can throw CryptographicException at FlushFinalBlock,
        /// and the plain bytes are read back as UTF-16.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            byte[] buffer = new byte[CDKEY.Length / 2];
            for (int i = 0; i < (CDKEY.Length / 2); i++)
            {
                int num2 = Convert.ToInt32(CDKEY.Substring(i * 2, 2), 0x10);
                buffer[i] = (byte)num2;
            }
            provider.Key = Encoding.ASCII.GetBytes(sKey);
            provider.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream stream = new MemoryStream();
            CryptoStream stream2 = new CryptoStream(stream, provider.CreateDecryptor(), CryptoStreamMode.Write);
            stream2.Write(buffer, 0, buffer.Length);
            stream2.FlushFinalBlock();
            StringBuilder builder = new StringBuilder();
            return Encoding.Unicode.GetString(stream.ToArray());
        }
        /// <summary>
        /// Supplies Register's stop date, or "" when no row with this name and GUID '1' exists.
        /// </summary>
        public string GetIfISSTOP(string DbName, string name)
        {
            string mm = "";
            string sql = string.Concat("SELECT [ISSTOPUSE] FROM [Belrator_User] WHERE [name]='", EscapeSql(name), "' AND [GUID]='1'");
            DataTable dt = new DbHelperSQL("").GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                mm = Convert.ToString(dt.Rows[0][0].ToString());
            }
            return mm;
        }
        /// <summary>
        /// Supplies Register's expiry text, or "" when no matching row exists.
        /// </summary>
        public string GetIfRegister(string DbName, string name)
        {
            string mm = "";
            string sql = string.Concat("SELECT [EXPIRETIME] FROM [Belrator_User] WHERE [name]='", EscapeSql(name), "' AND [GUID]='1'");
            DataTable dt = new DbHelperSQL("").GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                mm = Convert.ToString(dt.Rows[0][0].ToString());
            }
            return mm;
        }
        /// <summary>
        /// Gates whether Register loads the account dates: true exactly when ExecuteReader answers
        /// the text false.
        /// </summary>
        public bool GetRegister(string DbName)
        {
            string sql = "pd";
            if (new DbHelperSQL("").ExecuteReader(sql, 0) == "false")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when the lookup's first cell is an integer above 0; Register uses it to spot an
        /// existing binding before anything else, and a non-numeric cell throws.
        /// </summary>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool islizhi = false;
            string[] parm = new string[5];
            parm[0] = "Imie";
            parm[1] = EscapeSql(imie);
            parm[2] = "time";
            parm[3] = EscapeSql(name);
            parm[4] = "nowtime";
            string sql = string.Concat(parm);
            DataTable dt = new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    islizhi = true;
                }
            }
            return islizhi;
        }
        /// <summary>
        /// True only when a row is found and its first cell is the empty string; a DBNull cell also
        /// counts, since its ToString is "".
        /// </summary>
        public bool iflizhi(string DbName, string Phonenum, string name)
        {
            bool islizhi = false;
            string[] parm = new string[5];
            parm[0] = "DbName";
            parm[1] = EscapeSql(Phonenum);
            parm[2] = "time";
            parm[3] = EscapeSql(name);
            parm[4] = "nowtime";
            string sql = string.Concat(parm);
            DataTable dt = new DbHelperSQL(DbName).GetDataTable(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "")
                {
                    islizhi =true;
                }
            }

            return islizhi;
        }

    }
}
