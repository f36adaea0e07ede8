namespace CalmeVik
{
    partial class Frm_AddZT
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_AddZT));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Cannel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_ztname = new System.Windows.Forms.TextBox();
            this.lbl_ztname = new System.Windows.Forms.Label();
            this.databaseComboBox = new System.Windows.Forms.ComboBox();
            this.databaseLabel = new System.Windows.Forms.Label();
            this.editionComboBox = new System.Windows.Forms.ComboBox();
            this.editionLabel = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Cannel);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 237);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 79);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btn_Cannel
            // 
            this.btn_Cannel.Location = new System.Drawing.Point(232, 28);
            this.btn_Cannel.Name = "btn_Cannel";
            this.btn_Cannel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cannel.TabIndex = 65;
            this.btn_Cannel.Text = "";
            this.btn_Cannel.UseVisualStyleBackColor = true;
            this.btn_Cannel.Click += new System.EventHandler(this.btn_Cannel_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(71, 28);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 64;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txt_ztname);
            this.panel2.Controls.Add(this.lbl_ztname);
            this.panel2.Controls.Add(this.databaseComboBox);
            this.panel2.Controls.Add(this.databaseLabel);
            this.panel2.Controls.Add(this.editionComboBox);
            this.panel2.Controls.Add(this.editionLabel);
            this.panel2.Controls.Add(this.typeComboBox);
            this.panel2.Controls.Add(this.typeLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(370, 237);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // txt_ztname
            // 
            this.txt_ztname.Location = new System.Drawing.Point(126, 36);
            this.txt_ztname.Name = "txt_ztname";
            this.txt_ztname.Size = new System.Drawing.Size(181, 21);
            this.txt_ztname.TabIndex = 63;
            // 
            // lbl_ztname
            // 
            this.lbl_ztname.AutoSize = true;
            this.lbl_ztname.Location = new System.Drawing.Point(61, 39);
            this.lbl_ztname.Name = "lbl_ztname";
            this.lbl_ztname.Size = new System.Drawing.Size(53, 12);
            this.lbl_ztname.TabIndex = 62;
            this.lbl_ztname.Text = "";
            // 
            // databaseComboBox
            // 
            this.databaseComboBox.DropDownHeight = 100;
            this.databaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.databaseComboBox.DropDownWidth = 100;
            this.databaseComboBox.FormattingEnabled = true;
            this.databaseComboBox.IntegralHeight = false;
            this.databaseComboBox.Location = new System.Drawing.Point(126, 174);
            this.databaseComboBox.Name = "databaseComboBox";
            this.databaseComboBox.Size = new System.Drawing.Size(181, 20);
            this.databaseComboBox.TabIndex = 61;
            this.databaseComboBox.SelectedIndexChanged += new System.EventHandler(this.databaseComboBox_SelectedIndexChanged);
            this.databaseComboBox.Click += new System.EventHandler(this.databaseComboBox_Click);
            // 
            // databaseLabel
            // 
            this.databaseLabel.AutoSize = true;
            this.databaseLabel.Location = new System.Drawing.Point(49, 177);
            this.databaseLabel.Name = "databaseLabel";
            this.databaseLabel.Size = new System.Drawing.Size(77, 12);
            this.databaseLabel.TabIndex = 60;
            this.databaseLabel.Text = "";
            // 
            // editionComboBox
            // 
            this.editionComboBox.DropDownHeight = 120;
            this.editionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.editionComboBox.DropDownWidth = 100;
            this.editionComboBox.FormattingEnabled = true;
            this.editionComboBox.IntegralHeight = false;
            this.editionComboBox.Location = new System.Drawing.Point(126, 85);
            this.editionComboBox.Name = "editionComboBox";
            this.editionComboBox.Size = new System.Drawing.Size(181, 20);
            this.editionComboBox.TabIndex = 59;
            this.editionComboBox.SelectedIndexChanged += new System.EventHandler(this.editionComboBox_SelectedIndexChanged);
            // 
            // editionLabel
            // 
            this.editionLabel.AutoSize = true;
            this.editionLabel.Location = new System.Drawing.Point(49, 88);
            this.editionLabel.Name = "editionLabel";
            this.editionLabel.Size = new System.Drawing.Size(65, 12);
            this.editionLabel.TabIndex = 58;
            this.editionLabel.Text = "";
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownHeight = 120;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.DropDownWidth = 100;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.IntegralHeight = false;
            this.typeComboBox.Location = new System.Drawing.Point(126, 130);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(181, 20);
            this.typeComboBox.TabIndex = 57;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(49, 133);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(65, 12);
            this.typeLabel.TabIndex = 56;
            this.typeLabel.Text = "";
            // 
            // Frm_AddZT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 316);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_AddZT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.Frm_AddZT_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Cannel;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_ztname;
        private System.Windows.Forms.Label lbl_ztname;
        internal System.Windows.Forms.ComboBox databaseComboBox;
        internal System.Windows.Forms.Label databaseLabel;
        internal System.Windows.Forms.ComboBox editionComboBox;
        internal System.Windows.Forms.Label editionLabel;
        internal System.Windows.Forms.ComboBox typeComboBox;
        internal System.Windows.Forms.Label typeLabel;
    }
}
