namespace WindowsFormsApplication1
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    public class SoilChart : Form
    {
        private Label label1;
        private Button btnPre;
        private Class.ClassSoil cs = new Class.ClassSoil();
        private Class.ClassFullScreen fullscreen = new Class.ClassFullScreen();
        /// <summary>
        /// See Soil: this is set only after Load, so opening does not overwrite the shared flag.
        /// </summary>
        private bool first = false;
        private System.ComponentModel.IContainer components = null;

        public SoilChart()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This builds the grading curve as percent passing per sieve. Retained weights are added
        /// sieve by sieve in the order GetRevSortedArrays gives. For example, weights 200, -1 and
        /// 300 with a total of 1000 give 80 and 50. The -1 sieve is skipped and does not appear in
        /// the output.
        /// </summary>
        public void GetCurve(out double[] SizeArray, out double[] PassArray)
        {
            String[] name_array;
            double[] size_array;
            int[] value_array;
            this.cs.GetRevSortedArrays(out name_array, out size_array, out value_array);
            // A GetSum of -1 means no total was entered, so the sum of the entered weights is
            // used. The same weights then give 60 and 0. A sum of 0 gives NaN or infinite
            // percentages rather than an exception, since this is double arithmetic.
            double sum = this.cs.GetSum() != -1 ? this.cs.GetSum() : this.cs.GetSumValue();
            double kept = 0;
            ArrayList ar_size = new ArrayList();
            ArrayList ar_pass = new ArrayList();
            for (int i = 0; i < size_array.Length; ++i)
            {
                // -1 marks a sieve with no weight entered. It adds nothing and gets no point.
                if (value_array[i] != -1)
                {
                    kept += value_array[i];
                    ar_size.Add(size_array[i]);
                    ar_pass.Add((sum - kept) * 100 / sum);
                }
            }
            SizeArray = (double[])ar_size.ToArray(typeof(double));
            PassArray = (double[])ar_pass.ToArray(typeof(double));
        }

        private void SoilChart_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void SoilChart_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.fullscreen.GetFullScreen())
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                this.first = true;
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void SoilChart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Font font = new Font("Tahoma", 10f);
                Brush brush = new SolidBrush(System.Drawing.Color.FromArgb(119, 119, 119));
                Pen grid = new Pen(System.Drawing.Color.FromArgb(204, 204, 204));
                // The plot area leaves 100 px left, 80 top, 50 right and 120 bottom for labels.
                // ResizeRedraw repaints it on every resize.
                Rectangle area = new Rectangle(100, 80, this.ClientSize.Width - 150, this.ClientSize.Height - 200);
                for (int i = 0; i <= 4; i++)
                {
                    // The x axis is logarithmic over four decades, from 100 mm at the left to 0.01
                    // mm at the right.
                    float x = area.Left + (area.Width * i / 4f);
                    g.DrawLine(grid, x, area.Top, x, area.Bottom);
                    g.DrawString(Math.Pow(10, 2 - i).ToString(), font, brush, x - 14, area.Bottom + 6);
                }
                for (int i = 0; i <= 10; i++)
                {
                    float y = area.Bottom - (area.Height * i / 10f);
                    g.DrawLine(grid, area.Left, y, area.Right, y);
                    g.DrawString((i * 10).ToString(), font, brush, area.Left - 36, y - 8);
                }
                g.DrawString("اندازه ذرات (میلی متر)", font, brush, area.Left + (area.Width / 2) - 70, area.Bottom + 32);
                // The label is rotated about this translated origin. The reset below puts the
                // points back in plain client coordinates.
                g.TranslateTransform(area.Left - 70, area.Top + (area.Height / 2) + 40);
                g.RotateTransform(-90);
                g.DrawString("درصد عبوری", font, brush, 0, 0);
                g.ResetTransform();
                double[] size_array;
                double[] pass_array;
                this.GetCurve(out size_array, out pass_array);
                PointF[] points = new PointF[size_array.Length];
                Brush point = new SolidBrush(System.Drawing.Color.FromArgb(255, 50, 180));
                for (int i = 0; i < points.Length; i++)
                {
                    // x is Left + (2 - log10(size)) * Width / 4. For example, 4.75 mm gives 2 -
                    // 0.677 = 1.32 quarters, about a third across. y runs from 0 percent at the
                    // bottom to 100 at the top.
                    points[i] = new PointF(area.Left + (float)((2 - Math.Log10(size_array[i])) * area.Width / 4), area.Bottom - (float)(pass_array[i] * area.Height / 100));
                    g.FillEllipse(point, points[i].X - 4, points[i].Y - 4, 8, 8);
                }
                // DrawLines needs at least two points, so a single sieve gets only its dot.
                if (points.Length > 1)
                {
                    g.DrawLines(new Pen(point, 2f), points);
                }
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            try
            {
                Soil_Enter enter = new Soil_Enter();
                enter.Show();
                base.Hide();
            }
            catch
            {
                MessageBox.Show(".خطایی در زمان اجرای برنامه رخ داده است", "خطا");
            }
        }

        private void SoilChart_Resize(object sender, EventArgs e)
        {
            try
            {
                if (this.first)
                {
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
            this.label1 = new Label();
            this.btnPre = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 20f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.label1.Location = new System.Drawing.Point(700, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "نمودار دانه بندی";
            // 
            // btnPre
            // 
            this.btnPre.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPre.AutoSize = true;
            this.btnPre.BackColor = System.Drawing.Color.FromArgb(255, 50, 180);
            this.btnPre.FlatAppearance.BorderSize = 0;
            this.btnPre.FlatStyle = FlatStyle.Flat;
            this.btnPre.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnPre.ForeColor = System.Drawing.Color.White;
            this.btnPre.Location = new System.Drawing.Point(805, 560);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(97, 34);
            this.btnPre.TabIndex = 1;
            this.btnPre.Text = "مرحله قبل";
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Click += new EventHandler(this.btnPre_Click);
            // 
            // SoilChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnPre;
            this.ClientSize = new System.Drawing.Size(966, 611);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "SoilChart";
            this.ResizeRedraw = true;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "نمودار دانه بندی";
            this.FormClosed += new FormClosedEventHandler(this.SoilChart_FormClosed);
            this.Load += new EventHandler(this.SoilChart_Load);
            this.Paint += new PaintEventHandler(this.SoilChart_Paint);
            this.Resize += new EventHandler(this.SoilChart_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
