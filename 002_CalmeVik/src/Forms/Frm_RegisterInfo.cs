// The "注册信息" window of FrmMain: the registration records of the versions, read only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WlgjServer
{
    public class Frm_RegisterInfo : Form
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public Frm_RegisterInfo()
        {
            Text = "注册信息";
            ClientSize = new Size(640, 320);
            Controls.Add(grid);
            Load += Frm_RegisterInfo_Load;
        }

        /// <summary>
        /// Data loads on Load rather than in the constructor. On failure the window still opens,
        /// with an empty grid.
        /// </summary>
        private void Frm_RegisterInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // Virtuallnamee is passed as given and selects which records GetAll returns.
                grid.DataSource = new WlgjBLL.Belrator_Data().GetAll(CalmeVik.PubClass.PubClass.Virtuallnamee);
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取注册信息失败：" + ex.Message);
            }
        }
    }
}
