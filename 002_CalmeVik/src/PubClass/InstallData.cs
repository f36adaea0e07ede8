/*
 * Installer helpers for preparing a local SQL Server database and the machine around it.
 * CreateSqlData checks master for a database named SqlDB, creates it with its data and log files
 * under a given folder when it is absent, and in either successful case points DbHelperSQL's
 * connectionStringtextSqlNew at it, using the server, user and password held in PubClass. The
 * other methods are independent checks and actions: copying a directory tree, asking netstat
 * whether a port is taken, registering a program in the machine-wide Run key, and querying the SQL
 * Server service.
 */
using Maticsoft.DBUtility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Runtime.Remoting;

namespace CalmeVik.PubClass
{
    public class InstallData
    {
        /// <summary>
        /// Builds a hex id by multiplying one more than each of the 16 bytes of a new GUID, so no
        /// factor is zero, then subtracting the current tick count. The result is formatted as hex,
        /// and a negative difference prints as its 16-digit two's-complement form.
        /// </summary>
        public static string GenerateId()
        {
            long num = 1L;
            foreach (byte num2 in Guid.NewGuid().ToByteArray())
            {
                num *= num2 + 1;
            }
            return string.Format("{0:x}", num - DateTime.Now.Ticks);
        }
        public static void AddSecurityControll2Folder(string dirPath)
        {
        }

        public static void CreateSqlData(string path)
        {
            try
            {
                //如果没有数据库则创建数据库
                string rel = DbHelperSQL.Querytest("select COUNT(name) from master.dbo.sysdatabases where name='SqlDB'").Tables[0].Rows[0][0].ToString();
                // The query returns the number of rows in sysdatabases named SqlDB, so zero means
                // the database has to be created.
                if (int.Parse(rel) == 0)
                {
                    //附加权限
                    AddSecurityControll2Folder(path);
                    string Sql = "use master ";
                    // Doubling single quotes keeps a path such as O'Neil from ending the quoted
                    // filename literals early.
                    string safePath = path == null ? null : path.Replace("'", "''");
                    // The database name SqlDB fills every {0} placeholder, both in the
                    // database name and in the data and log file names.
                    string StrSql = string.Format(@"CREATE DATABASE {0} 
                on primary 
                (
                name = '{0}',
                filename = '" + safePath + @"\{0}.mdf',
                size = 5mb,
                maxsize = 50mb,
                filegrowth = 5mb
                )
                log on
                (
                name = '{0}_log',
                filename = '" + safePath + @"\{0}_log.ldf',
                size = 1mb,
                maxsize = 20mb,
                filegrowth = 1mb
                )", "SqlDB");

                    // With path C:\Data the files become C:\Data\SqlDB.mdf and
                    // C:\Data\SqlDB_log.ldf. If creation throws, the inner catch leaves
                    // connectionStringtextSqlNew unchanged.
                    try
                    {
                        //根据配置路径快速创建数据库
                        int res = DbHelperSQL.ExecuteSqltest(StrSql);
                        DbHelperSQL.connectionStringtextSqlNew = "Data Source=" + CalmeVik.PubClass.PubClass.SqlServer + ",1433;Initial Catalog=SqlDB;Persist Security Info=True;User ID=" + CalmeVik.PubClass.PubClass.SqlUser + ";Password=" + CalmeVik.PubClass.PubClass.SqlPwd + ";";
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // The database already exists, so only the connection string is set. Any
                    // failure in the count query lands in the outer catch, and the connection
                    // string is then left as it was.
                    DbHelperSQL.connectionStringtextSqlNew = "Data Source=" + CalmeVik.PubClass.PubClass.SqlServer + ",1433;Initial Catalog=SqlDB;Persist Security Info=True;User ID=" + CalmeVik.PubClass.PubClass.SqlUser + ";Password=" + CalmeVik.PubClass.PubClass.SqlPwd + ";";
                }
            }
            catch { }
        }
        /// <summary>
        /// 复制文件和目录的方法
        /// </summary>
        /// <param name="source">源目录</param>
        /// <param name="destination">目标目录</param>
        /// <param name="copySubDirs">复制子目录</param>
        public static Boolean CopyDirectory(DirectoryInfo source, DirectoryInfo destination, Boolean copySubDirs)
        {

            try
            {
                // Files in this level are copied before any subdirectory, and an existing file of
                // the same name is overwritten. The destination folder has to exist already, or
                // CopyTo throws and the method returns false.
                FileInfo[] files = source.GetFiles();
                foreach (FileInfo file in files)
                {
                    file.CopyTo(Path.Combine(destination.FullName, file.Name),true);
                }

                DirectoryInfo[] dirs = source.GetDirectories();
                // When copySubDirs is false, only the top-level files are copied. A false return
                // or an exception does not undo the files already copied.
                if (copySubDirs)
                {
                    foreach (DirectoryInfo dir in dirs)
                    {
                        String destinationDir = Path.Combine(destination.FullName, dir.Name);
                        Directory.CreateDirectory(destinationDir);
                        // A failure in a nested copy makes the method return false.
                        if (!CopyDirectory(dir, new DirectoryInfo(destinationDir), copySubDirs))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 获取端口是否被占用
        /// </summary>
        /// <param name="port2"></param>
        /// <returns></returns>
        public static Boolean ports(int port2)
        {
            //获取端口被哪个程序占用
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo("netstat", "-ano");
            //不显示命令行窗口
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Standard output must be redirected so it can be read below, and UseShellExecute has
            // to be false for that to work.
            process.StartInfo.RedirectStandardOutput = true;
            bool isde = process.Start();
            // ReadToEnd blocks until netstat exits. The method returns false when a local
            // address in the output ends with the port, and true otherwise.
            if (IsPortListed(process.StandardOutput.ReadToEnd(), port2))
            {
                process.Close();
                return false;
            }
            else
            {
                process.Close();
                return true;
            }
        }

        private static bool IsPortListed(string output, int port)
        {
            // Including the colon means port 80 matches an address ending in ":80" but not one
            // ending in ":8080".
            string suffix = ":" + port.ToString();
            foreach (string line in output.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && parts[1].EndsWith(suffix))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置系统自动启动的方法,WINDOWS系统自动启动的原理是UE中存储的
        /// 所以对WINDOWS系统进行一些设置，前提是在WINDOWS注册表中
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="isAutoRun">是否启动</param>
        public static void SetAutoRun(string fileName, bool isAutoRun, string SqlDbs)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    throw new Exception("该文件不存在！");
                }
                String name = SqlDbs;
                RegistryKey HKLM = Registry.LocalMachine;
                RegistryKey HKLMrun = HKLM.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (HKLMrun == null) //如果这个文件不存在的话，就重新创建一条子目录
                {
                    HKLMrun = HKLM.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                }
                // If any existing entry already points at fileName, that entry is renamed to
                // SqlDbs by deleting and re-adding it. The method then returns early.
                foreach (string strRunName in HKLMrun.GetValueNames())
                {
                    string fileNameTrimLow = HKLMrun.GetValue(strRunName).ToString().Trim();
                    if (fileNameTrimLow == fileName)
                    {
                        HKLMrun.DeleteValue(strRunName);
                        HKLMrun.SetValue(name, fileName);
                        return;
                    }
                }
                HKLMrun.SetValue(name, fileName);
                if (HKLMrun != null)
                    HKLMrun.Close();
            }
            catch (Exception ex)
            {
                // Every failure, including the missing-file case, is rethrown as a new Exception
                // whose message is the full text of the original.
                throw new Exception(ex.ToString());
            }
        }

        /// <summary>
        /// 判断数据库服务是否存在   
        /// </summary>
        /// <returns></returns>
        public static bool ExistSqlServerService()
        {
            bool flag = false;
            foreach (ServiceController mysc in ServiceController.GetServices())
            {
                if (mysc.DisplayName.ToString() == "SQL Server (MSSQLSERVER)")
                {
                    flag = true;
                }
            }
            return flag;
        }

        //判断服务是否启动
        public static bool IsServiceControllerStart(ServiceController psc)
        {
            bool flag = false;
            try
            {
                if (!psc.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    flag = true;
                }
                return flag;
            }
            catch (Exception ex)
            {
                // Only the original message is carried into the new exception.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 判断该目录是否存在
        /// </summary>
        /// <param name="Str_Path">目录路径</param>
        /// <returns></returns>
        /// 
        public static bool Boo_DirExist(string Str_Path)
        {
            // Returns the result of Directory.Exists for the given path.
            return System.IO.Directory.Exists(Str_Path);
        }

        /// <summary>
        /// 判断该文件是否存在
        /// </summary>
        /// <param name="Str_File">文件路径</param>
        /// <returns></returns>
        public static bool Boo_FileExist(string Str_File)
        {
            // Returns the result of File.Exists for the given path.
            return System.IO.File.Exists(Str_File);
        }
    }
}
