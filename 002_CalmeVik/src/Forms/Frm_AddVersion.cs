// The "添加版本" dialog of Frm_ChageVersion: adds a version (name, version, folder, web root) to the list of versions.
using System;
using System.Drawing;
using System.Windows.Forms;
using CalmeVik.PubClass;

namespace CalmeVik
{
    public class Frm_AddVersion : Form
    {
        /// <summary>
        /// The four boxes are paired by index with the labels built in the constructor.
        /// </summary>
        readonly TextBox txtName = new TextBox(), txtVersion = new TextBox(), txtPath = new TextBox(), txtWebRoot = new TextBox();

        public Frm_AddVersion()
        {
            Text = "添加版本";
            ClientSize = new Size(360, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            string[] labels = { "名称", "版本", "路径", "网站" };
            TextBox[] boxes = { txtName, txtVersion, txtPath, txtWebRoot };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 32), AutoSize = true });
                boxes[i].SetBounds(80, 12 + i * 32, 260, 21);
                Controls.Add(boxes[i]);
            }
            // The OK button has no DialogResult of its own. A failed check therefore leaves the
            // dialog open, and only a successful add closes it.
            Button ok = new Button { Text = "确定", Location = new Point(184, 150) };
            Button cancel = new Button { Text = "取消", Location = new Point(265, 150), DialogResult = DialogResult.Cancel };
            ok.Click += btnOk_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Name and path are required. Version and web root may be left empty.
            if (txtName.Text.Trim() == "" || txtPath.Text.Trim() == "")
            {
                MessageBox.Show("请输入名称和路径！");
                return;
            }
            try
            {
                // This resets the shared SQLite connection string to Wlgj.db in the program folder
                // before every add. Anything else reading PubClass.sqlitedb sees the new value.
                PubClass.PubClass.sqlitedb = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\Wlgj.db";
                new IIS_List().Add(txtVersion.Text.Trim(), txtName.Text.Trim(), txtPath.Text.Trim(), txtWebRoot.Text.Trim());
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open, so the user can correct the input and retry.
                MessageBox.Show("添加版本失败：" + ex.Message);
            }
        }
    }
}
