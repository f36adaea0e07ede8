/*
 * Reads and writes rows of the P_T_PERSONNELMANAGEMENT table, which holds phone registrations, in
 * the database named by DbName. Each method builds one SQL string by concatenating values that
 * pass through SafeSql, then runs it with PubConstant.ExecuteSql or PubConstant.GetDataTable.
 * Register is the main workflow. It checks the device with ifbangg and iflizhi and reads first-row
 * values through GetIfISSTOP, GetShiyong and GetUserLife. It then applies either a 15-day limit or
 * a stored end date, and writes through ifbang or InsertUser. The class has no fields, so no state
 * is shared between calls. GetPCMACaddress builds a device string from the registry and network
 * adapters without touching the database.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using DBUtility;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Web.UI;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Mime;

namespace DBUtility.PhoneInterface
{
    public class NEWBelrator_Data
    {
        public NEWBelrator_Data()
        { }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so a value stays inside its quoted SQL literal, e.g.
            // O'Neil becomes O''Neil. Null is returned as null, and string concatenation then
            // writes it as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 修改用户停用状态
        /// </summary>
        public bool deleted(string DbName,string Guid, string deleted)
        {
            string[] tuuu = { };
            // The one-element array is joined by string.Concat, so the statement is exactly this
            // single string.
            tuuu = new string[] {
                    @"UPDATE P_T_PERSONNELMANAGEMENT SET IF_ISSTOP = '"
                       + SafeSql(deleted) + "' where GUID = '" + SafeSql(Guid) + "'"
                };
            string SQLIsHas = string.Concat(tuuu);

            // A result below 1 from ExecuteSql means no row with this GUID was changed, so false
            // is returned.
            if (PubConstant.ExecuteSql(DbName, SQLIsHas) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 分页执行SQL查询语句
        /// </summary>
        /// <param name="pageSize">每页的记录数</param>
        /// <param name="pIndex">要检索的页码</param>
        /// <param name="recordCount">返回总数据量</param>
        /// <returns>DataTable</returns>
        public DataTable GetisstopUserRegister(string DbName,string imie, string name, string type, string tel, int pageSize, int pIndex, ref int recordCount,string order)
        {
            //组合查询条件SQL语句 
            string where = "";

            // Each filter is added only when its argument is non-empty and is a prefix match (like
            // 'value%'). Unlike the unpaged overload, null is allowed here and values are not
            // trimmed.
            if (!string.IsNullOrEmpty(name))
            {
                where += @" AND UseName like '" + SafeSql(name) + "%'";
            }

            if (!string.IsNullOrEmpty(type))
            {
                where += @" AND PhoneType like '" + SafeSql(type) + "%'";
            }

            if (!string.IsNullOrEmpty(tel))
            {
                where += @" AND PhoneTel like '" + SafeSql(tel) + "%'";
            }

            if (!string.IsNullOrEmpty(imie))
            {
                where += @" AND Imie like '" + SafeSql(imie) + "%'";
            }
            // The count uses the same filters and the same audit_date and If_IsStop = '4'
            // conditions as the page query, so recordCount matches the rows that can be paged.
            string sqlCount = "select count(*) from P_T_PERSONNELMANAGEMENT where 1=1 " + @where + @" and (audit_date <= getdate() and If_IsStop = '4' ) ";
            //获取总数据（比如：select count(id) from test where 1=1 and UserName='aa'）
            DataTable dtCount = PubConstant.GetDataTable(DbName, sqlCount);
            // Reads the single count cell from the first row and hands it back through the ref
            // parameter.
            recordCount = int.Parse(dtCount.Rows[0][0].ToString());

            //构造执行的sql 语句，这里为sqlserver 的分布查询 
            object[] objArr = { "select top ", pageSize, " * from P_T_PERSONNELMANAGEMENT where GUID not in (select top ", pageSize * (pIndex - 1),
                " GUID from P_T_PERSONNELMANAGEMENT where 1=1 ", @where, @" and (audit_date <= getdate() and If_IsStop = '4' ) order by PhoneTel desc) ",
                @where, @" and (audit_date <= getdate() and If_IsStop = '4' ) order by PhoneTel desc" };
            // Pages with TOP and NOT IN, ordered by PhoneTel descending. For pageSize 10 and
            // pIndex 3, the inner query takes the top 20 GUIDs and the outer query returns the
            // next 10. For pIndex 1 the inner query is top 0, so nothing is excluded and the first
            // page comes back.
            sqlCount = string.Concat(objArr);

            //执行SQL语句返回分页数据集 
            return PubConstant.GetDataTable(DbName, sqlCount.ToString());

        }
        #region 
        /// <summary>
        /// 获取注册用户
        /// </summary>
        public DataTable GetRegister(string DbName,string where)
        {
            //WHERE 条件
            string SQLString = string.Concat(new object[] { @"select * from P_T_PERSONNELMANAGEMENT where 1=1 " + @where + @" and (audit_date <= getdate() and If_IsStop = '4' ) " });
            //返回主库数据
            return PubConstant.GetDataTable(DbName, SQLString);
        }
        #endregion

        /// <summary>
        /// 用户修改
        /// </summary>
        public bool UpdateUser(string DbName,string GUID, string USEPEOPLE, string PHONETYPE, string PHONETEL)
        {
            // USEPEOPLE, PHONETYPE and PHONETEL are overwritten for the row with this GUID, and
            // AUDIT_DATE is reset to the current time.
            string[] tuuu = { };
            tuuu = new string[] {
                    @"UPDATE P_T_PERSONNELMANAGEMENT set " + @"USEPEOPLE = '"
                       + SafeSql(USEPEOPLE) + "'" + @",PHONETYPE = '" + SafeSql(PHONETYPE) + "'"
                   + @",PHONETEL = '" + SafeSql(PHONETEL) + "'" + @",AUDIT_DATE = '" + DateTime.Now.ToString("u") + "'" + @" where "
                   + @"GUID" + @" = '" + SafeSql(GUID) + "'" };

            // AUDIT_DATE is written in the "u" pattern, yyyy-MM-dd HH:mm:ssZ, taken from
            // DateTime.Now.
            string SQLString = string.Concat(tuuu);

            // Zero or fewer from ExecuteSql means no row matched the GUID.
            if (PubConstant.ExecuteSql(DbName, SQLString) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #region 获取所有用户数据（下载所有用户数据）
        /// <summary>
        /// 获取所有用户数据
        /// </summary>
        public DataTable GetData(string DbName)
        {
            DataTable WebDT = new DataTable();
            string SQLString = "";
            // The explicit "is null" tests are needed because a NULL column fails both "!= '1'"
            // and "= '4'" in SQL. Without them, rows with unset flags would be dropped.
            SQLString = "select * from P_T_PERSONNELMANAGEMENT where 1=1 and (iflizhi != '1' or iflizhi is null) and (if_isstop = '4' or if_isstop is null)";

            //返回主库数据
            return PubConstant.GetDataTable(DbName,SQLString);

        }

        #endregion
        #region  会员注册，获取会员
        /// <summary>
        /// Runs count(*) through PubConstant.GetPageSize and returns its boolean unchanged.
        /// GetRegister(DbName) does exactly the same.
        /// </summary>
        public bool GetRegisterr(string DbName)
        {
            string SQLIfHas = "select count(*) from P_T_PERSONNELMANAGEMENT";

            Boolean isFalg = PubConstant.GetPageSize(DbName, SQLIfHas);
            if (isFalg == true)
                return true;
            else
                return false;
        }
        #endregion
        #region 查询已注册用户
        /// <summary>
        /// 查询已注册用户
        /// </summary>
        public DataTable GetisstopUserRegister(string DbName,string imie, string name, string type, string tel)
        {
            //组合查询条件SQL语句 
            string where = "";

            // Trim is called on every argument, so a null argument throws NullReferenceException.
            // An empty or blank one only skips its filter, and non-blank values are trimmed before
            // they are matched.
            if (name.Trim() != "")
            {
                where += @" AND UseName like '" + SafeSql(name.Trim()) + "%'";
            }

            if (type.Trim() != "")
            {
                where += @" AND PhoneType like '" + SafeSql(type.Trim()) + "%'";
            }

            if (tel.Trim() != "")
            {
                where += @" AND PhoneTel like '" + SafeSql(tel.Trim()) + "%'";
            }

            if (imie.Trim() != "")
            {
                where += @" AND Imie like '" + SafeSql(imie.Trim()) + "%'";
            }
            //WHERE 条件
            string SQLString = string.Concat(new object[] { @"select * from P_T_PERSONNELMANAGEMENT where 1=1 " + @where + @" and (audit_date <= getdate() and If_IsStop = '4' ) " });
            //返回主库数据
            return PubConstant.GetDataTable(DbName, SQLString);
        }
        #endregion
        #region 更新注册管理主表信息
        /// <summary>
        /// 更新注册管理主表信息
        /// </summary>
        public bool UpdateOne(string DbName, string imie)
        {
            // Sets IF_ISSTOP to '3' on every row with this imie. The '4' filters elsewhere then
            // exclude those rows, and ifbangding no longer counts them as bound, since 3 is not
            // above 3.
            bool Result = false;
            string SQLUpdate = string.Concat(new object[] { @"UPDATE    P_T_PERSONNELMANAGEMENT SET  IF_ISSTOP = '3' where imie='" + SafeSql(imie) + "'" });
            // True when at least one row was updated, false when no row has this imie.
            if (PubConstant.ExecuteSql(DbName, SQLUpdate) >= 1)
            {
                Result = true;
            }
            else 
            {
                Result = false;   
            }
            return Result;
        }
        #endregion
        #region 用户修改
        /// <summary>
        /// 用户修改
        /// </summary>
        public bool UpdateUserUpID(string DbName,string Guid, string upid)
        {
            // Only the UpID column changes, and only on the row with the given GUID.
            string[] tuuu = { };
            tuuu = new string[] {
                    @"UPDATE P_T_PERSONNELMANAGEMENT set " + @"UpID = '"
                       + SafeSql(upid) + "' where "
                   + @"GUID" + @" = '" + SafeSql(Guid) + "'" };

            string SQLString = string.Concat(tuuu);

            // A result below 1 means no row matched the GUID.
            if (PubConstant.ExecuteSql(DbName, SQLString) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion
        #region 获取所有用户数据（下载所有用户数据）
        /// <summary>
        /// 获取所有用户数据
        /// </summary>
        public DataTable GetDataa(string DbName)
        {
            DataTable WebDT = new DataTable();
            string SQLString = "";
            // Runs the same query as GetData, with the same NULL handling for iflizhi and
            // if_isstop.
            SQLString = "select * from P_T_PERSONNELMANAGEMENT where 1=1 and (iflizhi != '1' or iflizhi is null) and (if_isstop = '4' or if_isstop is null)";

            //返回主库数据
            return PubConstant.GetDataTable(DbName,SQLString);
        }
        #endregion

        #region 获取已注册及未注册的人员数量总数
        /// <summary>
        /// 获取人员数量总数
        /// </summary>
        public string GetZhuceCount(string DbName)
        {

            // Counts rows whose if_isstop is '4' or NULL and whose iflizhi is '1' or NULL.
            // Register compares this count with the SYSUPDATE value.
            string SQLLogin = "select count(*) from P_T_PERSONNELMANAGEMENT where 1=1 and (if_isstop = '4' or if_isstop is null) and (iflizhi = '1' or iflizhi is null)";
            // count(*) always yields one row, so the first cell is read directly and returned as
            // text.
            string loginSum = PubConstant.GetDataTable(DbName, SQLLogin).Rows[0][0].ToString();

            return loginSum;
        }
        #endregion

        #region 产生GUID后十五位的数字
        /// <summary>
        /// 产生后15位数字的编码
        /// </summary>
        private string GenerateId()
        {
            // The product starts at 1 so that the first multiplication keeps the first byte
            // factor.
            long i = 1;
            byte[] bytes;
            //GUID转换成byte[]
            bytes = Guid.NewGuid().ToByteArray();
            for (int j = 0; j < bytes.Length; j++)
            {
                // Each of the 16 GUID bytes adds a factor between 1 and 256, which is byte + 1, so
                // a zero byte never zeroes the product.
                i *= ((int)(bytes[j]) + 1);
            }
            // Formats the product minus the current tick count as lowercase hex. A negative
            // difference prints as 16 hex digits in two's complement, e.g. -1 gives
            // ffffffffffffffff.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion
        #region 判断是否使用过（是否为精确）

        /// <summary>
        /// 判断是否注册过
        /// </summary>
        public string GetShiyong(string DbName)
        {
            // Stays empty when no row has iflizhi = '1'. Register converts this result straight to
            // a DateTime.
            string Result = "";
            string SQLLogin = "select * from P_T_PERSONNELMANAGEMENT where 1=1 and iflizhi = '1'";
            DataTable dt_test = PubConstant.GetDataTable(DbName, SQLLogin);
            if (dt_test.Rows.Count > 0)
            {
                // Takes the GUID of whichever matching row the query returns first; the query has
                // no ORDER BY.
                Result = dt_test.Rows[0]["GUID"].ToString();
            }
            return Result;
        }
        #endregion
        #region 判断是否注册
        /// <summary>
        /// 获取人员信息
        /// </summary>
        public DataTable GetUserLife(string DbName)
        {
            // Returns every row. Register reads PHONETYPE and SYSUPDATE from the first one.
            string SQLLogin = "select * from P_T_PERSONNELMANAGEMENT where 1=1";
            return PubConstant.GetDataTable(DbName, SQLLogin);
        }
        #endregion


        #region  判断用户
        /// <summary>
        /// 判断用户
        /// </summary>
        public bool iflizhi(string DbName, string Phonenum)
        {
            bool flag = false;
            // Looks rows up by the phonenum column, not by Imie as the other device checks do.
            string SQL = "select iflizhi from P_T_PERSONNELMANAGEMENT where phonenum = '" + SafeSql(Phonenum) + "' ";
            DataTable Llb_Type = PubConstant.GetDataTable(DbName, SQL);
            if (Llb_Type.Rows.Count > 0)
            {
                // Only the text "1" in the first matching row gives true. Convert.ToString turns a
                // NULL (DBNull) cell into an empty string, so NULL counts as false.
                if ((Convert.ToString(Llb_Type.Rows[0]["iflizhi"])) == "1")
                {
                    flag = true;
                }
            }
            return flag;
        }
        #endregion

        #region 新注册（手机绑定）
        /// <summary>
        /// 新注册（手机绑定）
        /// </summary>
        /// <param name="IfUpdate">是否修改手机信息，1、未注册可无视；2、未注册要更改</param>
        /// <param name="Phonenum">手机标识串</param>
        /// <param name="PhoneType">手机类型</param>
        /// <param name="PhoneTel">手机号</param>
        /// <param name="logihnid">登录名</param>
        /// <param name="loginname">登录密码</param>
        /// <param name="UsePeople">使用人</param>
        public string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            string Result = "";
            string SysCode = "", occupancystate = "", occupancystart = "", SYSUpdate = "";
            // Refused only when the device already has a row with IF_ISSTOP above 3 and that
            // phone's iflizhi flag is "1". Either check alone lets registration continue.
            if (this.ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
            {
                if (this.iflizhi(DbName, Phonenum))
                {
                    return Result = "对不起，请检查输入的手机标识串！";
                }
            }
            DataTable dtt;
            // The lookups run only when GetRegister returns true. Otherwise occupancystate and
            // SysCode stay empty and the trial branch below is taken.
            if (this.GetRegister(DbName))
            {
                string GUID = this.GetIfRegister(DbName);
                // This is the AUDIT_DATE of the first row with if_isstop = '4', and it is used
                // further down as the end date of use.
                occupancystate = this.GetIfISSTOP(DbName);
                SysCode = this.GetShiyong(DbName);
                dtt = this.GetUserLife(DbName);
                // An empty table leaves occupancystart and SYSUpdate empty. An empty SYSUpdate
                // later makes int.Parse fail inside the try, and the method returns an empty
                // string.
                if (dtt.Rows.Count > 0)
                {
                    occupancystart = dtt.Rows[0]["PHONETYPE"].ToString();
                    SYSUpdate = dtt.Rows[0]["SYSUPDATE"].ToString();
                }
            }
            DateTime dtEnd;
            // With no '4' row there is no end date, so the 15-day window counted from SysCode
            // applies instead.
            if (occupancystate == "")
            {
                // This conversion is outside any try, so an empty or non-date SysCode throws
                // FormatException to the caller.
                TimeSpan ts = DateTime.Now - Convert.ToDateTime(SysCode.ToString());
                // The day count is truncated before the comparison. Exactly 16.7 days gives 16 and
                // is refused, while 15.9 days gives 15 and passes.
                if ((int)ts.TotalDays > 15)
                {
                    Result = "使用时间限制已到！";
                    return Result;
                }
                string ModuleID = this.GenerateId();
                // ifbang writes only when a row for this device already exists, so true here means
                // that row was updated or inserted again.
                if (this.ifbang(DbName, ModuleID, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    Result = "该串号已经绑定!";
                    return Result;
                }
                // A fresh id is generated because ifbang received the earlier one, and InsertUser
                // may insert with the new id.
                ModuleID = this.GenerateId();
                // InsertUser is called with isstop "", so a new row is inserted without IF_ISSTOP.
                // A successful write is reported with the same already-bound message.
                if (this.InsertUser(DbName, ModuleID, logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {
                    Result = "该串号已经绑定!";
                    return Result;
                }
                Result = "绑定失败!";
                return Result;
            }
            // The date is round-tripped through "yyyy-MM-dd" to drop the time of day. On the end
            // date itself the comparison is not greater than zero, so use is still allowed that
            // day.
            DateTime NowTime = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));//当前日期

            // AUDIT_DATE text that cannot be parsed throws FormatException here, before the try
            // block below.
            dtEnd = Convert.ToDateTime(occupancystate);

            if (DateTime.Compare(NowTime, dtEnd) > 0)
            {
                Result = "使用时间限制已到！";
                return Result;
            }
            string ModuleIDD = "";
            string Systemup = "";
            try
            {
                ModuleIDD = "";
                Systemup = "";
                try
                {
                    // If GetZhuceCount throws, Systemup stays "". The int.Parse below then throws,
                    // the outer catch handles it, and Result is still "" at that point.
                    ModuleIDD = SYSUpdate;
                    Systemup = this.GetZhuceCount(DbName);
                }
                catch
                {

                }
                // When SYSUPDATE is greater than the registered count, the device is written
                // through ifbang whether or not ifbangding is true. Both paths return the
                // already-bound message.
                if (int.Parse(ModuleIDD) > int.Parse(Systemup))
                {
                    try
                    {
                        if (this.ifbangding(DbName, Phonenum))
                        {
                            string ModuleID = this.GenerateId();
                            this.ifbang(DbName, ModuleID, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                            Result = "该串号已经绑定!";
                            return Result;
                        }
                        string NewID = this.GenerateId();
                        this.ifbang(DbName, NewID, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                        Result = "该串号已经绑定!";
                        return Result;
                    }
                    catch (Exception)
                    {
                        // An exception during the write returns Result, which is still an empty
                        // string here.
                        return Result;
                    }
                }

                // When the two numbers are equal nothing is written. The answer only reports
                // whether the device already has a row with IF_ISSTOP above 3.
                if (int.Parse(ModuleIDD) == int.Parse(Systemup))
                {
                    if (this.ifbangding(DbName, Phonenum))
                    {
                        Result = "该串号已经绑定!";
                        return Result;
                    }
                    else
                    {
                        Result = "绑定失败！";
                        return Result;
                    }
                }

                // Reached when SYSUPDATE is smaller than the count, so binding is refused.
                Result = "绑定失败！";
                return Result;
            }
            catch (Exception)
            {

            }
            return Result;
        }
        #endregion

        #region 插入用户注册信息表
        /// <summary>
        /// 插入用户注册信息表
        /// </summary>
        /// <param name="DbName">数据库</param>
        /// <param name="Loginid">登录名</param>
        /// <param name="UserName">用户名</param>
        /// <param name="Imie">串号</param>
        /// <param name="PhoneType">手机类型</param>
        /// <param name="PhoneTel">手机号</param>
        public bool InsertUser(string DbName, string Guid, string Loginid, string UserName, string Imie, string PhoneType, string PhoneTel, string isstop, string UsePeople)
        {
            // This one timestamp, in the "u" pattern, is used for AUDIT_DATE by both INSERT
            // branches.
            string Llb_Year = DateTime.Now.ToString("u");
            bool flag = false;
            string SQLLb_Year = "";
            //判断串号是否已存在
            if (PubConstant.GetDataTable(DbName, "select * from P_T_PERSONNELMANAGEMENT where Imie = '" + SafeSql(Imie) + "' ").Rows.Count > 0)
            {
                //修改语句
                string[] tuuu = { };
                // An existing device has its login, user and phone columns and AUDIT_DATE
                // overwritten on every row with that Imie. Guid and isstop are ignored in this
                // branch.
                tuuu = new string[] {
                   @"UPDATE P_T_PERSONNELMANAGEMENT SET LOGINID = '"
                       + SafeSql(Loginid) + "'"
                       + @",USERNAME = '" + SafeSql(UserName) + "'"
                       + @",USEPEOPLE = '" + SafeSql(UsePeople) + "'"
                       + @",PHONETYPE = '" + SafeSql(PhoneType) + "'"
                       + @",PHONETEL = '" + SafeSql(PhoneTel) + "'"
                       + @",AUDIT_DATE = '" + DateTime.Now.ToString("u")
                       +  @"' where IMIE= '" + SafeSql(Imie) + "'"
                   };
                string SQLLb_Year1 = string.Concat(tuuu);
                // Success means at least one matching row was updated.
                if (PubConstant.ExecuteSql(DbName, SQLLb_Year1) >= 1)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                // A blank isstop leaves IF_ISSTOP out of the INSERT, so the column gets whatever
                // the table supplies. A null isstop throws here because of Trim.
                if (isstop.Trim() == "")
                {
                    //新增语句
                    string[] tuuu = { };
                    tuuu = new string[] {
                          @"INSERT INTO P_T_PERSONNELMANAGEMENT(GUID,"
                          + @"LOGINID,"
                          + @"USERNAME,"
                          + @"IMIE,"
                          + @"PHONETYPE,"
                          + @"PHONETEL,"
                          + @"USEPEOPLE,"
                          + @"AUDIT_DATE) VALUES('" + SafeSql(Guid) + "','"
                          + SafeSql(Loginid) + "','"
                          + SafeSql(UserName) + "','"
                          + SafeSql(Imie) + "','"
                          + SafeSql(PhoneType) + "','"
                          + SafeSql(PhoneTel) + "','"
                          + SafeSql(UsePeople) + "','"
                          + Llb_Year
                          + "')"
                   };
                    SQLLb_Year = string.Concat(tuuu);
                }
                else
                {
                    //新增语句
                    string[] tuuu = { };
                    // A non-blank isstop is stored in IF_ISSTOP as given.
                    tuuu = new string[] {
                          @"INSERT INTO P_T_PERSONNELMANAGEMENT(GUID,"
                          + @"LOGINID,"
                          + @"USERNAME,"
                          + @"IMIE,"
                          + @"PHONETYPE,"
                          + @"PHONETEL,"
                          + @"IF_ISSTOP,"
                          + @"USEPEOPLE,"
                          + @"AUDIT_DATE) VALUES('" + SafeSql(Guid) + "','"
                          + SafeSql(Loginid) + "','"
                          + SafeSql(UserName) + "','"
                          + SafeSql(Imie) + "','"
                          + SafeSql(PhoneType) + "','"
                          + SafeSql(PhoneTel) + "','"
                          + SafeSql(isstop) + "','"
                          + SafeSql(UsePeople) + "','"
                          + Llb_Year
                          + "')"
                   };
                    SQLLb_Year = string.Concat(tuuu);
                }
                // For inserts, any positive count from ExecuteSql counts as success.
                flag = PubConstant.ExecuteSql(DbName, SQLLb_Year) > 0 ? true : false;
            }
            return flag;
        }
        #endregion

        #region 判断是否绑定
        /// <summary>
        /// 判断是否绑定
        /// </summary>
        public DataTable Getifbang(string DbName, string imie)
        {
            // Returns every row with this Imie, or an empty table when there is none.
            string SQLLb_year = "select * from P_T_PERSONNELMANAGEMENT where Imie = '" + SafeSql(imie) + "'";
            return PubConstant.GetDataTable(DbName, SQLLb_year);
        }
        #endregion

        #region 判断等于
        /// <summary>
        /// 判断等于
        /// </summary>
        public bool update(string DbName, string imie, string guid, string loginid)
        {
            bool flag = false;
            string[] tuuu = { };
            // The value passed as imie is stored in SYSUPDATE. Rows are matched when IMIE equals
            // the guid argument or LOGINID equals loginid, so a row matching either one is
            // updated.
            tuuu = new string[] {
                    @"update P_T_PERSONNELMANAGEMENT set SYSUPDATE='"
                       + SafeSql(imie) + "' where IMIE= '" + SafeSql(guid) + "'or  LOGINID = '" + SafeSql(loginid) + "'"
                   };
            string SQLLb_Year1 = string.Concat(tuuu);
            // True when at least one row changed.
            if (PubConstant.ExecuteSql(DbName, SQLLb_Year1) > 0)
            {
                flag = true;
            }
            return flag;
        }
        #endregion

        #region 设备与系统是否绑定
        /// <summary>
        /// 设备与系统是否绑定
        /// </summary>
        public bool ifbangding(string DbName, string imie)
        {
            bool flag = false;
            string SQLLb_year = "select * from P_T_PERSONNELMANAGEMENT where Imie = '" + SafeSql(imie) + "'";
            DataTable Llb_Type = PubConstant.GetDataTable(DbName, SQLLb_year);
            if (Llb_Type.Rows.Count > 0)
            {
                // Uses only the first row with this Imie. IF_ISSTOP '4' gives true and '3' gives
                // false. A NULL or non-numeric value makes int.Parse throw FormatException to the
                // caller.
                if (int.Parse(Llb_Type.Rows[0]["IF_ISSTOP"].ToString()) > 3)
                {
                    flag = true;
                }
            }
            return flag;
        }
        #endregion

        #region 判断串号是否已登记
        /// <summary>
        /// 判断串号是否已登记
        /// </summary>
        public bool ifbangg(string DbName, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool flag = false;
            string SQLLb_year = "select * from P_T_PERSONNELMANAGEMENT where Imie = '" + SafeSql(imie) + "' ";
            DataTable Llb_Type = PubConstant.GetDataTable(DbName, SQLLb_year);
            if (Llb_Type.Rows.Count > 0)
            {
                // Makes the same check as ifbangding. Every parameter except DbName and imie is
                // unused.
                if (int.Parse(Llb_Type.Rows[0]["IF_ISSTOP"].ToString()) > 3)
                {
                    flag = true;
                }
            }
            return flag;
        }
        #endregion

        #region 返回判断绑定
        /// <summary>
        /// 返回判断绑定
        /// </summary>
        public bool ifbang(string DbName, string guid, string IfUpdate, string imie, string Loginid, string UserName, string UsePeople, string PhoneType, string PhoneTel)
        {
            bool flag = false;

            string SQLLb_year = "select * from P_T_PERSONNELMANAGEMENT where Imie = '" + SafeSql(imie) + "'";
            DataTable Llb_Type = PubConstant.GetDataTable(DbName, SQLLb_year);
            // No row for this imie means nothing is written and false is returned. Register relies
            // on this before it calls InsertUser.
            if (Llb_Type.Rows.Count > 0)
            {
                string SQLLb_Year;
                //修改语句
                string[] tuuu = { };
                // A device with IF_ISSTOP above 3 has its existing row or rows updated in place.
                if (int.Parse(Llb_Type.Rows[0]["IF_ISSTOP"].ToString()) > 3)
                {
                    tuuu = new string[] {
                   @"UPDATE P_T_PERSONNELMANAGEMENT SET LOGINID = '"
                       + SafeSql(Loginid) + "'"
                       + @",USERNAME = '" + SafeSql(UserName) + "'"
                       + @",USEPEOPLE = '" + SafeSql(UsePeople) + "'"
                       + @",PHONETYPE = '" + SafeSql(PhoneType) + "'"
                       + @",PHONETEL = '" + SafeSql(PhoneTel) + "'"
                       + @",AUDIT_DATE = '" + DateTime.Now.ToString("u")
                       +  @"' where IMIE= '" + SafeSql(imie) + "'"
                   };
                    SQLLb_Year = string.Concat(tuuu);
                    if (PubConstant.ExecuteSql(DbName, SQLLb_Year) >= 1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    //新增语句
                    tuuu = new string[] {
                          @"INSERT INTO P_T_PERSONNELMANAGEMENT(GUID,"
                          + @"LOGINID,"
                          + @"USERNAME,"
                          + @"IMIE,"
                          + @"PHONETYPE,"
                          + @"PHONETEL,"
                          + @"USEPEOPLE,"
                          + @"AUDIT_DATE) VALUES('" + SafeSql(guid) + "','"
                          + SafeSql(Loginid) + "','"
                          + SafeSql(UserName) + "','"
                          + SafeSql(imie) + "','"
                          + SafeSql(PhoneType) + "','"
                          + SafeSql(PhoneTel) + "','"
                          + SafeSql(UsePeople) + "','"
                          + DateTime.Now.ToString("u")
                          + "')"
                   };
                    // Otherwise a new row is inserted with the same IMIE and the given guid,
                    // without IF_ISSTOP, alongside the existing row.
                    SQLLb_Year = string.Concat(tuuu);
                    if (PubConstant.ExecuteSql(DbName, SQLLb_Year) >= 1)
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }
        #endregion

        #region 获取设备串号
        /// <summary>
        /// 获取设备串号
        /// </summary>
        public string GetPCMACaddress()
        {
            // Every step is wrapped so that registry or adapter errors are swallowed, and whatever
            // text was gathered so far is returned.
            string tcm = "";
            try
            {
                Microsoft.Win32.RegistryKey retkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software");
                if (retkey != null)
                {
                    // An empty name reads the default value of HKCU\Software. Its text, when
                    // present, becomes the start of the result.
                    object retObject = retkey.GetValue("");
                    if (retObject == null)
                    {
                        tcm = tcm == null ? "" : tcm;
                    }
                    else if (!string.IsNullOrEmpty(retObject.ToString()))
                    {
                        tcm = tcm + retObject.ToString();
                    }
                }
                // Each adapter's Id is appended to this fixed LocalMachine path to find that
                // adapter's registry key.
                string Registers = @"SYSTEM\ControlSet001\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}\";
                string strMac = string.Empty;
                try
                {
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only Ethernet and Wi-Fi interfaces that report a non-empty physical
                        // address are considered.
                        if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet || ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        {
                            if (ni.GetPhysicalAddress().ToString().Length != 0)
                            {
                                string pregistry = Registers + ni.Id;
                                Microsoft.Win32.RegistryKey aimretkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(pregistry, false);

                                if (aimretkey != null)
                                {
                                    // NetCfgInstanceId defaults to "" when the value is missing,
                                    // so such keys are skipped by the length check.
                                    string pAddrStr = aimretkey.GetValue("NetCfgInstanceId", "").ToString();
                                    int paRetri = Convert.ToInt32(aimretkey.GetValue("PnPCapabilities", 1));
                                    if (pAddrStr.Length > 0)
                                    {
                                        // The address is appended only when that text contains
                                        // "PCI\". Matching adapters' addresses are concatenated in
                                        // enumeration order with no separator.
                                        if (pAddrStr.IndexOf(@"PCI\") >= 0)
                                        {
                                            strMac = strMac + ni.GetPhysicalAddress().ToString();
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
                // Any dashes are removed before the adapter addresses are appended after the
                // registry text.
                tcm = tcm + strMac.Replace("-", "");
            }
            catch
            {

            }
            return tcm;
        }
        #endregion
        #region
        public string GetIfISSTOP(string DbName)
        {
            // Returns "" when no row has if_isstop = '4'. Register treats that as having no end
            // date.
            string Result = "";
            string SQLLogin = "select * from P_T_PERSONNELMANAGEMENT where 1=1 and if_isstop = '4'";
            DataTable dt_test = PubConstant.GetDataTable(DbName, SQLLogin);
            if (dt_test.Rows.Count > 0)
            {
                // Takes the trimmed AUDIT_DATE of whichever '4' row the query returns first; there
                // is no ORDER BY.
                Result = dt_test.Rows[0]["AUDIT_DATE"].ToString().Trim();
            }
            return Result;
        }

        #endregion
        #region
        /// <summary>
        /// 判断是否注册
        /// </summary>
        public string GetIfRegister(string DbName)
        {
            // Returns the trimmed AUDIT_DATE of the table's first returned row, or "" when the
            // table is empty.
            string Result = "";
            string SQLLogin = "select * from P_T_PERSONNELMANAGEMENT where 1=1";

            DataTable dt_test = PubConstant.GetDataTable(DbName, SQLLogin);
            if (dt_test.Rows.Count > 0)
            {
                Result = dt_test.Rows[0]["AUDIT_DATE"].ToString().Trim();
            }
            return Result;
        }
        #endregion

        #region 获取是否已注册参数
        /// <summary>
        /// 判断是否注册过
        /// </summary>
        public bool GetRegister(string DbName)
        {
            string SQLIsHas = "select count(*) from P_T_PERSONNELMANAGEMENT";

            // The boolean comes directly from PubConstant.GetPageSize for a count(*) query, and
            // Register uses it to decide whether to read the existing rows.
            Boolean isFalg = PubConstant.GetPageSize(DbName, SQLIsHas);
            if (isFalg == true)
                return true;
            else
                return false;
        }

        #endregion
    }
}
