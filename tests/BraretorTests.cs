/*
 * xUnit tests that drive the forms in-process: they open forms, click buttons with PerformClick,
 * and read controls found by name. ClassSoil and ClassFullScreen keep static state, so parallel
 * runs are disabled. After each test, Dispose clears the selection, the sum and the fullscreen
 * flag and disposes every open form. Application.Idle is hooked to close any message box, which
 * would otherwise block waiting for a click, and Dispose then fails the test if one appeared.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindowsFormsApplication1;
using WindowsFormsApplication1.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Braretor.Tests
{
    public class BraretorTests : IDisposable
    {
        /// <summary>
        /// The selection lives in ClassSoil's static lists, so this instance seeds them before a
        /// form opens and resets them afterwards.
        /// </summary>
        private ClassSoil cs = new ClassSoil();
        private int messageBoxes = 0;

        public BraretorTests()
        {
            // xUnit builds a new instance for each test, so the handler is hooked per test and
            // unhooked in Dispose.
            Application.Idle += this.CloseMessageBoxes;
        }

        public void Dispose()
        {
            Application.Idle -= this.CloseMessageBoxes;
            // ToArray copies the list first, because disposing a form removes it from OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            this.cs.Clear();
            // Resets the sum to -1, the value an empty box is stored as (see GetValue(1) in the
            // chart test).
            this.cs.SetSum(-1);
            new ClassFullScreen().SetFullScreen(false);
            // Asserted last so the cleanup above still runs when a message box makes the test
            // fail.
            Assert.Equal(0, this.messageBoxes);
        }

        // A MessageBox waits for a click: close it, and fail the test in Dispose.
        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Any visible form not defined in the application's assembly is counted as a
                // message box. Hidden screens are left alone.
                if (form.Visible && form.GetType().Assembly != typeof(Soil).Assembly)
                {
                    this.messageBoxes++;
                    form.Close();
                }
            }
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single fails the test if the name is missing or used twice. The search is recursive,
            // so it reaches boxes inside panels.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static T Shown<T>() where T : Form
        {
            // Exactly one visible form of the type must exist, and hidden earlier screens are
            // skipped.
            return Application.OpenForms.OfType<T>().Single(form => form.Visible);
        }

        // Raises a control's event as Windows does, through its protected On... method.
        private static void Raise(Control control, string method, EventArgs e)
        {
            // Invoking the protected method runs every handler attached to the event, and e comes
            // back with any Handled change they made.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void ChooseOpensSoilAndHidesItself()
        {
            Choose choose = new Choose();
            choose.Show();
            // PerformClick runs the handler synchronously, so the new form is already shown when
            // the next line runs.
            Find<Button>(choose, "btnSoil").PerformClick();
            Assert.NotNull(Shown<Soil>());
            Assert.False(choose.Visible);
        }

        // Opens a Soil_Enter, tells how it opened, and then sets it to the given state as a user would.
        // Mono reports a window manager's maximize as Normal once the form is shown, so it is done during Load.
        private static FormWindowState OpenAndSet(FormWindowState state)
        {
            Soil_Enter enter = new Soil_Enter();
            // Starts as Minimized, so a Load that never ran shows up as a wrong result.
            FormWindowState opened = FormWindowState.Minimized;
            enter.Load += delegate
            {
                opened = enter.WindowState;
                enter.WindowState = state;
                // Raises Resize explicitly so the form's handlers run for the new state.
                Raise(enter, "OnResize", EventArgs.Empty);
            };
            enter.Show();
            return opened;
        }

        [Fact]
        public void MaximizedWindowMakesTheNextOneOpenMaximized()
        {
            this.cs.Add("الک نمره 4", 4.75);
            // The first window opens Normal and is maximized, so the second opens Maximized and is
            // set back to Normal, so the third opens Normal again.
            Assert.Equal(FormWindowState.Normal, OpenAndSet(FormWindowState.Maximized));
            Assert.Equal(FormWindowState.Maximized, OpenAndSet(FormWindowState.Normal));
            Assert.Equal(FormWindowState.Normal, OpenAndSet(FormWindowState.Normal));
        }

        [Fact]
        public void SoilHandsTheTickedSievesToSoilEnterAndGetsThemBack()
        {
            Soil soil = new Soil();
            soil.Show();
            // chk0 and chk8 are indexes 0 and 8 of names and sizes, so Next should store the 75
            // and 4.75 sieves in that order.
            Find<CheckBox>(soil, "chk0").Checked = true;
            Find<CheckBox>(soil, "chk8").Checked = true;
            Find<Button>(soil, "btnNext").PerformClick();
            Assert.Equal(new object[] { "الک سایز 3", "الک نمره 4" }, ClassSoil.ar_name.ToArray());
            Assert.Equal(new object[] { 75.0, 4.75 }, ClassSoil.ar_size.ToArray());

            Soil_Enter enter = Shown<Soil_Enter>();
            Assert.False(soil.Visible);
            // Soil_Enter names its rows by position in the selection, lbl0 and lbl1, plus a lblSUM
            // row for the total.
            Assert.Equal(new[] { "الک سایز 3", "الک نمره 4", "مجموع" }, new[] { "lbl0", "lbl1", "lblSUM" }.Select(name => Find<Label>(enter, name).Text));
            Assert.All(new[] { "txt0", "txt1", "txtSUM" }, name => Find<TextBox>(enter, name));

            Find<Button>(enter, "btnPre").PerformClick();
            Soil back = Shown<Soil>();
            Assert.Equal(620, back.Width);
            // Coming back runs Soil's Load again, which re-ticks boxes from the stored selection,
            // so only 0 and 8 are checked.
            Assert.Equal(new[] { 0, 8 }, Enumerable.Range(0, 20).Where(i => Find<CheckBox>(back, "chk" + i).Checked));
            Find<CheckBox>(back, "chk0").Checked = false;
            Find<Button>(back, "btnNext").PerformClick();
            // btnNext_Click clears before adding, so the unticked sieve is gone.
            Assert.Equal(new object[] { "الک نمره 4" }, ClassSoil.ar_name.ToArray());
        }

        [Fact]
        public void SoilEnterDrawsTheCurveAndComesBackWithTheWeights()
        {
            this.cs.Add("الک سایز 1", 25);
            this.cs.Add("الک نمره 4", 4.75);
            this.cs.Add("الک نمره 200", 0.075);
            Soil_Enter enter = new Soil_Enter();
            enter.Show();
            // Weights 200 and 300 with the middle box left empty and a total of 1000. The empty
            // box is stored as -1.
            Find<TextBox>(enter, "txt0").Text = "200";
            Find<TextBox>(enter, "txt2").Text = "300";
            Find<TextBox>(enter, "txtSUM").Text = "1000";
            Find<Button>(enter, "btnNext").PerformClick();
            Assert.Equal(new[] { 200, -1, 300 }, new[] { this.cs.GetValue(0), this.cs.GetValue(1), this.cs.GetValue(2) });
            Assert.Equal(1000, this.cs.GetSum());

            SoilChart chart = Shown<SoilChart>();
            // Refresh paints the chart before its curve is read.
            chart.Refresh();
            double[] sizes;
            double[] passing;
            chart.GetCurve(out sizes, out passing);
            Assert.Equal(new[] { 25, 0.075 }, sizes);
            // The 4.75 sieve with no weight is left out of the curve. From 1000, 800 is left after
            // 200 (80%), then 500 after 300 (50%).
            Assert.Equal(new[] { 80.0, 50.0 }, passing);

            Find<Button>(chart, "btnPre").PerformClick();
            Soil_Enter back = Shown<Soil_Enter>();
            // Going back refills each box from the stored values, and the -1 box shows empty
            // again.
            Assert.Equal(new[] { "200", "", "300", "1000" }, new[] { "txt0", "txt1", "txt2", "txtSUM" }.Select(name => Find<TextBox>(back, name).Text));

            Find<TextBox>(back, "txtSUM").Text = "";
            Find<Button>(back, "btnNext").PerformClick();
            Shown<SoilChart>().GetCurve(out sizes, out passing);
            // With the total left empty, the expected values fit a total of 200 + 300 = 500: 300
            // left is 60%, then 0.
            Assert.Equal(new[] { 60.0, 0.0 }, passing);
        }

        [Fact]
        public void WeightBoxesTakeOnlyDigits()
        {
            this.cs.Add("الک نمره 4", 4.75);
            Soil_Enter enter = new Soil_Enter();
            enter.Show();
            KeyPressEventArgs letter = new KeyPressEventArgs('a');
            KeyPressEventArgs digit = new KeyPressEventArgs('7');
            Raise(Find<TextBox>(enter, "txt0"), "OnKeyPress", letter);
            Raise(Find<TextBox>(enter, "txtSUM"), "OnKeyPress", digit);
            // Handled true means the text box drops the key: a letter is refused in a weight box,
            // and a digit is accepted in the sum box.
            Assert.True(letter.Handled);
            Assert.False(digit.Handled);
        }

        [Fact]
        public void HelpShowsTheSoilEnterText()
        {
            this.cs.Add("الک نمره 4", 4.75);
            Soil_Enter enter = new Soil_Enter();
            enter.Show();
            string text = null;
            // Reads and closes any visible help dialog when the message loop goes idle, so a
            // dialog waiting for the user is closed without a click.
            EventHandler read = delegate
            {
                foreach (HelpForm help in Application.OpenForms.OfType<HelpForm>().Where(form => form.Visible).ToArray())
                {
                    text = Find<TextBox>(help, "txtHelp").Text;
                    help.Close();
                }
            };
            Application.Idle += read;
            Find<Button>(enter, "btnHelp").PerformClick();
            // Unhooked right after the click so the handler cannot act on later forms.
            Application.Idle -= read;
            Assert.StartsWith("برای هر الک، وزن خاک مانده روی آن را به گرم وارد کنید.", text);
            // Help opens over Soil_Enter rather than replacing it, so the form stays visible.
            Assert.True(enter.Visible);
        }
    }
}
