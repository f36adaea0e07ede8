/*
 * Lists the versions held in the stored version list in a grid and lets the user add, delete,
 * visit or launch one. showall rebuilds the grid from IIS_List on load, after the add dialog
 * closes and after a delete, so every change shows up through a fresh read of the list. The
 * delete, visit and launch handlers all read the first selected row by column name, so they depend
 * on the cell layout that showall writes. Launching a version and opening the intermediate library
 * each close this form and show another one in its place.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CalmeVik.PubClass;
using System.Diagnostics;
using CalmeVik.PubClass.FileHelp;
using WltIISManger;

namespace CalmeVik
{
    /// <summary>
    /// 窗体切换版本
    /// </summary>
    public partial class Frm_ChageVersion : Form
    {
        public string show = "";

        public Frm_ChageVersion()
        {
            InitializeComponent();
        }

        public Frm_ChageVersion(string typee)
        {
            InitializeComponent();
            show = typee;
        }

        /// <summary>
        /// 窗体加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_ChageVersion_Load(object sender, EventArgs e)
        {
            //显示当前系统中已存在版本信息
            showall();
        }

        /// <summary>
        /// 信息加载显示
        /// </summary>
        private void showall()
        {
            try
            {
                // The shared connection string is set again on every reload and points at Wlgj.db
                // in the application's base directory.
                PubClass.PubClass.sqlitedb = "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + "\\Wlgj.db";
                DataTable dtd = new DataTable();
                // Clearing first keeps a reload from adding a second copy of every row.
                dg_VirtualList.Rows.Clear();
                IIS_List ilist = new IIS_List();
                dtd = ilist.GetList("").Tables[0].Copy();
                Int32 count = dtd.Rows.Count;
                for (Int32 i = 0; i < count; i++)
                {
                    // Values are placed by position against the grid's columns ID, VERSION, Name,
                    // PATH, Site, WEBROOT. The hidden ID cell gets the 1-based counter, Site gets
                    // the record's WEBROOT field, and the hidden WEBROOT cell gets the record's
                    // ID, which btn_Delete_Click reads back to choose the record to delete. For
                    // example, the third record gets 3 in its ID cell.
                    dg_VirtualList.Rows.Add(new object[]{i+1,dtd.Rows[i]["VERSION"].ToString().Trim(),dtd.Rows[i]["NAME"].ToString().Trim()
                    ,dtd.Rows[i]["PATH"].ToString().Trim(),dtd.Rows[i]["WEBROOT"].ToString().Trim(),dtd.Rows[i]["ID"].ToString().Trim()});
                }

                dtd.Dispose();
                return;
            }
            catch (Exception ex)
            { }

        }

        /// <summary>
        /// 添加版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            Frm_AddVersion f = new Frm_AddVersion();
            DialogResult a = f.ShowDialog();
            // This runs once the modal dialog closes, whatever its result, so the grid is reloaded
            // even when nothing was added.
            showall();


        }

        /// <summary>
        /// 中间库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            Frm_SetIntercalate f = new Frm_SetIntercalate();
            // This form is closed before the intermediate-library form is shown, and releasedata
            // is called on that form only after it is visible.
            this.Close();
            f.Show();
            f.releasedata();
        }

        /// <summary>
        /// 启动版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Switch_Click(object sender, EventArgs e)
        {

            // Only the first selected row is used. With nothing selected, the user just gets a
            // message and no form changes.
            if (dg_VirtualList.SelectedRows.Count > 0)
            {
                string Virtuallname = dg_VirtualList.SelectedRows[0].Cells["Name"].Value.ToString();
                WlgjBLL.Install ins = new WlgjBLL.Install();
                // InsertRegister is skipped only when a register exists and GetALl reports the
                // name. In every other case the name is inserted before the edition form opens.
                if (ins.ifexistsregister())
                {

                    if (!ins.GetALl(Virtuallname))
                    {
                        ins.InsertRegister(Virtuallname);
                    }

                }
                else
                {

                    ins.InsertRegister(Virtuallname);
                }
                // The chosen name is stored in a shared static and also passed to EditionForm, so
                // code outside this form can still read it after this form closes.
                PubClass.PubClass.Virtuallnamee = Virtuallname;
                EditionForm f = new EditionForm(Virtuallname);
                this.Close();
                f.Show();


            }
            else
            {
                DialogResult result = MessageBox.Show("未选择版本！");
            }




        }

        /// <summary>
        /// 访问版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Visit_Click(object sender, EventArgs e)
        {
            try
            {
                if (dg_VirtualList.SelectedRows.Count > 0)
                {
                    try
                    {
                        string virName = dg_VirtualList.SelectedRows[0].Cells["Name"].Value.ToString().Trim();
                        string baseurl = "";
                        // The remote reply only decides whether the version may be visited. The
                        // browser is then sent to the directory name under localhost, not to any
                        // address taken from the reply.
                        baseurl = GetDate("?command=extensions&action=remoteSite", virName);
                        // GetDate returns "&nbsp;" on any exception, so a failed call and an empty
                        // reply are both treated as having no remote address.
                        if (baseurl == "&nbsp;" || baseurl == "")
                        {
                            DialogResult result = MessageBox.Show("无远程访问地址！");
                        }
                        else
                        {
                            Process.Start("http://localhost/" + virName);
                        }
                    }
                    catch (Exception ex)
                    {
                        DialogResult result = MessageBox.Show(ex.ToString());
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("请选择需要访问的版本！");
                }
            }
            catch
            { }
        }

        /// <summary>
        /// WebService调用。
        /// </summary>
        /// <param name="url">接口命令参数</param>
        /// <param name="name">虚拟目录名称</param>
        /// <returns></returns>
        public string GetDate(string url, string name)
        {
            try
            {
                // The command, the directory name and the key are joined into the query string
                // exactly as given, so url must begin with "?" and bring its own parameters.
                string httpUrl = "http://update-server.example:7777/wzCheck/WL_HDIServlet" + url + "&virtualname=" + name + "&p=YOUR_ACCESS_KEY";
                Hashtable hasparam = new Hashtable();
                XmlDocument xml = Wlgj.DBUtility.LineWay.QuerySoapWebService(httpUrl, "wlgj", hasparam);
                XmlNodeList nodelist = xml.DocumentElement.ChildNodes;//获取当前节点的所有子节点。
                string result = string.Empty;
                // The reply is flattened by joining the text of each child of the root element.
                // Children "a" and "b" give "ab", and a root with no children gives "".
                foreach (XmlNode xn in nodelist)
                {
                    result += xn.InnerText;
                }
                return result;
            }
            catch
            {
                // Any failure comes back as "&nbsp;" instead of an exception, which
                // btn_Visit_Click treats as having no address. This includes an unreachable
                // service or a reply with no root element.
                return "&nbsp;";
            }



        }
        private void dg_VirtualList_RowPrePaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The ID column that holds the counter is hidden, so this handler is what puts a
            // number beside each row. For RowIndex 0 it draws "1", 20 pixels right of and 4 pixels
            // below the row's top-left corner.
            SolidBrush drawBrush = new SolidBrush(dg_VirtualList.RowHeadersDefaultCellStyle.ForeColor);

            //Get the line number of current row and convert that to string  
            string strLineNo = (e.RowIndex + 1).ToString(System.Globalization.CultureInfo.CurrentUICulture);

            //Draw the text string in the Romw Header
            e.Graphics.DrawString(strLineNo, dg_VirtualList.DefaultCellStyle.Font, drawBrush, e.RowBounds.Location.X + 20,
            e.RowBounds.Location.Y + 4);
        }

        /// <summary>
        /// 删除版本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Confirmation is asked before the selection is checked. With nothing selected, the
            // user confirms first and is then told to choose a version.
            DialogResult result = MessageBox.Show("您确定删除此版本吗？", "提示", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                try
                {
                    if (dg_VirtualList.SelectedRows.Count > 0)
                    {
                        try
                        {
                            // The button stays disabled while IIS and the files are being changed.
                            // The busy and other-failure branches enable it again before
                            // returning, and the success and exception paths enable it again after
                            // the grid reloads.
                            btn_Delete.Enabled = false;
                            //获取需要删除的信息
                            string virName = dg_VirtualList.SelectedRows[0].Cells["Name"].Value.ToString().Trim();
                            string virPath = dg_VirtualList.SelectedRows[0].Cells["PATH"].Value.ToString().Trim();
                            string virdel = dg_VirtualList.SelectedRows[0].Cells["WEBROOT"].Value.ToString().Trim();
                            // The IIS directory is removed first. Only when that succeeds, or the
                            // directory no longer exists, are the list record, the files and the
                            // virtual data removed, in that order.
                            returnValue returnint = IISManger.deleteVirtualDirectory(virName);
                            if (returnint == WltIISManger.returnValue.DELIISSUCCESS || returnint == returnValue.APPPOOLNOTEXITS)
                            {
                                // The message only says which of the two accepted outcomes
                                // happened. The same removal steps run below once it is dismissed.
                                DialogResult resultsv = MessageBox.Show(returnint == returnValue.APPPOOLNOTEXITS ? "虚拟目录在IIS不存在，点击确定直接删除版本!" : "站点[" + virName + "]在IIS里面已删除！");
                                IIS_List ilist = new IIS_List();
                                bool s = ilist.Delete(virdel);
                                FileDirectoryUtility.DeleteFiles(virPath, true);
                                try
                                {
                                    // An error here is swallowed. By this point the list record
                                    // and the files have already been removed.
                                    bool delt = new WlgjDAL.Belrator_zt().DelVirtualData(virName);
                                }
                                catch
                                { }
                            }
                            else
                                    if (returnint == returnValue.APPPOOLBUSY)
                                    {
                                        DialogResult resultsv = MessageBox.Show("站点正在运行，如需删除请先停止！");
                                        btn_Delete.Enabled = true;
                                        return;
                                    }
                                    else
                                    {
                                        DialogResult resultsv = MessageBox.Show("出现异常或者操作超时！");
                                        btn_Delete.Enabled = true;
                                        return;
                                    }
                        }
                        catch (Exception ex)
                        {
                            DialogResult resultsv = MessageBox.Show(ex.ToString());
                        }
                    }
                    else
                    {
                        DialogResult results = MessageBox.Show("请选择需要删除的版本！");
                        // This return skips the reload, and the button was never disabled on this
                        // path.
                        return;
                    }
                }
                catch
                { }
                // Reached after a completed delete and also after an exception from the inner
                // block, so the grid shows whichever removal steps actually finished.
                showall();
                btn_Delete.Enabled = true;
            }
        }

        /// <summary>
        /// 关闭退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_ChageVersion_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
