/*
 * Drives the customer registration dialog, which submits a machine's registration to a SOAP
 * service and stores the result locally for the virtual platform chosen in virtulname. The
 * constructor loads the server settings XML to fill the two device combo boxes. On load, the
 * platform list is bound, and the handler that this binding raises reads local registration state
 * into the form. btnson_Click submits a new order through the insert method, and btnReg_Click
 * checks an existing order through CheckOrders; a licence the server returns is decrypted, matched
 * to this machine's hardware string and written locally. Every data call keys on the static
 * PubClass.PubClass.Virtuallnamee, which the platform handler and btnson_Click set, so that value
 * must be current before any submit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using CalmeVik.Code;
using ONION;
using System.Xml;
using System.Text.RegularExpressions;
using CalmeVik.PubClass;


namespace CalmeVik
{
    public partial class Frm_Register : Form
    {
        /// <summary>
        /// Holds the server settings document loaded in the constructor;
        /// comdtypegg_SelectedIndexChanged queries it again later, so it must stay loaded for the
        /// life of the form.
        /// </summary>
        XmlDocument xmldocment = new XmlDocument();//xml加载类
        /// <summary>
        /// Public flag that is set to true only after the licence path in btnReg_Click has updated
        /// and cleaned the local data, so the caller can tell after the form closes whether that
        /// path succeeded.
        /// </summary>
        public bool regifclose = false;
        /// <summary>
        /// Set to true at the start of each submit attempt, before any validation runs, so it
        /// records that an attempt was made and not that it succeeded.
        /// </summary>
        public bool isuccess = false;        
        /// <summary>
        /// Platform name passed in by the caller; GetVirtual uses it to preselect the matching
        /// entry once the platform list is bound.
        /// </summary>
        public string virtulnamee="";
        /// <summary>
        /// Mode string from the caller, compared against "resreg", "resregd", "kf" and "tijiaook"
        /// to decide labels and when the form closes, and passed to Getcomdtype on load.
        /// </summary>
        public string shoqtype = "";
        /// <summary>
        /// Single data-access object shared by every local read and write in this form.
        /// </summary>
        WlgjBLL.Belrator_Data wid = new WlgjBLL.Belrator_Data();

        string shebeiyhij = "";


        /// <summary>
        /// Used when no mode or platform is supplied, so shoqtype and virtulnamee stay empty and
        /// GetVirtual falls back to the first platform.
        /// </summary>
        public Frm_Register()
        {
            InitializeComponent();
            // The XML must be loaded before the SelectedIndex assignment below, because that
            // assignment raises comdtypegg_SelectedIndexChanged, which queries this document.
            xmldocment.Load(WlgjCommon.DateHelper.serverSetPath);//加载xml文件
            // The element name of each child of the AllBelrator root becomes one device-type
            // entry; if the root is absent, SelectSingleNode returns null and the loop throws.
            foreach (System.Xml.XmlNode node in xmldocment.SelectSingleNode("AllBelrator").ChildNodes)//读取多少台设备
            {
                int index = comdtypegg.Items.Add(node.Name);
            }
            // Throws ArgumentOutOfRangeException when the root has no children; otherwise it
            // raises the selection handler, which fills comdtcustom with the host names under the
            // first device type.
            comdtypegg.SelectedIndex = 0;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, and it also records the caller's mode and
        /// preferred platform name for the load-time steps.
        /// </summary>
        public Frm_Register(string type,string name)
        {
            InitializeComponent();
            xmldocment.Load(WlgjCommon.DateHelper.serverSetPath);//加载xml文件
            foreach (System.Xml.XmlNode node in xmldocment.SelectSingleNode("AllBelrator").ChildNodes)//读取多少台设备
            {
                int index = comdtypegg.Items.Add(node.Name);
            }
            comdtypegg.SelectedIndex = 0;
            shoqtype = type;
            virtulnamee = name;
            // The list has no items yet at this point, so the stored virtulnamee is what actually
            // selects the platform later in GetVirtual.
            virtulname.Text = name;


        }



        private delegate void SetPositionDelegate(int ipos);
        private void SetDatatj(int POS)
        {
            if (this.InvokeRequired)
            {
                SetPositionDelegate myDelegate = new SetPositionDelegate(SetDatatj);
                this.Invoke(myDelegate, new object[] { POS });
            }
        }

        /// <summary>
        /// Rebinds comdtype to a fresh in-memory table of display names and ids, with ValueMember
        /// "comtypeid", so SelectedValue yields "1", "3" or "4".
        /// </summary>
        public void Getcomdtype(string showid)
        {

            // "serferr" and "lockerr" both produce the same single paid-user row with id "1"; any
            // other value, including an empty mode, falls through to the full three-row list.
            if (showid == "serferr")
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("comtypename", typeof(string));
                DataColumn column = dt.Columns.Add("comtypeid", typeof(string));
                DataRow dr = dt.NewRow();
                dr[0] = "普通用户(收费)";
                dr[1] = "1";
                dt.Rows.Add(dr);
                comdtype.DataSource = dt;
                comdtype.DisplayMember = "comtypename";
                comdtype.ValueMember = "comtypeid";
                comdtype.SelectedIndex = 0;
            }
            else if (showid == "lockerr")
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("comtypename", typeof(string));
                DataColumn column = dt.Columns.Add("comtypeid", typeof(string));
                DataRow dr = dt.NewRow();
                dr[0] = "普通用户(收费)";
                dr[1] = "1";
                dt.Rows.Add(dr);
                comdtype.DataSource = dt;
                comdtype.DisplayMember = "comtypename";
                comdtype.ValueMember = "comtypeid";
                comdtype.SelectedIndex = 0;
            }
            else//(显示全部)
            {
                // Full list: ids "1", "3" and "4" in that order, and index 0 selects "1";
                // btnson_Click later treats "1" and "4" as new orders that need a generated id.
                DataTable dt = new DataTable();
                dt.Columns.Add("comtypename", typeof(string));
                dt.Columns.Add("comtypeid", typeof(string));
                DataRow dr = dt.NewRow();
                dr[0] = "普通用户(收费)";
                dr[1] = "1";
                dt.Rows.Add(dr);
                DataRow dr1 = dt.NewRow();
                dr1[0] = "客户注册信息";
                dr1[1] = "3";
                dt.Rows.Add(dr1);
                DataRow dr2 = dt.NewRow();
                dr2[0] = "演示账号(试用)";
                dr2[1] = "4";
                dt.Rows.Add(dr2);
                comdtype.DataSource = dt;
                comdtype.DisplayMember = "comtypename";
                comdtype.ValueMember = "comtypeid";
                comdtype.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Order matters here: binding in GetVirtual raises virtulname_SelectedIndexChanged, which
        /// calls Getcomdtype itself, and the Getcomdtype(shoqtype) call below runs last, so its
        /// list is what comdtype holds once loading finishes.
        /// </summary>
        private void Frm_Register_Load_2(object sender, EventArgs e)
        {
           GetVirtual();
           PayMoney();
           Getcomdtype(shoqtype);

        }
        /// <summary>
        /// 获取所有虚拟平台信息
        /// </summary>
        public void GetVirtual()
        {
            // When the table has no rows, the combo box stays unbound and the platform selection
            // handler is not raised by this method.
            DataTable dt = wid.GetAllVirtual();
            if (dt.Rows.Count > 0)
            {
                virtulname.DataSource = dt;
                virtulname.DisplayMember = "Virtuall_name";
                // FindStringExact returns -1 when no entry matches, for example when virtulnamee
                // is empty and no platform has an empty name, and the code then selects the first
                // platform.
                int nameIndex = virtulname.FindStringExact(virtulnamee);
                virtulname.SelectedIndex = nameIndex >= 0 ? nameIndex : 0;
            }
        }

        /// <summary>
        /// 付费方式
        /// </summary>
        public void PayMoney()
        {
            // Builds the two save-mode options with ids "1" for local and "2" for the ETC
            // platform; the submit methods read this SelectedValue as the save mode.
            DataTable dt = new DataTable();
            dt.Columns.Add("comtypename", typeof(string));
            DataColumn column = dt.Columns.Add("comtypeid", typeof(string));
            DataRow dr = dt.NewRow();
            dr[0] = "保存到本地";
            dr[1] = "1";
            dt.Rows.Add(dr);
            DataRow dr1 = dt.NewRow();
            dr1[0] = "保存到ETC平台";
            dr1[1] = "2";
            dt.Rows.Add(dr1);
            paymoney.DataSource = dt;
            paymoney.DisplayMember = "comtypename";
            paymoney.ValueMember = "comtypeid";
            paymoney.SelectedIndex = 0; 
        }

        #region 匹配是否是邮箱地址
        /// <summary> 
        /// 匹配正确的邮箱地址格式 
        /// </summary> 
        /// <param name="text">源文本</param> 
        /// <returns></returns> 
        private static bool MatchEmailAddress(string text)
        {
            Regex reg = new Regex(@"^\s*(?<email>[\w-\.]+@([\w-]+\.)+[\w-]{2,3})\s*$");//匹配就是这样的 代码
            return reg.IsMatch(text);
        }

        #endregion

        /// <summary>
        /// Calls the service's date method at the given service path and returns the inner text of
        /// all root children joined together; the return value is either the service reply or the
        /// failure sentinel.
        /// </summary>
        public string GetDate(string url)
        {
            string ret = "";
            // The full endpoint is ServerAddress + path + SoapService_add; isping supplies the
            // same path values that callers later splice into this pattern.
            string soapUrl = Constantss.ServerAddress + url + Constantss.SoapService_add;
            Dictionary<string, object> args = new Dictionary<string, object>();

            try
            {
                XmlDocument xmlget = SeviceHelper.QuerySoapWebService(soapUrl, Constantss.methodGetDate, args);
                // Text is concatenated with no separator, so a reply with children "a" and "b"
                // gives "ab".
                XmlNodeList nodelist = xmlget.DocumentElement.ChildNodes;
                foreach (XmlNode xmlnode in nodelist)
                {
                    ret += xmlnode.InnerText;
                }
            }
            catch
            {

                // Any exception, including a network failure or a response with no root element,
                // collapses into this sentinel string, which isping and the submit methods compare
                // against.
                return "服务有误!";
            }

            return ret;
        }

        /// <summary>
        /// Probes the main service path Set2 and then the backup Set3, and returns the first path
        /// that answers with non-empty text; it returns the path, not the reply, so callers can
        /// build the endpoint from it.
        /// </summary>
        public string isping()
        {

            try
            {
                // An empty reply counts as a failure just like the sentinel, so a reachable
                // service that returns no text still triggers the fallback.
                string serverip = GetDate(Constantss.Set2);//主服务地址
                if (serverip == "服务有误!" || serverip == "")
                {
                    // Reached only when the main path fails; if the backup also fails, every
                    // caller receives the sentinel and stops.
                    serverip = GetDate(Constantss.Set3);//备用服务地址
                    if (serverip == "服务有误!" || serverip == "")
                    {
                        return "服务有误!";
                    }
                    else
                    {
                        return Constantss.Set3;
                    }
                }
                else
                {
                    return Constantss.Set2;


                }

            }
            catch
            {

                return "服务有误!";

            }



        }

        /// <summary>
        /// Refills the host combo box from the settings XML each time the device type changes,
        /// clearing first so entries from the previous type do not remain.
        /// </summary>
        private void comdtypegg_SelectedIndexChanged(object sender, EventArgs e)
        {
            comdtcustom.Items.Clear();
            string searchnode = String.Format("//{0}/*", comdtypegg.SelectedItem.ToString());
            foreach (XmlNode n in xmldocment.SelectNodes(searchnode))
            {
                // Each child node must carry the attribute named by JsonHelper.HOSTNAME, because
                // Attributes returns null for a missing attribute and the Value access then
                // throws.
                int index = comdtcustom.Items.Add(n.Attributes[WlgjCommon.JsonHelper.HOSTNAME].Value);

            }
            // Selects the first host only when at least one exists, leaving the box empty with no
            // selection for a device type without children.
            if (comdtcustom.Items.Count > 0)
                comdtcustom.SelectedIndex = 0;
            
        }

        private void btnback_Click(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>  
        /// 由GUID和当前时间生成唯一编码  
        /// </summary>  
        /// <returns>返回十六进制的唯一编码。</returns>  
        private string GetGUID()
        {
            // Multiplies (byte + 1) over all 16 bytes of a new GUID; unless overflow checking is
            // enabled, the product wraps within 64 bits, so for leading bytes 3 and 255 the value
            // goes 1, 4, 1024 and then keeps wrapping.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Subtracts the current tick count and formats the result as lowercase hex; a negative
            // difference prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Despite its name, this method decrypts with DES: CDKEY is a hex string of ciphertext,
        /// and sKey supplies both the key and the IV.
        /// </summary>
        public string MD5Decrypt(string CDKEY, string sKey)
        {

            // Create a new DESCryptoServiceProvider             
            DESCryptoServiceProvider DES =
             new DESCryptoServiceProvider();

            // Create a Byte array the length of our encrypted string         
            byte[] byKey = new byte[CDKEY.Length / 2];

            // Each pair of hex digits becomes one byte, so "0A1F" yields 0x0A, 0x1F; with an odd
            // length the last digit is ignored, and non-hex characters make Convert.ToInt32 throw.
            for (int x = 0; x < CDKEY.Length / 2; x++)
            {
                int i = (Convert.ToInt32(CDKEY.Substring(x * 2, 2), 16));
                byKey[x] = (byte)i;
            }

            // DES needs an 8-byte key and IV, so sKey must encode to exactly 8 ASCII bytes or the
            // setters throw.
            DES.Key = System.Text.Encoding.ASCII.GetBytes(sKey);
            DES.IV = System.Text.Encoding.ASCII.GetBytes(sKey);
            MemoryStream ms = new MemoryStream();
            CryptoStream decStream = new CryptoStream(ms, DES.CreateDecryptor(), CryptoStreamMode.Write);
            decStream.Write(byKey, 0, byKey.Length);
            decStream.FlushFinalBlock();

            // The decrypted bytes are decoded with the system default encoding, and btnReg_Click
            // compares the result with OldFlag plus the MAC string.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        /// <summary>
        /// Checks an existing order with the server and, if the server returns a licence for this
        /// machine, stores it locally and removes the pending registration data.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            // Set before validation, so a validation failure still leaves isuccess true.
            isuccess = true;
            try
            {
                string emaildz = " ";

                if (!System.Text.RegularExpressions.Regex.Match(tbemaill.Text.ToString().Trim(), @"^([\w]+\.*)([\w]+)\@[\w]+\.\w{3}(\.\w{2}|)$").Success)
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.EMAILToErr);
                    tbemaill.Text = string.Empty;
                    tbemaill.Focus();
                    return;

                }

                if (tbemaill.Text.ToString().Trim() == "")
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.QQToErr);
                    return;
                }
                if (tbname.Text.ToString().Trim() == "")
                {
                    MessageBox.Show(Constantss.UserNameErr);
                    return;
                }
                if (tbcomaddr.Text.ToString().Trim() == "")
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.Company);
                    return;
                }
                if (tbtell.Text.ToString().Trim() == "")
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.Tel);
                    return;
                }
                // Every isping call probes the service again; here it gates the submit, and it
                // runs twice more below to build endpoints.
                if (isping() == "服务有误!")
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.PingErr);
                    return;

                }


                string strServeraddrtry = "";
                string serIp = Constantss.ServerAddress + isping() + Constantss.SoapService_add;
                string emaillx = tbemaill.Text.ToString().Trim();
                string qqlx = tbqq.Text.ToString().Trim();
                string comdtypelx = comdtypegg.Text.ToString().Trim();
                string comdtypelx2 = comdtcustom.Text.ToString().Trim();
                string tellx = tbtell.Text.ToString().Trim();
                string xingmulx = tbname.Text.ToString().Trim();
                string comdaddrlx = tbcomaddr.Text.ToString().Trim();
                // Looks up the local registration row for the platform in the shared static name;
                // column 0 is the order id and column 1 is the value sent as Paper.
                DataTable Belrator_Register = wid.GetRegisterID(PubClass.PubClass.Virtuallnamee);
                string neworoldlx = paymoney.SelectedValue.ToString().Trim();
                if (rbisdzr.Checked)
                {
                    emaildz = "官方数据校验";
                }

                // emaildz starts as a single space, which trims to empty, so the submit continues
                // only when rbisdzr is checked and sets the marker text.
                if (emaildz.Trim() == "")//////////电子邮件
                {
                    DialogResult dr1 = MessageBox.Show(Constantss.EmailErr);
                    return;
                }
               
                string ro = "";
                try
                {
                    // An existing local row is required on this path; without one the user sees
                    // ISServerInValid and nothing is sent.
                    if (Belrator_Register.Rows.Count > 0)
                    {
                        ro = Belrator_Register.Rows[0][0].ToString();
                        strServeraddrtry = Belrator_Register.Rows[0][1].ToString();
                        string provname = "";
                        string platname = "";
                        if (comdtype.SelectedValue != null)
                        {
                             provname = comdtype.SelectedValue.ToString();
                        }
                        if (paymoney.SelectedValue != null)
                        {
                            platname = paymoney.SelectedValue.ToString();
                        }
                        wid.UpdateGetRegisterID(comdaddrlx, xingmulx, comdtypelx, comdtypelx2, provname, qqlx, emaillx, tellx, platname, emaildz, ro, PubClass.PubClass.Virtuallnamee);
                    }
                    else
                    {
                        DialogResult dr1 = MessageBox.Show(Constantss.ISServerInValid);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // An exception in the local lookup or update is shown but not returned on, so
                    // the flow continues to the empty-id check below.
                    DialogResult drr = MessageBox.Show("tijiaook" + ex.Message);
                }
                // This check also stops the submit when an exception occurred before ro was read,
                // because ro is then still empty.
                if (ro.ToString().Trim() == "")
                {
                    MessageBox.Show("数据为空!");
                    return;
                }
                else
                {
                    WlgjBLL.Install wi = new WlgjBLL.Install();
                    // The hardware string is OldFlag followed by this machine's MAC text for the
                    // platform; the licence check below compares a decrypted value against the
                    // same construction.
                    string hw = Constantss.OldFlag + wi.GetPCMACaddress(PubClass.PubClass.Virtuallnamee);
                    string[] ri;
                    try
                    {
                      
                        Dictionary<string, object> args = new Dictionary<string, object>();
                        // The order id sent to the service is the DES-based MD5Encrypt of that
                        // hardware string under KEY_64, so the server can tie the order to this
                        // machine.
                        args.Add(Constantss.Order_ID, CalmeVik.Code.DES.MD5Encrypt(hw.ToString().Trim(), Constantss.KEY_64));
                        args.Add(Constantss.Client_Email, comdaddrlx);
                        args.Add(Constantss.Con_Person, xingmulx);
                        args.Add(Constantss.Client_Contact, comdtypelx + "," + comdtypelx2);
                        args.Add(Constantss.VirtualAlreadyWeb, PubClass.PubClass.SerVer);
                        args.Add(Constantss.Virname, "pc");
                        args.Add(Constantss.Or_cAddress, neworoldlx);
                        args.Add(Constantss.TEL, emaillx);
                        args.Add(Constantss.Or_Catalogues, qqlx);
                        args.Add(Constantss.Order_flag, ro);
                        args.Add(Constantss.BALANCE, tellx);
                        args.Add(Constantss.Version, emaildz);
                        args.Add(Constantss.Paper, strServeraddrtry);

                        // The reply text is joined and split on ':', so ri[0] is the status code
                        // and ri[1], when present, carries the licence payload.
                        XmlDocument xmlget = SeviceHelper.QuerySoapWebService(Constantss.ServerAddress + isping() + Constantss.SoapService_add, "CheckOrders", args); ///////webservice连接          

                        string ret = string.Empty;
                        foreach (XmlNode xmlnode in xmlget.DocumentElement.ChildNodes)
                        {

                            ret += xmlnode.InnerText;

                        }

                        ri = ret.Split(':');
                    }
                    catch
                    {

                        DialogResult dr1 = MessageBox.Show("connect server had an err");
                        return;
                    }

                    // Status codes branch as follows: OK only reports success, Local applies the
                    // licence, Web shows a message and ends the process, and anything else reports
                    // failure.
                    if (ri[0].ToString() == Constantss.OrderOK)
                    {
                        DialogResult dr1 = MessageBox.Show(Constantss.ROK);
                    }
                    else if (ri[0].ToString() == Constantss.OrderAlreadyAvaliLocal)
                    {
                        try
                        {
                            bool isUpdated = false;
                            // The RSA-decrypted licence is '_'-separated: [0] hex DES ciphertext
                            // of the hardware string, [1] end time, [2] user count and [3] save
                            // mode; for example "9F3A…_<end>_5_1" gives userCount 5 and type "1",
                            // and fewer parts throw into the catch below.
                            string[] licence = ClassLibraryMD.RSAHelper.DecryptString(ri[1].ToString()).Split('_');
                            int userCount = int.Parse(licence[2]);
                            string hardware = MD5Decrypt(licence[0], Constantss.KEY_64);
                            string endTime = licence[1];
                            neworoldlx = licence[3];
                            WlgjBLL.Install install = new WlgjBLL.Install();
                            // The licence only applies when its decrypted hardware equals this
                            // machine's OldFlag + MAC string; a mismatch returns before anything
                            // local is written, which also skips the final Close.
                            if (hardware.ToString() != Constantss.OldFlag + install.GetPCMACaddress(PubClass.PubClass.Virtuallnamee))
                            {
                                DialogResult dr1 = MessageBox.Show("硬件信息不匹配!");
                                return;
                            }
                            Model.Belrator_Register register = new Model.Belrator_Register();
                            register.RegisterTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            register.RegisterEndTime = endTime;
                            register.RegisterUsercount = userCount.ToString();
                            register.RegisterHardWareInfo = hardware.ToString();
                            register.Type = neworoldlx.ToString();
                            register.VirtualNAME = PubClass.PubClass.Virtuallnamee;
                            // The local record is updated only when wid.GetRegister() reports an
                            // existing registration; otherwise isUpdated stays false and the
                            // save-failure message is shown.
                            if (wid.GetRegister())
                            {
                                wid.Update(register);
                                isUpdated = true;
                            }
                            int registeredCount = 0;
                            try
                            {
                                // A failure while counting users is swallowed and leaves the count
                                // at 0, which then never exceeds userCount.
                                registeredCount = wid.GetUserRegisterCount(PubClass.PubClass.Virtuallnamee);
                            }
                            catch
                            {
                            }
                            if (isUpdated)
                            {
                                // Removes the pending registration data for this hardware string
                                // and order id; only when this succeeds is regifclose set and the
                                // success path taken.
                                if (wid.deleteinfoByvirtual(hw, ro, PubClass.PubClass.Virtuallnamee))
                                {
                                    regifclose = true;
                                    // With 7 registered users, a licence for 5 and an empty end
                                    // time, DelAllUser removes all users, and success is shown
                                    // only if that call returns true; with an end time present,
                                    // users are kept.
                                    if (registeredCount > userCount)
                                    {
                                        if (endTime == "")
                                        {
                                            if (wid.DelAllUser(PubClass.PubClass.Virtuallnamee))
                                            {
                                                DialogResult dr1 = MessageBox.Show("注册成功!");
                                            }
                                        }
                                        else
                                        {
                                            DialogResult dr1 = MessageBox.Show("注册成功!");
                                        }
                                    }
                                    else
                                    {
                                        DialogResult dr1 = MessageBox.Show("注册成功!");
                                    }
                                    btnson.Enabled = true;
                                    btnson.Text = "登录";
                                    // In these three modes the form closes only here on full
                                    // success; the check after the status chain closes it for
                                    // every other mode.
                                    if (shoqtype == "resreg" || shoqtype == "resregd" || shoqtype == "kf")
                                    {
                                        Close();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("本地数据更新失败!");
                                }
                            }
                            else
                            {
                                MessageBox.Show("注册信息保存失败!");
                            }
                        }
                        catch (Exception ex)
                        {
                            DialogResult dr1 = MessageBox.Show("注册异常:" + ex.Message);
                        }
                    }
                    else if (ri[0].ToString() == Constantss.OrderAlreadyAvaliWeb)
                    {
                        // Environment.Exit ends the whole process immediately, so nothing after
                        // this line runs.
                        MessageBox.Show(Constantss.ONWEB);
                        Environment.Exit(0);
                    }
                    else
                    {
                        DialogResult dr1 = MessageBox.Show("注册失败!");
                    }

                    // For modes other than the three listed, the form closes after any status that
                    // reached this point, including the generic failure.
                    if (shoqtype != "resreg" && shoqtype != "resregd" && shoqtype != "kf")
                    {
                        Close();
                    }
                }






            }
            catch (Exception ex)
            {
                // Catches anything not handled above, such as a null SelectedValue on paymoney,
                // and reports it without closing the form.
                DialogResult dr1 = MessageBox.Show("serser err：" + ex.Message);
            }
        }

        private void btnson_Click(object sender, EventArgs e)
        {                        
            // The shared static platform name is set before any data call, because every wid call
            // below and the MAC lookup key on it.
            PubClass.PubClass.Virtuallnamee = virtulname.Text.ToString();            
            // Nothing happens unless the user confirms with Yes; the validation that follows
            // matches btnReg_Click, including the rule that rbisdzr must be checked.
            if (MessageBox.Show(Constantss.TextSave, Constantss.SaveSet, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    isuccess = true;
                    try
                    {
                        string emaildz = string.Empty;

                        if (!System.Text.RegularExpressions.Regex.Match(tbemaill.Text.ToString().Trim(), @"^([\w]+\.*)([\w]+)\@[\w]+\.\w{3}(\.\w{2}|)$").Success)
                        {
                            DialogResult dr1 = MessageBox.Show(Constantss.EMAILToErr);
                            tbemaill.Text = string.Empty;
                            tbemaill.Focus();
                            return;
                        }

                        if (tbemaill.Text.ToString().Trim() == "")
                        {
                            DialogResult dr1 = MessageBox.Show(Constantss.QQToErr);
                            return;
                        }
                        if (tbname.Text.ToString().Trim() == "")
                        {
                            DialogResult dr1 = MessageBox.Show(Constantss.UserNameErr);
                            return;
                        }
                        if (tbcomaddr.Text.ToString().Trim() == "")
                        {
                            MessageBox.Show(Constantss.Company);
                            return;
                        }
                        if (tbtell.Text.ToString().Trim() == "")
                        {
                            MessageBox.Show(Constantss.Tel);
                            return;
                        }
                        if (isping() == "服务有误!")
                        {
                            DialogResult dr1 = MessageBox.Show(Constantss.PingErr);
                            return;
                        }


                        string serIp = Constantss.ServerAddress + isping() + Constantss.SoapService_add;
                        string emaillx = tbemaill.Text.ToString().Trim();
                        string qqlx = tbqq.Text.ToString().Trim();
                        string comdtypelx = comdtypegg.Text.ToString().Trim();
                        string comdtypelx2 = comdtcustom.Text.ToString().Trim();
                       
                        DataTable Belrator_Register = wid.GetRegisterID(PubClass.PubClass.Virtuallnamee);
                        string tellx = tbtell.Text.ToString().Trim();                        
                        string xingmulx = tbname.Text.ToString().Trim();
                        string comdaddrlx = tbcomaddr.Text.ToString().Trim();
                        string neworoldlx = paymoney.SelectedValue.ToString().Trim();
                        

                        if (rbisdzr.Checked)
                        {
                            emaildz = "官方数据校验";///是否是电子版
                        }
                                                                        
                        // emaildz starts empty here, so this check fails unless rbisdzr is
                        // checked.
                        if (emaildz.Trim() == "")
                        {
                            DialogResult dr1 = MessageBox.Show(Constantss.EmailErr);
                            return;
                        }

                        string ro = "";
                        // The order id comes from the existing local row when one exists; if not,
                        // the selected user type decides how it is obtained.
                        if (Belrator_Register.Rows.Count > 0)
                        {
                            ro = Belrator_Register.Rows[0][0].ToString();
                            string provname = "";
                            string platname = "";
                            if (comdtype.SelectedValue != null)
                            {
                                provname = comdtype.SelectedValue.ToString();
                            }
                            if (paymoney.SelectedValue != null)
                            {
                                platname = paymoney.SelectedValue.ToString();
                            }
                            bool rei = wid.UpdateGetRegisterID(comdaddrlx, xingmulx, comdtypelx, comdtypelx2, provname, qqlx, emaillx, tellx, platname, emaildz, ro, PubClass.PubClass.Virtuallnamee);

                        }
                        else if (comdtype.SelectedValue != null)
                        {
                           
                            // Types "1" (paid) and "4" (trial) get a fresh id from GetGUID; any
                            // other type, such as "3", takes the id from GetRegisterIDIstop.
                            if (comdtype.SelectedValue.ToString().Trim() == "1" || comdtype.SelectedValue.ToString().Trim() == "4")
                            {
                                ro = GetGUID();
                            }
                            else
                            {
                                // When this lookup returns no rows, ro stays empty and is still
                                // sent to the service as the order flag.
                                DataTable isuserDb = wid.GetRegisterIDIstop(PubClass.PubClass.Virtuallnamee);
                                if (isuserDb.Rows.Count > 0)
                                {
                                    ro = isuserDb.Rows[0][0].ToString();
                                    string provname = "";                                    
                                    string platname = "";
                                    if (comdtype.SelectedValue != null)
                                    {
                                        provname = comdtype.SelectedValue.ToString();
                                    }
                                   
                                    if (paymoney.SelectedValue != null)
                                    {
                                        platname = paymoney.SelectedValue.ToString();
                                    }



                                    wid.UpdateGetRegisterID(comdaddrlx, xingmulx, comdtypelx, comdtypelx2, provname, qqlx, emaillx, tellx, platname, emaildz, ro, PubClass.PubClass.Virtuallnamee);
                                }
                               
                            }
                        }
                        else
                        {
                            // Reached when comdtype has no selection and there is no local row; a
                            // generated id is used.
                            ro = GetGUID();
                        }
                        string virStatus = "";

                        // The selected user type is sent as Paper and saved locally by Updatep,
                        // and "1" stands in when nothing is selected.
                        if (comdtype.SelectedValue != null)
                        {
                            virStatus = comdtype.SelectedValue.ToString();
                        }
                        else
                        {
                            virStatus = "1";
                        }
                        WlgjBLL.Install wi = new WlgjBLL.Install();
                        string hw = Constantss.OldFlag + wi.GetPCMACaddress(PubClass.PubClass.Virtuallnamee);
                        string[] ri;
                        try
                        {
                         

                            Dictionary<string, object> args = new Dictionary<string, object>();
                            args.Add(Constantss.Order_ID, CalmeVik.Code.DES.MD5Encrypt(hw.ToString().Trim(), Constantss.KEY_64));
                            args.Add(Constantss.Client_Email, comdaddrlx);
                            args.Add(Constantss.Con_Person, xingmulx);
                            args.Add(Constantss.Client_Contact, comdtypelx + "," + comdtypelx2);
                            args.Add(Constantss.VirtualAlreadyWeb, PubClass.PubClass.SerVer);
                            args.Add(Constantss.Virname, "pc");
                            args.Add(Constantss.Or_cAddress, neworoldlx);
                            args.Add(Constantss.TEL, emaillx);
                            args.Add(Constantss.Order_flag, ro);
                            args.Add(Constantss.Or_Catalogues, qqlx);
                            args.Add(Constantss.BALANCE, tellx);
                            args.Add(Constantss.Version, emaildz);
                            args.Add(Constantss.Paper, virStatus);
                            
                            // Calls the insert method, whereas btnReg_Click calls CheckOrders; the
                            // reply is split on ':' in the same way.
                            XmlDocument xmlget = SeviceHelper.QuerySoapWebService(Constantss.ServerAddress + isping() + Constantss.SoapService_add, Constantss.methodInsertOrders, args);
                            string ret = string.Empty;

                            foreach (XmlNode xmlnode in xmlget.DocumentElement.ChildNodes)
                            {
                                ret += xmlnode.InnerText;
                            }

                            ri = ret.Split(':');
                        }
                        catch
                        {

                            DialogResult dr1 = MessageBox.Show("connect server had an err");
                            return;
                        }

                        // A status that matches none of the three branches below produces no
                        // message at all.
                        if (ri[0].ToString() == Constantss.OrderOK)
                        {

                            // On OK, the whole form state, with the order id and hardware string,
                            // is written locally through a new data-access object; a false return
                            // shows the data-error message.
                            if (new WlgjBLL.Belrator_Data().Updatep(virStatus, ro, hw, comdaddrlx, xingmulx, comdtypelx, comdtypelx2, qqlx, emaillx, tellx, neworoldlx, emaildz, PubClass.PubClass.Virtuallnamee))
                            {
                                MessageBox.Show(Constantss.ROK);
                                btnson.Enabled = true;
                                btnson.Text = "登录";
                            }
                            else
                            {

                                MessageBox.Show("数据异常操作！");
                            }

                        }
                        else if (ri[0].ToString() == Constantss.OrderAlreadyAvaliLocal)
                        {
                            // The Local status here only reports that the order already exists;
                            // unlike btnReg_Click, this path applies no licence.
                            MessageBox.Show(Constantss.OrderAlreadyAvali);
                            return;
                        }
                        else if (ri[0].ToString() == Constantss.OrderAlreadyAvaliWeb)
                        {

                            // The message appends the encrypted hardware id before the process
                            // exits.
                            MessageBox.Show(Constantss.ONWEB + CalmeVik.Code.DES.MD5Encrypt(hw.ToString().Trim(), Constantss.KEY_64));
                            Environment.Exit(0);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions anywhere in the submit are shown here; the outer catch below
                        // only receives what escapes this handler.
                        DialogResult dr1 = MessageBox.Show("connect server had an err" + ex.Message);
                        return;

                    }



                }
                catch
                {

                }

            }//是否修改





        }

        private void virtulname_SelectedIndexChanged(object sender, EventArgs e)
        {


            // Runs on every platform change, including the one raised while GetVirtual binds the
            // list, and updates the shared static name before any lookup.
            PubClass.PubClass.Virtuallnamee = virtulname.Text.ToString();///虚拟平台名称
            string serderbanb = "";
            string neworresb = "";
            // Only for an existing registration does the stored Paper value set the save-mode text
            // and ContractNumber supply the platform-type suffix shown at the end.
            if (wid.GetRegister())//////如果已经注册执行
            {
                DataTable dtaddr = wid.GetAll(PubClass.PubClass.Virtuallnamee);
                if (dtaddr.Rows.Count > 0)
                {
                    if (dtaddr.Rows[0]["Paper"].ToString() != "")
                    {
                        // "2" maps to the ETC label; any other non-empty value maps to local, and
                        // neworresb keeps the label for the Getcomdtype choice below.
                        if (dtaddr.Rows[0]["Paper"].ToString() == "2")
                        {
                            neworresb = "保存到ETC平台";
                            paymoney.SelectedText = "保存到ETC平台";
                        }
                        else
                        {
                            neworresb = "保存到本地";
                            paymoney.SelectedText = "保存到本地";
                        }
                    }

                    if (dtaddr.Rows[0]["ContractNumber"].ToString() != "")
                    {
                        serderbanb = dtaddr.Rows[0]["ContractNumber"].ToString();///服务器版本信息
                    }

                }
                else
                {
                    // A registration with no stored row clears the contact fields so that values
                    // from a previously selected platform do not carry over.
                    paymoney.SelectedText = "保存到本地";
                    tbemaill.Text = "";
                    tbqq.Text = "";
                    tbname.Text = "";
                    tbcomaddr.Text = "";
                    tbtell.Text = "";
                }


            }// //////是否已经注册结束

            // neworresb defaults to the local label, so the final Getcomdtype call never receives
            // an empty value.
            if (neworresb == "")
            {
                neworresb = "保存到本地";
            }
            string servertime = "";
            // The submission state string decides the branch: "tijiaook" for submitted, "notijiao"
            // for not submitted, and the last branch for any other value.
            if (wid.GetTijiao(PubClass.PubClass.Virtuallnamee) == "tijiaook") ////已经提交注册数据
            {


                Getcomdtype("serferr");
                if (shoqtype == "tijiaook")
                {
                    lbbtqrfy.Text = "客户注册信息";
                }
                else if (shoqtype == "resreg" || shoqtype == "resregd")
                {
                    lbbtqrfy.Text = "登录";
                    // Only the second assignment remains visible, since both assignments run back
                    // to back.
                    lbbtqrfy.Text = "客户信息修改";
                }
                else if (shoqtype == "kf")
                {
                    btnson.Enabled = true;
                    lbbtqrfy.Text = "登录";
                    lbbtqrfy.Text = "客户信息修改";
                }
                else//已经提交
                {
                    // In the default mode, the contract number is tried first as the time shown in
                    // tbtell; a missing row is swallowed and the EDate column fills in below.
                    lbbtqrfy.Text = "数据已提交";
                    try
                    {
                        servertime = wid.GetAll(PubClass.PubClass.Virtuallnamee).Rows[0]["ContractNumber"].ToString();
                    }
                    catch
                    {
                    }
                }

                // Stored columns map to the boxes as listed: Userss to company, Emaill to contact,
                // PerName and D_Name to the device boxes, C_HostName to QQ and Tell to email;
                // tbtell receives the time value.
                DataTable dt = wid.GetAllRegisterInfo(PubClass.PubClass.Virtuallnamee);
                if (dt.Rows.Count > 0)
                {
                    if (servertime.Trim() == "")
                    {
                        servertime = dt.Rows[0]["EDate"].ToString();
                    }
                    // Setting comdtypegg.Text can change its selection and so raise its handler,
                    // which reloads comdtcustom before D_Name is written on the next line.
                    tbcomaddr.Text = dt.Rows[0]["Userss"].ToString();
                    tbname.Text = dt.Rows[0]["Emaill"].ToString();
                    comdtypegg.Text = dt.Rows[0]["PerName"].ToString();
                    comdtcustom.Text = dt.Rows[0]["D_Name"].ToString();
                    tbqq.Text = dt.Rows[0]["C_HostName"].ToString();
                    tbemaill.Text = dt.Rows[0]["Tell"].ToString();
                    tbtell.Text = servertime;
                    if (dt.Rows[0]["ClassID"].ToString() == "2")
                    {
                        paymoney.Text = "保存到ETC平台";

                    }
                    else
                    {
                        paymoney.Text = "保存到本地";
                    }

                    if (rbisdzr.Checked)
                    {
                        shebeiyhij = "官方数据校验";
                    }
                    
                }

            }
            else if (wid.GetTijiao(PubClass.PubClass.Virtuallnamee) == "notijiao")
            {
                ////未提交注册数据
                btnson.Enabled = true;
                // The assignments after this block override these mode-specific ones, so every
                // mode ends with btnson enabled, labelled for login, and the not-submitted label.
                if (shoqtype == "resreg" || shoqtype == "resregd")
                {
                    btnson.Enabled = false;
                    lbbtqrfy.Text = "登录";
                    lbbtqrfy.Text = "客户信息修改";
                }
                else if (shoqtype == "kf")
                {
                    btnson.Enabled = true;
                    lbbtqrfy.Text = "登录";
                    lbbtqrfy.Text = "客户信息修改";
                }
                // In this state both submit buttons are available.
                btnReg.Enabled = true;
                btnson.Enabled = true;
                btnson.Text = "登录";
                lbbtqrfy.Text = "未提交数据";
                try
                {
                    servertime = wid.GetAll(PubClass.PubClass.Virtuallnamee).Rows[0]["ContractNumber"].ToString();
                }
                catch
                {
                }

                DataTable dt = wid.GetAllRegisterInfo(PubClass.PubClass.Virtuallnamee);
                if (dt.Rows.Count > 0)
                {
                    if (servertime.Trim() == "")
                    {
                        servertime = dt.Rows[0]["EDate"].ToString();
                    }
                    tbcomaddr.Text = dt.Rows[0]["Userss"].ToString();
                    tbname.Text = dt.Rows[0]["Emaill"].ToString();
                    comdtypegg.Text = dt.Rows[0]["PerName"].ToString();
                    comdtcustom.Text = dt.Rows[0]["D_Name"].ToString();
                    tbqq.Text = dt.Rows[0]["C_HostName"].ToString();
                    tbemaill.Text = dt.Rows[0]["Tell"].ToString();
                    tbtell.Text = servertime;
                    if (dt.Rows[0]["ClassID"].ToString() == "2")
                    {
                        paymoney.Text = "保存到ETC平台";
                    }
                    else
                    {
                        paymoney.Text = "保存到本地";
                    }

                    // Only in this branch is the radio button restored from the stored
                    // Registration marker, which matches the text that the submit methods save
                    // when it is checked.
                    if (dt.Rows[0]["Registration"].ToString() == "官方数据校验")
                    {
                        rbisdzr.Checked = true;
                    }
                }
            }
            else
            {
                ////未提交注册数据
                if (wid.GetIfRegister(PubClass.PubClass.Virtuallnamee) == "数据已提交")
                {
                    // The text returned by GetIfRegister decides between the submitted label and
                    // the edit label; btnson is enabled either way.
                    lbbtqrfy.Text = "数据已提交";
                    btnson.Enabled = true;
                }
                else
                {
                    lbbtqrfy.Text = "客户信息修改";
                }
                btnson.Enabled = true;

            }

            try
            {
                // An ETC save mode limits the user-type list to the single paid option, and the
                // local mode offers all three; any exception while rebinding is swallowed.
                if (neworresb == "0")
                {
                    Getcomdtype("lockerr");
                }
                else if (neworresb == "保存到ETC平台")
                {
                    Getcomdtype("serferr");
                }
                else
                {
                    Getcomdtype("all");
                }
            }
            catch
            {
            }
            
            // Each branch above assigns lbbtqrfy.Text first, so the append below adds one
            // platform-type suffix per selection instead of accumulating across selections.
            lbbtqrfy.Font = new Font("宋体", 15);
            lbbtqrfy.ForeColor = Color.Red;
            // serderbanb stays empty unless the registered row had a ContractNumber, in which case
            // the label ends with that value.
            lbbtqrfy.Text += "平台类型:" + serderbanb;///
        }
    }
}
