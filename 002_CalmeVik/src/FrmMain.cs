/*
 * Main window: a maximized, centered form. A panel docked at the top holds a menu strip with four
 * top-level items. Their dropdown items either open modeless secondary forms or open URLs built
 * from PubClass.PubClass.RunAddress through the shell. On load the title is rebuilt from system
 * name, version and edition. Because the forms are opened with Show(), several can be open at
 * once.
 */
namespace CalmeVik
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using App.Images;
    using WlgjServer;
    using CalmeVik.PubClass;

    public class FrmMain : Form
    {
        private IContainer components = null;
        private Panel panel22;
        internal MenuStrip mainMenu;
        private ToolStripMenuItem menSystemSetting;
        private ToolStripMenuItem menVersionChage;
        private ToolStripMenuItem menRegister;
        private ToolStripMenuItem menRegisterinfo;
        private ToolStripMenuItem menSystemResouce;
        private ToolStripMenuItem menuSet;
        private ToolStripMenuItem MenuSystemRestore;
        private ToolStripMenuItem MenQueryEvents;
        private ToolStripMenuItem Mengoalpark;
        private ToolStripMenuItem MenVgoalpark;
        private ToolStripMenuItem MenGoHome;

        public FrmMain()
        {
            this.InitializeComponent();
        }

        private void Frm_Main_Load(object sender, EventArgs e)
        {
            // Builds the title from three PubClass values, e.g. SystemName "X", SerVer "2",
            // SerEdition "Pro" gives "X--2版（Pro）".
            this.Text = PubClass.PubClass.SystemName + "--" + PubClass.PubClass.SerVer + "版（" + PubClass.PubClass.SerEdition + "）";
        }

        private void menIISSet_Click(object sender, EventArgs e)
        {
        }

        private void menVersionChage_Click(object sender, EventArgs e)
        {
            Frm_ChageVersion version = new Frm_ChageVersion("设置版本");
            version.Show();
        }

        private void menRegister_Click(object sender, EventArgs e)
        {
            new Frm_Register().Show();
        }

        private void menRegisterinfo_Click(object sender, EventArgs e)
        {
            new Frm_RegisterInfo().Show();
        }

        private void menSystemSetting_Click(object sender, EventArgs e)
        {

        }

        private void menSystemResouce_Click(object sender, EventArgs e)
        {
            new Frm_Track().Show();
        }

        private void menuSystemRestore_Click(object sender, EventArgs e)
        {
            // Closes every MDI child of this form before opening the restore form. The forms
            // opened here by Show() set no MdiParent, so they are not in this list.
            if (base.MdiChildren.Length > 0)
            {
                foreach (Form form in base.MdiChildren)
                {
                    form.Close();
                }
            }
            new Frm_SystemRestore().Show();
        }

        private void MenQueryEvents_Click(object sender, EventArgs e)
        {
        }

        private void Mengoalpark_Click(object sender, EventArgs e)
        {
            // Process.Start hands the URL to the shell, which opens it in the default browser.
            Process.Start(PubClass.PubClass.RunAddress + @"goalpark/");
        }

        private void MenVgoalpark_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(PubClass.PubClass.RunAddress + @"Vgoalpark/");
            }
            catch
            {
                // Any exception from the launch is turned into a message asking the user to
                // confirm http permission. The dialog result is not used.
                DialogResult result = MessageBox.Show("请确定有http权限");
            }
        }

        private void MenGoHome_Click(object sender, EventArgs e)
        {
            try
            {
                // If the login page is missing, the installer is started with a reinstall
                // argument. Start does not wait for it, so the page is opened right after, maybe
                // before the install ends. Errors from starting the installer are ignored.
                if (!InstallData.Boo_FileExist(Application.StartupPath + @"/GoHome/Login.aspx"))
                {
                    try
                    {
                        new Process { StartInfo = { FileName = Application.StartupPath + @"/InstallFile.exe", Arguments = "重装GoHome" } }.Start();
                    }
                    catch
                    {
                    }
                }
                Process.Start(PubClass.PubClass.RunAddress + @"/GoHome/Login.aspx");
            }
            catch
            {
                DialogResult result2 = MessageBox.Show("请确定有http权限");
            }
        }

        private void menIISBack_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired to the 服务设置 item; it opens the same tracking form as menSystemResouce_Click.
        /// </summary>
        private void 服务状态ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Frm_Track().Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Click wiring as set below: 网站 runs MenQueryEvents_Click, Web服务器 runs
        /// Mengoalpark_Click, 物流管理 runs MenVgoalpark_Click, and the 系统注册 parent runs
        /// menIISSet_Click.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmMain));
            this.panel22 = new Panel();
            this.mainMenu = new MenuStrip();
            this.menSystemSetting = new ToolStripMenuItem();
            this.menVersionChage = new ToolStripMenuItem();
            this.menRegister = new ToolStripMenuItem();
            this.menRegisterinfo = new ToolStripMenuItem();
            this.menSystemResouce = new ToolStripMenuItem();
            this.menuSet = new ToolStripMenuItem();
            this.MenuSystemRestore = new ToolStripMenuItem();
            this.MenQueryEvents = new ToolStripMenuItem();
            this.Mengoalpark = new ToolStripMenuItem();
            this.MenVgoalpark = new ToolStripMenuItem();
            this.MenGoHome = new ToolStripMenuItem();
            this.panel22.SuspendLayout();
            this.mainMenu.SuspendLayout();
            base.SuspendLayout();
            this.panel22.Controls.Add(this.mainMenu);
            this.panel22.Dock = DockStyle.Top;
            this.panel22.Location = new Point(0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new Size(0x343, 0x2d);
            this.panel22.TabIndex = 0;
            this.mainMenu.ImageScalingSize = new Size(20, 20);
            this.mainMenu.Items.AddRange(new ToolStripItem[] { this.menVersionChage, this.menSystemSetting, this.menSystemResouce, this.MenVgoalpark });
            this.mainMenu.Location = new Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new Size(0x343, 0x19);
            this.mainMenu.TabIndex = 0x1c;
            this.mainMenu.Text = "menu";
            this.menSystemSetting.DropDownItems.AddRange(new ToolStripItem[] { this.menRegister, this.menRegisterinfo });
            this.menSystemSetting.Name = "menSystemSetting";
            this.menSystemSetting.Size = new Size(0x44, 0x15);
            this.menSystemSetting.Text = "系统注册";
            this.menSystemSetting.Click += new EventHandler(this.menIISSet_Click);
            this.menVersionChage.Name = "menVersionChage";
            this.menVersionChage.Size = new Size(0x5c, 0x15);
            this.menVersionChage.Text = "设置版本";
            this.menVersionChage.Click += new EventHandler(this.menVersionChage_Click);
            this.menRegister.Name = "menRegister";
            this.menRegister.Size = new Size(0x7c, 0x16);
            this.menRegister.Text = "系统注册";
            this.menRegister.Click += new EventHandler(this.menRegister_Click);
            this.menRegisterinfo.Name = "menRegisterinfo";
            this.menRegisterinfo.Size = new Size(0x7c, 0x16);
            this.menRegisterinfo.Text = "注册信息";
            this.menRegisterinfo.Click += new EventHandler(this.menRegisterinfo_Click);
            this.menSystemResouce.DropDownItems.AddRange(new ToolStripItem[] { this.MenuSystemRestore, this.menuSet });
            this.menSystemResouce.Name = "menSystemResouce";
            this.menSystemResouce.Size = new Size(0x2c, 0x15);
            this.menSystemResouce.Text = "服务";
            this.menuSet.Name = "menuSet";
            this.menuSet.Size = new Size(0x7c, 0x16);
            this.menuSet.Text = "服务设置";
            this.menuSet.Click += new EventHandler(this.服务状态ToolStripMenuItem_Click);
            this.MenuSystemRestore.Name = "MenuSystemRestore";
            this.MenuSystemRestore.Size = new Size(0x7c, 0x16);
            this.MenuSystemRestore.Text = "系统还原";
            this.MenuSystemRestore.Click += new EventHandler(this.menuSystemRestore_Click);
            this.MenVgoalpark.DropDownItems.AddRange(new ToolStripItem[] { this.MenQueryEvents, this.Mengoalpark, this.MenGoHome });
            this.MenVgoalpark.Name = "MenVgoalpark";
            this.MenVgoalpark.Size = new Size(0x2c, 0x15);
            this.MenVgoalpark.Text = "网站";
            this.MenVgoalpark.Click += new EventHandler(this.MenQueryEvents_Click);
            this.MenQueryEvents.Name = "MenQueryEvents";
            this.MenQueryEvents.Size = new Size(0x7c, 0x16);
            this.MenQueryEvents.Text = "Web服务器";
            this.MenQueryEvents.Click += new EventHandler(this.Mengoalpark_Click);
            this.Mengoalpark.Name = "Mengoalpark";
            this.Mengoalpark.Size = new Size(0x7c, 0x16);
            this.Mengoalpark.Text = "物流管理";
            this.Mengoalpark.Click += new EventHandler(this.MenVgoalpark_Click);
            this.MenGoHome.Name = "MenGoHome";
            this.MenGoHome.Size = new Size(0x7c, 0x16);
            this.MenGoHome.Text = "网络零担";
            this.MenGoHome.Click += new EventHandler(this.MenGoHome_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ImageResources.Main;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x343, 0x1c7);
            base.Controls.Add(this.panel22);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "Frm_Main";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "物流管理系统";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Frm_Main_Load);
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
