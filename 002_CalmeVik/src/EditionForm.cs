/*
 * A WinForms dialog that lists the records returned by Belrator_zt.GetAllVirtual for the
 * configured path in a grid, and lets the user add, edit, delete or activate one of them. Add and
 * edit open Frm_AddZT modally and then reload the grid through GetAll. Delete goes through
 * SetIntercalate.DELZTinfo. Activating copies the selected row into PubClass static fields, writes
 * them to VirtualPath.Config, then runs FrmLoad, which uses the Install steps and reads those same
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Model;
using WlgjBLL;
using WlgjDAL;
using CalmeVik.Code;
using CalmeVik.PubClass;

namespace CalmeVik
{
	public class EditionForm : Form
	{
		private IContainer components;
		private Panel panel2;
		private Button btn_closes;
		private Button btnAlterzt;
		private Panel panel3;
		private Panel panel4;
		private DataGridView dataGridViewzt;
		private DataGridViewTextBoxColumn id;
		private DataGridViewTextBoxColumn atitle;
		private DataGridViewTextBoxColumn acolor;
		private DataGridViewTextBoxColumn atype;
		private DataGridViewTextBoxColumn aname;
		private DataGridViewTextBoxColumn adbs;
		private Panel panel1;
		private Button btnDel;
		private Button btnAlter;
		private Button btnAdd;
		/// <summary>
		/// Passed unchanged to every data call on this form; empty when the parameterless
		/// constructor is used.
		/// </summary>
		public string path = "";

		public EditionForm()
		{
			InitializeComponent();
		}

		public EditionForm(string pathurl)
		{
			InitializeComponent();
			this.path = pathurl;
		}

		private void EditionForm_Load(object sender, EventArgs e)
		{
			GetAll();
		}

		/// <summary>
		/// Rebuilds the grid from scratch, mapping each DataTable row's fields into the six grid
		/// columns in declaration order: id, atitle, acolor, atype, aname, adbs.
		/// </summary>
		public void GetAll()
		{
			DataTable virtuallnfo = new Belrator_zt().GetAllVirtual(this.path);
			// Clearing first keeps rows from being duplicated when this runs again after an add,
			// edit or delete.
			this.dataGridViewzt.Rows.Clear();
			if (virtuallnfo.Rows.Count > 0)
			{
				for (int i = 0; i < virtuallnfo.Rows.Count; i++)
				{
					this.dataGridViewzt.Rows.Add(new object[] { virtuallnfo.Rows[i]["id"].ToString(), virtuallnfo.Rows[i]["NumberName"].ToString(), virtuallnfo.Rows[i]["NumberColor"].ToString(), virtuallnfo.Rows[i]["Numbertype"].ToString(), virtuallnfo.Rows[i]["ashownumbername"].ToString(), virtuallnfo.Rows[i]["Sqldbs"].ToString() });
				}
			}
		}

		private void btn_closes_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Any exception from the dialog or the reload is swallowed, so the form stays open with
		/// its previous grid contents.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				Frm_AddZT frm = new Frm_AddZT(this.path);
				frm.ShowDialog();
				this.GetAll();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs only after a Yes confirmation, then passes the first selected row's hidden and
		/// visible cell values to Frm_AddZT. The grid reloads whatever result the dialog returns.
		/// </summary>
		private void btnAlter_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要编辑信息吗", "操作提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					if (this.dataGridViewzt.SelectedRows.Count > 0)
					{
						string virtualrowid = this.dataGridViewzt.SelectedRows[0].Cells["id"].Value.ToString();
						string numbername = this.dataGridViewzt.SelectedRows[0].Cells["atitle"].Value.ToString();
						string color = this.dataGridViewzt.SelectedRows[0].Cells["acolor"].Value.ToString();
						string dbname = this.dataGridViewzt.SelectedRows[0].Cells["atype"].Value.ToString();
						string sqldbs = this.dataGridViewzt.SelectedRows[0].Cells["adbs"].Value.ToString();
						// The value taken from the atype column is passed before the colour,
						// matching the constructor's parameter order rather than the grid's column
						// order.
						Frm_AddZT frm = new Frm_AddZT(this.path, virtualrowid, numbername, dbname, color, sqldbs);
						DialogResult result = frm.ShowDialog();
						this.GetAll();
					}
					else
					{
						DialogResult result2 = MessageBox.Show("请选择编辑的行");
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Deletes by the selected row's hidden id and, on success, reloads the grid and moves the
		/// current cell.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("确定要删除吗", "操作提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					if (this.dataGridViewzt.SelectedRows.Count > 0)
					{
						// Captured before GetAll, because the reload clears the rows and the
						// current row with them.
						int index = this.dataGridViewzt.CurrentRow.Index;
						SetIntercalate it = new SetIntercalate();
						string sqldb = this.dataGridViewzt.SelectedRows[0].Cells["id"].Value.ToString();
						if (it.DELZTinfo(this.path, sqldb))
						{
							MessageBox.Show("删除成功");
							this.GetAll();
							// Selects the row just above the deleted one; with index 3 the focus
							// moves to row 2.
							this.dataGridViewzt.CurrentCell = this.dataGridViewzt.Rows[index - 1].Cells[0];
						}
						else
						{
							DialogResult result = MessageBox.Show("请重新选择删除对象,只能删除一行");
						}
					}
					else
					{
						MessageBox.Show("请选择编辑的行");
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Handler for the button that sets the current record (btnAlterzt). It needs a selected
		/// row, publishes its values to PubClass, then persists them.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			if (this.dataGridViewzt.SelectedRows.Count > 0)
			{
				try
				{
					PubClass.PubClass.EditionTypee = this.dataGridViewzt.SelectedRows[0].Cells["acolor"].Value.ToString();
					PubClass.PubClass.EditionName = this.dataGridViewzt.SelectedRows[0].Cells["atype"].Value.ToString();
					PubClass.PubClass.ShowEditionName = this.dataGridViewzt.SelectedRows[0].Cells["aname"].Value.ToString();
					PubClass.PubClass.SqlDbs = this.dataGridViewzt.SelectedRows[0].Cells["adbs"].Value.ToString();
					// rs gathers the three appSettings writes through &=; aa and bb hold the other
					// two writes separately.
					bool rs = XmlSettingsFile.UpdateXml("//appSettings//SqlDbs", PubClass.PubClass.SqlDbs, @".\\VirtualPath.Config");
					bool aa = XmlSettingsFile.UpdateXml("NumberColor", PubClass.PubClass.EditionTypee, @".\\VirtualPath.Config");
					rs &= XmlSettingsFile.UpdateXml("//appSettings//EditionName", PubClass.PubClass.EditionName, @".\\VirtualPath.Config");
					bool bb = XmlSettingsFile.UpdateXml("ashownumbername", PubClass.PubClass.ShowEditionName, @".\\VirtualPath.Config");
					rs &= XmlSettingsFile.UpdateXml("//appSettings//IfOptZT", "1", @".\\VirtualPath.Config");
					// If any of the five writes fails, PubClass.IfOptZT is left unchanged and
					// FrmLoad is not run.
					if (!(rs && aa && bb))
					{
						MessageBox.Show("修改局点失败");
						return;
					}
					PubClass.PubClass.IfOptZT = "1";
				}
				catch
				{
					MessageBox.Show("修改局点失败");
					return;
				}
				DialogResult result = MessageBox.Show("修改局点成功,请启动相应的程序");
				try
				{
					this.FrmLoad();
					return;
				}
				catch
				{
					return;
				}
			}
			DialogResult result2 = MessageBox.Show("请选择局点资料");
		}

		/// <summary>
		/// Points PubClass.SqliteFileData at the Data folder under the startup path. It then calls
		/// the Install routines with the PubClass values set by the button handler.
		/// </summary>
		public void FrmLoad()
		{
			Install fup = new Install();
			PubClass.PubClass.SqliteFileData = Application.StartupPath + @"\\Data\\WlgjSqlite.sdb";
			// The install chain runs only when GetTableInstall reports false. Each step runs only
			// if the previous one succeeded, and the first failure shows a message and returns.
			if (!fup.GetTableInstall())
			{
				if (!fup.SQLInstallTable(PubClass.PubClass.Virtuallnamee))
				{
					DialogResult result = MessageBox.Show("安装" + PubClass.PubClass.SystemName + "系统数据失败!");
					return;
				}
				if (!fup.SQLTableInstallData(PubClass.PubClass.SqlDbs, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, PubClass.PubClass.EditionName, PubClass.PubClass.Virtuallnamee))
				{
					DialogResult result2 = MessageBox.Show("安装" + PubClass.PubClass.SystemName + "系统数据失败!\n请注意检查相应的数据库配置参数");
					return;
				}
				if (!fup.Initial_Belrator_UserLimit(PubClass.PubClass.EditionName))
				{
					MessageBox.Show("安装" + PubClass.PubClass.SystemName + "系统数据失败!\n请检查安装数据库脚本有问题");
					return;
				}
				if (!fup.InstallProcedureUpdateSysData(PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, PubClass.PubClass.EditionName))
				{
					DialogResult result3 = MessageBox.Show("安装" + PubClass.PubClass.SystemName + "系统数据失败!\n重启系统时!!会出现更新数据库失败");
					return;
				}
				bool r = fup.UpdateDataEdition(PubClass.PubClass.EditionName);
			}
			// These three calls run whether or not the install chain ran; their results do not
			// change the flow.
			fup.CreateDB(PubClass.PubClass.Virtuallnamee);
			bool r2 = fup.BelratorSysdataWork(PubClass.PubClass.SqlDbs, PubClass.PubClass.EditionName, PubClass.PubClass.SerVer, PubClass.PubClass.SerEdition, true);
			fup.Belrator_PriceType(PubClass.PubClass.EditionName);
			new Install();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a bottom panel with the close and set-current buttons, a filled grid,
		/// and a right panel with the add, edit and delete buttons. The id, acolor and atype
		/// columns are hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EditionForm));
			this.panel2 = new Panel();
			this.btn_closes = new Button();
			this.btnAlterzt = new Button();
			this.panel3 = new Panel();
			this.panel4 = new Panel();
			this.dataGridViewzt = new DataGridView();
			this.id = new DataGridViewTextBoxColumn();
			this.atitle = new DataGridViewTextBoxColumn();
			this.acolor = new DataGridViewTextBoxColumn();
			this.atype = new DataGridViewTextBoxColumn();
			this.aname = new DataGridViewTextBoxColumn();
			this.adbs = new DataGridViewTextBoxColumn();
			this.panel1 = new Panel();
			this.btnDel = new Button();
			this.btnAlter = new Button();
			this.btnAdd = new Button();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			((ISupportInitialize)this.dataGridViewzt).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// panel2
			this.panel2.Controls.Add(this.btn_closes);
			this.panel2.Controls.Add(this.btnAlterzt);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 317);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(526, 47);
			this.panel2.TabIndex = 0;
			// btn_closes
			this.btn_closes.Location = new Point(412, 12);
			this.btn_closes.Name = "btn_closes";
			this.btn_closes.Size = new Size(75, 23);
			this.btn_closes.TabIndex = 4;
			this.btn_closes.Text = "关闭";
			this.btn_closes.UseVisualStyleBackColor = true;
			this.btn_closes.Click += new EventHandler(this.btn_closes_Click);
			// btnAlterzt
			this.btnAlterzt.Location = new Point(296, 12);
			this.btnAlterzt.Name = "btnAlterzt";
			this.btnAlterzt.Size = new Size(82, 23);
			this.btnAlterzt.TabIndex = 3;
			this.btnAlterzt.Text = "设为当前局点";
			this.btnAlterzt.UseVisualStyleBackColor = true;
			this.btnAlterzt.Click += new EventHandler(this.button3_Click);
			// panel3
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.panel1);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(526, 317);
			this.panel3.TabIndex = 1;
			// panel4
			this.panel4.Controls.Add(this.dataGridViewzt);
			this.panel4.Dock = DockStyle.Fill;
			this.panel4.Location = new Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(424, 317);
			this.panel4.TabIndex = 0;
			// dataGridViewzt
			this.dataGridViewzt.AllowUserToAddRows = false;
			this.dataGridViewzt.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewzt.BackgroundColor = System.Drawing.Color.White;
			this.dataGridViewzt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewzt.Columns.AddRange(new DataGridViewColumn[] { this.id, this.atitle, this.acolor, this.atype, this.aname, this.adbs });
			this.dataGridViewzt.Dock = DockStyle.Fill;
			this.dataGridViewzt.Location = new Point(0, 0);
			this.dataGridViewzt.Name = "dataGridViewzt";
			this.dataGridViewzt.RowTemplate.Height = 23;
			this.dataGridViewzt.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewzt.Size = new Size(424, 317);
			this.dataGridViewzt.TabIndex = 1;
			// id
			this.id.HeaderText = "编号";
			this.id.Name = "id";
			this.id.ReadOnly = true;
			this.id.Visible = false;
			// atitle
			this.atitle.FillWeight = 53.09911f;
			this.atitle.HeaderText = "名称";
			this.atitle.Name = "atitle";
			this.atitle.ReadOnly = true;
			// acolor
			this.acolor.HeaderText = "acolor";
			this.acolor.Name = "acolor";
			this.acolor.Visible = false;
			// atype
			this.atype.HeaderText = "类型";
			this.atype.Name = "atype";
			this.atype.ReadOnly = true;
			this.atype.Visible = false;
			// aname
			this.aname.FillWeight = 149.2386f;
			this.aname.HeaderText = "显示名称";
			this.aname.Name = "aname";
			this.aname.ReadOnly = true;
			// adbs
			this.adbs.FillWeight = 97.66231f;
			this.adbs.HeaderText = "数据库";
			this.adbs.Name = "adbs";
			this.adbs.ReadOnly = true;
			// panel1
			this.panel1.Controls.Add(this.btnDel);
			this.panel1.Controls.Add(this.btnAlter);
			this.panel1.Controls.Add(this.btnAdd);
			this.panel1.Dock = DockStyle.Right;
			this.panel1.Location = new Point(424, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(102, 317);
			this.panel1.TabIndex = 0;
			// btnDel
			this.btnDel.Location = new Point(15, 74);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new Size(75, 23);
			this.btnDel.TabIndex = 8;
			this.btnDel.Text = "删除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new EventHandler(this.btnDel_Click);
			// btnAlter
			this.btnAlter.Location = new Point(15, 43);
			this.btnAlter.Name = "btnAlter";
			this.btnAlter.Size = new Size(75, 23);
			this.btnAlter.TabIndex = 7;
			this.btnAlter.Text = "编辑";
			this.btnAlter.UseVisualStyleBackColor = true;
			this.btnAlter.Click += new EventHandler(this.btnAlter_Click);
			// btnAdd
			this.btnAdd.Location = new Point(15, 12);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 23);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "添加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// EditionForm
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(526, 364);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "EditionForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "局点管理";
			this.Load += new EventHandler(this.EditionForm_Load);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((ISupportInitialize)this.dataGridViewzt).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
