/*
 * Edits the database server address, user and password, checks that they connect, and then stores
 * them and sets up the databases. On load the boxes are filled either from the XML settings store
 * or from the values passed to the constructor. On confirm the entries go into the static PubClass
 * values and the DbHelper connection strings, and a connection test runs. Only if that test passes
 * are the settings stored, the ExternalServices data and databases created and Web.config
 * rewritten through SetWebConfig, before this form closes and Frm_ChageVersion opens.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Maticsoft.DBUtility;
using WlgjBLL;
using CalmeVik.PubClass;

#endregion

namespace CalmeVik
{
    public class Frm_SetIntercalate : Form
    {
        /// <summary>
        /// Set true by either click handler once the connection test passes. button2_Click resets
        /// it to false first and then uses it to choose between closing the form and offering to
        /// exit the application.
        /// </summary>
        public bool closeok;
        /// <summary>
        /// A non-empty value, given through the four-argument constructor, makes Form1_Load show
        /// the constructor values instead of the stored settings.
        /// </summary>
        public string ip = "";
        public int portt;
        public string sqlpwd = "";
        public string sqluser = "";
        public bool sucess;
        private int 始序 = -1;
        private int 止序 = -1;

        private IContainer components;
        internal TextBox pwdTextBox;
        internal Label pwdLabel;
        internal TextBox userTextBox;
        internal Label userLabel;
        internal TextBox serverTextBox;
        internal Label serverLabel;
        private Button saveButton;

        public Frm_SetIntercalate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The port is only kept in portt. The other three values are shown in the boxes by
        /// Form1_Load when sqlip is not empty.
        /// </summary>
        public Frm_SetIntercalate(string sqlip, string sqluserid, string sqlpwdd, int pport)
        {
            InitializeComponent();
            ip = sqlip;
            sqluser = sqluserid;
            sqlpwd = sqlpwdd;
            portt = pport;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                var str = XmlSettingsStore.GetXml("configuration/SqlServer", "value");
                var str1 = XmlSettingsStore.GetXml("configuration/SqlUser", "value");
                var str2 = XmlSettingsStore.GetXml("configuration/SqlPwd", "value");
                // When no address was passed in, the stored values are shown, with the default
                // address if the stored server is blank. Any read failure leaves the designer defaults in place.
                if (ip == "")
                {
                    {
                        serverTextBox.Text = str.ToString().Trim() == "" ? "127.0.0.1" : str;
                        userTextBox.Text = str1;
                        pwdTextBox.Text = str2;
                    }
                }
                else
                {
                    serverTextBox.Text = ip.ToString() == "" ? "127.0.0.1" : ip.ToString();
                    userTextBox.Text = sqluser;
                    pwdTextBox.Text = sqlpwd;
                }
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // An empty, whitespace-only or literal "(local)" server stops here, before any static
            // value or setting is changed.
            if (string.IsNullOrEmpty(serverTextBox.Text.ToString().Trim()) || serverTextBox.Text.ToString().Trim() == "(local)")
            {
                DialogResult DR =
                    MessageBox.Show("数据库IP为空不正确，请重输！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            try
            {
                // The PubClass values are replaced before the connection test, so they keep the
                // new entries even when the test fails and the method returns.
                PubClass.PubClass.SqlServer = serverTextBox.Text.ToString();
                PubClass.PubClass.SqlUser = userTextBox.Text.ToString();
                PubClass.PubClass.SqlPwd = pwdTextBox.Text.ToString();
                // The two SQL Server strings differ only in Initial Catalog and are built from
                // trimmed box text, while PubClass keeps the untrimmed text.
                DbHelperSQLite.connectionString = "Data Source=" + PubClass.PubClass.RunAddress + "\\wlt.db;Pooling=true;FailIfMissing=false";
                DbHelperSQL.connectionStringtext = "Data Source=" + serverTextBox.Text.ToString().Trim() + ";Initial Catalog=WlgjOracle;User ID=" + userTextBox.Text.ToString().Trim() + ";Password=" + pwdTextBox.Text.ToString().Trim() + ";Connect Timeout=900";
                DbHelperSQL.connectionStringtextSqlNew = "Data Source=" + serverTextBox.Text.ToString().Trim() + ";Initial Catalog=JdWlgjOracle;User ID=" + userTextBox.Text.ToString().Trim() + ";Password=" + pwdTextBox.Text.ToString().Trim() + ";Connect Timeout=900";
                // The test runs after every connection string above has been assigned. On failure
                // nothing is written to the settings store.
                if (!new Install().IsOpen())
                {
                    DialogResult DR1 = MessageBox.Show("数据库连接失败，请更改数据库IP信息");
                    return;
                }
                closeok = true;
                var rr = XmlSettingsStore.UpdateXml("configuration/SqlServer", PubClass.PubClass.SqlServer, "value");
                var rr1 = XmlSettingsStore.UpdateXml("configuration/SqlUser", PubClass.PubClass.SqlUser, "value");
                var rr2 = XmlSettingsStore.UpdateXml("configuration/SqlPwd", PubClass.PubClass.SqlPwd, "value");
                // The stored port comes from PubClass.port, not from this form's portt field.
                var rr3 = XmlSettingsStore.UpdateXml("configuration/port", PubClass.PubClass.port.ToString(), "value");
                Install in1 = new Install();
                var PublicServer = Application.StartupPath + "\\ExternalServices";
                // The folder is created before InstallData.CreateSqlData receives its path.
                if (!Directory.Exists(PublicServer))
                {
                    DirectoryInfo rr5 = Directory.CreateDirectory(PublicServer);
                }
                InstallData.CreateSqlData(PublicServer);
                bool rr4 = in1.NewCreateDB();
                in1.CreateZt();
                // These Web.config strings use the untrimmed PubClass values, set Integrated
                // Security=false and have no Connect Timeout, unlike the DbHelperSQL strings.
                string str2 = @"Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=WlgjOracle;Integrated Security=false;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd + "";

                string str3 = @"Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=JdWlgjOracle;Integrated Security=false;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd + "";
                
                // An empty version is passed, so any version entry in Web.config is set to an
                // empty value.
                var rr6 = SetWebConfig(str2, "", str3);
                Frm_ChageVersion frm3 = new Frm_ChageVersion();
                Close();
                frm3.Show();
            }
            catch (Exception ss)
            {
                // Any exception, including one from database creation, shows its full text.
                // Settings already written by UpdateXml stay written.
                DialogResult DR2 = MessageBox.Show("错误提示:" + ss.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Loads Web.config from the application base directory and visits add elements. Where an
        /// element's first attribute equals one of four keys, it sets the second attribute, then
        /// saves. It returns false after a message if loading or saving fails. Example: add
        /// key="version" value="1.0" with version "" becomes value="". Elements with other keys are
        /// left as they are.
        /// </summary>
        public static bool SetWebConfig(string strsql, string version,string strsqltest)
        {
            var location = AppDomain.CurrentDomain.BaseDirectory + "Web.config";
            // The SQLite entry is always set to the base directory followed by the literal
            // SQLITE_DB_FILE, whatever the arguments.
            var sqliteConnection = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "SQLITE_DB_FILE";
            var doc = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs.
            doc.XmlResolver = null;
            try
            {
                doc.Load(location);
            }
            catch
            {
                MessageBox.Show("config文件不能为空，而且下面的值");
                return false;
            }
            // The relative path "add" selects only add elements that are direct children of the
            // root element.
            var xmlNodeList = doc.DocumentElement.SelectNodes("add");
            foreach (XmlNode node in xmlNodeList)
            {
                var xmlAttributeCollection = node.Attributes;

                // Attributes are read by position, so the first must be the key and the second the
                // value in the file.
                if (xmlAttributeCollection[0].Value == @"ConnectionString")
                {
                    if (xmlAttributeCollection[1].Value != strsql)
                    {
                        xmlAttributeCollection[1].Value = strsql;
                    }
                }
                if (xmlAttributeCollection[0].Value == @"version")
                {
                    if (xmlAttributeCollection[1].Value != version)
                    {
                        xmlAttributeCollection[1].Value = version;
                    }
                }

                if (xmlAttributeCollection[0].Value == @"SQLITE_CONNECTION_KEY")
                {
                    if (xmlAttributeCollection[1].Value != sqliteConnection)
                    {
                        xmlAttributeCollection[1].Value = sqliteConnection;
                    }
                }

                if (xmlAttributeCollection[0].Value == @"ConnectionString1")
                {
                    if (xmlAttributeCollection[1].Value != strsqltest)
                    {
                        xmlAttributeCollection[1].Value = strsqltest;
                    }
                }
            }
            try
            {
                doc.Save(location);
                return true;
            }
            catch
            {
                DialogResult DR = MessageBox.Show("config文件不能为空，而且下面的值");
                return false;
            }
        }

        /// <summary>
        /// Requires all three boxes to be non-empty, then rebuilds the same static values and runs
        /// the same connection test as button1_Click. Nothing is written to the settings store or
        /// to Web.config here. Any empty box leaves closeok false and goes straight to the exit
        /// prompt.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                closeok = false;
                if (serverTextBox.Text.ToString() != "")
                {
                    if (userTextBox.Text.ToString() != "")
                    {
                        if (pwdTextBox.Text.ToString() != "")
                        {
                            PubClass.PubClass.SqlServer = serverTextBox.Text.ToString();
                            PubClass.PubClass.SqlUser = userTextBox.Text.ToString();
                            PubClass.PubClass.SqlPwd = pwdTextBox.Text.ToString();
                            DbHelperSQLite.connectionString = "Data Source=" + PubClass.PubClass.RunAddress + "\\wlt.db;Pooling=true;FailIfMissing=false";
                            DbHelperSQL.connectionStringtext = "Data Source=" + serverTextBox.Text.ToString().Trim() + ";Initial Catalog=WlgjOracle;User ID=" + userTextBox.Text.ToString().Trim() + ";Password=" + pwdTextBox.Text.ToString().Trim() + ";Connect Timeout=900";
                            DbHelperSQL.connectionStringtextSqlNew = "Data Source=" + serverTextBox.Text.ToString().Trim() + ";Initial Catalog=JdWlgjOracle;User ID=" + userTextBox.Text.ToString().Trim() + ";Password=" + pwdTextBox.Text.ToString().Trim() + ";Connect Timeout=900";
                            if (!new Install().IsOpen())
                            {
                                DialogResult DR = MessageBox.Show("数据库连接失败，请更改数据库IP信息");
                                closeok = false;
                            }
                            else
                            {
                                closeok = true;
                            }
                        }
                    }
                }
                if (closeok)
                {
                    Close();
                }
                else
                {
                    if (MessageBox.Show("运行失败，可能数据库IP设置不对，或文件丢失，是否要退出？", PubClass.PubClass.SystemName + "系统", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                    {
                        try
                        {
                            // PubClass.exit is set before Application.Exit, and an exception from
                            // setting it does not stop the exit.
                            PubClass.PubClass.exit = true;
                        }
                        catch
                        {
                        }
                        Application.Exit();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the three boxes from the current PubClass values, for example after they were
        /// changed elsewhere.
        /// </summary>
        public void releasedata()
        {
            serverTextBox.Text = PubClass.PubClass.SqlServer;
            userTextBox.Text = PubClass.PubClass.SqlUser;
            pwdTextBox.Text = PubClass.PubClass.SqlPwd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password box masks input with '*'. saveButton's Click goes to button1_Click, and
        /// Load goes to Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_SetIntercalate));
            pwdTextBox = new TextBox();
            pwdLabel = new Label();
            userTextBox = new TextBox();
            userLabel = new Label();
            serverTextBox = new TextBox();
            serverLabel = new Label();
            saveButton = new Button();
            SuspendLayout();
            // 
            // pwdTextBox
            // 
            pwdTextBox.Location = new Point(114, 109);
            pwdTextBox.Name = "pwdTextBox";
            pwdTextBox.PasswordChar = '*';
            pwdTextBox.Size = new Size(181, 21);
            pwdTextBox.TabIndex = 59;
            // 
            // pwdLabel
            // 
            pwdLabel.AutoSize = true;
            pwdLabel.Location = new Point(37, 112);
            pwdLabel.Name = "pwdLabel";
            pwdLabel.Size = new Size(65, 12);
            pwdLabel.TabIndex = 58;
            pwdLabel.Text = "数据库密码：";
            // 
            // userTextBox
            // 
            userTextBox.Location = new Point(114, 68);
            userTextBox.Name = "userTextBox";
            userTextBox.Size = new Size(181, 21);
            userTextBox.TabIndex = 57;
            // 
            // userLabel
            // 
            userLabel.AutoSize = true;
            userLabel.Location = new Point(37, 71);
            userLabel.Name = "userLabel";
            userLabel.Size = new Size(71, 12);
            userLabel.TabIndex = 56;
            userLabel.Text = "数据库用户：";
            // 
            // serverTextBox
            // 
            serverTextBox.Location = new Point(115, 28);
            serverTextBox.Name = "serverTextBox";
            serverTextBox.Size = new Size(181, 21);
            serverTextBox.TabIndex = 54;
            serverTextBox.Text = "127.0.0.1";
            // 
            // serverLabel
            // 
            serverLabel.AutoSize = true;
            serverLabel.Location = new Point(37, 31);
            serverLabel.Name = "serverLabel";
            serverLabel.Size = new Size(83, 12);
            serverLabel.TabIndex = 55;
            serverLabel.Text = "数据库服务器：";
            // 
            // saveButton
            // 
            saveButton.Location = new Point(213, 178);
            saveButton.Name = "saveButton";
            saveButton.Size = new Size(82, 23);
            saveButton.TabIndex = 60;
            saveButton.Text = "确定";
            saveButton.UseVisualStyleBackColor = true;
            saveButton.Click += new EventHandler(button1_Click);
            // 
            // Frm_SetIntercalate
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(334, 239);
            Controls.Add(saveButton);
            Controls.Add(pwdTextBox);
            Controls.Add(pwdLabel);
            Controls.Add(userTextBox);
            Controls.Add(userLabel);
            Controls.Add(serverTextBox);
            Controls.Add(serverLabel);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximumSize = new Size(350, 277);
            MinimumSize = new Size(350, 277);
            Name = "Frm_SetIntercalate";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "数据库设置";
            Load += new EventHandler(Form1_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
