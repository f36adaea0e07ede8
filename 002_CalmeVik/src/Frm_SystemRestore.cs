/*
 * Lists the available account sets in a grid and, once the user picks one and presses restore,
 * rebuilds the system's data from it. Load fills the grid, sets the destroy checkbox from the
 * admin flag and Isdestroy, and calls bll.wlgjSystemRestore. The restore click copies the selected
 * row into PubClass static settings, writes them to the XML settings file, rebuilds the
 * DbHelperSQL connection strings, then calls bll.WlgjSystemRestore with the checkbox state. On
 * success timer1 fires once, about a second later, to run FrmLoad's install steps and
 * BelratorSysdataWork and then close the form. FrmLoad and the tick read the PubClass values the
 * click stored, so the click must run before them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Maticsoft.DBUtility;
using WlgjBLL;
namespace CalmeVik
{
    /// <summary>
    /// 系统恢复类
    /// </summary>
    public class Frm_SystemRestore : Form
    {
         /// <summary>
         /// One instance serves both Load, which calls wlgjSystemRestore, and the restore click,
         /// which calls WlgjSystemRestore with the destroy flag.
         /// </summary>
         Belrator_SystemRestore bll = new Belrator_SystemRestore();

         /// <summary>
         /// Set by the caller before the form loads; when true, Load ticks the destroy checkbox
         /// even for a non-admin user, whose checkbox is then ticked but disabled.
         /// </summary>
         public bool Isdestroy = false;
         public bool IsOK = false;
         public string ifclose = "";

        private IContainer components;
        private Panel titlePanel;
        internal Label titleLabel;
        private Panel bottomPanel;
        private Panel gridPanel;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn idColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn editionColumn;
        private DataGridViewTextBoxColumn editionNameColumn;
        private DataGridViewTextBoxColumn captionNameColumn;
        private DataGridViewTextBoxColumn sqlNameColumn;
        private Panel middlePanel;
        private Panel buttonPanel;
        /// <summary>
        /// Status text shown only while the restart runs; Load hides it and the timer tick clears
        /// it.
        /// </summary>
        private Label label9;
        internal CheckBox destroyCheckBox;
        internal Button exitButton;
        internal Button restoreButton;
        /// <summary>
        /// Enabled only after a successful restore; its 1000 ms interval delays the install work by
        /// about a second.
        /// </summary>
        private Timer timer1;
        internal Panel infoPanel;
        internal Label noteLabel;
        internal Label warningLabel;
        internal Label targetLabel;
        internal Label sourceLabel;
        internal Label systemLabel;
        internal Label headingLabel;
        private Label hintLabel;

        public Frm_SystemRestore()
        {
            InitializeComponent();
        }

        public void GetAll()
        {
            // Each row of the returned table becomes one grid row; an empty table leaves the grid
            // empty.
            Belrator_zt zt = new Belrator_zt();
            DataTable dt = zt.GetYunVirtual();
            // Clearing first keeps repeated calls from stacking duplicate rows.
            dataGridView1.Rows.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Values are passed by position, so their order must match the grid's column
                    // order: id, cname, edition, editionname, captionname, sqlName. The table's
                    // caption and dbName fields land in the captionname and sqlName columns.
                    int r = dataGridView1.Rows.Add(dt.Rows[i]["id"].ToString(), dt.Rows[i]["cname"].ToString(), dt.Rows[i]["edition"].ToString(), dt.Rows[i]["editionname"].ToString(), dt.Rows[i]["caption"].ToString(), dt.Rows[i]["dbName"].ToString());
                }
            }


        }
        private void Frm_SystemRestore_Load(object sender, EventArgs e)
        {
            GetAll();
            // Only an admin may change the destroy choice; every other user gets a disabled,
            // unticked box unless Isdestroy overrides it below.
            if (PubClass.PubClass.admin)
            {
                destroyCheckBox.Checked = false;
            }
            else
            {
                destroyCheckBox.Checked = false;
                destroyCheckBox.Enabled = false;
            }
            if (Isdestroy) //销毁数据库
            {
                 
                destroyCheckBox.Checked = true;
            }
            
       
            label9.Visible = false;

            // Label texts are built here rather than in the designer so they include the current
            // SystemName.
            this.headingLabel.Text = "同时删除已建立的“" +PubClass.PubClass.SystemName + "”数据库"; 
            this.systemLabel.Text = "同时删除已建立的“" + PubClass.PubClass.SystemName + "”表"; 
            this.sourceLabel.Text = "恢复来源：所选帐套";
            this.targetLabel.Text = "恢复目标：系统数据表";
            this.warningLabel.Text = "恢复后原数据将无法找回，请谨慎操作！";
            this.noteLabel.Text = ""; 
            //恢复系统数据表
            if (!bll.wlgjSystemRestore())
            {
                 DialogResult dr = MessageBox.Show("重装系统初始化权限查询时出错！");
                 return;
            }
        }
        ///  <summary>
        ///系统初始
        ///  </summary>
        public void FrmLoad()
        {                       
            Install insata = new Install();
            // The four install steps run only when GetTableInstall reports false, and in this
            // order; the first one that fails shows a message and returns, which also skips
            // Belrator_PriceType and CreateDB. When it reports true, control goes straight to the
            // price-type and CreateDB calls.
            if (!insata.GetTableInstall())
            {
                if (!insata.SQLInstallTable(PubClass.PubClass.Virtuallnamee))
                {
                    DialogResult dr = MessageBox.Show("选择数据库建立失败！请重新启动“" + PubClass.PubClass.SystemName + "”。"); 
                    return;
                }
                if (!insata.SQLTableInstallData(PubClass.PubClass.SqlDbs, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, PubClass.PubClass.EditionName, PubClass.PubClass.Virtuallnamee))
                {
                    DialogResult dr = MessageBox.Show("选择数据库建立失败！请重新启动“" + PubClass.PubClass.SystemName + "”。"); 
                    return;
                }
                //插入用户数量
                if (!insata.Initial_Belrator_UserLimit(PubClass.PubClass.EditionName))
                {
                    DialogResult dr = MessageBox.Show("选择数据库建立失败！请重新启动“" + PubClass.PubClass.SystemName + "”。"); 
                    return;
                }
                if (!insata.InstallProcedureUpdateSysData(PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, PubClass.PubClass.EditionName))
                {
                    DialogResult dr = MessageBox.Show("过程更新失败！请重新启动“" + PubClass.PubClass.SystemName + "”。"); 
                    return;
                }
                insata.UpdateDataEdition(PubClass.PubClass.EditionName);
                string strYB = insata.GetDataDeal();
            }
            bool ifadd = insata.Belrator_PriceType(PubClass.PubClass.EditionName);

            bool IfCreateDB = insata.CreateDB(PubClass.PubClass.Virtuallnamee);  
        }



        private void btnPubOK_Click(object sender, EventArgs e)
        {           
            try
            {
                try
                {
                    // With no row selected nothing below runs, so the earlier PubClass values stay
                    // in place and the restore still goes ahead.
                    if (this.dataGridView1.SelectedRows.Count > 0)
                    {
                        
                        try
                        {
                            // Cells are looked up by the column Name values set in
                            // InitializeComponent, so hidden columns such as edition and
                            // editionname still supply their values.
                            PubClass.PubClass.EditionTypee = this.dataGridView1.SelectedRows[0].Cells["edition"].Value.ToString();
                            PubClass.PubClass.EditionName = this.dataGridView1.SelectedRows[0].Cells["editionname"].Value.ToString();
                            PubClass.PubClass.ShowEditionName = this.dataGridView1.SelectedRows[0].Cells["captionname"].Value.ToString();
                            PubClass.PubClass.SqlDbs = this.dataGridView1.SelectedRows[0].Cells["sqlName"].Value.ToString();
                            //存xml文件
                            bool i = Code.XmlSettingsFile.UpdateXml("//appSettings//SqlDbs", PubClass.PubClass.SqlDbs, "Virtual");
                            Code.XmlSettingsFile.UpdateXml("edition", PubClass.PubClass.EditionTypee, "Virtual");
                             

                            bool k = Code.XmlSettingsFile.UpdateXml("EditionName", PubClass.PubClass.EditionName, "Virtual");
                            Code.XmlSettingsFile.UpdateXml("ShowEditionName", PubClass.PubClass.ShowEditionName, "Virtual");


                            bool j = Code.XmlSettingsFile.UpdateXml("IfOpenZT", "True", "Virtual");
                            PubClass.PubClass.IfOptZT = "True";


                            // Three connection strings are rebuilt from the same server and login:
                            // one on the chosen database, one with no catalog, and one on master.
                            Maticsoft.DBUtility.DbHelperSQL.connectionString = "Data Source=" + PubClass.PubClass.SqlServer + ";Initial Catalog=" + PubClass.PubClass.SqlDbs + ";Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd + ";";
                            Maticsoft.DBUtility.DbHelperSQL.connectionStringtext = "Data Source=" + PubClass.PubClass.SqlServer + ";Persist Security Info=True;User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd + ";";
                            Maticsoft.DBUtility.DbHelperSQL.connectionStringtextSqlNew = "Data Source=" + PubClass.PubClass.SqlServer + ";Database=master" + ";User ID=" + PubClass.PubClass.SqlUser + ";Password=" + PubClass.PubClass.SqlPwd + ";";
                        }
                        catch
                        { }
                    }
                }
                catch
                {
                    MessageBox.Show("建立数据库链接字符串失败！请检查Xml文件。");
                    return;
                }
                // Both buttons are disabled before the restore starts, so the user cannot start it
                // twice or exit while it runs.
                restoreButton.Enabled = false;
                exitButton.Enabled = false;
                if (bll.WlgjSystemRestore(destroyCheckBox.Checked))
                {                            
                    label9.Visible = true;
                    label9.Text = "系统正在重启动，请稍候.......";
                    // The install work is deferred to timer1_Tick, letting the status text paint
                    // before that work starts.
                    timer1.Enabled = true;
                }
                else
                {
                    MessageBox.Show("系统重启动出错，请再建立“" + PubClass.PubClass.SystemName + "”。", "确定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
                IsOK = false;
            }
            IsOK = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the tick run only once.
            timer1.Enabled = false;
            FrmLoad();

            // Runs after FrmLoad, so any tables FrmLoad created exist before this call.
            bool ifb = new Install().BelratorSysdataWork(PubClass.PubClass.SqlDbs, PubClass.PubClass.EditionName, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, true);        

            label9.Text = "";

            DialogResult dresult = MessageBox.Show("系统重装已成功，请重启动系统。", "确定", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closing the form is the only exit after a successful restore, since both buttons
            // stay disabled.
            this.Close();
        }
   
        /// <summary>
        /// 取消
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // On OK the whole application ends, not just this form; the exit flag is set
                // before Application.Exit.
                if (MessageBox.Show("确定放弃系统恢复操作？", PubClass.PubClass.SystemName + "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Stop) == DialogResult.OK)
                {
                    try
                    {
                        PubClass.PubClass.exit = true;
                    }
                    catch
                    {
                    }
                    Application.Exit();
                }
            }
            catch
            {            
            }
        }

 

        private void destroyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each column's Name (id, cname, edition, editionname, captionname, sqlName) is the key
        /// btnPubOK_Click uses to read cells, so renaming one breaks that lookup. FullRowSelect
        /// fills SelectedRows when any cell is clicked. Equal minimum and maximum sizes keep the
        /// form at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SystemRestore));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.titleLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.noteLabel = new System.Windows.Forms.Label();
            this.warningLabel = new System.Windows.Forms.Label();
            this.targetLabel = new System.Windows.Forms.Label();
            this.sourceLabel = new System.Windows.Forms.Label();
            this.systemLabel = new System.Windows.Forms.Label();
            this.headingLabel = new System.Windows.Forms.Label();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editionNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.captionNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sqlNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.middlePanel = new System.Windows.Forms.Panel();
            this.hintLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.destroyCheckBox = new System.Windows.Forms.CheckBox();
            this.exitButton = new System.Windows.Forms.Button();
            this.restoreButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.titlePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.middlePanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(604, 48);
            this.titlePanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = System.Drawing.Color.Black;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(604, 43);
            this.titleLabel.TabIndex = 14;
            this.titleLabel.Text = "系统数据恢复";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.infoPanel);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 383);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(604, 167);
            this.bottomPanel.TabIndex = 1;
            // 
            // infoPanel
            // 
            this.infoPanel.BackColor = System.Drawing.SystemColors.Window;
            this.infoPanel.Controls.Add(this.noteLabel);
            this.infoPanel.Controls.Add(this.warningLabel);
            this.infoPanel.Controls.Add(this.targetLabel);
            this.infoPanel.Controls.Add(this.sourceLabel);
            this.infoPanel.Controls.Add(this.systemLabel);
            this.infoPanel.Controls.Add(this.headingLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(604, 155);
            this.infoPanel.TabIndex = 13;
            // 
            // noteLabel
            // 
            this.noteLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noteLabel.ForeColor = System.Drawing.Color.Red;
            this.noteLabel.Location = new System.Drawing.Point(14, 128);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(511, 23);
            this.noteLabel.TabIndex = 5;
            this.noteLabel.Text = "";
            // 
            // warningLabel
            // 
            this.warningLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(15, 104);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(520, 23);
            this.warningLabel.TabIndex = 4;
            this.warningLabel.Text = "";
            // 
            // targetLabel
            // 
            this.targetLabel.ForeColor = System.Drawing.Color.Blue;
            this.targetLabel.Location = new System.Drawing.Point(15, 81);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(478, 23);
            this.targetLabel.TabIndex = 3;
            this.targetLabel.Text = "";
            // 
            // sourceLabel
            // 
            this.sourceLabel.ForeColor = System.Drawing.Color.Blue;
            this.sourceLabel.Location = new System.Drawing.Point(15, 58);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(478, 23);
            this.sourceLabel.TabIndex = 2;
            this.sourceLabel.Text = "";
            // 
            // systemLabel
            // 
            this.systemLabel.ForeColor = System.Drawing.Color.Blue;
            this.systemLabel.Location = new System.Drawing.Point(15, 35);
            this.systemLabel.Name = "systemLabel";
            this.systemLabel.Size = new System.Drawing.Size(478, 23);
            this.systemLabel.TabIndex = 1;
            this.systemLabel.Text = "";
            // 
            // headingLabel
            // 
            this.headingLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.headingLabel.ForeColor = System.Drawing.Color.Red;
            this.headingLabel.Location = new System.Drawing.Point(15, 12);
            this.headingLabel.Name = "headingLabel";
            this.headingLabel.Size = new System.Drawing.Size(511, 23);
            this.headingLabel.TabIndex = 0;
            this.headingLabel.Text = "";
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.dataGridView1);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridPanel.Location = new System.Drawing.Point(0, 48);
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Size = new System.Drawing.Size(604, 215);
            this.gridPanel.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idColumn,
            this.nameColumn,
            this.editionColumn,
            this.editionNameColumn,
            this.captionNameColumn,
            this.sqlNameColumn});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(604, 215);
            this.dataGridView1.TabIndex = 2;
            // 
            // idColumn
            // 
            this.idColumn.HeaderText = "编号";
            this.idColumn.Name = "id";
            this.idColumn.ReadOnly = true;
            this.idColumn.Visible = false;
            // 
            // nameColumn
            // 
            this.nameColumn.FillWeight = 53.09911F;
            this.nameColumn.HeaderText = "名称";
            this.nameColumn.Name = "cname";
            this.nameColumn.ReadOnly = true;
            // 
            // editionColumn
            // 
            this.editionColumn.HeaderText = "edition";
            this.editionColumn.Name = "edition";
            this.editionColumn.Visible = false;
            // 
            // editionNameColumn
            // 
            this.editionNameColumn.HeaderText = "版本";
            this.editionNameColumn.Name = "editionname";
            this.editionNameColumn.ReadOnly = true;
            this.editionNameColumn.Visible = false;
            // 
            // captionNameColumn
            // 
            this.captionNameColumn.FillWeight = 149.2386F;
            this.captionNameColumn.HeaderText = "帐套说明";
            this.captionNameColumn.Name = "captionname";
            this.captionNameColumn.ReadOnly = true;
            // 
            // sqlNameColumn
            // 
            this.sqlNameColumn.FillWeight = 97.66231F;
            this.sqlNameColumn.HeaderText = "数据库";
            this.sqlNameColumn.Name = "sqlName";
            this.sqlNameColumn.ReadOnly = true;
            // 
            // middlePanel
            // 
            this.middlePanel.Controls.Add(this.hintLabel);
            this.middlePanel.Controls.Add(this.buttonPanel);
            this.middlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middlePanel.Location = new System.Drawing.Point(0, 263);
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.Size = new System.Drawing.Size(604, 120);
            this.middlePanel.TabIndex = 3;
            // 
            // hintLabel
            // 
            this.hintLabel.AutoSize = true;
            this.hintLabel.Location = new System.Drawing.Point(13, 105);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(65, 12);
            this.hintLabel.TabIndex = 3;
            this.hintLabel.Text = "请选择帐套";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.label9);
            this.buttonPanel.Controls.Add(this.destroyCheckBox);
            this.buttonPanel.Controls.Add(this.exitButton);
            this.buttonPanel.Controls.Add(this.restoreButton);
            this.buttonPanel.Location = new System.Drawing.Point(3, 6);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(530, 94);
            this.buttonPanel.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 13F);
            this.label9.Location = new System.Drawing.Point(164, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 18);
            this.label9.TabIndex = 20;
            this.label9.Text = "label9";
            // 
            // destroyCheckBox
            // 
            this.destroyCheckBox.AutoSize = true;
            this.destroyCheckBox.Location = new System.Drawing.Point(229, 63);
            this.destroyCheckBox.Name = "destroyCheckBox";
            this.destroyCheckBox.Size = new System.Drawing.Size(72, 16);
            this.destroyCheckBox.TabIndex = 19;
            this.destroyCheckBox.Text = "销毁数据";
            this.destroyCheckBox.UseVisualStyleBackColor = true;
            this.destroyCheckBox.CheckedChanged += new System.EventHandler(this.destroyCheckBox_CheckedChanged);
            // 
            // exitButton
            // 
            this.exitButton.ForeColor = System.Drawing.Color.Black;
            this.exitButton.Image = App.Images.ImageResources.Delete;
            this.exitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exitButton.Location = new System.Drawing.Point(323, 54);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(84, 33);
            this.exitButton.TabIndex = 18;
            this.exitButton.Text = "取消";
            this.exitButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // restoreButton
            // 
            this.restoreButton.ForeColor = System.Drawing.Color.Black;
            this.restoreButton.Image = App.Images.ImageResources.Documents;
            this.restoreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.restoreButton.Location = new System.Drawing.Point(123, 54);
            this.restoreButton.Name = "restoreButton";
            this.restoreButton.Size = new System.Drawing.Size(93, 33);
            this.restoreButton.TabIndex = 17;
            this.restoreButton.Text = "系统恢复";
            this.restoreButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.restoreButton.UseVisualStyleBackColor = true;
            this.restoreButton.Click += new System.EventHandler(this.btnPubOK_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Frm_SystemRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 550);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.titlePanel);
            this.ForeColor = System.Drawing.Color.Red;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(620, 588);
            this.MinimumSize = new System.Drawing.Size(620, 588);
            this.Name = "Frm_SystemRestore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统恢复";
            this.Load += new System.EventHandler(this.Frm_SystemRestore_Load);
            this.titlePanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.middlePanel.ResumeLayout(false);
            this.middlePanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);
        }
           
    }
}
