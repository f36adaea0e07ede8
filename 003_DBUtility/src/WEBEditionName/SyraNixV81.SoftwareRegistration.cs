/*
 * Builds registration payloads and SQL queries for one product edition, overriding the base
 * class's versions of these methods. Nearly every method first turns the incoming virtual name
 * into an owner string: UserINFOTableName plus the name plus a suffix, or NoLog when the name is
 * null or empty. That owner string either filters the CreatePerson column or is embedded in the
 * payload. SaveRegSoftware and UpdateRegisterData hand text to InputRegSerial, the other methods
 * read SOFTGLOBALSETTING or a per-owner table, and UpdateWltdata updates localdata. Every query is
 * built by concatenation and escaped through SqlText or SqlNameNotNull.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using zlib;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 美食天下SyraNix  V8.1
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region    重写是因为基类中版本号(SoftEditionName)不同

        /// <summary>
        /// 注册软件
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="banben"></param>
        /// <param name="id"></param>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // The owner string here uses the TableType_Back8 suffix, as GetRegisterIDIstop and
            // UpdateRegisterData do; GetUserLife, GetDataBy and UpdateWltdata use
            // TableName_AutoHead instead, so changing either suffix changes which CreatePerson
            // values these methods share.
            string stollogtable = "";//操作日志保存
            if (!string.IsNullOrEmpty(virtualname))
            {
                stollogtable = BaseSystemInfo.UserINFOTableName + virtualname + BaseSysInfo.TableType_Back8;
            }
            else
            {
                // With no virtual name, every row written or matched falls under the shared NoLog
                // owner.
                stollogtable = BaseBusinessLogicBase. NoLog;
            }
            // The array alternates literal fragments and raw values, so concatenation yields
            // {"OutData": { "LoginName": "<Cusercode>","Company": "<Company>",… "stollogtable":
            // "<owner>"}}; note the Cusercode value is sent under the key LoginName, and values go
            // in without any quoting.
            string[] d = new string[] { "{\"OutData\": { \"LoginName\": \"", Cusercode, "\",", "\"Company\": \"", Company, "\",", "\"Sheng\": \"", Sheng, "\",", "\"Shi\": \"", Shi, "\",", "\"RegisterType\": \"", RegisterType, "\",", "\"Person\": \"", Person, "\",", "\"Tel\": \"", Tel, "\",", "\"Usercount\": \"", Usercount, "\",", "\"Payfor\": \"", Payfor, "\",", "\"banben\": \"", banben, "\",", "\"id\": \"", id, "\",", "\"stollogtable\": \"", stollogtable, "\"}}" };
            string BaseInfo = string.Concat(d);

            //插入注册信息并,提交序列号文件
            if (BaseBusinessLogicBase.InputRegSerial(DbName, BaseInfo) >= BaseSysInfo.MinWriteRecordCount)
            {
                // Success depends only on the count InputRegSerial returns; any count below
                // BaseSysInfo.MinWriteRecordCount gives false.
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 写入提交中心成功
        /// </summary>
        /// <param name="virtualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string stollogtable = "";//操作日志保存
            if (!string.IsNullOrEmpty(virtualname))
            {
                stollogtable = BaseSystemInfo.UserINFOTableName + virtualname + BaseSysInfo.TableType_Back8;
            }
            else
            {
                stollogtable = BaseBusinessLogicBase.NoLog;
            }
            // SqlText doubles single quotes, so an owner such as a'b is matched as 'a''b';
            // 'sucess' must be kept with this spelling to match stored rows, and no match gives an
            // empty table.
            string strSql = "select ID from SOFTGLOBALSETTING where Parent=1088 and ParentCode='sucess' and CreatePerson = '" + SqlText(stollogtable) + "'";

            return BaseBusinessLogicBase.GetSqlDataTable(strSql, DbName);
        }

        /// <summary>
        /// 更新注册信息，已写好注册信息将序列号提交
        /// </summary>
        /// <param name="type">操作类型:3.总公司版本</param>
        /// <param name="uniqueid">产品唯一ID</param>
        /// <param name="pcid">当前电脑的唯一ID</param>
        /// <param name="Cusercode">客户名称</param>
        /// <param name="Company">公司名称</param>
        /// <param name="Sheng">省份</param>
        /// <param name="Shi">城市名称</param>
        /// <param name="Person">联系人</param>
        /// <param name="Tel">联系方式</param>
        /// <param name="Usercount">授权用户数量</param>
        /// <param name="banben">产品版本</param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string stollogtable = "";//操作日志保存
            if (!string.IsNullOrEmpty(virualname))
            {
                stollogtable = BaseSystemInfo.UserINFOTableName + virualname + BaseSysInfo.TableType_Back8;
            }
            else
            {
                stollogtable = BaseBusinessLogicBase.NoLog;
            }
            StringBuilder strSql = new StringBuilder();
            // If the count query returns no rows at all, nothing below changes this flag and the
            // method reports true without writing.
            bool Istrue = true;//默认是总公司

            #region 查询是否已有数据写入
            // Counts rows already stored for this product ID and owner; a positive count is
            // treated as a repeat registration.
            string strSql1 = "select  count(ID) from SOFTGLOBALSETTING where UniqueID='" + SqlText(uniqueid) + "' And CreatePerson = '" + SqlText(stollogtable);
            //判断是否有过数据写入
            DataTable dt = BaseBusinessLogicBase.GetSqlDataTable(strSql1, DbName);
            //磁盘数据判断是否已写入

            if (dt.Rows.Count > 0)
            {
                // The first cell is read as text and converted, so a count of 3 becomes the
                // integer 3 and takes the repeat branch.
                if (ConvertHelper.ToInt32(dt.Rows[0][0].ToString()) > 0)
                {
                    //这种情况重复注册，数据没有直接提交
                    Istrue = false;
                }
                else
                {
                    #region 更新不一样的注册信息
                    // Unlike SaveRegSoftware, the keys follow the parameter names and the payload
                    // carries type, uniqueid, pcid, the raw virtual name rather than the derived
                    // owner, and a fixed filename entry.
                    strSql.Append("{\"OutData\": { \"type\": \"" + type + "\",");
                    strSql.Append("\"uniqueid\": \"" + uniqueid + "\",");
                    strSql.Append("\"pcid\": \"" + pcid + "\",");
                    strSql.Append("\"Cusercode\": \"" + Cusercode + "\",");
                    strSql.Append("\"Company\": \"" + Company + "\",");
                    strSql.Append("\"Sheng\": \"" + Sheng + "\",");
                    strSql.Append("\"Shi\": \"" + Shi + "\",");
                    strSql.Append("\"Person\": \"" + Person + "\",");
                    strSql.Append("\"Tel\": \"" + Tel + "\",");
                    strSql.Append("\"Usercount\": \"" + Usercount + "\",");
                    strSql.Append("\"PayFor\": \"" + PayFor + "\",");
                    strSql.Append("\"banben\": \"" + banben + "\",");
                    strSql.Append("\"virualname\": \"" + virualname + "\",");
                    strSql.Append("\"filename\": \"SyraNixV81.cs\"}}");
                    //插入注册信息

                    if (BaseBusinessLogicBase.InputRegSerial(DbName, strSql.ToString()) >= BaseSysInfo.MinWriteRecordCount)
                    {
                        // The result mirrors the write count in the same way SaveRegSoftware does.
                        Istrue = true;
                    }
                    else
                    {
                        Istrue = false;
                    }
                    #endregion
                }
            }
            #endregion

            // Three outcomes: false for a repeat, the write result for a new registration, true
            // when the count query returned no rows.
            return Istrue;
        }

        /// <summary>
        /// 获取总剩余天数
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!string.IsNullOrEmpty(VirualName))
            {
                // The parameter itself is overwritten with the owner string, which here takes the
                // TableName_AutoHead suffix.
                VirualName = BaseSystemInfo.UserINFOTableName + VirualName + BaseSysInfo.TableName_AutoHead;
            }
            else
            {
                VirualName = BaseBusinessLogicBase.NoLog;
            }

            // top (1) with no ORDER BY leaves the choice to the database when several rows match;
            // the caller gets flag, EndTime1, LimitDate and UnlockDate.
            string strSql = "select top (1) flag, EndTime1,LimitDate,UnlockDate from  SOFTGLOBALSETTING where Parent=1088 and ParentCode='sucess' and CreatePerson = '" + SqlText(VirualName);

            return BaseBusinessLogicBase.GetSqlDataTable(strSql, DbName);
        }

        public override DataTable GetDataBy(string virualname, string DbName)
        {
            if (!string.IsNullOrEmpty(virualname))
            {
                // The derived owner string becomes part of a table name below, so different
                // virtual names read different tables.
                virualname = BaseSystemInfo.UserINFOTableName + virualname + BaseSysInfo.TableName_AutoHead;
            }
            else
            {
                virualname = BaseBusinessLogicBase.NoLog;
            }


            // The table name is the A_Syranix_AuthReg_ prefix plus the derived owner name,
            // bracket-quoted through SqlName. Only rows with flag=0 are read.
            string strSql = "select * from " + SqlNameNotNull("A_Syranix_AuthReg_" + virualname) + " where flag=0";

            return BaseBusinessLogicBase.GetSqlDataTable(strSql, DbName);
        }

        public override bool UpdateWltdata(Belrator_Register model, string virualname, string DbName)
        {
            string stollogtable = "";//操作日志保存
            if (!string.IsNullOrEmpty(virualname))
            {
                // Same owner derivation with the TableName_AutoHead suffix; it limits the update
                // to rows of this owner.
                stollogtable = BaseSystemInfo.UserINFOTableName + virualname + BaseSysInfo.TableName_AutoHead;
            }
            else
            {
                stollogtable = BaseBusinessLogicBase.NoLog;
            }

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update  localdata set ");
            // Each of the six columns is either set to an escaped literal or explicitly to SQL
            // null, so a null property clears the stored value instead of leaving it untouched.
            if (model.client_lsh != null)
            {
                strSql.Append("client_lsh='" + SqlText(model.client_lsh) + "',");
            }
            else
            {
                strSql.Append("client_lsh=null,");
            }
            if (model.osname != null)
            {
                strSql.Append("osname='" + SqlText(model.osname) + "',");
            }
            else
            {
                strSql.Append("osname=null,");
            }
            if (model.server != null)
            {
                strSql.Append("server='" + SqlText(model.server) + "',");
            }
            else
            {
                strSql.Append("server=null,");
            }
            if (model.browser != null)
            {
                strSql.Append("browser='" + SqlText(model.browser) + "',");
            }
            else
            {
                strSql.Append("browser=null,");
            }
            if (model.net != null)
            {
                strSql.Append("net='" + SqlText(model.net) + "',");
            }
            else
            {
                strSql.Append("net=null,");
            }

            if (model.lastesttime != null)
            {
                strSql.Append("lastesttime='" + SqlText(model.lastesttime) + "',");
            }
            else
            {
                strSql.Append("lastesttime=null,");
            }

            // Every branch ends with a comma, so the last one always exists; removing it turns
            // "lastesttime=null," into "lastesttime=null" just before the WHERE clause.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);

            // Only rows with the model's maxpcid, flag 16 and this owner are touched.
            strSql.Append("  where  maxpcid='" + SqlText(model.maxpcid) + "' and flag=16" + " and CreatePerson = '" + SqlText(stollogtable));
            // Zero updated rows, meaning no matching record, gives false.
            if (BaseBusinessLogicBase.GetSqlUpdateRecordCount(strSql.ToString(), DbName) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Doubling single quotes lets the value sit inside a '...' literal, e.g. O'x becomes O''x;
        /// a null value stays null and concatenates as an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private static string SqlNameNotNull(string name)
        {
            // Wraps the name in brackets and doubles any closing bracket, so a]b becomes [a]]b]; a
            // null name throws, which GetDataBy avoids by always passing a concatenated string.
            return "[" + name.Replace("]", "]]") + "]";
        }
    }
}
