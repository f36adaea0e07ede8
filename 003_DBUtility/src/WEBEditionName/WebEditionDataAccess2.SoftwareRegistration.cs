/*
 * Registration records for the customer network edition are read from and written to a database
 * whose location comes from the Windows registry. Each method first reads a registry value. When a
 * virtual name is given, it names the value read under the FZREGISTERDATA uninstall key; otherwise
 * a fixed fallback key is read. That value goes through CommonHelper.YSDataProtect, and its DBPath
 * entry selects the database through SystemDataBaseProcess. Query results pass through
 * DESHelper.Desencrypt and are copied, while inserts report success as at least one affected row.
 * No state is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户网络版
    /// </summary>
    public partial class WebEditionDataAccess2 : BaseWEBEditionName
    {
        /// <summary>
        /// 客户网络版获取其他备份数据
        /// </summary>
        public override DataTable GetAllRegisterInfo(string virtualname, string DbName)
        {
            // The fallback key read when virtualname is empty differs between the methods here, so
            // changing one branch does not change the others.
            string DbSetup = "";//软件的启动安装路径
            if (!BaseHelper.IsNullOrEmpty(virtualname))
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virtualname);
            }
            else
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTER|abdsfsfg");
            }
            // YSDataProtect is applied to the raw registry value and the DBPath entry is taken
            // from its result; trimming keeps stray spaces out of the value handed to
            // GetYSDataBaseProcessIns.
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(DbSetup), "DBPath").Trim();
            // Copy gives the caller a separate DataTable, so later edits to it do not touch the
            // table returned by Desencrypt.
            return new DESHelper().Desencrypt(SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).GetDataTable("Select * From GARelationData")).Copy();
        }
        /// <summary>
        /// 客户网络版更新注册ID信息
        /// </summary>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string DbSetup = "";//软件的启动安装路径
            if (!BaseHelper.IsNullOrEmpty(virtualname))
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virtualname);
            }
            else
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTER|abdsfsfg");
            }
            // The etc column records the id together with the raw registry value; for example, id
            // "A1" and registry value "X" give "ID:A1 DBPath:X".
            string[] arrya = new string[] { "ID:", id, " DBPath:", DbSetup };
            // sysdata takes DateTime.Now.ToString(), so its text follows the current culture's
            // date format. Every caller value goes through SqlValue before being placed between
            // quotes.
            string strSQL = "INSERT INTO GARelationData (usercode,Company,Registertype,sheng,shi,person,tel,Usercount,payfor,banben,regsdata,sysdata,etc) VALUES('" + SqlValue(Cusercode) + "','" + SqlValue(Company) + "','" + SqlValue(RegisterType) + "','" + SqlValue(Sheng) + "','" + SqlValue(Shi) + "','" + SqlValue(Person) + "','" + SqlValue(Tel) + "','" + SqlValue(Usercount) + "','" + SqlValue(Payfor) + "','" + SqlValue(banben) + "','" + SqlValue(id) + "','" + DateTime.Now.ToString() + "','" + SqlValue(string.Concat(arrya)) + "')";
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(DbSetup), "DBPath").Trim();
            // Success means at least one inserted row; zero affected rows returns false.
            if (SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).CommandExecuteNonQuery(strSQL)>0)
            { return true; }
            return false;
        }
        /// <summary>
        /// 保存唯一ID
        /// </summary>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            string DbSetup = "";//软件的启动安装路径
            if (!BaseHelper.IsNullOrEmpty(virtualname))
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virtualname);
            }
            else
            {
                // This fallback key differs from the one used by UpdateGetRegisterID, so both
                // methods reach the same database only when the two registry values yield the same
                // DBPath.
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTER|ZFZADMIN");
            }
            // Unlike UpdateGetRegisterID, etc stores the raw registry value and sID stores
            // virtualname, which is empty on the fallback path. The regsdata column holds id.
            string[] strArray = new string[] { "INSERT INTO GARelationData (usercode,Company,Registertype,sheng,shi,person,tel,Usercount,payfor,banben,regsdata,sysdata,etc,sID) VALUES     ('", SqlValue(Cusercode), "','", SqlValue(Company), "','", SqlValue(RegisterType), "','", SqlValue(Sheng), "','", SqlValue(Shi), "','", SqlValue(Person), "','", SqlValue(Tel), "','", SqlValue(Usercount), "','", SqlValue(Payfor), "','", SqlValue(banben), "','", SqlValue(id), "','", DateTime.Now.ToString(), "','", SqlValue(DbSetup), "','", SqlValue(virtualname), "')" };
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(DbSetup), "DBPath").Trim();
           if (SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).CommandExecuteNonQuery(string.Concat(strArray))>0)
            { return true; }
            return false;
        }
        /// <summary>
        ///  客户网络版判断此唯一码是否已被停用注册
        /// </summary>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            string DbSetup = "";//软件的启动安装路径
            if (!BaseHelper.IsNullOrEmpty(virtualname))
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virtualname);
            }
            else
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTER|ZFZADMIN");
            }
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(DbSetup), "DBPath").Trim();
            // Rows whose Registertype is 4 are left out, and every other registration type is
            // returned.
            return new DESHelper().Desencrypt(SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).GetDataTable("Select * From GARelationData WHERE Registertype not in (4)")).Copy();
        }
        /// <summary>
        /// 发送注册信息
        /// </summary>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string DbSetup = "";//软件的启动安装路径
            if (!BaseHelper.IsNullOrEmpty(virualname))
            {
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virualname);
            }
            else
            {
                // This fallback reads under FZREGISTERDATA rather than FZREGISTER, unlike the
                // first four methods.
                DbSetup = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA|ZFZADMIN");
            }
            StringBuilder StrSqlC = new StringBuilder();
            bool result = false;
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(DbSetup), "DBPath").Trim();
            // A matching row needs sID equal to uniqueid and regsdata equal to the raw registry
            // value read above. A different virtual name or fallback key therefore finds no row,
            // and the method returns false.
            DataTable dt = new DESHelper().Desencrypt(SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).GetDataTable("Select * From GARelationData WHERE sID = '" + SqlValue(uniqueid) + "' and regsdata = '" + SqlValue(DbSetup) + "'")).Copy();
            if (dt.Rows.Count > 0)
            {
                // Column 13 of the first matching row is read as an integer, and a value above
                // zero blocks the insert and returns false. This check sits outside the try, so a
                // conversion exception reaches the caller instead of becoming false.
                if (Convert.ToInt32(dt.Rows[0][13]) > 0)
                {
                    result = false;
                }
                else
                {
                    // Any exception from building or running the UpdateRegister insert is caught
                    // and reported as false.
                    try
                    {
                        // The sysdata column here receives virualname rather than a timestamp as
                        // in the GARelationData inserts. The literal's spacing inside the column
                        // list and before VALUES is ignored by SQL.
                        string[] strD = new string[] { "INSERT INTO UpdateRegister (type,uniqueid,pcsid,usercode,company,sheng,shi,Person,tel,usercount,payfor,banben,              sysdata) VALUES(      '", SqlValue(type), "','", SqlValue(uniqueid), "','", SqlValue(pcid), "','", SqlValue(Cusercode), "','", SqlValue(Company), "','", SqlValue(Sheng), "','", SqlValue(Shi), "','", SqlValue(Person), "','", SqlValue(Tel), "','", SqlValue(Usercount), "','", SqlValue(PayFor), "','", SqlValue(banben), "','", SqlValue(virualname), "') " };
                        StrSqlC.Append(string.Concat(strD));
                        result = SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).CommandExecuteNonQuery(new DESHelper().Desencrypt(StrSqlC.ToString())) > 0 ? true : false;
                    }
                    catch
                    { result = false; }
                }
            }
            // False covers three cases: no matching row, a blocking value in column 13, or a
            // failed insert.
            return result;
        }
        /// <summary>
        /// 客户网络版获取getUserlife
        /// </summary>
        public override DataTable GetUserLife(string VirualName, string DbName)
        {
            if (!BaseHelper.IsNullOrEmpty(VirualName))
            {
                // VirualName is overwritten with the registry value, so both DBPath and the sID
                // filter below come from that value rather than from the name the caller passed.
                VirualName = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", VirualName);
            }
            else
            {
                VirualName = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA|ZFZADMIN");
            }
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(VirualName), "DBPath").Trim();
            string StrSqlC = string.Format("Select * From getusersLife WHERE sID='{0}'", SqlValue(VirualName));
            return new DESHelper().Desencrypt(SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).GetDataTable((StrSqlC))).Copy();
        }

        /// <summary>
        /// 根据UNionID获取DataTable
        /// </summary>
        public override DataTable GetDataBy(string virualname,string DbName)
        {
            // As in GetUserLife, the parameter is replaced by the registry value before it is
            // used.
            if (!BaseHelper.IsNullOrEmpty(virualname))
            {
                virualname = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA", virualname);
            }
            else
            {
                virualname = SystemSetting.BaseFZFWII64.ReadRegister(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\FZREGISTERDATA|ZFZADMIN");
            }
            string DBPath = FuncHelper.GetValBySplitStr(CommonHelper.YSDataProtect(virualname), "DBPath").Trim();
            // The explicit column list fixes the order of the 14 returned columns, unlike the
            // Select * queries above. sID is matched against the registry value obtained above, so
            // a row is found only if it was stored under that exact text.
            string StrSqlC = string.Format("Select usercode,Company,Registertype,sheng,shi,person,tel,Usercount,payfor,banben,regsdata,sysdata,etc,sID From GARelationData WHERE sID= '{0}' ", SqlValue(virualname), Tables.GARelationData);
            // As with the other reads, the table from GetDataTable passes through Desencrypt and
            // Copy before it is returned.
            return new DESHelper().Desencrypt(SystemDataBaseProcess.GetYSDataBaseProcessIns(DBPath).GetDataTable(StrSqlC)).Copy();
        }
    }
}
