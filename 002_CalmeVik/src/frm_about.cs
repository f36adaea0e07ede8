/*
 * Small license dialog whose single label gets the application startup folder appended on load,
 * after its designer caption. Minimum and maximum sizes are equal, so the window cannot be
 * resized.
 */
namespace CalmeVik
{
    using Model;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm_about : Form
    {
        private IContainer components = null;
        private Label label1;

        public Frm_about()
        {
            this.InitializeComponent();
        }

        private void Frm_about_Load(object sender, EventArgs e)
        {
            // Appends to the current text, so the path follows the designer caption and its
            // trailing newline.
            this.label1.Text = this.label1.Text + Application.StartupPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Frm_about));
            this.label1 = new Label();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(40, 0x34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "被授权的英文名\n";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x295, 0xa3);
            base.Controls.Add(this.label1);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximumSize = new Size(0x2a5, 0xc9);
            base.MinimumSize = new Size(0x2a5, 0xc9);
            base.Name = "frm_about";
            this.Text = "许可证信息";
            base.Load += new EventHandler(this.Frm_about_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
