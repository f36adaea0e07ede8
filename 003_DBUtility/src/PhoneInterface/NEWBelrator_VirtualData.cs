/*
 * Reads and writes device registration data in the VUsers, VBOBIND, Little, DHID and t_Lock tables
 * by joining SQL text and running it through a DbHelperSQL built for each call. Most methods take
 * caller-built fragments such as imie, name or virtualname and place them as is into WHERE or SET
 * clauses, while free-text values such as login id, phone type and phone number usually pass
 * through PubConstant.GetSqlValue first. Register is the main path: it checks binding with ifbangg
 * and ifbangding, reads timing data when GetRegister finds a DHID row, then compares dates and
 * type codes, calls ifbang, iflizhi or InsertUser, and returns a status string instead of
 * throwing. MD5Encrypt and MD5Decrypt are a matching DES pair over hex text, used by Register for
 * the t_Lock date and for new user ids. GetPCMACaddress builds an identifier string from a
 * registry value and from selected network adapter addresses.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Net.Sockets;
using Model;
namespace DBUtility.PhoneInterface
{
    public partial class NEWBelrator_VirtualData
    {
        /// <summary>
        /// Holds no fields; each database method builds its own DbHelperSQL from the DbName
        /// argument, so calls share no state apart from the database itself.
        /// </summary>
        public NEWBelrator_VirtualData()
        { }

        #region 用户

        /// <summary>
        /// 修改用户基本信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="GUID"></param>
        /// <param name="USEPEOPLE"></param>
        /// <param name="PHONETYPE"></param>
        /// <param name="PHONETEL"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateUser(string DbName,string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL, string name)
        {
            // The three column values are passed through PubConstant.GetSqlValue, but GUID is
            // placed inside quotes as is and name goes in directly after AND, so name must be a
            // complete SQL condition.
            string[] strParameters = new string[11];
            strParameters[0] = "UPDATE VUsers SET USEPEOPLE='";
            strParameters[1] = PubConstant.GetSqlValue(USEPEOPLE);
            strParameters[2] = "',PHONETYPE='";
            strParameters[3] = PubConstant.GetSqlValue(PHONETYPE);
            strParameters[4] = "',PHONETEL='";
            strParameters[5] = PubConstant.GetSqlValue(PHONETEL);
            strParameters[6] = "' WHERE GUID='";
            strParameters[7] = GUID;
            strParameters[8] = "' AND ";
            strParameters[9] = name;
            // LIMIT 0,1 is added after the caller's condition so that the statement names one row
            // at most.
            strParameters[10] = " LIMIT 0,1;";
            string strWhere = string.Concat(strParameters);
            // A result of zero or less counts as failure, so a GUID that matches no row returns
            // false.
            if (new DbHelperSQL(DbName).ExecuteSql(strWhere) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取指定imie对应用户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetData(string DbName, string name)
        {
            // name is a whole WHERE condition; among matching rows, the one with the highest
            // QIDONGCISHU comes first, and only the first table of the result set is returned.
            string str = string.Concat("select TOP 1 * from VUsers where  ", name, " ORDER BY QIDONGCISHU DESC");
            return new DbHelperSQL(DbName).Query(str).Tables[0];
        }
        
        /// <summary>
        /// 获取该机器码是否已经注册  true  已注册  false  未注册 
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool GetRegisterr(string DbName)
        {
            // The same query and test as GetRegister: the database counts as registered whenever
            // GetSingle for the DHID row with ID=1 returns something other than an empty string.
            string strSQL = "SELECT top 1 * FROM DHID  where ID=1 ORDER BY ID DESC";
           if(!new DbHelperSQL(DbName).GetSingle(strSQL, 0).Equals(""))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取该手机是否已注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie">手机唯一串码</param>
        /// <returns></returns>
        public DataTable GetisstopUserRegister(string DbName, string imie, string name, string type, string tel, string virtualname)
        {
            // Each non-empty argument adds one AND clause; string.Concat turns null into an empty
            // string, so null and empty both skip that filter, e.g. name "a" with the other three
            // empty gives " AND loginid='a'".
            string strWhere = "";
            if (!string.Concat(name).Equals(""))
            {
                strWhere = strWhere + " AND " + "loginid='" + PubConstant.GetSqlValue(name) + "'";
            }
            if (!string.Concat(type).Equals(""))
            {
                strWhere = strWhere + " AND " + "phonetype='" + PubConstant.GetSqlValue(type) + "'";
            }
            if (!string.Concat(tel).Equals(""))
            {
                strWhere = strWhere + " AND " + "phonetel='" + PubConstant.GetSqlValue(tel) + "'";
            }
            if (!string.Concat(imie).Equals(""))
            {
                strWhere = strWhere + " AND " + "imeistr='" + PubConstant.GetSqlValue(imie) + "'";
            }

            // virtualname must be a condition that stands on its own, because the AND clauses
            // attach directly to it; if all four filters are empty, only virtualname restricts the
            // rows.
            string[] strParameters = { "select * from VUsers where ", virtualname, strWhere, " ORDER BY QIDONGCISHU DESC" };
            string strSQL = string.Concat(strParameters);
            return new DbHelperSQL(DbName).Query(strSQL).Tables[0];
        }

        /// <summary>
        /// 修改用户绑定信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateOne(string DbName, string imie, string name)
        {
            bool flag = false;
            // imie is used as the SET assignment list and name as an extra condition; only rows
            // with IFBANG=0 are targeted, so a row that is already bound is not changed.
            string[] strParameters = {"UPDATE VBOBIND SET ", imie, " where IFBANG=0 and ", name, " Limit(0,1)"};
            string strWhere = string.Concat(strParameters);
            // At least one affected row is needed for true; zero affected rows returns false.
            if (new DbHelperSQL(DbName).ExecuteSql(strWhere) >= 1)
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 修改用户上级
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Guid"></param>
        /// <param name="upid"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateUserUpID(string DbName, string Guid, string upid, string name)
        {
            // upid must supply both the table name and the SET clause, and Guid and name are raw
            // conditions joined by "and".
            string[] strParameters = new string[7];
            strParameters[0] = "UPDATE ";
            strParameters[1] = upid;
            strParameters[2] = " WHERE ";
            strParameters[3] = Guid;
            strParameters[4] = " and ";
            strParameters[5] = name;
            strParameters[6] = " limit 0,1;";
            string strWhere = string.Concat(strParameters);
            // Unlike UpdateUser, only a negative result counts as failure, so an update that
            // matches no rows still returns true.
            if (new DbHelperSQL(DbName).ExecuteSql(strWhere) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取code
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetDataa(string DbName, string name)
        {
            // Same selection and ordering as GetData, but LIMIT 0,1 keeps one row in place of TOP
            // 1.
            string str = string.Concat("select * from VUsers where ", name, " ORDER BY QIDONGCISHU DESC limit 0,1;");
            return new DbHelperSQL(DbName).Query(str).Tables[0];
        }

        /// <summary>
        /// 获取来源介绍人总数
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetZhuceCount(string DbName, string name)
        {
            string str = string.Concat("select Count(*) count from VUsers where ", name, ";");
            // Reads the single count cell of row 0, column 0 as text, e.g. "3"; the count alias is
            // not used to read it.
            return new DbHelperSQL(DbName).Query(str).Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// 生成ID号
        /// </summary>
        /// <returns></returns>
        private string GenerateId()
        {
            // Starts at 1 and multiplies by (byte + 1) for each of the 16 GUID bytes, so each
            // factor lies between 1 and 256; the long wraps on overflow in C#'s default unchecked
            // context instead of throwing.
            long tick = 1;
            byte[] buffer = Guid.NewGuid().ToByteArray();
            for (int i = 0; i < buffer.Length; i++)
            {
                byte bt = buffer[i];
                tick *= bt + 1;
            }

            long L = tick;
            // Subtracts the current tick count and formats the 64-bit result as lowercase hex; a
            // negative difference prints as the 16 hex digits of its two's-complement form.
            return String.Format("{0:x}", L - DateTime.Now.Ticks);

        }

        /// <summary>
        /// 来源介绍类型
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetShiyong(string DbName, string name)
        {
            string strSQL = "";
            // Only rows whose ISSTOP is not 0 count; the TYPE column of the first row returned is
            // given back, or an empty string when no row matches.
            string str = string.Concat("select top 1 * from VUsers where ", name, " and ISSTOP!=0 ;");
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            { strSQL = da.Rows[0]["TYPE"].ToString(); }
            return strSQL;
        }

        /// <summary>
        /// 获取授权表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable GetUserLife(string DbName, string name)
        {
            // Rows of Little that match the condition come newest TIME first, so Register reads
            // TYPE from the latest row at index 0.
            string str = string.Concat("select * from Little where ", name, " ORDER BY TIME DESC");
            return new DbHelperSQL(DbName).Query(str).Tables[0];
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="IfUpdate"></param>
        /// <param name="Phonenum"></param>
        /// <param name="PhoneType"></param>
        /// <param name="PhoneTel"></param>
        /// <param name="logihnid"></param>
        /// <param name="loginname"></param>
        /// <param name="UsePeople"></param>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople, string virtualname)
        {
            try
            {
                // These three stay empty unless GetRegister finds a DHID row, and an empty
                // startTime sends control to the trial branch below.
                string endTime = "";
                string startTime = "";
                string lifeType = "";
                // A binding conflict is reported only when both checks agree: ifbangg looks at the
                // newest VBOBIND row by QIDONGCISHU, while ifbangding sorts by IFBANG and so finds
                // any bound row.
                if (this.ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                {
                    if (this.ifbangding(DbName, Phonenum, virtualname))
                    {
                        return "该机器已绑定其它";
                    }
                }
                if (this.GetRegister(DbName))
                {
                    startTime = this.GetStartTime(DbName, virtualname);
                    endTime = this.GetEndTime(DbName, virtualname);
                    DataTable life = this.GetUserLife(DbName, virtualname);
                    if (life.Rows.Count > 0)
                    {
                        lifeType = life.Rows[0]["TYPE"].ToString();
                    }
                }
                // The trial branch: endTime must parse as a date that is not past by a whole day,
                // the t_Lock value must decrypt to a date, and then ifbang or InsertUser decides
                // the result.
                if (startTime == "")
                {
                    TimeSpan span;
                    try
                    {
                        // If endTime is empty or not a date, the parse throws and endTime itself
                        // is returned as the status, so an empty endTime gives an empty string.
                        span = DateTime.Now - DateTime.Parse(endTime);
                    }
                    catch
                    {
                        return endTime;
                    }
                    // Whole days are truncated: an endTime 0.9 days ago gives 0 and continues,
                    // while 1.2 days ago gives 1 and returns the time message.
                    if ((int)span.TotalDays > 0)
                    {
                        return "请确认时间";
                    }
                    // Row 0, column 0 of t_Lock holds hex DES text that must decrypt to a date; a
                    // missing row, bad hex, a wrong key or an unparsable date all return the same
                    // invalid-authorisation message.
                    DataTable lockTable = new DbHelperSQL(DbName).Query("select * from t_Lock").Tables[0];
                    TimeSpan lockSpan;
                    try
                    {
                        lockSpan = DateTime.Now - DateTime.Parse(this.MD5Decrypt(lockTable.Rows[0][0].ToString(), "CHANGEME"));
                    }
                    catch
                    {
                        return "授权信息无效";
                    }
                    if ((int)span.TotalDays > 0 && (int)lockSpan.TotalDays > 0)
                    {
                        return "请确认时间";
                    }
                    // ifbang returns true only after it writes for an existing VBOBIND row; in
                    // that case "t_Lock" is returned, and otherwise a new VUsers row is tried with
                    // a DES-encrypted generated id.
                    if (this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                    {
                        return "t_Lock";
                    }
                    string id = this.GenerateId();
                    // A successful InsertUser also returns "t_Lock"; "1000" here means neither the
                    // binding write nor the insert succeeded.
                    if (this.InsertUser(DbName, this.MD5Encrypt(id, "CHANGEME"), logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople, virtualname))
                    {
                        return "t_Lock";
                    }
                    return "1000";
                }
                // Formatting and re-parsing drops the time of day; a startTime earlier than today
                // gives Compare > 0 and returns the time message, while today or later continues.
                DateTime today = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd"));
                DateTime start = DateTime.Parse(startTime);
                if (DateTime.Compare(today, start) > 0)
                {
                    return "请确认时间";
                }
                // lifeType and the phone type code are compared as integers; if the Little table
                // had no rows, lifeType is empty, int.Parse throws, and the outer catch returns
                // the exception message.
                string phoneType = this.GetPhoneType(DbName, virtualname);
                // When lifeType is greater: if iflizhi is true, "t_Lock" is returned whatever
                // ifbang does, and exceptions from ifbang are ignored; otherwise ifbang true gives
                // "t_Lock" and false gives an empty string.
                if (int.Parse(lifeType) > int.Parse(phoneType))
                {
                    if (this.iflizhi(DbName, Phonenum, virtualname))
                    {
                        try
                        {
                            if (this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                            {
                                return "t_Lock";
                            }
                        }
                        catch
                        {
                        }
                        return "t_Lock";
                    }
                    if (!this.ifbang(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel, virtualname))
                    {
                        return "";
                    }
                    return "t_Lock";
                }
                // Equal codes give "t_Lock" only when iflizhi is true; equal codes without it, or
                // a smaller lifeType, give "1000".
                if (int.Parse(lifeType) == int.Parse(phoneType))
                {
                    if (this.iflizhi(DbName, Phonenum, virtualname))
                    {
                        return "t_Lock";
                    }
                    return "1000";
                }
                return "1000";
            }
            catch (Exception exception)
            {
                // Any exception, including parse and database errors above, becomes the returned
                // text, so callers receive error messages through the same string as status codes.
                return exception.Message;
            }
        }

        /// <summary>
        /// 注册账户 （IFSTOP=0）
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Guid"></param>
        /// <param name="Loginid"></param>
        /// <param name="UserName"></param>
        /// <param name="Imie"></param>
        /// <param name="PhoneType"></param>
        /// <param name="PhoneTel"></param>
        /// <param name="isstop"></param>
        /// <param name="UsePeople"></param>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople, string virtualname)
        {
            bool flag = false;
            string strSQL = "";
            DbHelperSQL helper = new DbHelperSQL(DbName);
            // Imie and virtualname act as raw conditions in this select; a match leads to an
            // update, and no match leads to an insert.
            string[] selectParameters = { "select * from VUsers where ", Imie, " and ", virtualname, ";" };
            if (helper.Query(string.Concat(selectParameters)).Tables[0].Rows.Count > 0)
            {
                // The update clears ifbang, rewrites the login fields and sets updatetime to now;
                // the Guid and isstop arguments are not used on this path.
                string[] updateParameters = { "update VUsers set ifbang=0,loginid='", PubConstant.GetSqlValue(Loginid), "',username='", PubConstant.GetSqlValue(UserName), "',upid='", PubConstant.GetSqlValue(UsePeople), "',artificial='", PubConstant.GetSqlValue(PhoneType), "' ,phonemeid='", PubConstant.GetSqlValue(PhoneTel), "',updatetime='", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "' where ", Imie, " and ", virtualname, " Limit(0,1)" };
                string upwhere = string.Concat(updateParameters);
                // Any non-negative result counts as success, so an update that touches zero rows
                // still returns true.
                if (new DbHelperSQL(DbName).ExecuteSql(upwhere) >= 0)
                {
                    flag = true;
                }
            }
            else
            {
                // string.Concat maps a null isstop to empty, which selects the shorter insert
                // without an isstop value; neither insert has a column list, so the value order
                // must match the VUsers column order.
                if (string.Concat(isstop) == "")
                {
                    // Here virtualname and Imie sit inside quotes as plain values, while the
                    // select above used the same strings as conditions.
                    string[] strParameters = { "insert into VUsers values(null,'", virtualname, "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "','", PubConstant.GetSqlValue(Guid), "','", PubConstant.GetSqlValue(Loginid), "','", PubConstant.GetSqlValue(UserName), "','", Imie, "','", PubConstant.GetSqlValue(PhoneType), "','", PubConstant.GetSqlValue(PhoneTel), "','", PubConstant.GetSqlValue(UsePeople), "')" };
                    strSQL = string.Concat(strParameters);
                }
                else
                {
                    string[] strParameters = { "insert into VUsers values(null,'", virtualname, "','", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "','", PubConstant.GetSqlValue(Guid), "','", PubConstant.GetSqlValue(Loginid), "','", PubConstant.GetSqlValue(UserName), "','", Imie, "','", PubConstant.GetSqlValue(PhoneType), "','", PubConstant.GetSqlValue(PhoneTel), "','", PubConstant.GetSqlValue(isstop), "','", PubConstant.GetSqlValue(UsePeople), "')" };
                    strSQL = string.Concat(strParameters);
                }
                // An insert needs a positive result to return true.
                flag = new DbHelperSQL(DbName).ExecuteSql(strSQL) > 0;
            }
            return flag;
        }

        /// <summary>
        /// 获取指定Imie用户信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataTable Getifbang(string DbName, string imie, string name)
        {
            // Same query as ifbangding; sorting by IFBANG DESC puts the highest IFBANG row first.
            string[] strParameters = { "select top 1 * from VBOBIND where ", imie, " and ", name, " ORDER BY IFBANG DESC" };
            string str = string.Concat(strParameters);
            return new DbHelperSQL(DbName).Query(str).Tables[0];
        }

        /// <summary>
        /// 修改用户绑定信息
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie"></param>
        /// <param name="guid"></param>
        /// <param name="loginid"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool update(string DbName, string imie, string guid, string loginid, string name)
        {
            bool flag = false;
            // imie is the SET list, and guid, loginid and name are raw conditions joined by "and";
            // true needs at least one affected row.
            string[] strParameters = {"UPDATE VBOBIND SET ", imie, " WHERE ", guid, " and ", loginid, " and ", name, " Limit(0,1)"};
            string strWhere = string.Concat(strParameters);
            if (new DbHelperSQL(DbName).ExecuteSql(strWhere) > 0)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 判断当前绑定是否已绑定
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ifbangding(string DbName,string imie, string name)
        {
            bool flag = false;
            // Because rows sort by IFBANG descending, true means at least one matching row has
            // IFBANG above 0; an IFBANG that is not an integer makes int.Parse throw to the
            // caller.
            string[] strParameters = {"select top 1 * from VBOBIND where ", imie, " and ", name, " ORDER BY IFBANG DESC" };
            string strSQL = string.Concat(strParameters);
            DataTable dt = new DbHelperSQL(DbName).Query(strSQL).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (int.Parse(dt.Rows[0]["IFBANG"].ToString()) > 0)
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 修改授权
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="IfUpdate"></param>
        /// <param name="imie"></param>
        /// <param name="Loginid"></param>
        /// <param name="UserName"></param>
        /// <param name="UsePeople"></param>
        /// <param name="PhoneType"></param>
        /// <param name="PhoneTel"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ifbang(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool flag = false;
            // The newest row by QIDONGCISHU decides the branch; when VBOBIND has no matching row,
            // nothing is written and false is returned.
            string[] strParameters = { "select * from VBOBIND where ", imie, " and ", name, " ORDER BY QIDONGCISHU DESC Limit 0,1;" };
            string str = string.Concat(strParameters);
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            {
                // A bound row (IFBANG above 0) leads to an update of VUsers, not VBOBIND, that
                // clears ifbang and rewrites the login fields.
                if (int.Parse(da.Rows[0]["IFBANG"].ToString()) > 0)
                {
                    string[] strParameters1 = { "update VUsers set ifbang=0,loginid='", PubConstant.GetSqlValue(Loginid), "',username='", PubConstant.GetSqlValue(UserName), "',upid='", PubConstant.GetSqlValue(UsePeople), "',artificial='", PubConstant.GetSqlValue(PhoneType), "' ,phonemeid='", PubConstant.GetSqlValue(PhoneTel), "' where ", imie, " and ", name, " Limit(0,1)" };
                    string upwhere = string.Concat(strParameters1);
                    // Any non-negative result counts as success, including zero affected rows.
                    if (new DbHelperSQL(DbName).ExecuteSql(upwhere) >= 0)
                    {
                        flag = true;
                    }
                }
                else
                {
                    // An unbound row instead adds a new VBOBIND row with a GenerateId id and the
                    // current time, placing imie and name in quotes as values.
                    string guid = this.GenerateId();
                    string dates = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    string[] strParameters2 = { "insert into VBOBIND values(null,'", guid, "','", PubConstant.GetSqlValue(Loginid), "','", PubConstant.GetSqlValue(UserName), "','", imie, "','", PubConstant.GetSqlValue(PhoneType), "','", PubConstant.GetSqlValue(PhoneTel), "','", PubConstant.GetSqlValue(UsePeople), "','", dates, "','", name, "')" };
                    str = string.Concat(strParameters2);
                    if (new DbHelperSQL(DbName).ExecuteSql(str) >= 0)
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }

        #endregion

        #region 客户端注册部分逻辑

        /// <summary>
        /// DES加密
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            // This is DES with the provider's default CBC mode and PKCS7 padding; Key and IV are
            // both the ASCII bytes of sKey, so sKey must be exactly 8 ASCII characters or the
            // setters throw.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(CDKEY);
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            encStream.Write(bytes, 0, bytes.Length);
            encStream.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            byte[] retB = ms.ToArray();
            // Each cipher byte becomes two uppercase hex digits; with padding, 8 bytes of UTF-8
            // input give 16 cipher bytes, or 32 characters.
            for (int i = 0; i < retB.Length; i++)
            {
                byte bt = retB[i];
                ret.AppendFormat("{0:X2}", bt);
            }
            return ret.ToString();
        }

        /// <summary>
        /// 获取本地客户端mac地址
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetPCMACaddress(string name)
        {
            string Str = "";
            try
            {
                // The first part of the result is the "cd" value under the current user's
                // Identities\name key, appended only when it is present and not empty.
                RegistryKey net = Registry.CurrentUser.OpenSubKey(string.Concat("Identities\\", name));
                if (net != null)
                {
                    object NetCardMACaddress = net.GetValue("cd");
                    if (NetCardMACaddress == null)
                    {
                        Str = Str ?? "";
                    }
                    else if (!NetCardMACaddress.ToString().Equals(""))
                    {
                        Str = Str + NetCardMACaddress.ToString();
                    }
                }
                // The second part checks Ethernet and Wi-Fi adapters that have a physical address
                // and looks up each one's Connection subkey under this class path by adapter Id.
                string interfacestr = ("SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\");
                string interfacestr1 = string.Empty;
                try
                {
                    NetworkInterface[] Nticards = NetworkInterface.GetAllNetworkInterfaces();
                    for (int i = 0; i < Nticards.Length; i++)
                    {
                        if ((Nticards[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                             || (Nticards[i].NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
                        {
                            if (Nticards[i].GetPhysicalAddress().ToString().Length != 0)
                            {
                                string Str2 = string.Concat(interfacestr, Nticards[i].Id, "\\Connection");
                                RegistryKey key = Registry.LocalMachine.OpenSubKey(Str2, false);
                                if (key != null)
                                {
                                    string hVersion = key.GetValue("Name", "").ToString();
                                    int nKeyPos = Convert.ToInt32(key.GetValue("MediaSubType", 0));
                                    if (hVersion.Length > 0)
                                    {
                                        // Only adapters whose connection Name contains this fixed
                                        // adapter text add their address, and matching addresses
                                        // are joined in enumeration order.
                                        if (hVersion.IndexOf("VirtualBox Host-Only Network") >= 0)
                                        {
                                            interfacestr1 = string.Concat(interfacestr1, Nticards[i].GetPhysicalAddress().ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }
                // Dashes are removed and the adapter part is appended after the registry value; a
                // failure in either try block keeps whatever was gathered before it, so the result
                // can be empty.
                Str = string.Concat(Str, interfacestr1.Replace("-", ""));
            }
            catch { }
            return Str;
        }

        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="CDKEY"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public string MD5Decrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Reads the hex text two characters per byte; an odd length drops the last character,
            // and non-hex text makes Convert.ToInt32 throw.
            byte[] co = new byte[CDKEY.Length / 2];
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                co[x] = (byte)i;
            }
            // Needs the same 8-character key as MD5Encrypt; a wrong key or damaged input typically
            // makes FlushFinalBlock throw on bad padding, which Register catches.
            des.Key = Encoding.ASCII.GetBytes(sKey);
            des.IV = Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream encStream = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            encStream.Write(co, 0, co.Length);
            encStream.FlushFinalBlock();
            return string.Concat(Encoding.UTF8.GetString(ms.ToArray()));
        }

        /// <summary>
        /// 获取临时限制授权结束日期
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetIfISSTOP(string DbName, string name)
        {
            string strSQL = "";

            // Returns ISSTOP of the matching row with the highest QIDONGCISHU as text, or an empty
            // string when no row matches.
            string str = string.Concat("select top 1 * from VUsers where ", name, " ORDER BY QIDONGCISHU DESC");
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            {
                strSQL = string.Concat(da.Rows[0]["ISSTOP"].ToString());
            }
            return strSQL;
        }

        /// <summary>
        /// 是否已注册
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetIfRegister(string DbName, string name)
        {
            string strSQL = "";

            // Same row choice as GetIfISSTOP, but returns its IFBANG value as text, or an empty
            // string when no row matches.
            string str = string.Concat("select top 1 * from VUsers where ", name, " ORDER BY QIDONGCISHU DESC");
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            { strSQL = string.Concat(da.Rows[0]["IFBANG"].ToString()); }
            return strSQL;
        }

        /// <summary>
        /// 验证客户端是否授权
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public bool GetRegister(string DbName)
        {
            // Register uses this check to decide whether to read the start time, end time and
            // latest Little TYPE; with no DHID value, all three stay empty.
            string strSQL = "SELECT top 1 * FROM DHID  where ID=1 ORDER BY ID DESC";
             
            if (!new DbHelperSQL(DbName).GetSingle(strSQL, 0).Equals(""))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断当前授权是否已绑定
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="imie"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel, string name)
        {
            bool flag = false;
            // A read-only counterpart of ifbang with the same query: true only when the newest row
            // by QIDONGCISHU has IFBANG above 0, and nothing is written.
            string[] strParameters = { "select * from VBOBIND where ", imie, " and ", name, " ORDER BY QIDONGCISHU DESC Limit 0,1;" };
            string str = string.Concat(strParameters);
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            {
                if (int.Parse(da.Rows[0]["IFBANG"].ToString()) > 0)
                {
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// 获取当前号码注册记录
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="Phonenum"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool iflizhi(string DbName, string Phonenum, string name)
        {
            bool flag = false;
            // Phonenum is a raw condition here; only the newest Little row by TIME is checked, and
            // true means its LIZHI text is exactly "0".
            string[] strParameters = { "select * from Little where ", Phonenum, " and ", name, " ORDER BY TIME DESC;" };
            string str = string.Concat(strParameters);
            DataTable da = new DbHelperSQL(DbName).Query(str).Tables[0];
            if (da.Rows.Count > 0)
            {
                if (da.Rows[0]["LIZHI"].ToString() == "0")
                {
                    flag = true;
                }
            }
            return flag;
        }

        #endregion
    }
}
