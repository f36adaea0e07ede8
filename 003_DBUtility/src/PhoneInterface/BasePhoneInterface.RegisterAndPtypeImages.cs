/*
 * Handles phone registration and a few record operations for BasePhoneInterface. Register checks
 * binding, then a cut-off date or trial start date, then a registration cap, and decides whether
 * to bind or insert a user; it returns a message from StringTable. The other methods build SQL
 * text by concatenation and run it through ADOControl against the connection string for DbName.
 * Text values go through SqlEscape, and numeric ids are first checked with long.TryParse.
 * GenerateId supplies new row ids to Register and InsertData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;

using System.Data.SqlClient;
using System.Web;
using System.Drawing.Imaging;
using System.Data.SQLite;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口方法
    /// </summary>
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 注册登录
        /// </summary>
        /// <returns></returns>
        public string Register(string DbName, string IfUpdate, string Phonenum,
            string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            string _JSONString = "";//返回的Json字符串
            string UpdateFilesDate = "";
            string UpdateFilesUrl = "";
            string gmmaxvalue = "";
            // When both binding checks pass, the method returns a fixed message at once and skips
            // the date and count checks.
            if (ifbangg(DbName, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
            {
                if (ifbangding(DbName, Phonenum))
                {
                    _JSONString = StringTable.GetString(1189339);
                    return _JSONString;
                }
            }
            //判断有没有需要更新的文件
            DataTable updatetable;
            // Only when GetRegister succeeds are UpdateFilesUrl, UpdateFilesDate and the cap value
            // filled in; otherwise they keep their empty defaults, and the empty UpdateFilesUrl
            // leads into the trial branch below.
            if (GetRegister())
            {
                string Cpath = GetIfISSTOP();
                UpdateFilesUrl = GetIfRegister();
                UpdateFilesDate = GetShiyong();
                updatetable = GetData();
                if (updatetable.Rows.Count > 0)
                {
                    gmmaxvalue = updatetable.Rows[0][StringTable.GetString(1189395)].ToString();
                }
            }
            TimeSpan testday;
            string id;
            // An empty UpdateFilesUrl selects the trial path, which measures the days elapsed
            // since UpdateFilesDate. The cut-off path further down is used only when
            // UpdateFilesUrl holds a date.
            if (UpdateFilesUrl == "")
            {
                testday = DateTime.Now.Subtract(Convert.ToDateTime(UpdateFilesDate));
                // TotalDays is truncated by the int cast, so 30.9 elapsed days counts as 30
                // against the limit from IntConstants.
                if ((int)testday.TotalDays > IntConstants.GetIndex(135156))
                {
                    _JSONString = StringTable.GetString(1189430);
                    return _JSONString;
                }
                id = GenerateId();
                // A fresh id is tried with ifbang first. Only if that returns false is a second id
                // generated and a new user inserted with an empty killunit.
                if (ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel))
                {
                    _JSONString = StringTable.GetString(1189445);
                    return _JSONString;
                }
                id = GenerateId();
                if (InsertUser(DbName, id, logihnid, loginname, Phonenum, PhoneType, PhoneTel, "", UsePeople))
                {
                    _JSONString = StringTable.GetString(1189445);
                    return _JSONString;
                }
                _JSONString = StringTable.GetString(1189460);
                return _JSONString;
            }
            //检查是否过期
            DateTime now = DateTime.Now;
            // The current time is formatted with a pattern from StringTable and parsed back before
            // being compared with the date held in UpdateFilesUrl. Passing that date gives the
            // same message as an expired trial.
            DateTime today = Convert.ToDateTime(now.ToString(StringTable.GetString(21734)));
            DateTime killdate = Convert.ToDateTime(UpdateFilesUrl);
            if (DateTime.Compare(today, killdate) > 0)
            {
                _JSONString = StringTable.GetString(1189430);
                return _JSONString;
            }
            try
            {
                string y = "";
                string gmmax = "";
                // A failure in GetZhuceCount is swallowed here, leaving y and gmmax empty. The
                // conversions below then throw, and the outer catch makes the method return an
                // empty string.
                try
                {
                    // 判断是否有数量超过设定值
                    y = GetZhuceCount(DbName);
                    gmmax = gmmaxvalue;
                }
                catch
                {
                }

                // Registration is allowed while the cap gmmax is above the current count y, and
                // also when they are equal (checked below). With y = 5 and gmmax = 5, the equal
                // branch runs; with y = 6, the final message is returned.
                if (Convert.ToInt32(gmmax) > Convert.ToInt32(y))
                {
                    //判断手机号是否存在
                    if (iflizhi(DbName, Phonenum))
                    {
                        id = GenerateId();
                        // The result of ifbang is not checked; the success message is returned
                        // whichever way it goes.
                        bool flag = ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                        _JSONString = StringTable.GetString(1189445);
                        return _JSONString;
                    }
                    id = GenerateId();
                    // Only users inserted under the cap get a killunit, built from their own new
                    // id plus a StringTable suffix; trial inserts pass an empty one.
                    string killunit = id + StringTable.GetString(29129);
                    if (InsertUser(DbName, id, logihnid, loginname, Phonenum, PhoneType, PhoneTel, killunit, UsePeople))
                    {
                        _JSONString = StringTable.GetString(1189445);
                        return _JSONString;
                    }
                    else
                    {
                        _JSONString = StringTable.GetString(1189460);
                        return _JSONString;
                    }
                }
                if (Convert.ToInt32(y) == Convert.ToInt32(gmmax))
                {
                    //判断手机号是否存在
                    if (iflizhi(DbName, Phonenum))
                    {
                        id = GenerateId();
                        bool flag = ifbang(DbName, id, IfUpdate, Phonenum, logihnid, loginname, UsePeople, PhoneType, PhoneTel);
                        _JSONString = StringTable.GetString(1189445);
                        return _JSONString;
                    }
                    else
                    {
                        id = GenerateId();
                        string killunit = id + StringTable.GetString(29129);
                        if (InsertUser(DbName, id, logihnid, loginname, Phonenum, PhoneType, PhoneTel, killunit, UsePeople))
                        {
                            _JSONString = StringTable.GetString(1189445);
                            return _JSONString;
                        }
                        else
                        {
                            _JSONString = StringTable.GetString(1189460);
                            return _JSONString;
                        }
                    }
                }
                else
                {
                    _JSONString = StringTable.GetString(1189475);
                    return _JSONString;
                }

            }
            catch (Exception)
            {
            }
            // Reached only when an exception was caught, so an empty string is returned.
            return _JSONString;
        }
        /// <summary>
        /// 获取唯一ID
        /// </summary>
        /// <returns></returns>
        private string GenerateId()
        {
            // The method multiplies (byte + 1) over all 16 bytes of a new Guid, then subtracts the
            // current Ticks and formats the result as lowercase hex. Each factor is between 1 and
            // 256, so the product can exceed the range of long.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            // A negative long is formatted in its 16-digit two's-complement form, so the id may be
            // up to 16 hex characters.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <returns></returns>
        public bool InsertData(string DbName, string LoginID, string BtypeId,
            string Content, string Comment)
        {
            string id;
            string now;
            id = GenerateId();
            now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The 13 pieces form one statement: a StringTable prefix, then the id, LoginID,
            // BtypeId, timestamp, Content and Comment separated by quote-comma-quote pieces, then
            // a StringTable closing piece.
            string[] ids = new string[13];
            ids[0] = StringTable.GetString(1189490);
            ids[1] = id;
            ids[2] = "','";
            ids[3] = SqlEscape(LoginID);
            ids[4] = "','";
            ids[5] = SqlEscape(BtypeId);
            ids[6] = "','";
            ids[7] = now;
            ids[8] = "','";
            ids[9] = SqlEscape(Content);
            ids[10] = StringTable.GetString(193772);
            ids[11] = SqlEscape(Comment);
            ids[12] = StringTable.GetString(97044);
            string sqltext = string.Concat(ids);
            // A CountInfo result below 1 is treated as failure; any other result returns true.
            if (ADOControl.CountInfo(DbHelperSQL.GetConnectionString(DbName), sqltext) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 更改数据状态
        /// </summary>
        /// <returns></returns>
        public bool FinishData(string DbName, string LoginID, string NoteID, string Comment)
        {
            long noteid;
            // NoteID must parse as a long because it is placed unquoted into the where clause;
            // anything else returns false before any SQL runs.
            if (!long.TryParse(NoteID, out noteid))
            {
                return false;
            }
            string now;
            now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string[] ids = new string[9];
            ids[0] = StringTable.GetString(1189680);
            ids[1] = SqlEscape(LoginID);
            ids[2] = "',completeTime='";
            ids[3] = now;
            // The title is set to the fixed text for completed, and the escaped Comment is
            // appended to the existing Comment rather than replacing it.
            ids[4] = "',Title = '已完成' ,Comment = Comment + '";
            ids[5] = SqlEscape(Comment);
            // Only rows with TypeID 0 and the given ID are updated.
            ids[6] = "'  where TypeID = 0 and ID = ";
            ids[7] = NoteID;
            ids[8] = StringTable.GetString(21808);
            string sqltext = string.Concat(ids);
            if (ADOControl.CountInfo(DbHelperSQL.GetConnectionString(DbName), sqltext) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 获取图片路径
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="ptypeid"></param>
        /// <returns></returns>
        public DataTable GetPtypeImages(string DbName, string ptypeid)
        {
            string sqltext0 = "";
            long ptypeidvalue;
            // ptypeid must not be null, since Trim is called on it. If it is not numeric, sqltext0
            // stays empty and only the StringTable prefix is run.
            if (!string.IsNullOrEmpty(ptypeid.Trim()) && long.TryParse(ptypeid.Trim(), out ptypeidvalue))
            {
                // Images are read from Hi_Src rows tied to Puinte_Ptype, newest ID first.
                sqltext0 = "select * from Hi_Src where TableName = 'Puinte_Ptype' and ReID = " + ptypeid + " order by ID desc ";
            }
            string sqltext = StringTable.GetString(16321) + sqltext0;
            return ADOControl.TryAccessDatatable(DbHelperSQL.GetConnectionString(DbName), sqltext);
        }
        /// <summary>
        /// 添加工作商品多图
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddBelrator_PtypeCollection(string DbName, Belrator_PtypeCollectionEntity model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder declareStr = new StringBuilder();//字段
            StringBuilder setStr = new StringBuilder();//值
            #region 变量赋值
            // Only non-null model properties become columns, so the column and value lists always
            // have the same length and order.
            if (model.Ptypeid != null)
            {
                declareStr.Append("Ptypeid,");//当前产品ID
                setStr.Append("'" + SqlEscape(model.Ptypeid) + "',");
            }
            if (model.phoneid != null)
            {
                declareStr.Append("phoneid,");//手机Id
                setStr.Append("'" + SqlEscape(model.phoneid) + "',");
            }
             if (model.UPName != null)
             {
                 declareStr.Append("UPName,");//添加人姓名
                 setStr.Append("'" + SqlEscape(model.UPName) + "',");
             }
             if (model.UPID != null)
             {
                 declareStr.Append("UPID,");//添属人Id
                 setStr.Append("'" + SqlEscape(model.UPID) + "',");
             }

             #endregion
            strSql.Append("insert into Belrator_PtypeCollection (");
            // Remove drops the trailing comma. At least one of the four properties must be
            // non-null, or Length - 1 is -1 and Remove throws.
            strSql.Append(declareStr.ToString().Remove(declareStr.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(setStr.ToString().Remove(setStr.Length - 1));
            strSql.Append(")");

            if (ADOControl.CountInfo(DbHelperSQL.GetConnectionString(DbName), strSql.ToString()) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 移除工作商品多图
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public bool DeleteBelrator_PtypeCollection(string DbName, string loginid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_PtypeCollection");
            // Every row with a matching loginid is deleted. The method returns false when
            // CountInfo reports less than 1.
            strSql.Append(" where loginid='" + SqlEscape(loginid) + "'");
            
            if (ADOControl.CountInfo(DbHelperSQL.GetConnectionString(DbName), strSql.ToString()) < 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(object value)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so it's
            // becomes it''s. A null value becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
