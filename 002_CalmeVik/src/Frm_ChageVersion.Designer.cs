namespace CalmeVik
{
    partial class Frm_ChageVersion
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ChageVersion));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Switch = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dg_VirtualList = new System.Windows.Forms.DataGridView();
            this.col_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Site = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_WebRoot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_Visit = new System.Windows.Forms.Button();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_VirtualList)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Switch);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 383);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 70);
            this.panel1.TabIndex = 0;
            // 
            // btn_Switch
            // 
            this.btn_Switch.Location = new System.Drawing.Point(792, 25);
            this.btn_Switch.Name = "btn_Switch";
            this.btn_Switch.Size = new System.Drawing.Size(75, 23);
            this.btn_Switch.TabIndex = 1;
            this.btn_Switch.Text = "启动版本";
            this.btn_Switch.UseVisualStyleBackColor = true;
            this.btn_Switch.Click += new System.EventHandler(this.btn_Switch_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(636, 25);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "中间库";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 383);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dg_VirtualList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(767, 383);
            this.panel3.TabIndex = 1;
            // 
            // dg_VirtualList
            // 
            this.dg_VirtualList.AllowUserToAddRows = false;
            this.dg_VirtualList.AllowUserToOrderColumns = true;
            this.dg_VirtualList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dg_VirtualList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dg_VirtualList.BackgroundColor = System.Drawing.Color.White;
            this.dg_VirtualList.ColumnHeadersHeight = 30;
            this.dg_VirtualList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_ID,
            this.col_Version,
            this.col_Name,
            this.col_Path,
            this.col_Site,
            this.col_WebRoot});
            this.dg_VirtualList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_VirtualList.Location = new System.Drawing.Point(0, 0);
            this.dg_VirtualList.Name = "dg_VirtualList";
            this.dg_VirtualList.ReadOnly = true;
            this.dg_VirtualList.RowHeadersWidth = 40;
            this.dg_VirtualList.RowTemplate.Height = 23;
            this.dg_VirtualList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_VirtualList.Size = new System.Drawing.Size(767, 383);
            this.dg_VirtualList.TabIndex = 2;
            this.dg_VirtualList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dg_VirtualList_RowPrePaint);
            // 
            // col_ID
            // 
            this.col_ID.HeaderText = "序号";
            this.col_ID.Name = "ID";
            this.col_ID.ReadOnly = true;
            this.col_ID.Visible = false;
            // 
            // col_Version
            // 
            this.col_Version.FillWeight = 25.17968F;
            this.col_Version.HeaderText = "版本";
            this.col_Version.Name = "VERSION";
            this.col_Version.ReadOnly = true;
            this.col_Version.Visible = false;
            // 
            // col_Name
            // 
            this.col_Name.FillWeight = 57.07924F;
            this.col_Name.HeaderText = "名称";
            this.col_Name.Name = "Name";
            this.col_Name.ReadOnly = true;
            // 
            // col_Path
            // 
            this.col_Path.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Path.FillWeight = 228.9035F;
            this.col_Path.HeaderText = "路径";
            this.col_Path.Name = "PATH";
            this.col_Path.ReadOnly = true;
            // 
            // col_Site
            // 
            this.col_Site.FillWeight = 88.83762F;
            this.col_Site.HeaderText = "站点";
            this.col_Site.Name = "Site";
            this.col_Site.ReadOnly = true;
            // 
            // col_WebRoot
            // 
            this.col_WebRoot.HeaderText = "WEBROOT";
            this.col_WebRoot.Name = "WEBROOT";
            this.col_WebRoot.ReadOnly = true;
            this.col_WebRoot.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_Visit);
            this.panel4.Controls.Add(this.btn_Delete);
            this.panel4.Controls.Add(this.btn_add);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(767, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(133, 383);
            this.panel4.TabIndex = 0;
            // 
            // btn_Visit
            // 
            this.btn_Visit.Location = new System.Drawing.Point(17, 119);
            this.btn_Visit.Name = "btn_Visit";
            this.btn_Visit.Size = new System.Drawing.Size(104, 23);
            this.btn_Visit.TabIndex = 5;
            this.btn_Visit.Text = "访问版本";
            this.btn_Visit.UseVisualStyleBackColor = true;
            this.btn_Visit.Click += new System.EventHandler(this.btn_Visit_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(17, 65);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(104, 23);
            this.btn_Delete.TabIndex = 4;
            this.btn_Delete.Text = "删除版本";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(16, 12);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(104, 23);
            this.btn_add.TabIndex = 3;
            this.btn_add.Text = "添加版本";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // Frm_ChageVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 453);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(916, 491);
            this.MinimumSize = new System.Drawing.Size(916, 491);
            this.Name = "Frm_ChageVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_ChageVersion_FormClosing);
            this.Load += new System.EventHandler(this.Frm_ChageVersion_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_VirtualList)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btn_Switch;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataGridView dg_VirtualList;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Button btn_Visit;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Version;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Site;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_WebRoot;
    }
}
