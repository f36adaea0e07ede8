/*
 * Collects or edits one channel record: a name, an edition category, an edition type and a SQL
 * Server database. It then saves the record and sets up the chosen database. On load, the edition
 * list comes from SQLite, and each edition selection reloads the type list. When editing, the
 * values passed in are preselected. The database list is filled from the server's sysdatabases
 * each time the combo box is clicked. On confirm, btn_ok_Click checks the inputs and calls an
 * update or an add through the shared SetIntercalate. It then sets static connection strings and
 * runs CreateTable, which calls FrmLoad to create tables and data and then compares the installed
 * version with the running one.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WlgjDAL;
using Maticsoft.DBUtility;
using WlgjBLL;
using System.Data;

namespace CalmeVik
{
    public partial class Frm_AddZT : Form
    {
        /// <summary>
        /// Copy of the Edition_type table bound to editionComboBox; its row order matches the combo
        /// box indexes, so a row index found here can be used as SelectedIndex.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// The Edition_name rows currently bound to typeComboBox; replaced each time the edition
        /// selection changes.
        /// </summary>
        DataTable dt1;
        /// <summary>
        /// Scratch row reused by the preselection loops in the Load handler.
        /// </summary>
        DataRow dr = null;

        /// <summary>
        /// Disposed by the designer part's Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 渠道版本ID
        /// </summary>
        string id = "";
        /// <summary>
        /// 渠道版本名
        /// </summary>
        string version = "";
        /// <summary>
        /// 渠道名
        /// </summary>
        string ztname = "";
        /// <summary>
        /// 版本类型
        /// </summary>
        string editiontype = "";
        /// <summary>
        /// 数据库
        /// </summary>
        string dbs = "";

        /// <summary>
        /// One SetIntercalate shared by loading, validation and saving; some calls create a fresh
        /// instance instead.
        /// </summary>
        SetIntercalate set = new SetIntercalate();
        /// <summary>
        /// 安装版本切换标识
        /// </summary>
        public bool Intercalate = false;
        /// <summary>
        /// Passed to every add, update and duplicate-name call, so all of them apply to the same
        /// scope.
        /// </summary>
        public string virtualname = "";
        /// <summary>
        /// Leaves id empty, so btn_ok_Click takes the add branch.
        /// </summary>
        public Frm_AddZT()
        {
            InitializeComponent();
        }

        #region 增加更新渠道信息
        /// <summary>
        /// Add mode: only the scope name is set, and id stays empty.
        /// </summary>
        public Frm_AddZT(string naem)
        {
            InitializeComponent();
            this.virtualname = naem;
        }
        #endregion

        #region 修改渠道信息
        /// <summary>
        /// Edit mode: a non-empty ztttid makes btn_ok_Click update instead of add, and the other
        /// values are preselected in the Load handler.
        /// </summary>
        public Frm_AddZT(string naem,string ztttid, string ztname, string editionnamee, string editiontype,string dbs)
        {
            InitializeComponent();
            this.virtualname = naem;
            this.id = ztttid;  
            this.ztname = ztname;
            this.version = editionnamee;
            this.editiontype = editiontype;
            this.dbs = dbs;
        }
        #endregion

        #region Form设置
        /// <summary>
        /// Each of the four steps has its own try, so a failure shows a message and the later steps
        /// still run.
        /// </summary>
        private void Frm_AddZT_Load(object sender, EventArgs e)
        {
            try
            {
                // The SQLite connection must point at RunAddress before the first query, because
                // GetListData reads through it.
                DbHelperSQLite.connectionString = @"Data Source =" + CalmeVik.PubClass.PubClass.RunAddress;
                DataTable dt = new DataTable();
                dt = set.GetListData("select * from [Edition_type]");
                // Binding the local table below raises editionComboBox_SelectedIndexChanged, which
                // also fills typeComboBox for the first edition.
                this.dt = dt.Copy();
                editionComboBox.DataSource = dt;
                editionComboBox.ValueMember = "CodeDescribe";
                editionComboBox.DisplayMember = "belong";
            }catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            try
            {
                // Finds the row whose CodeDescribe equals editiontype and selects that index. For
                // example, a match in row 2 sets SelectedIndex to 2, which reloads the type list.
                // If editiontype is blank, the loop changes nothing.
                if (editionComboBox.Items.Count >= 1)
                {
                    for (int i = 0; i <= this.dt.Rows.Count - 1; i++)
                    {
                        dr = this.dt.Rows[i];//获取服务器信息
                        if (editiontype.ToString().Trim() != "")
                        {
                            if (editiontype ==dr["CodeDescribe"].ToString().Trim())
                            {
                                editionComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            try
            {
                DataTable dt = new DataTable();
                // Doubling single quotes keeps a value such as a'b inside the SQL literal as a''b.
                // If no edition is selected, SelectedValue is null and the message box in the
                // catch reports it.
                dt = set.GetTypeListData("select * from Edition_name where type ='" + editionComboBox.SelectedValue.ToString().Trim().Replace("'", "''") + "'").Copy();
                dt1 = dt;
                typeComboBox.DataSource = dt1;
                typeComboBox.ValueMember = "Uidentity";
                typeComboBox.DisplayMember = "belong";
            }catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // Same search as for the edition, this time matching the version passed in against
            // Uidentity in the type list.
            try
            {
                if (typeComboBox.Items.Count >= 1)
                {
                    for (int i = 0; i <= dt1.Rows.Count - 1; i++)
                    {
                        dr = dt1.Rows[i];//获取服务器信息
                        if (version.ToString().Trim() != "")
                        {
                            if (version == dr["Uidentity"].ToString().Trim())
                            {
                                typeComboBox.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
            }catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            // In edit mode the stored database is the only item, at index 0. Clicking the combo
            // box replaces it with the server's full list.
            if (dbs.ToString().Trim() != "")
            {
                int a = databaseComboBox.Items.Add(dbs.ToString().Trim());
                databaseComboBox.SelectedIndex = 0;
            }

            if (ztname.ToString().Trim() != "")
            {
                txt_ztname.Text = ztname.ToString().Trim();
            }
        }
        #endregion

        private void databaseComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Checks the name, database, edition and type in that order, and stops at the first one
        /// missing. An exception in the save part skips the rest of that block and moves on to the
        /// setup block.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            string edi="";
            try
            {
                btn_ok.Enabled = false;
                if (txt_ztname.Text.ToString().Trim() == "")
                {
                    DialogResult dr = MessageBox.Show("请输入渠道版本名称！");
                    return;

                }
                if (databaseComboBox.SelectedIndex == -1)
                {
                    DialogResult dr = MessageBox.Show("请选择渠道版本类型信息!", @"提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                if (editionComboBox.SelectedIndex == -1)
                {
                    DialogResult result = MessageBox.Show("请选择渠道管理名称！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    btn_ok.Text = "确定";
                    return;
                }
                if (typeComboBox.SelectedIndex == -1)
                {
                    DialogResult result = MessageBox.Show("请选择渠道编号名称！", @"提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    btn_ok.Text = "确定";
                    return;
                }
                // Locks the database choice once the inputs are valid, so the database that is set
                // up matches the saved record.
                databaseComboBox.Enabled = false;//禁用选择数据库的权限
                // A new id is generated on every click but is used only by the add branch.
                string ids = PubClass.InstallData.GenerateId();

                //验证信息
                string ztname = txt_ztname.Text.ToString().Trim();
                string ztclass = editionComboBox.SelectedValue.ToString().Trim();
                string ztids = typeComboBox.SelectedValue.ToString().Trim();
                string ztname2 = typeComboBox.Text.ToString().Trim();
                edi = databaseComboBox.Text.ToString().Trim();//sql数据库

                #region 修改信息
                // A non-empty id means the form was opened through the edit constructor.
                if (id.ToString().Trim() != "")
                {
                    // The duplicate check runs only when the name has changed, so saving an
                    // unchanged name cannot clash with its own record. On a clash the text box is
                    // cleared and nothing is saved.
                    if (ztname != this.ztname)
                    {
                        if (set.UifZTinfo(txt_ztname.Text.ToString().Trim(), virtualname))
                        {
                            DialogResult dr = MessageBox.Show(@"修改的渠道名称已存在！");

                            txt_ztname.Text = "";

                            return;
                        }
                    }

                    if (set.UpdateZTinfo(virtualname, id, ztname, ztclass, ztids, ztname2, edi))
                    {
                        btn_ok.Text = @"更新成功！";
                        btn_ok.Enabled = true;
                        DialogResult dr = MessageBox.Show(@"更新成功！");

                    }
                    else
                    {
                        MessageBox.Show(@"更新失败！");
                    }
                }
                #endregion
                #region 添加信息
                else
                {
                    // If GetZT returns 5 or more for this scope, the form closes without adding.
                    if (new Belrator_zt().GetZT(virtualname) >= 5)
                    {
                        DialogResult dr = MessageBox.Show(@"当前渠道数量大于5个，无法添加！");
                        this.Close();
                        return;
                    }

                    // A name that already exists in this scope stops the add, and the form stays
                    // open.
                    if (new SetIntercalate().GetezistList(txt_ztname.Text.ToString().Trim(), virtualname))
                    {
                        DialogResult dr = MessageBox.Show(@"当前渠道已存在，请勿重复添加！");
                        return;
                    }
                    // Passes the server credentials from PubClass together with the record values.
                    // Whether this succeeds or fails, execution continues to the setup block.
                    if (set.AddZTinfo(PubClass.PubClass.SqlServer, PubClass.PubClass.SqlUser, PubClass.PubClass.SqlPwd, virtualname, ids, ztname, ztclass, ztids, ztname2, edi))
                    {
                        DialogResult dr = MessageBox.Show(@"渠道信息添加成功");
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(@"渠道信息添加失败");

                    }
                }
                #endregion
            }
            catch
            {
            }
            // Runs after both an update and an add. If the first block threw before edi was set,
            // edi is still empty here.
            try
            {
                // These statics are read by FrmLoad's install calls, so they must be set before
                // CreateTable runs.
                PubClass.PubClass.EditionName = typeComboBox.SelectedValue.ToString().Trim();
                PubClass.PubClass.SqlDbs = edi;
                
                #region 操作SqlSEV和Sqlite
                // Three static connection strings are set: one to the chosen database, one to
                // master, and one with no catalog. They must be set before UpdateBelrator_Servers
                // and CreateTable run.
                DbHelperSQL.connectionString = @"Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=" + edi + ";Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd;
                DbHelperSQL.connectionStringtext = @"Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=master;Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd;
                DbHelperSQL.connectionStringtextSqlNew = @"Data Source=" + PubClass.PubClass.SqlServer + ";Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd;

                #region 对BelratorServer表初始化操作
                // Intercalate is a public field that stays true once the server table update
                // succeeds, and a caller can read it after the form closes.
                if (new SetIntercalate().UpdateBelrator_Servers(PubClass.PubClass.SqlDbs))
                {
                    Intercalate = true;
                }
                #endregion

                try
                {
                    // An exception from CreateTable is shown here, and the form then closes.
                    CreateTable();
                }
                catch (Exception ex)
                {
                    DialogResult dr = MessageBox.Show(ex.Message);
                }
                this.Close();
                #endregion
            }
            catch
            {
            }
           
            btn_ok.Enabled = true;
        }

        #region 创建数据表
        /// <summary>
        /// Runs FrmLoad first, then builds a version string from the server's edition rows and
        /// compares it with PubClass.SerVer and SerEdition.
        /// </summary>
        public void CreateTable()//检测SQL
        {
            FrmLoad(); //系统初始化

            DataTable dt1 = new DataTable();
            dt1.Clear();

            WlgjBLL.Install sqlversion = new WlgjBLL.Install();

            // Each row's SqlServer column marks which part of the version string its SysName
            // gives.
            dt1 = sqlversion.GetSqlProcedure_SerEdition().Copy();
            int count = dt1.Rows.Count;

            string str = "";
            string str1 = "";
            string str3 = "";
            // The first marker's SysName is appended as is, and the second marker's is wrapped in
            // semicolons. For example, rows giving A and then B produce A;B;, which matches SerVer
            // A and SerEdition B. In the reverse order the result is ;B;A, which does not match.
            for (int i = 0; i <= dt1.Rows.Count - 1; i++)
            {
                string server = dt1.Rows[i]["SqlServer"].ToString().ToString().Trim();
                if (server == "填坑/莱洛")
                {
                    str += dt1.Rows[i]["SysName"].ToString().Trim();
                    str3 = dt1.Rows[i]["SysName"].ToString().Trim();
                }
                else if (server == "赛梓杭/药宇辰")
                {
                    str = str + ";" + dt1.Rows[i]["SysName"].ToString().Trim() + ";";
                }

            }
            // When the last first-marker name is one of these six, DeletedB is run, and any error
            // from it is ignored.
            if (str3.Trim() == "BelratorServers20A" || (str3.Trim() == "BelratorServers20B" || (str3.Trim() == "BelratorServers20C" || (str3.Trim() == "BelratorServers20Ea" || (str3.Trim() == "BelratorServers20Eb" || str3.Trim() == "Wooli"))) ))
            {
                try
                {
                    sqlversion.DeletedB();
                }
                catch
                {
                }
            }
            // The expected format is server version, semicolon, edition, semicolon.
            str1 = PubClass.PubClass.SerVer + ";" + PubClass.PubClass.SerEdition + ";";
            // On a mismatch the restore dialog opens. If it does not report IsOK, the exit flag is
            // set and the whole application closes.
            if (str != str1)
            {
                MessageBox.Show("初始文件与执行文件版本不符！初始化文件：" + str + "," + "执行文件版本：" + str1 + "！" + "请下载更新包后重新安装" + PubClass.PubClass.SystemName);
                Frm_SystemRestore frm_Sys = new Frm_SystemRestore();
                frm_Sys.Isdestroy = true;
                frm_Sys.ShowDialog();
                if (!frm_Sys.IsOK)
                {
                    MessageBox.Show("请下载更新包后重新安装系统！");
                    try
                    {
                        CalmeVik.PubClass.PubClass.exit = true;
                    }
                    catch
                    {
                    }
                    Application.Exit();
                }

            }
            this.Close();

        }
        /// <summary>
        /// 系统初始化
        /// </summary>
        public void FrmLoad()
        {
            WlgjBLL.Install cla = new WlgjBLL.Install();

            // Sets the SQLite data file path in PubClass before the install calls below.
            CalmeVik.PubClass.PubClass.SqliteFileData = Application.StartupPath + @"\ServerSeterFile.alpha";
            #region 操作SqlSEV和Sqlite
            // Table setup runs only when GetTableInstall reports false. Each step must succeed
            // before the next one, and a failure shows a message and returns from FrmLoad.
            // CreateTable's version check still runs afterwards.
            if (cla.GetTableInstall() == false)
            {
                if (cla.SQLInstallTable(virtualname) == false)
                {
                    DialogResult dr = MessageBox.Show("创建数据表异常！" + @"" + PubClass.PubClass.SystemName + "安装失败！");
                    return;
                }
                if (cla.SQLTableInstallData(PubClass.PubClass.SqlDbs, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, PubClass.PubClass.EditionName, PubClass.PubClass.Virtuallnamee) == false)
                {
                    DialogResult dr = MessageBox.Show("创建数据表异常！" + @"" + PubClass.PubClass.SystemName + "安装失败！!");
                    return;
                }
                if (cla.Initial_Belrator_UserLimit(PubClass.PubClass.EditionName) == false)
                {
                    MessageBox.Show("创建数据表异常！" + @"" + PubClass.PubClass.SystemName + "安装失败！");
                    return;
                }
                if (cla.InstallProcedureUpdateSysData(PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition,PubClass.PubClass.EditionName) == false)
                {
                    DialogResult dr = MessageBox.Show("创建数据表异常！" + @"" + PubClass.PubClass.SystemName + "安装失败！!");
                    return;
                }
                cla.UpdateDataEdition(PubClass.PubClass.EditionName); //插入价格方案
            }
            // Runs whether or not the table setup above ran.
            bool create = cla.CreateDB(PubClass.PubClass.Virtuallnamee); //判断文件存不存在，不存在创建
            string path = Application.StartupPath + @"\SqliteFileBack"; //备份本地Sqlite文件
            if (!Directory.Exists(path))
            {
                DirectoryInfo dinfo = Directory.CreateDirectory(path);
            }
            // Creates the backup folder first, because CreateSqlData is given this path.
            PubClass.InstallData.CreateSqlData(path); //创建本地数据库
            bool craet = cla.NewCreateDB();//创建新的数据库
            bool ModifyTables = cla.BelratorSysdataWork(PubClass.PubClass.SqlDbs, PubClass.PubClass.EditionName, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, true); //初始化数据
            bool PriceType = cla.Belrator_PriceType(PubClass.PubClass.EditionName); //设置价格方案
            WlgjBLL.Install install = new WlgjBLL.Install();
            string sql = "update belrator_users set UserGUID='";
            DateTime dtNow = DateTime.Now;
            // Uses DbHelperSQL.connectionString, which btn_ok_Click sets to the chosen database.
            // Today's date in yyyy-MM-dd form is encrypted and stored as the admin user's
            // UserGUID.
            int isServered = DbHelperSQL.ExecuteSql(sql + MD5Encrypt(dtNow.ToString("yyyy-MM-dd"), "KEY_HERE") + "' where WloginName='admin'");
            #endregion
        }
        /// <summary>
        /// Encrypts with DES, not MD5. The key and the IV are both the ASCII bytes of sKey, so sKey
        /// must give the 8 bytes DES needs, or setting Key throws.
        /// </summary>
        public string MD5Encrypt(string CDKEY, string sKey)
        {
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            // Encoding.Default uses the system code page, so the same input can give different
            // bytes on machines with different settings.
            byte[] inputByteArray = Encoding.Default.GetBytes(CDKEY);
            cryptoProvider.Key = Encoding.ASCII.GetBytes(sKey);
            cryptoProvider.IV = Encoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, cryptoProvider.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // Flushing writes the final padded block. With the provider's default PKCS7 padding, a
            // 10-character date becomes 16 bytes.
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two uppercase hex digits, so 16 bytes give a 32-character
                // string.
                ret.AppendFormat("{0:X2}", b);
            }
            string CL = ret.ToString();
            return ret.ToString();
        }
        #endregion

        /// <summary>
        /// Rebuilds the list on every click; clearing it first keeps entries from being repeated.
        /// </summary>
        private void databaseComboBox_Click(object sender, EventArgs e)
        {
            databaseComboBox.Items.Clear();
            

            // Resets the connection strings so the query below goes to master on the current
            // server.
            DbHelperSQLite.connectionString = @"Data Source =" + CalmeVik.PubClass.PubClass.RunAddress;
            DbHelperSQL.connectionStringtext = @"Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=master;Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd;
            DbHelperSQL.connectionStringtextSqlNew = @"Data Source=" + PubClass.PubClass.SqlServer + ";Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd;
            DataTable dt = new DataTable();

            string strsqlstr = "SELECT * FROM sysdatabases";
            // An empty result is taken to mean the connection failed, and the list is left empty.
            if (set.sysdatabases(strsqlstr).Copy().Rows.Count == 0)
            {

                MessageBox.Show("数据库连接失败，请检查网络和信息是否正确！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            DataTable dt1 = new DataTable();

            // Lists database names with the oldest first, by creation date.
            strsqlstr = " SELECT Name FROM sysdatabases ORDER BY crdate asc";
            dt1 = set.sysdatabases(strsqlstr).Copy();



            int counta = dt1.Rows.Count;
            for (int i = 0; i <= counta - 1; i++)//绑定数据之前先对数据进行遍历
            {

                databaseComboBox.Items.Add(dt1.Rows[i][0].ToString().Trim());

            }

        }

        private void btn_Cannel_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Rebinds the type list to the Edition_name rows of the chosen edition.
        /// </summary>
        private void editionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                // DataSource must be cleared before Items.Clear, because a bound ComboBox does not
                // allow its item list to be changed directly.
                typeComboBox.DataSource = null;
                typeComboBox.Items.Clear();

                // Returns when nothing is selected, leaving the type list empty.
                if (editionComboBox.SelectedIndex < 0)
                {
                    return;
                }
                DataTable dt = new DataTable();
                dt = new SetIntercalate().GetTypeListData("select * from Edition_name where type ='" + editionComboBox.SelectedValue.ToString().Trim().Replace("'", "''") + "'").Copy();
                dt1 = dt;
                typeComboBox.DataSource = dt1;
                typeComboBox.ValueMember = "Uidentity";
                typeComboBox.DisplayMember = "belong";
            }
            catch (Exception ex)
            {
                DialogResult dr = MessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
