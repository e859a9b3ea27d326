/*
 * Small dialog whose read-only, borderless text box fills the client area and, on Load, shows the
 * text ClassHelp.GetText returns.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class HelpForm : Form
    {
        private TextBox txtHelp;
        private System.ComponentModel.IContainer components = null;

        public HelpForm()
        {
            this.InitializeComponent();
        }

        private void HelpForm_Load(object sender, EventArgs e)
        {
            try
            {
                // GetText reads the page key stored in ClassHelp's static field, so a ClassHelp
                // must be constructed with the right page before this form loads, or the last key
                // given is shown.
                this.txtHelp.Text = Class.ClassHelp.GetText();
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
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
            this.txtHelp = new TextBox();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.BackColor = System.Drawing.Color.White;
            this.txtHelp.BorderStyle = BorderStyle.None;
            this.txtHelp.Dock = DockStyle.Fill;
            this.txtHelp.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.txtHelp.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.TabIndex = 0;
            this.txtHelp.TabStop = false;
            this.txtHelp.WordWrap = true;
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.txtHelp);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.Padding = new Padding(16);
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "راهنما";
            this.Load += new EventHandler(this.HelpForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
