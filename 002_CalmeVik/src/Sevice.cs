/*
 * Runs as a hidden tray form that, on load, starts the local MSSQLSERVER service if it is stopped,
 * quits if another copy is already running from the same folder, creates working folders and
 * unpacks any update archives found beside the executable. After that, FrmLoad reads config.xml
 * and builds the SQL Server and SQLite connection strings into DbHelperSQL and DbHelperSQLite. It
 * writes matching appSettings values into CalmeVik.exe.config through SetWebConfig, then either
 * forces first-time device setup or opens Frm_SetIntercalate. State shared with other forms lives
 * in static fields of PubClass.PubClass, and its exit flag decides whether closing this form ends
 * the program or only hides it to the tray. Menu handlers open other forms, clear the login or
 * quit.
 */
using System;
using System.ComponentModel;
using CalmeVik.PubClass;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using Microsoft.Win32;
using Maticsoft.DBUtility;

namespace CalmeVik
{    public class Sevice : Form
    {
        /// <summary>
        /// Starts at 0 and is copied into PubClass.port by FrmLoad; CheckedPort searches netstat
        /// output for it. No method in this class assigns it another value.
        /// </summary>
        private int port = 0;
        private IContainer components = null;
        /// <summary>
        /// The tray icon is the program's visible face, because Form1_Load hides the form.
        /// Double-clicking the icon runs the handler that opens FrmMain.
        /// </summary>
        public NotifyIcon notifyIcon1;

        /// <summary>
        /// Attached both to the tray icon and to the form. Form1_Load sets Enabled to true as its
        /// last step, after FrmLoad has returned.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 安全退出ToolStripMenuItem;


        //设置数据
        string sqlserverip = "";
        /// <summary>
        /// These fields are filled by FrmLoad from config.xml and combined into the connection
        /// strings. SqlPort is passed to SetWebConfig as the EditionName value, and from there it
        /// also becomes PubClass.EditionName.
        /// </summary>
        string DBuser = "";
        string DBpwd = "";
        string SqlPort = "";
        string DBname = "";
        string sqlserverip2 = "";
        private ToolStripMenuItem 在线客户端ToolStripMenuItem;
        private ToolStripMenuItem 账户退出ToolStripMenuItem;
        private ToolStripMenuItem 注册ToolStripMenuItem;
        private ToolStripMenuItem 网站ToolStripMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 系统ToolStripMenuItem;
        /// <summary>
        /// The items under 系统 reuse the captions of the context-menu items. For example, 拨号数设置
        /// shows 在线客户端 and 恢复初始状态 shows 安全退出, so trace a click by the field name, not by the text
        /// on screen.
        /// </summary>
        private ToolStripMenuItem 拨号数设置ToolStripMenuItem;
        private ToolStripMenuItem 端口服务检查ToolStripMenuItem;
        private ToolStripMenuItem 变更参数ToolStripMenuItem;
        private ToolStripMenuItem 账户退出ToolStripMenuItem1;
        private ToolStripMenuItem 报警设置ToolStripMenuItem;
        private ToolStripMenuItem 网站ToolStripMenuItem1;
        private ToolStripMenuItem 恢复初始状态ToolStripMenuItem;
        private ToolStripMenuItem 窗口设置ToolStripMenuItem;
        private ToolStripMenuItem 数据交换配置工具ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem 关于ToolStripMenuItem;

        /// <summary>
        /// Only builds the controls. All startup work runs in Form1_Load, which InitializeComponent
        /// wires to the Load event.
        /// </summary>
        public Sevice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters: database service, then the single-copy check, then folders, then
        /// update packages, then config seeding and the version file. FrmLoad runs last, because it
        /// reads files that the earlier steps may have replaced.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // With the current directory at the program folder, the bare file name config.xml that
            // FrmLoad passes to XmlSettingsStore.GetXml resolves beside the executable, even when
            // the program is started from a shortcut or another folder.
            Directory.SetCurrentDirectory(Application.StartupPath);

            //判断SqlServer是否已启动
            //启动数据库

            ServiceController sc = new ServiceController("MSSQLSERVER");
            // A start is attempted only when the service is installed and not running. A machine
            // without a local MSSQLSERVER service skips straight to the rest of startup.
            if (InstallData.ExistSqlServerService())
            {
                if (!InstallData.IsServiceControllerStart(sc))
                {
                    try
                    {
                        // ServiceController.Start only requests the start and does not wait for
                        // the Running state, so the database may still be starting when FrmLoad
                        // connects.
                        sc.Start();
                    }
                    catch
                    {
                        // When the start request throws, the balloon warns the user. The 120000 ms
                        // sleep then blocks the thread running Load for two minutes, so the form
                        // and tray icon do not respond until it ends.
                        notifyIcon1.ShowBalloonTip(120, PubClass.PubClass.SystemName, "本机SQL服务可能进行系统级设置,需重启系统并运行本系统以提高系统速度，本系统2分钟后开始运行", ToolTipIcon.Info);
                        System.Threading.Thread.Sleep(120000);
                    }
                }
            }

            // Set before the duplicate check, which compares against it, and before FrmLoad, which
            // uses it for the SQLite file path.
            PubClass.PubClass.RunAddress = Application.StartupPath;

            notifyIcon1.Text = PubClass.PubClass.SystemName + "已启动";
            notifyIcon1.Visible = true;
            // The designer already starts the form minimized. Hiding it leaves only the tray icon.
            this.Hide();
            //先检查进程数..如果大于1 退出
            Process proce = null;
            Process[] ps = Process.GetProcesses();
            short diannao = 0;
            foreach (Process process in ps)
            {
                proce = process;
                // ProcessName has no .exe suffix. The path test is an exact, case-sensitive string
                // match: started from C:\App, each copy reports C:\App\CalmeVik.exe, and both are
                // counted.
                if (proce.ProcessName == "CalmeVik")
                {
                    if (proce.MainModule.FileName == PubClass.PubClass.RunAddress + @"\CalmeVik.exe")
                    {
                        diannao++;
                    }
                }
            }
            // The running copy counts itself, so 2 means exactly one other CalmeVik.exe started
            // from this same folder. Copies started from a different folder are not counted.
            if (diannao == 2)
            {
                // Setting exit tells Form1_FormClosing not to cancel a close. Environment.Exit(0)
                // then ends the process at once, so the rest of Load does not run.
                System.Windows.Forms.MessageBox.Show("进程已存在..系统自动退出!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                PubClass.PubClass.exit = true;
                Environment.Exit(0);
            }

            //创建证书文件夹
            if (!InstallData.Boo_DirExist(Application.StartupPath + @"\License"))
            {
                // The License, Lic_svn and error folders are created only when they are absent, so
                // their existing contents are left alone.
                DirectoryInfo di = Directory.CreateDirectory(Application.StartupPath + @"\License");
            }

            if (!InstallData.Boo_DirExist(Application.StartupPath + @"\Lic_svn"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\Lic_svn");
            }

            if (!InstallData.Boo_DirExist(Application.StartupPath + @"\error"))
            {
                Directory.CreateDirectory(Application.StartupPath + @"\error");
            }
            //数据解压
            if (!InstallData.Boo_DirExist(Application.StartupPath + @"\data"))
            {
                //创建快捷方式
                try
                {
                    // A missing data folder marks a first run. 7-all.dll is launched with an x
                    // command that unpacks 数据.rar into data. Unlike the update steps below, there
                    // is no WaitForExit here, so Load carries on while the extractor runs.
                    Process p = new Process();
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                    // Both paths are quoted so that spaces survive. With the startup path C:\My
                    // App, the arguments are x "C:\My App\数据.rar" "C:\My App\data".
                    p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\数据.rar" + "\" \"" + Application.StartupPath + @"\data" + "\"";//本机的
                    p.Start();

                    //创建桌面快捷方式
                    string deskTopDir = System.Environment.GetFolderPath
                           (Environment.SpecialFolder.Desktop);//获取桌面路径
                    // Uses the Windows Script Host COM object to write 管理服务端.lnk on the desktop.
                    // The shortcut points at CalmeVik.exe and uses the program folder as its
                    // working directory. It is made only on the same first run that unpacks data.
                    IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();
                    IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(deskTopDir + @"\管理服务端.lnk");

                    shortcut.TargetPath = Application.StartupPath + @"\CalmeVik.exe";
                    shortcut.WorkingDirectory = Application.StartupPath;
                    //启动程序时的窗口大小,1-(正常),7-(最小化)3-(最大化)
                    shortcut.WindowStyle = 1;
                    shortcut.Description = "医健管理服务端";
                    shortcut.Save();

                }
                catch { }
            }
            //更新
            try
            {
                //删除拆分数据为空的文件夹
                try
                {
                    string runpath = PubClass.PubClass.RunAddress;
                    if (Directory.GetFiles(runpath, "*.rar").Length == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(runpath);
                        foreach (FileInfo f in dir.GetFiles())
                        {
                            if (".rar" == f.Name.Substring(f.Name.LastIndexOf(".") + 1, f.Name.Length - f.Name.LastIndexOf(".") - 1))
                            {
                                f.Delete();
                            }
                        }
                    }
                }
                catch { }



                //数据包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\3-data更新包.rar"))
                {
                    try
                    {
                        // Each folder package follows the same steps. Empty the target folder
                        // (files first, then subfolders recursively), or create it if missing.
                        // Then unpack the archive into it, wait for the extractor, and delete the
                        // archive.
                        string OldFolder = Application.StartupPath + @"\data";
                        if (Directory.Exists(OldFolder.Trim()))//如果存在 则删除
                        {
                            string[] subf = Directory.GetDirectories(OldFolder.Trim());//获取子文件夹
                            string[] subfiles = Directory.GetFiles(OldFolder.Trim());//获取文件夹下所有文件
                            foreach (string subfilepath in subfiles)
                            {
                                File.Delete(subfilepath);
                            }
                            foreach (string subfile in subf)
                            {
                                Directory.Delete(subfile, true);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(OldFolder);
                        }
                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\3-data更新包.rar" + "\" \"" + OldFolder + "\"";
                        p.Start();
                        // Waiting is needed so that the archive is not deleted while the extractor
                        // is still reading it, and so that the folder is complete before later
                        // steps run.
                        p.WaitForExit();
                        // Deleting the package marks the update as applied. If anything above
                        // throws, the catch swallows it, the archive stays, and the same package
                        // is applied again on the next start.
                        File.Delete(Application.StartupPath + @"\3-data更新包.rar");
                    }
                    catch { }
                }
                //web包//管理
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\6-管理网站更新包.rar"))
                {
                    try
                    {
                        // Same steps for the 6-管理网站更新包 archive, which replaces the contents of the
                        // bin folder.
                        string OldFolder = Application.StartupPath + @"\bin";
                        if (Directory.Exists(OldFolder.Trim()))//如果存在 则删除
                        {
                            string[] subf = Directory.GetDirectories(OldFolder.Trim());//获取子文件夹
                            string[] subfiles = Directory.GetFiles(OldFolder.Trim());//获取文件夹下所有文件
                            foreach (string subfilepath in subfiles)
                            {
                                File.Delete(subfilepath);
                            }
                            foreach (string subfile in subf)
                            {
                                Directory.Delete(subfile, true);
                            }
                        }
                        else
                        {
                            System.IO.DirectoryInfo di = System.IO.Directory.CreateDirectory(OldFolder);
                        }

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\6-管理网站更新包.rar" + "\" \"" + OldFolder + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\6-管理网站更新包.rar");

                    }
                    catch { }
                }
                //web包//医生
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\5-医师APP网站更新包.rar"))
                {
                    try
                    {

                        // Same steps for the 5-医师APP网站更新包 archive, which replaces the contents of
                        // ysapp_web.
                        string OldFolder = Application.StartupPath + @"\ysapp_web";
                        if (Directory.Exists(OldFolder.Trim()))//如果存在 则删除
                        {
                            string[] subf = Directory.GetDirectories(OldFolder.Trim());//获取子文件夹
                            string[] subfiles = Directory.GetFiles(OldFolder.Trim());//获取文件夹下所有文件
                            foreach (string subfilepath in subfiles)
                            {
                                File.Delete(subfilepath);
                            }
                            foreach (string subfile in subf)
                            {
                                Directory.Delete(subfile, true);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(OldFolder);
                        }
                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\5-医师APP网站更新包.rar" + "\" \"" + OldFolder + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\5-医师APP网站更新包.rar");
                    }
                    catch { }
                }
                //web包//管理
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\4-管理APP网站更新包.rar"))
                {
                    try
                    {
                        // Same steps for the 4-管理APP网站更新包 archive, which replaces the contents of
                        // appmanage_web.
                        string OldFolder = Application.StartupPath + @"\appmanage_web";
                        if (Directory.Exists(OldFolder.Trim()))//如果存在 则删除
                        {
                            string[] subf = Directory.GetDirectories(OldFolder.Trim());//获取子文件夹
                            string[] subfiles = Directory.GetFiles(OldFolder.Trim());//获取文件夹下所有文件
                            foreach (string subfilepath in subfiles)
                            {
                                File.Delete(subfilepath);
                            }
                            foreach (string subfile in subf)
                            {
                                Directory.Delete(subfile, true);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(OldFolder);
                        }
                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\4-管理APP网站更新包.rar" + "\" \"" + OldFolder + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\4-管理APP网站更新包.rar");

                    }
                    catch { }
                }
                //解密工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\2-解密工具更新包.rar"))
                {
                    try
                    {
                        string OldFolder = Application.StartupPath + @"\jiemi.exe";
                        if (Directory.Exists(OldFolder.Trim()))//如果存在 则删除
                        {
                            string[] subf = Directory.GetDirectories(OldFolder.Trim());//获取子文件夹
                            string[] subfiles = Directory.GetFiles(OldFolder.Trim());//获取文件夹下所有文件
                            foreach (string subfilepath in subfiles)
                            {
                                File.Delete(subfilepath);
                            }
                            foreach (string subfile in subf)
                            {
                                Directory.Delete(subfile, true);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(OldFolder);
                        }
                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\2-解密工具更新包.rar" + "\" \"" + OldFolder + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\2-解密工具更新包.rar");

                    }
                    catch { }
                }
                //系统管理包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\启动更新包.rar"))
                {
                    try
                    {

                        // The remaining tool packages unpack into the program folder itself, not
                        // into a subfolder. For that reason only one named file is deleted
                        // beforehand, instead of clearing a folder.
                        File.Delete(Application.StartupPath + @"\updater\updater.exe.config");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\启动更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        bool bb = p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\启动更新包.rar");
                    }
                    catch { }
                }
                //维护工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\维护工具更新包.rar"))
                {
                    try
                    {
                        // Deletes the maintenance tool executable, then unpacks 维护工具更新包.rar into
                        // the program folder.
                        File.Delete(Application.StartupPath + @"\Sqlserver数据库维护工具.exe");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\维护工具更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        bool bb = p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\维护工具更新包.rar");
                    }
                    catch { }
                }
                //数据下载工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\数据下载工具更新包.rar"))
                {
                    try
                    {
                        // Deletes the SQL Server download tool, then unpacks its package into the
                        // program folder, waiting before the archive is removed.
                        File.Delete(Application.StartupPath + @"\SQLServer数据下载工具.exe");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\数据下载工具更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\数据下载工具更新包.rar");
                    }
                    catch { }
                }
                //表结构更新工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\表结构更新工具更新包.rar"))
                {
                    try
                    {
                        // Deletes the table-structure upgrade tool, then unpacks 表结构更新工具更新包.rar
                        // the same way.
                        File.Delete(Application.StartupPath + @"\SQLServer数据结构升级.exe");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\表结构更新工具更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\表结构更新工具更新包.rar");
                    }
                    catch { }
                }
                //历史数据恢复工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\历史数据恢复工具更新包.rar"))
                {
                    try
                    {
                        // Deletes the history recovery tool, then unpacks 历史数据恢复工具更新包.rar the same
                        // way.
                        File.Delete(Application.StartupPath + @"\SQLServer历史数据恢复.exe");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\历史数据恢复工具更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\历史数据恢复工具更新包.rar");
                    }
                    catch { }
                }
                //Sqlite数据下载备份工具包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\Sqlite数据下载备份工具更新包.rar"))
                {
                    try
                    {
                        // Deletes the SQLite download tool, then unpacks 数据下载工具 备份 package 更新包 the
                        // same way.
                        File.Delete(Application.StartupPath + @"\Sqlite数据下载工具.exe");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\Sqlite数据下载备份工具更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        bool bb = p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\Sqlite数据下载备份工具更新包.rar");
                    }
                    catch { }
                }
                //版本文件包
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\版本更新包.rar"))
                {
                    try
                    {
                        // version.lnj is removed before 版本更新包.rar is unpacked, so the version
                        // check below reads the copy that came with the package.
                        File.Delete(Application.StartupPath + @"\version.lnj");

                        Process p = new Process();
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo.FileName = Application.StartupPath + "\\7-all.dll";
                        p.StartInfo.Arguments = "x \"" + Application.StartupPath + @"\版本更新包.rar" + "\" \"" + Application.StartupPath + "\"";
                        bool bb = p.Start();
                        p.WaitForExit();
                        File.Delete(Application.StartupPath + @"\版本更新包.rar");
                    }
                    catch { }
                }
                // SetWebConfig loads CalmeVik.exe.config later in FrmLoad, so the file is seeded
                // from the "config" template first. The copy runs only when the file is missing,
                // so edits already made to it are kept.
                if (!InstallData.Boo_FileExist(Application.StartupPath + @"\CalmeVik.exe.config"))
                {
                    System.IO.File.Copy(Application.StartupPath + @"\config", Application.StartupPath + @"\CalmeVik.exe.config");
                }
                //获取版本信息&继承新本机版本
                if (InstallData.Boo_FileExist(Application.StartupPath + @"\version.lnj"))
                {
                    // Starts true, meaning version.lnj will be overwritten from version.lnu. It
                    // becomes false only if some /update/key element carries the fixed marker
                    // value tested below; in that case version.lnj is kept.
                    bool boo = true;
                    // BaseDirectory ends with a path separator, so the file name is appended
                    // without a backslash. For this executable it is normally the same folder as
                    // Application.StartupPath.
                    string xmlstr = AppDomain.CurrentDomain.BaseDirectory + @"version.lnj";//获得配置文件路径     
                    XmlDocument doc = new XmlDocument();//定义一个XML文档
                    // With no resolver, loading does not fetch external DTDs or entities named in
                    // the file.
                    doc.XmlResolver = null;
                    try
                    {
                        doc.Load(xmlstr);//装载这个XML文件

                    }
                    catch
                    {

                        DialogResult dr = MessageBox.Show("本机版本文件(version.lnj)已损坏,将重新下载最新版本文件(本机文件将被重置)");
                        PubClass.PubClass.exit = true;
                        System.Windows.Forms.Application.Exit();
                    }


                    XmlNode xmlnode = doc.DocumentElement;
                    XmlNodeList authorsNodes = xmlnode.SelectNodes("/update/key");
                    foreach (XmlNode authorNode in authorsNodes)
                    {
                        XmlAttributeCollection xmlAttrC = authorNode.Attributes;
                        // The check reads each key's first attribute by position, not by name, so
                        // the attribute order in version.lnj matters.
                        if (xmlAttrC[0].Value == "240235来电弹出df1f100a-493f-439d-a8e8-c5f508e0799c")
                        {
                            boo = false;
                            break;
                        }

                    }

                    XmlNode xmlnodeclone = doc.Clone();

                    if (boo)
                    {
                        // The third argument allows overwriting, so the existing version.lnj is
                        // replaced by version.lnu.
                        System.IO.File.Copy(Application.StartupPath + @"\version.lnu", Application.StartupPath + @"\version.lnj", true);
                    }

                }
                else
                {
                    // Runs only when version.lnj is missing. If version.lnu is also missing,
                    // File.Copy throws and the outer catch shows its message and exits.
                    System.IO.File.Copy(Application.StartupPath + @"\version.lnu", Application.StartupPath + @"\version.lnj");
                }

            }
            catch
            {
                // Reached by any exception the update steps did not catch themselves, such as a
                // missing config template or a missing version.lnu. The process ends with code 0
                // before FrmLoad runs.
                DialogResult dr = MessageBox.Show("在系统目录内找不到(version.lnj)版本文件下载更新文件失败", "管理服务端", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Environment.Exit(0);
            }

            // FrmLoad reads config.xml and rewrites CalmeVik.exe.config, so it must run after the
            // update packages and the config seeding above.
            FrmLoad();
            // Enabled only after FrmLoad returns. FrmLoad's failure paths may already have ended
            // the process.
            contextMenuStrip1.Enabled = true;
        }


        #region 服务端代码

        /// <summary>
        /// Reads the database settings from config.xml and builds the SQL Server and SQLite
        /// connection strings. It writes them into CalmeVik.exe.config, then either runs first-time
        /// device setup or opens the settings window.
        /// </summary>
        public void FrmLoad()
        {
            try
            {
                //读取默认数据库设置
                sqlserverip = XmlSettingsStore.GetXml("/update/sqlserverip", "config.xml");
                DBuser = XmlSettingsStore.GetXml("/update/sqluser", "config.xml");
                DBpwd = XmlSettingsStore.GetXml("/update/sqlpwd", "config.xml");
                this.SqlPort = XmlSettingsStore.GetXml("/update/sqlPort", "config.xml");
                DBname = XmlSettingsStore.GetXml("/update/dbname", "config.xml");

                sqlserverip2 = XmlSettingsStore.GetXml("/update/sqlserverip2", "config.xml");



                PubClass.PubClass.IfOptZT = "1";
                // Set here from config, so the later check that fills PubClass.SqlServer only when
                // it is empty applies only when config.xml itself holds an empty value.
                PubClass.PubClass.SqlServer = sqlserverip;

                try
                {
                    // Setting NotifyIcon.Text throws when the string is longer than the tray
                    // tooltip limit. The empty catch absorbs that and keeps the default text.
                    notifyIcon1.Text = "正在启动" + PubClass.PubClass.SqlServer + "系统数据库服务中\\" + PubClass.PubClass.SqlDbs + "服务端口：" + PubClass.PubClass.port;
                }
                catch { }
            }
            catch (Exception ex)
            {
                // Any failure while reading config.xml shows the reason, sets exit and ends the
                // process.
                DialogResult dr = System.Windows.Forms.MessageBox.Show("本机配置不完全(请重新配置程序),或是配置文件出错 详细原因 : " + ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                PubClass.PubClass.exit = true;
                Environment.Exit(0);
            }
            try
            {
                DbHelperSQL.connectionStringtext = "server=" + sqlserverip
                    + ";Database=" + "master"
                    + ";User ID=" + DBuser
                    + ";Password=" + DBpwd;

                DbHelperSQL.connectionString = "server=" + sqlserverip
                    + ";Database=" + DBname
                    + ";User ID=" + DBuser
                    + ";Password=" + DBpwd;

                // The SQLite file is addressed by an absolute path under RunAddress, so it does
                // not depend on the current directory.
                DbHelperSQLite.connectionString = "Data Source=" + PubClass.PubClass.RunAddress + @"\data\sysdata.db";


                // Has no Database part. It becomes the sqlcontent value, SqlPort becomes
                // EditionName, and the master connection string becomes sqlcontenttext.
                string strsql = "server=" + sqlserverip
                        + ";User ID=" + DBuser
                        + ";Password=" + DBpwd;
                try
                {
                    // The return value is discarded. SetWebConfig reports its own load and save
                    // failures through a MessageBox and returns false, so only other exceptions
                    // reach the catch that exits.
                    bool boo = SetWebConfig(strsql, SqlPort, DbHelperSQL.connectionStringtext);
                }
                catch
                {
                    DialogResult dr = MessageBox.Show("无法更改网站配置文件,退出系统！");
                    PubClass.PubClass.exit = true;
                    Application.Exit();
                }
                #region 无数据库时初次安装

                // IsOpen returning false is treated as "device information not yet configured".
                // The setup form is then shown modally, and the program exits unless that form
                // reports closeok.
                RenrevexBLL.Install bIfOpen = new RenrevexBLL.Install();
                if (!bIfOpen.IsOpen())
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show("检测到数据库中设备信息尚未配置,请先进行设备配置,然后再重新运行本程序!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    Frm_SetIntercalate frm_Caic = new Frm_SetIntercalate();
                    DialogResult dr2 = frm_Caic.ShowDialog();
                    if (!frm_Caic.closeok)//点关闭时按钮时退出
                    {
                        DialogResult dr3 = System.Windows.Forms.MessageBox.Show("初始化失败,退出系统");
                        PubClass.PubClass.exit = true;
                        Environment.Exit(0);
                    }
                }

                #endregion
                else
                {
                    #region 赋值

                    // Each PubClass value is filled only while it is empty, so a value set earlier
                    // elsewhere takes precedence over config.xml. This block runs only when IsOpen
                    // returned true.
                    if (PubClass.PubClass.SqlDbs.Length == 0)
                    {
                        PubClass.PubClass.SqlDbs = DBname;
                    }
                    if (PubClass.PubClass.EditionName.Length == 0)
                    {
                        // EditionName receives SqlPort, the same value SetWebConfig wrote as
                        // EditionName into CalmeVik.exe.config.
                        PubClass.PubClass.EditionName = SqlPort;
                    }
                    if (PubClass.PubClass.SqlUser.Length == 0)
                    {
                        PubClass.PubClass.SqlUser = DBuser;
                    }
                    if (PubClass.PubClass.SqlServer.Length == 0)
                    {
                        PubClass.PubClass.SqlServer = sqlserverip;
                    }
                    if (PubClass.PubClass.SqlPwd.Length == 0)
                    {
                        PubClass.PubClass.SqlPwd = DBpwd;
                    }
                    PubClass.PubClass.port = port;
                    // Same file that DbHelperSQLite.connectionString points at, built from
                    // Application.StartupPath rather than RunAddress. Both are set to the same
                    // folder in Form1_Load.
                    PubClass.PubClass.SqliteFileData = Application.StartupPath + @"\data\sysdata.db";

                    #endregion

                    #region 显示备注
                    // BoboStar shows a balloon. The 5000 ms sleep blocks this thread before the
                    // second balloon replaces it.
                    BoboStar();
                    System.Threading.Thread.Sleep(5000);

                    notifyIcon1.ShowBalloonTip(3, PubClass.PubClass.SystemName, "配置初始化成功,是否修改当前配置", ToolTipIcon.Info);
                    #endregion

                    #region 如果监测没异常则给与打开数据配置
                    // Opened modelessly with the current server, user, password and port, and this
                    // form hides itself. Nothing here waits for the settings form to close.
                    Frm_SetIntercalate frm_SetIntercalate = new Frm_SetIntercalate(PubClass.PubClass.SqlServer, PubClass.PubClass.SqlUser, PubClass.PubClass.SqlPwd, PubClass.PubClass.port);
                    frm_SetIntercalate.Show();
                    this.Hide();
                    #endregion
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Only shows a progress balloon. If showing it throws, the program reports the exception,
        /// sets exit and asks the application to exit.
        /// </summary>
        private void BoboStar()
        {
            try
            {
                notifyIcon1.ShowBalloonTip(3, PubClass.PubClass.SystemName, "正在检查必要文件与监控服务中", ToolTipIcon.Info);
            }
            catch (Exception ex)
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show("运行服务端初始化失败,原因:" + ex.ToString());
                PubClass.PubClass.exit = true;
                System.Windows.Forms.Application.Exit();
            }
        }

        /// <summary>
        /// 检查是否端口被占用
        /// </summary>
        private void CheckedPort()
        {
            // Runs netstat -ano through cmd with a hidden window and redirected output. ReadToEnd
            // blocks until cmd has written everything.
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo(@"C:\Windows\system32\cmd.exe", @"/c netstat -ano");
            p.StartInfo.CreateNoWindow = true;//创建不显示窗口  
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.RedirectStandardOutput = true;
            bool BBB = p.Start();

            // Plain substring search: with port 80, any line containing 8080 or a process id such
            // as 1800 also counts as a match. With port 0, almost any output matches.
            if (p.StandardOutput.ReadToEnd().ToLower().IndexOf(port.ToString()) >= 0)
            {
                DialogResult dr = MessageBox.Show("本机" + PubClass.PubClass.SystemName + "端口" + port + "已被其它程序占有，外网下载将可能无法运行，是否继续运行系统？", "提示", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                p.Close();
            }
        }

        /// <summary> 
        /// 修改程序配置文件中appSettings中的配置节点 
        /// </summary> 
        /// <returns>是否成功</returns> 
        public static bool SetWebConfig(string strsql, string version, string strsqltest)
        {
            // Loads CalmeVik.exe.config and updates four appSettings entries in place. Keys that
            // are not already present are not added. The document is saved even when no value
            // changed, and true is returned only after a successful save.
            string path = AppDomain.CurrentDomain.BaseDirectory + @"CalmeVik.exe.config";//获得配置文件路径     
            string strweb = "file:///" + AppDomain.CurrentDomain.BaseDirectory + @"web.config";
            XmlDocument doc = new XmlDocument();//定义一个XML文档
            doc.XmlResolver = null;
            try
            {
                doc.Load(path);//装载这个XML文件
            }
            catch
            {
                DialogResult dr = MessageBox.Show("本机解读文件(CalmeVik.exe.config)可能已经损坏!");
                return false;
            }
            XmlNode xmlnode = doc.DocumentElement;//获得根节点

            XmlNodeList authorsNodes = xmlnode.SelectNodes("/configuration/appSettings/add");
            foreach (XmlNode authorNode in authorsNodes)
            {
                XmlAttributeCollection xmlAttrC = authorNode.Attributes;
                // Each add element must list its key attribute first and its value attribute
                // second, because both are read by position. An entry written the other way round
                // would be neither matched nor updated.
                if (xmlAttrC[0].Value == "sqlcontent")
                {
                    if (xmlAttrC[1].Value != strsql)
                    {
                        xmlAttrC[1].Value = strsql;
                    }
                }
                if (xmlAttrC[0].Value == "EditionName")
                {
                    if (xmlAttrC[1].Value != version)
                    {
                        xmlAttrC[1].Value = version;
                    }
                }
                if (xmlAttrC[0].Value == "web")
                {
                    if (xmlAttrC[1].Value != strweb)
                    {
                        xmlAttrC[1].Value = strweb;
                    }
                }
                if (xmlAttrC[0].Value == "sqlcontenttext")
                {
                    if (xmlAttrC[1].Value != strsqltest)
                    {
                        xmlAttrC[1].Value = strsqltest;
                    }
                }


            }
            try
            {
                // Any save failure, such as a read-only file, is reported and turns into a false
                // result.
                doc.Save(path);
                return true;
            }
            catch
            {
                DialogResult dr = MessageBox.Show("本机解读文件(CalmeVik.exe.config)可能已经损坏!");
                return false;
            }
        }

        /// <summary>
        /// Unless exit is set, closing is cancelled and the form only hides to the tray. Because of
        /// this, the this.Close() calls in the menu handlers hide the form instead of ending the
        /// program.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!PubClass.PubClass.exit)
            {
                e.Cancel = true;
                this.Hide();
                notifyIcon1.Visible = true;
            }
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Wired to the tray icon's double-click. Each call opens a new FrmMain, then hides this
        /// form through the cancelled close.
        /// </summary>
        private void 每秒汇总ToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            FrmMain frmmain = new FrmMain();
            frmmain.Show();
            this.Close();
        }

        /// <summary>
        /// Same as the double-click handler: it opens a new FrmMain and hides this form.
        /// </summary>
        private void 在线客户端ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMain frmmain = new FrmMain();
            frmmain.Show();
            this.Close();
        }

        /// <summary>
        /// Only on OK is exit set, so that Form1_FormClosing lets Application.Exit close the forms.
        /// Cancel leaves everything running.
        /// </summary>
        private void 安全退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult da = System.Windows.Forms.MessageBox.Show("关闭管理服务端网站", PubClass.PubClass.SystemName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);
                if (da == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        PubClass.PubClass.exit = true;
                    }
                    catch { }
                    System.Windows.Forms.Application.Exit();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the login name, password and admin flag held in PubClass, then hides this form.
        /// </summary>
        private void 账户退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PubClass.PubClass.LoginUser = string.Empty;
            PubClass.PubClass.LoginPwd = string.Empty;
            PubClass.PubClass.admin = false;
            this.Close();
        }

        /// <summary>
        /// Creates the registration form before hiding this one, then shows it modelessly.
        /// </summary>
        private void 注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_Register fr = new Frm_Register();
            this.Close();
            fr.Show();
        }

        private void 网站ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                // Process.Start with a document path opens it in the program associated with .htm
                // files. A missing file throws, and the catch ignores it.
                Process Mystart = Process.Start(PubClass.PubClass.RunAddress + @"\管理工具使用说明.htm");//会打开快捷方式

            }
            catch { }
        }

        /// <summary>
        /// Same confirmation as 安全退出. After Application.Exit, Environment.Exit(0) ends the process
        /// at once instead of waiting for the message loop to finish.
        /// </summary>
        private void 恢复初始状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult da = System.Windows.Forms.MessageBox.Show("关闭管理服务端网站", PubClass.PubClass.SystemName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Error);
                if (da == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        PubClass.PubClass.exit = true;
                    }
                    catch { }
                    System.Windows.Forms.Application.Exit();
                    Environment.Exit(0);
                }
            }
            catch { }
        }

        private void 报警设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 端口服务检查ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }


        private void 拨号数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 变更参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Reads config.xml again into locals that hide the fields of the same names, so later
        /// edits to config.xml are picked up. The settings form is opened with port 0.
        /// </summary>
        private void 数据交换配置工具ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //设置数据
            string sqlserverip = XmlSettingsStore.GetXml("/update/sqlserverip", "config.xml");
            string DBuser = XmlSettingsStore.GetXml("/update/sqluser", "config.xml");
            string DBpwd = XmlSettingsStore.GetXml("/update/sqlpwd", "config.xml");
            Frm_SetIntercalate frm_SetIntercalate = new Frm_SetIntercalate(sqlserverip, DBuser, DBpwd, 0);
            frm_SetIntercalate.Show();
            this.Hide();
        }

        /// <summary>
        /// Creates the about form, hides this one, then shows the about form modelessly.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Frm_about fc = new Frm_about();
            this.Close();
            fc.Show();
        }

        /// <summary>
        /// components owns the tray icon and the context menu, so disposing it also removes the
        /// tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The form starts minimized and the tray icon starts visible. The 系统
        /// drop-down items 账户退出, 窗口设置 and 网站 have no Click handler, and Load and FormClosing are
        /// wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sevice));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.在线客户端ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据交换配置工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.账户退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网站ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.安全退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拨号数设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.端口服务检查ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.变更参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.账户退出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.窗口设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.报警设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网站ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复初始状态ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "管理服务端";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.每秒汇总ToolStripMenuItem_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在线客户端ToolStripMenuItem,
            this.数据交换配置工具ToolStripMenuItem,
            this.账户退出ToolStripMenuItem,
            this.注册ToolStripMenuItem,
            this.网站ToolStripMenuItem,
            this.关于ToolStripMenuItem,
            this.安全退出ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 180);
            // 
            // 在线客户端ToolStripMenuItem
            // 
            this.在线客户端ToolStripMenuItem.Name = "在线客户端ToolStripMenuItem";
            this.在线客户端ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.在线客户端ToolStripMenuItem.Text = "在线客户端";
            this.在线客户端ToolStripMenuItem.Click += new System.EventHandler(this.在线客户端ToolStripMenuItem_Click);
            // 
            // 数据交换配置工具ToolStripMenuItem
            // 
            this.数据交换配置工具ToolStripMenuItem.Name = "数据交换配置工具ToolStripMenuItem";
            this.数据交换配置工具ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.数据交换配置工具ToolStripMenuItem.Text = "数据交换配置工具";
            this.数据交换配置工具ToolStripMenuItem.Click += new System.EventHandler(this.数据交换配置工具ToolStripMenuItem_Click);
            // 
            // 账户退出ToolStripMenuItem
            // 
            this.账户退出ToolStripMenuItem.Name = "账户退出ToolStripMenuItem";
            this.账户退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.账户退出ToolStripMenuItem.Text = "账户退出";
            this.账户退出ToolStripMenuItem.Click += new System.EventHandler(this.账户退出ToolStripMenuItem_Click);
            // 
            // 注册ToolStripMenuItem
            // 
            this.注册ToolStripMenuItem.Name = "注册ToolStripMenuItem";
            this.注册ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.注册ToolStripMenuItem.Text = "注册";
            this.注册ToolStripMenuItem.Click += new System.EventHandler(this.注册ToolStripMenuItem_Click);
            // 
            // 网站ToolStripMenuItem
            // 
            this.网站ToolStripMenuItem.Name = "网站ToolStripMenuItem";
            this.网站ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.网站ToolStripMenuItem.Text = "网站";
            this.网站ToolStripMenuItem.Click += new System.EventHandler(this.网站ToolStripMenuItem_Click);
            // 
            // 安全退出ToolStripMenuItem
            // 
            this.安全退出ToolStripMenuItem.Name = "安全退出ToolStripMenuItem";
            this.安全退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.安全退出ToolStripMenuItem.Text = "安全退出";
            this.安全退出ToolStripMenuItem.Click += new System.EventHandler(this.安全退出ToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(284, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拨号数设置ToolStripMenuItem,
            this.端口服务检查ToolStripMenuItem,
            this.变更参数ToolStripMenuItem,
            this.账户退出ToolStripMenuItem1,
            this.窗口设置ToolStripMenuItem,
            this.报警设置ToolStripMenuItem,
            this.网站ToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.恢复初始状态ToolStripMenuItem});
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.系统ToolStripMenuItem.Text = "系统";
            // 
            // 拨号数设置ToolStripMenuItem
            // 
            this.拨号数设置ToolStripMenuItem.Name = "拨号数设置ToolStripMenuItem";
            this.拨号数设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.拨号数设置ToolStripMenuItem.Text = "在线客户端";
            this.拨号数设置ToolStripMenuItem.Click += new System.EventHandler(this.拨号数设置ToolStripMenuItem_Click);
            // 
            // 端口服务检查ToolStripMenuItem
            // 
            this.端口服务检查ToolStripMenuItem.Name = "端口服务检查ToolStripMenuItem";
            this.端口服务检查ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.端口服务检查ToolStripMenuItem.Text = "数据交换配置工具";
            this.端口服务检查ToolStripMenuItem.Click += new System.EventHandler(this.端口服务检查ToolStripMenuItem_Click);
            // 
            // 变更参数ToolStripMenuItem
            // 
            this.变更参数ToolStripMenuItem.Name = "变更参数ToolStripMenuItem";
            this.变更参数ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.变更参数ToolStripMenuItem.Text = "变更参数";
            this.变更参数ToolStripMenuItem.Click += new System.EventHandler(this.变更参数ToolStripMenuItem_Click);
            // 
            // 账户退出ToolStripMenuItem1
            // 
            this.账户退出ToolStripMenuItem1.Name = "账户退出ToolStripMenuItem1";
            this.账户退出ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.账户退出ToolStripMenuItem1.Text = "账户退出";
            // 
            // 窗口设置ToolStripMenuItem
            // 
            this.窗口设置ToolStripMenuItem.Name = "窗口设置ToolStripMenuItem";
            this.窗口设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.窗口设置ToolStripMenuItem.Text = "窗口设置";
            // 
            // 报警设置ToolStripMenuItem
            // 
            this.报警设置ToolStripMenuItem.Name = "报警设置ToolStripMenuItem";
            this.报警设置ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.报警设置ToolStripMenuItem.Text = "注册";
            this.报警设置ToolStripMenuItem.Click += new System.EventHandler(this.报警设置ToolStripMenuItem_Click);
            // 
            // 网站ToolStripMenuItem1
            // 
            this.网站ToolStripMenuItem1.Name = "网站ToolStripMenuItem1";
            this.网站ToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.网站ToolStripMenuItem1.Text = "网站";
            // 
            // 恢复初始状态ToolStripMenuItem
            // 
            this.恢复初始状态ToolStripMenuItem.Name = "恢复初始状态ToolStripMenuItem";
            this.恢复初始状态ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.恢复初始状态ToolStripMenuItem.Text = "安全退出";
            this.恢复初始状态ToolStripMenuItem.Click += new System.EventHandler(this.恢复初始状态ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // Sevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Sevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sevice";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
