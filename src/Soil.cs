/*
 * Sieve picker for the soil test. On Load it builds one check box per entry in names, ticked from
 * the selection ClassSoil already holds, so coming back restores earlier choices. Next rebuilds
 * that selection from the ticked boxes and their matching sizes, then shows Soil_Enter and hides
 * itself. On resize the maximized state goes into ClassFullScreen's shared flag, and Load reads it
 * back, so the next window opens the same way. Closing this form exits the application.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Soil : Form
    {
        private Panel panel1;
        private Label label1;
        private Button btnNext;
        private CheckBox[] boxArray;
        /// <summary>
        /// names and sizes are parallel arrays: index i of each describes the same sieve, so both
        /// must keep the same length and order.
        /// </summary>
        private String[] names = { "الک سایز 3", "الک سایز 2 1/2", "الک سایز 2", "الک سایز 1 1/2", "الک سایز 1", "الک سایز 3/4", "الک سایز 1/2", "الک سایز 3/8", "الک نمره 4", "الک نمره 8", "الک نمره 10", "الک نمره 16", "الک نمره 20", "الک نمره 30", "الک نمره 40", "الک نمره 50", "الک نمره 60", "الک نمره 100", "الک نمره 140", "الک نمره 200" };
        /// <summary>
        /// Sieve openings in millimetres, largest first, each at the index of its name.
        /// </summary>
        private double[] sizes = { 75, 63, 50, 37.5, 25, 19, 12.5, 9.5, 4.75, 2.36, 2, 1.18, 0.85, 0.6, 0.425, 0.3, 0.25, 0.15, 0.106, 0.075 };
        private Class.ClassSoil cs = new Class.ClassSoil();
        private Class.ClassFullScreen fullscreen = new Class.ClassFullScreen();
        /// <summary>
        /// Set only in Load, so Resize events raised before then, including the one from maximizing
        /// in Load, do not overwrite the shared flag.
        /// </summary>
        private bool first = false;
        private System.ComponentModel.IContainer components = null;

        public Soil()
        {
            this.InitializeComponent();
        }

        private void Soil_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Ends the whole application rather than leaving the hidden Choose form behind.
            Application.Exit();
        }

        private void Soil_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the maximized state a previous window saved in the shared flag.
                if (this.fullscreen.GetFullScreen())
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                this.first = true;
                this.boxArray = new CheckBox[this.names.Length];
                Font font = new Font("Tahoma", 13f);
                for (int i = 0; i < this.boxArray.Length; i++)
                {
                    this.boxArray[i] = new CheckBox();
                    this.boxArray[i].Name = "chk" + i;
                    this.boxArray[i].Text = this.names[i];
                    this.boxArray[i].Font = font;
                    this.boxArray[i].ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                    this.boxArray[i].Size = new System.Drawing.Size(250, 32);
                    // Two columns of ten: i / 10 picks the column and i % 10 the row. For example,
                    // i = 13 gives x = 330 - 290 = 40 and y = 72 + 36 * 3 = 180.
                    this.boxArray[i].Location = new System.Drawing.Point(330 - ((i / 10) * 290), 72 + (36 * (i % 10)));
                    this.boxArray[i].Checked = this.cs.IsChecked(this.names[i]);
                    this.Controls.Add(this.boxArray[i]);
                    // Setting Parent moves the box from the form's controls into panel1, so it is
                    // laid out inside the right-docked panel.
                    this.boxArray[i].Parent = this.panel1;
                }
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing first makes the selection match exactly the boxes ticked now, so sieves
                // unticked since an earlier visit are dropped.
                this.cs.Clear();
                for (int i = 0; i < this.boxArray.Length; i++)
                {
                    if (this.boxArray[i].Checked)
                    {
                        // Boxes are visited in array order, so the selection keeps the
                        // largest-first order of names.
                        this.cs.Add(this.names[i], this.sizes[i]);
                    }
                }
                Soil_Enter enter = new Soil_Enter();
                enter.Show();
                base.Hide();
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void Soil_Resize(object sender, EventArgs e)
        {
            try
            {
                if (this.first)
                {
                    // Any state other than Maximized, minimized included, stores false.
                    this.fullscreen.SetFullScreen(this.WindowState == FormWindowState.Maximized);
                }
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
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.btnNext = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 500);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 20f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.label1.Location = new System.Drawing.Point(510, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "خاک";
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(474, 442);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(106, 34);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "مرحله بعد";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // Soil
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(604, 500);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "Soil";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "خاک";
            this.FormClosed += new FormClosedEventHandler(this.Soil_FormClosed);
            this.Load += new EventHandler(this.Soil_Load);
            this.Resize += new EventHandler(this.Soil_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
