// The "服务设置" window of FrmMain: the state of the SQL Server service and of the database connection.
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.PubClass;

namespace WlgjServer
{
    public class Frm_Track : Form
    {
        readonly Label lblState = new Label { Location = new Point(12, 12), Size = new Size(336, 60) };

        public Frm_Track()
        {
            Text = "服务设置";
            ClientSize = new Size(360, 120);
            Button refresh = new Button { Text = "刷新", Location = new Point(273, 85) };
            refresh.Click += (s, e) => ShowState();
            Controls.Add(lblState);
            Controls.Add(refresh);
            Load += (s, e) => ShowState();
        }

        /// <summary>
        /// Runs on Load and on every 刷新 click. Nothing is cached, so each call checks the service
        /// and the database anew.
        /// </summary>
        private void ShowState()
        {
            string service;
            try
            {
                service = InstallData.ExistSqlServerService() ? "已安装" : "未安装";
            }
            catch (Exception ex)
            {
                // The exception text replaces 已安装/未安装, so a failed check shows up in the label
                // instead of aborting the refresh.
                service = ex.Message;
            }
            lblState.Text = "SQL Server 服务：" + service + "\n数据库 " + PubClass.SqlServer + "：" + (new WlgjBLL.Install().IsOpen() ? "已连接" : "无法连接");
        }
    }
}
