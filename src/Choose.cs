/*
 * Start form with one button for the soil test: clicking it opens a new Soil form and hides this
 * one, and any exception is shown as an error message box instead of propagating.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Choose : Form
    {
        private Label label1;
        private Button btnSoil;
        private System.ComponentModel.IContainer components = null;

        public Choose()
        {
            this.InitializeComponent();
        }

        private void btnSoil_Click(object sender, EventArgs e)
        {
            try
            {
                Soil soil = new Soil();
                soil.Show();
                // Hiding keeps this form alive in the background, while Soil's FormClosed handler
                // exits the whole application, so closing Soil still ends the program.
                base.Hide();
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
            this.label1 = new Label();
            this.btnSoil = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 20f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.label1.Location = new System.Drawing.Point(100, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "انتخاب آزمایش";
            // 
            // btnSoil
            // 
            this.btnSoil.BackColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.btnSoil.FlatAppearance.BorderSize = 0;
            this.btnSoil.FlatStyle = FlatStyle.Flat;
            this.btnSoil.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnSoil.ForeColor = System.Drawing.Color.White;
            this.btnSoil.Location = new System.Drawing.Point(84, 110);
            this.btnSoil.Name = "btnSoil";
            this.btnSoil.Size = new System.Drawing.Size(120, 40);
            this.btnSoil.TabIndex = 1;
            this.btnSoil.Text = "خاک";
            this.btnSoil.UseVisualStyleBackColor = false;
            this.btnSoil.Click += new EventHandler(this.btnSoil_Click);
            // 
            // Choose
            // 
            this.AcceptButton = this.btnSoil;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(288, 200);
            this.Controls.Add(this.btnSoil);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "Choose";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Braretor";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
