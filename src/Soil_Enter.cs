/*
 * Collects a number for each item on one screen. On load it asks ClassSoil how many items there
 * are, builds a caption and text box for each item plus one total box, and fills them from stored
 * values, where -1 means blank. The chart button writes every box back into the same ClassSoil
 * object, again storing -1 for blank, and then opens the chart form. The back button reopens the
 * earlier form. Keystrokes are limited to digits, and the maximized state is read from and saved
 * to ClassFullScreen.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class Soil_Enter : Form
    {
        private Panel panel1;
        private Label label1;
        private Label label2;
        private TextBox textBox1;
        private Button btnHelp;
        private Button btnPre;
        private Button btnNext;
        /// <summary>
        /// Supplies the item count, names, values and total. Load reads from it and btnNext_Click
        /// writes back to it.
        /// </summary>
        private Class.ClassSoil cs = new Class.ClassSoil();
        private Class.ClassFullScreen fullscreen = new Class.ClassFullScreen();
        /// <summary>
        /// Stays false until Load has applied the saved window state, so Resize events raised
        /// during construction, or by that restore, do not overwrite the saved preference.
        /// </summary>
        private bool first = false;
        private System.ComponentModel.IContainer components = null;

        public Soil_Enter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Navigation hides this form instead of closing it, so a close here means quitting the
        /// application.
        /// </summary>
        private void Soil_Enter_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void Soil_Enter_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.fullscreen.GetFullScreen())
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                this.first = true;
                // Adds one slot for the total box. With GetCount() of 12, indexes 0 to 11 are
                // items and index 12 is the total.
                int count = this.cs.GetCount() + 1;
                TextBox[] boxArray = new TextBox[count];
                Font font = new Font("Tahoma", 13f);
                Label[] labelArray = new Label[count];
                for (int i = 0; i < (boxArray.Length - 1); i++)
                {
                    boxArray[i] = new TextBox();
                    boxArray[i].Name = "txt" + i;
                    boxArray[i].Tag = i;
                    boxArray[i].BackColor = System.Drawing.Color.White;
                    boxArray[i].BorderStyle = BorderStyle.FixedSingle;
                    boxArray[i].Font = font;
                    boxArray[i].ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                    boxArray[i].TextAlign = HorizontalAlignment.Center;
                    // Seven digits keep the value below int.MaxValue for Convert.ToInt32 in
                    // btnNext_Click.
                    boxArray[i].MaxLength = 7;
                    boxArray[i].KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
                    // Adding the box to the form and then setting Parent moves it into panel1,
                    // which is the collection the fill and save loops walk.
                    this.Controls.Add(boxArray[i]);
                    boxArray[i].Parent = this.panel1;
                    // Boxes fill columns of eight from right to left, 280 px apart and 44 px down.
                    // For i=10, X is 592-280=312, and after the row correction below Y is
                    // 63+44*2=151.
                    boxArray[i].Location = new System.Drawing.Point(592 - ((i / 8) * 280), 63 + (44 * i));
                    // Rebases Y to the row within its column. The first column needs no
                    // correction.
                    if (i >= 16)
                    {
                        boxArray[i].Location = new System.Drawing.Point(boxArray[i].Location.X, 63 + (44 * (i - 16)));
                    }
                    else if (i >= 8)
                    {
                        boxArray[i].Location = new System.Drawing.Point(boxArray[i].Location.X, 63 + (44 * (i - 8)));
                    }
                    labelArray[i] = new Label();
                    labelArray[i].Name = "lbl" + i;
                    labelArray[i].Text = this.cs.GetName(i);
                    labelArray[i].Font = font;
                    labelArray[i].AutoSize = true;
                    labelArray[i].ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                    this.Controls.Add(labelArray[i]);
                    labelArray[i].Parent = this.panel1;
                    // Right-aligns each label to x=830 with the same column shift, 2 px below the
                    // top of its box.
                    labelArray[i].Location = new System.Drawing.Point(830 - labelArray[i].Width - ((i / 8) * 280), boxArray[i].Location.Y + 2);
                }
                boxArray[boxArray.Length - 1] = new TextBox();
                boxArray[boxArray.Length - 1].Name = "txtSUM";
                boxArray[boxArray.Length - 1].Tag = "SUM";
                boxArray[boxArray.Length - 1].BackColor = System.Drawing.Color.White;
                boxArray[boxArray.Length - 1].BorderStyle = BorderStyle.FixedSingle;
                boxArray[boxArray.Length - 1].Font = font;
                boxArray[boxArray.Length - 1].ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                boxArray[boxArray.Length - 1].TextAlign = HorizontalAlignment.Center;
                boxArray[boxArray.Length - 1].MaxLength = 9;
                boxArray[boxArray.Length - 1].KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
                this.Controls.Add(boxArray[boxArray.Length - 1]);
                boxArray[boxArray.Length - 1].Parent = this.panel1;
                // The total box continues the same grid after the last item. With 12 items it is
                // index 12, at X 312 and Y 63+44*4=239.
                boxArray[boxArray.Length - 1].Location = new System.Drawing.Point(592 - (((boxArray.Length - 1) / 8) * 280), 63 + (44 * (boxArray.Length - 1)));
                if ((boxArray.Length - 1) >= 16)
                {
                    boxArray[boxArray.Length - 1].Location = new System.Drawing.Point(boxArray[boxArray.Length - 1].Location.X, 63 + (44 * ((boxArray.Length - 1) - 16)));
                }
                else if (boxArray.Length >= 9)
                {
                    // Length >= 9 is the same test as index >= 8.
                    boxArray[boxArray.Length - 1].Location = new System.Drawing.Point(boxArray[boxArray.Length - 1].Location.X, 63 + (44 * ((boxArray.Length - 1) - 8)));
                }
                labelArray[boxArray.Length - 1] = new Label();
                labelArray[boxArray.Length - 1].Name = "lblSUM";
                labelArray[boxArray.Length - 1].Text = "مجموع";
                labelArray[boxArray.Length - 1].Font = font;
                labelArray[boxArray.Length - 1].AutoSize = true;
                labelArray[boxArray.Length - 1].ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
                this.Controls.Add(labelArray[boxArray.Length - 1]);
                labelArray[boxArray.Length - 1].Parent = this.panel1;
                labelArray[boxArray.Length - 1].Location = new System.Drawing.Point(830 - labelArray[boxArray.Length - 1].Width - (((boxArray.Length - 1) / 8) * 280), boxArray[boxArray.Length - 1].Location.Y + 2);
                // -1 is the stored marker for no value, and such boxes are left empty.
                int value = -1;
                // panel1 also holds the hidden designer box textBox1. Its null Tag converts to 0,
                // so it reads item 0 but is never visible.
                foreach (Control control in this.panel1.Controls)
                {
                    if (control is TextBox)
                    {
                        TextBox box = control as TextBox;
                        if (box.Name != "txtSUM")
                        {
                            // Tag holds the item index assigned when the box was created.
                            value = this.cs.GetValue(Convert.ToInt32(box.Tag));
                        }
                        else
                        {
                            value = this.cs.GetSum();
                        }
                        if (value != -1)
                        {
                            box.Text = value.ToString();
                        }
                    }
                }
            }
            catch
            {
                // Any failure while building or filling shows one generic message. Controls added
                // before the failure stay on the panel.
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            try
            {
                // Soil is opened at a fixed width of 620, and this form is hidden rather than
                // closed, so FormClosed does not end the application.
                Soil soil = new Soil();
                soil.Width = 620;
                soil.Show();
                base.Hide();
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Class.ClassHelp help = new Class.ClassHelp("soil_enter");
                new HelpForm().ShowDialog();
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
                // Writes back every box, the total included, and stores empty text as -1 to match
                // the marker Load uses. textBox1 was added to panel1 first, so its write to index
                // 0 is overwritten when txt0 is visited.
                foreach (Control control in this.panel1.Controls)
                {
                    if (control is TextBox)
                    {
                        TextBox box = control as TextBox;
                        if (box.Name != "txtSUM")
                        {
                            if (box.Text != string.Empty)
                            {
                                // KeyPress admits only digits and MaxLength bounds the length, so
                                // typed text converts to an int. Any exception jumps to the catch,
                                // and the chart is not opened.
                                this.cs.SetValue(Convert.ToInt32(box.Text), Convert.ToInt32(box.Tag));
                            }
                            else
                            {
                                this.cs.SetValue(-1, Convert.ToInt32(box.Tag));
                            }
                        }
                        else if (box.Text != string.Empty)
                        {
                            this.cs.SetSum(Convert.ToInt32(box.Text));
                        }
                        else
                        {
                            this.cs.SetSum(-1);
                        }
                    }
                }
                // The chart opens only after every value has been stored, because the whole save
                // sits inside one try.
                SoilChart chart = new SoilChart();
                chart.Show();
                base.Hide();
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through so entries can be deleted. Any other non-digit is swallowed
            // by setting Handled.
            if (char.IsDigit(e.KeyChar) || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void Soil_Enter_Resize(object sender, EventArgs e)
        {
            try
            {
                // Ignored until Load has restored the saved state, so only user resizes change the
                // stored preference.
                if (this.first)
                {
                    if (this.WindowState == FormWindowState.Maximized)
                    {
                        this.fullscreen.SetFullScreen(true);
                    }
                    else
                    {
                        this.fullscreen.SetFullScreen(false);
                    }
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

        /// <summary>
        /// The panel docks right on a right-to-left form. AcceptButton and CancelButton make Enter
        /// trigger btnNext and Esc trigger btnPre. textBox1 and label2 are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Soil_Enter));
            this.panel1 = new Panel();
            this.btnHelp = new Button();
            this.btnPre = new Button();
            this.btnNext = new Button();
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnPre);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(37, 64);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 0, 32, 0);
            this.panel1.Size = new System.Drawing.Size(865, 547);
            this.panel1.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSize = true;
            this.btnHelp.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = FlatStyle.Flat;
            this.btnHelp.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnHelp.ForeColor = System.Drawing.Color.Black;
            this.btnHelp.Location = new System.Drawing.Point(540, 455);
            this.btnHelp.Margin = new Padding(8, 3, 3, 3);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(65, 34);
            this.btnHelp.TabIndex = 32;
            this.btnHelp.Text = "راهنما";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnPre
            // 
            this.btnPre.AutoSize = true;
            this.btnPre.BackColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.btnPre.DialogResult = DialogResult.Cancel;
            this.btnPre.FlatAppearance.BorderSize = 0;
            this.btnPre.FlatStyle = FlatStyle.Flat;
            this.btnPre.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnPre.ForeColor = System.Drawing.Color.White;
            this.btnPre.Location = new System.Drawing.Point(616, 455);
            this.btnPre.Margin = new Padding(8, 3, 3, 3);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(97, 34);
            this.btnPre.TabIndex = 31;
            this.btnPre.Text = "مرحله قبل";
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Click += new EventHandler(this.btnPre_Click);
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.BackColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = FlatStyle.Flat;
            this.btnNext.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.Location = new System.Drawing.Point(724, 455);
            this.btnNext.Margin = new Padding(8, 3, 3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(106, 34);
            this.btnNext.TabIndex = 30;
            this.btnNext.Text = "رسم نمودار";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.label2.Location = new System.Drawing.Point(698, 65);
            this.label2.Margin = new Padding(3, 0, 3, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 22);
            this.label2.TabIndex = 7;
            this.label2.Text = "الک سایز 1/2 ,2";
            this.label2.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this.textBox1.Location = new System.Drawing.Point(592, 63);
            this.textBox1.Margin = new Padding(3, 3, 3, 16);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 28);
            this.textBox1.TabIndex = 8;
            this.textBox1.TextAlign = HorizontalAlignment.Center;
            this.textBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 20f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.label1.Location = new System.Drawing.Point(796, 0);
            this.label1.Margin = new Padding(3, 0, 3, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 33);
            this.label1.TabIndex = 2;
            this.label1.Text = "خاک";
            // 
            // Soil_Enter
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnPre;
            this.ClientSize = new System.Drawing.Size(966, 611);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(16, 650);
            this.Name = "Soil_Enter";
            this.Padding = new Padding(0, 64, 64, 0);
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "خاک";
            this.FormClosed += new FormClosedEventHandler(this.Soil_Enter_FormClosed);
            this.Load += new EventHandler(this.Soil_Enter_Load);
            this.Resize += new EventHandler(this.Soil_Enter_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
