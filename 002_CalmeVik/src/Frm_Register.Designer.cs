namespace CalmeVik
{
    partial class Frm_Register
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Register));
            this.lblSeparator = new System.Windows.Forms.Label();
            this.lbbtqrfy = new System.Windows.Forms.Label();
            this.comdtype = new System.Windows.Forms.ComboBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblComdtype = new System.Windows.Forms.Label();
            this.btnson = new System.Windows.Forms.Button();
            this.lblElectronic = new System.Windows.Forms.Label();
            this.comdtcustom = new System.Windows.Forms.ComboBox();
            this.tbtell = new System.Windows.Forms.TextBox();
            this.lblPayMoney = new System.Windows.Forms.Label();
            this.btnback = new System.Windows.Forms.Button();
            this.lblTell = new System.Windows.Forms.Label();
            this.paymoney = new System.Windows.Forms.ComboBox();
            this.comdtypegg = new System.Windows.Forms.ComboBox();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.tbemaill = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.virtulname = new System.Windows.Forms.ComboBox();
            this.lblVirtual = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.tbqq = new System.Windows.Forms.TextBox();
            this.tbname = new System.Windows.Forms.TextBox();
            this.tbcomaddr = new System.Windows.Forms.TextBox();
            this.lblQq = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblComaddr = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.rbisdzr = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.ForeColor = System.Drawing.Color.Black;
            this.lblSeparator.Location = new System.Drawing.Point(422, 232);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(11, 12);
            this.lblSeparator.TabIndex = 7;
            this.lblSeparator.Text = ",";
            // 
            // lbbtqrfy
            // 
            this.lbbtqrfy.AutoSize = true;
            this.lbbtqrfy.Enabled = false;
            this.lbbtqrfy.ForeColor = System.Drawing.Color.Red;
            this.lbbtqrfy.Location = new System.Drawing.Point(297, 25);
            this.lbbtqrfy.Name = "lbbtqrfy";
            this.lbbtqrfy.Size = new System.Drawing.Size(41, 12);
            this.lbbtqrfy.TabIndex = 7;
            this.lbbtqrfy.Text = "lbbtqrfy";
            // 
            // comdtype
            // 
            this.comdtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comdtype.FormattingEnabled = true;
            this.comdtype.Location = new System.Drawing.Point(130, 183);
            this.comdtype.Name = "comdtype";
            this.comdtype.Size = new System.Drawing.Size(121, 20);
            this.comdtype.TabIndex = 24;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Red;
            this.lblNotice.Location = new System.Drawing.Point(26, 435);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(329, 12);
            this.lblNotice.TabIndex = 9;
            this.lblNotice.Text = "注意:请如实填写注册信息,提交后请等待平台审核!";
            // 
            // lblComdtype
            // 
            this.lblComdtype.AutoSize = true;
            this.lblComdtype.Location = new System.Drawing.Point(59, 186);
            this.lblComdtype.Name = "lblComdtype";
            this.lblComdtype.Size = new System.Drawing.Size(47, 12);
            this.lblComdtype.TabIndex = 23;
            this.lblComdtype.Text = "用户类型:";
            // 
            // btnson
            // 
            this.btnson.Location = new System.Drawing.Point(236, 473);
            this.btnson.Name = "btnson";
            this.btnson.Size = new System.Drawing.Size(75, 23);
            this.btnson.TabIndex = 10;
            this.btnson.Text = "登录";
            this.btnson.UseVisualStyleBackColor = true;
            this.btnson.Click += new System.EventHandler(this.btnson_Click);
            // 
            // lblElectronic
            // 
            this.lblElectronic.AutoSize = true;
            this.lblElectronic.Location = new System.Drawing.Point(29, 263);
            this.lblElectronic.Name = "lblElectronic";
            this.lblElectronic.Size = new System.Drawing.Size(83, 12);
            this.lblElectronic.TabIndex = 21;
            this.lblElectronic.Text = "是否电子版:";
            // 
            // comdtcustom
            // 
            this.comdtcustom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comdtcustom.FormattingEnabled = true;
            this.comdtcustom.Location = new System.Drawing.Point(435, 227);
            this.comdtcustom.Name = "comdtcustom";
            this.comdtcustom.Size = new System.Drawing.Size(59, 20);
            this.comdtcustom.TabIndex = 15;
            // 
            // tbtell
            // 
            this.tbtell.Location = new System.Drawing.Point(362, 183);
            this.tbtell.Name = "tbtell";
            this.tbtell.Size = new System.Drawing.Size(132, 21);
            this.tbtell.TabIndex = 13;
            // 
            // lblPayMoney
            // 
            this.lblPayMoney.AutoSize = true;
            this.lblPayMoney.Location = new System.Drawing.Point(41, 228);
            this.lblPayMoney.Name = "lblPayMoney";
            this.lblPayMoney.Size = new System.Drawing.Size(71, 12);
            this.lblPayMoney.TabIndex = 14;
            this.lblPayMoney.Text = "保存方式:";
            // 
            // btnback
            // 
            this.btnback.Location = new System.Drawing.Point(436, 473);
            this.btnback.Name = "btnback";
            this.btnback.Size = new System.Drawing.Size(75, 23);
            this.btnback.TabIndex = 11;
            this.btnback.Text = "返回";
            this.btnback.UseVisualStyleBackColor = true;
            this.btnback.Click += new System.EventHandler(this.btnback_Click);
            // 
            // lblTell
            // 
            this.lblTell.AutoSize = true;
            this.lblTell.Location = new System.Drawing.Point(290, 191);
            this.lblTell.Name = "lblTell";
            this.lblTell.Size = new System.Drawing.Size(59, 12);
            this.lblTell.TabIndex = 12;
            this.lblTell.Text = "联系电话:";
            // 
            // paymoney
            // 
            this.paymoney.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paymoney.FormattingEnabled = true;
            this.paymoney.Location = new System.Drawing.Point(130, 227);
            this.paymoney.Name = "paymoney";
            this.paymoney.Size = new System.Drawing.Size(121, 20);
            this.paymoney.TabIndex = 11;
            // 
            // comdtypegg
            // 
            this.comdtypegg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comdtypegg.FormattingEnabled = true;
            this.comdtypegg.Location = new System.Drawing.Point(361, 227);
            this.comdtypegg.Name = "comdtypegg";
            this.comdtypegg.Size = new System.Drawing.Size(58, 20);
            this.comdtypegg.TabIndex = 10;
            this.comdtypegg.SelectedIndexChanged += new System.EventHandler(this.comdtypegg_SelectedIndexChanged);
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(296, 230);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(53, 12);
            this.lblDeviceType.TabIndex = 8;
            this.lblDeviceType.Text = "设备类型:";
            // 
            // tbemaill
            // 
            this.tbemaill.Location = new System.Drawing.Point(362, 142);
            this.tbemaill.Name = "tbemaill";
            this.tbemaill.Size = new System.Drawing.Size(132, 21);
            this.tbemaill.TabIndex = 7;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbisdzr);
            this.groupBox1.Controls.Add(this.virtulname);
            this.groupBox1.Controls.Add(this.lblVirtual);
            this.groupBox1.Controls.Add(this.lblSeparator);
            this.groupBox1.Controls.Add(this.comdtype);
            this.groupBox1.Controls.Add(this.lblComdtype);
            this.groupBox1.Controls.Add(this.lblElectronic);
            this.groupBox1.Controls.Add(this.comdtcustom);
            this.groupBox1.Controls.Add(this.lblPayMoney);
            this.groupBox1.Controls.Add(this.tbtell);
            this.groupBox1.Controls.Add(this.lblTell);
            this.groupBox1.Controls.Add(this.paymoney);
            this.groupBox1.Controls.Add(this.comdtypegg);
            this.groupBox1.Controls.Add(this.lblDeviceType);
            this.groupBox1.Controls.Add(this.tbemaill);
            this.groupBox1.Controls.Add(this.lblEmail);
            this.groupBox1.Controls.Add(this.tbqq);
            this.groupBox1.Controls.Add(this.tbname);
            this.groupBox1.Controls.Add(this.tbcomaddr);
            this.groupBox1.Controls.Add(this.lblQq);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.lblComaddr);
            this.groupBox1.Location = new System.Drawing.Point(28, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(519, 374);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "注册信息";
            // 
            // virtulname
            // 
            this.virtulname.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.virtulname.FormattingEnabled = true;
            this.virtulname.Location = new System.Drawing.Point(131, 24);
            this.virtulname.Name = "virtulname";
            this.virtulname.Size = new System.Drawing.Size(363, 20);
            this.virtulname.TabIndex = 26;
            this.virtulname.SelectedIndexChanged += new System.EventHandler(this.virtulname_SelectedIndexChanged);
            // 
            // lblVirtual
            // 
            this.lblVirtual.AutoSize = true;
            this.lblVirtual.Location = new System.Drawing.Point(53, 27);
            this.lblVirtual.Name = "lblVirtual";
            this.lblVirtual.Size = new System.Drawing.Size(71, 12);
            this.lblVirtual.TabIndex = 25;
            this.lblVirtual.Text = "虚拟平台:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(290, 145);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(71, 12);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "电子邮箱:";
            // 
            // tbqq
            // 
            this.tbqq.Location = new System.Drawing.Point(130, 139);
            this.tbqq.Name = "tbqq";
            this.tbqq.Size = new System.Drawing.Size(121, 21);
            this.tbqq.TabIndex = 5;
            // 
            // tbname
            // 
            this.tbname.Location = new System.Drawing.Point(130, 99);
            this.tbname.Name = "tbname";
            this.tbname.Size = new System.Drawing.Size(364, 21);
            this.tbname.TabIndex = 4;
            // 
            // tbcomaddr
            // 
            this.tbcomaddr.Location = new System.Drawing.Point(130, 60);
            this.tbcomaddr.Name = "tbcomaddr";
            this.tbcomaddr.Size = new System.Drawing.Size(364, 21);
            this.tbcomaddr.TabIndex = 3;
            // 
            // lblQq
            // 
            this.lblQq.AutoSize = true;
            this.lblQq.Location = new System.Drawing.Point(53, 142);
            this.lblQq.Name = "lblQq";
            this.lblQq.Size = new System.Drawing.Size(53, 12);
            this.lblQq.TabIndex = 2;
            this.lblQq.Text = "QQ号码:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(47, 102);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(71, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "联系人:";
            // 
            // lblComaddr
            // 
            this.lblComaddr.AutoSize = true;
            this.lblComaddr.Location = new System.Drawing.Point(41, 63);
            this.lblComaddr.Name = "lblComaddr";
            this.lblComaddr.Size = new System.Drawing.Size(83, 12);
            this.lblComaddr.TabIndex = 0;
            this.lblComaddr.Text = "公司名称:";
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(335, 473);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(75, 23);
            this.btnReg.TabIndex = 12;
            this.btnReg.Text = "注册";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // rbisdzr
            // 
            this.rbisdzr.AutoSize = true;
            this.rbisdzr.Location = new System.Drawing.Point(131, 265);
            this.rbisdzr.Name = "rbisdzr";
            this.rbisdzr.Size = new System.Drawing.Size(71, 16);
            this.rbisdzr.TabIndex = 27;
            this.rbisdzr.TabStop = true;
            this.rbisdzr.Text = "电子版";
            this.rbisdzr.UseVisualStyleBackColor = true;
            // 
            // Frm_Register
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 522);
            this.Controls.Add(this.lbbtqrfy);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.btnson);
            this.Controls.Add(this.btnback);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnReg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户注册";
            this.Load += new System.EventHandler(this.Frm_Register_Load_2);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lbbtqrfy;
        private System.Windows.Forms.ComboBox comdtype;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblComdtype;
        private System.Windows.Forms.Button btnson;
        private System.Windows.Forms.Label lblElectronic;
        private System.Windows.Forms.ComboBox comdtcustom;
        private System.Windows.Forms.TextBox tbtell;
        private System.Windows.Forms.Label lblPayMoney;
        private System.Windows.Forms.Button btnback;
        private System.Windows.Forms.Label lblTell;
        private System.Windows.Forms.ComboBox paymoney;
        private System.Windows.Forms.ComboBox comdtypegg;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.TextBox tbemaill;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox virtulname;
        private System.Windows.Forms.Label lblVirtual;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox tbqq;
        private System.Windows.Forms.TextBox tbname;
        private System.Windows.Forms.TextBox tbcomaddr;
        private System.Windows.Forms.Label lblQq;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblComaddr;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.RadioButton rbisdzr;
    }
}
