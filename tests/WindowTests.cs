/*
 * Windows Forms tests for the launcher and the prototype windows, run one at a time because they
 * all read the process-wide Application.OpenForms list. Behaviour that fires only on some events
 * is driven enough times for a miss to be negligible. The animation check runs in a child process
 * that re-enters this assembly through Main. Private members are reached by reflection, so
 * renaming them breaks these tests.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SolsaRen.Tests
{
    [CollectionDefinition("Windows", DisableParallelization = true)]
    public class WindowCollection { }

    [Collection("Windows")]
    public class WindowTests
    {
        /// <summary>
        /// Searches nested controls too. Single throws when the name matches no control or more
        /// than one, so a duplicate name fails the test.
        /// </summary>
        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void MainWindowOpensEachPrototypeWindow()
        {
            string[] names = { "CoreForm47", "EnhancedForm76", "OperationalForm29", "PrimaryForm75",
                "ProfessionalForm95", "ReliableForm17", "ScalableForm6", "SmartForm49", "TacticalForm8" };
            var main = new StrategicForm33();
            main.Show();
            try
            {
                for (int i = 0; i < names.Length; i++)
                {
                    var button = (Button)Find(main, "button" + (i + 1));
                    Assert.Equal(names[i], button.Text);
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    button.PerformClick();
                    var opened = Application.OpenForms.Cast<Form>().Except(before).Single();
                    Assert.Equal(names[i], opened.GetType().Name);
                    Assert.Equal(names[i] + " - Prototype Interface", opened.Text);
                    opened.Close();
                }
            }
            finally
            {
                main.Close();
            }
        }

        // A toggle moves every control 28% of the time, so 60 toggles leave a miss at about 3e-9.
        [Theory]
        [InlineData(typeof(CoreForm47), "radiobutton6")]
        [InlineData(typeof(EnhancedForm76), "radiobutton10")]
        [InlineData(typeof(OperationalForm29), "checkbox3")]
        [InlineData(typeof(PrimaryForm75), "checkbox8")]
        [InlineData(typeof(ProfessionalForm95), "checkbox3")]
        [InlineData(typeof(ReliableForm17), "checkbox5")]
        [InlineData(typeof(ScalableForm6), "checkbox4")]
        [InlineData(typeof(TacticalForm8), "radiobutton3")]
        public void TogglingMovesTheControls(Type formType, string toggleName)
        {
            var form = (Form)Activator.CreateInstance(formType);
            form.Show();
            try
            {
                var toggle = Find(form, toggleName);
                // Only the form's direct children are recorded. The later comparison of the two
                // lists passes if any one of them has moved.
                var before = form.Controls.Cast<Control>().Select(c => c.Location).ToList();
                for (int i = 0; i < 60; i++)
                {
                    if (toggle is CheckBox box) box.Checked = !box.Checked;
                    else ((RadioButton)toggle).Checked = !((RadioButton)toggle).Checked;
                }
                Assert.NotEqual(before, form.Controls.Cast<Control>().Select(c => c.Location).ToList());
            }
            finally
            {
                form.Close();
            }
        }

        // The Debug button relabels itself one click in seven; 100 clicks leave a miss at about 2e-7.
        [Fact]
        public void DebugButtonRelabelsReliableForm17()
        {
            var form = new ReliableForm17();
            // Every 10 ms this closes any window titled "SolsaRen". A Windows Forms timer ticks
            // through whichever message loop is running, including a modal dialog's, so a dialog
            // shown during PerformClick gets closed and the click returns. ToList copies OpenForms
            // before closing so the collection is not changed while it is enumerated.
            var closer = new Timer { Interval = 10 };
            closer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Text == "SolsaRen").ToList())
                    box.Close();
            };
            form.Show();
            closer.Start();
            try
            {
                var button = (Button)Find(form, "button7");
                // A click may also disable the button (one in seven times 21%), and a disabled button ignores PerformClick.
                for (int i = 0; i < 100; i++)
                {
                    button.Enabled = true;
                    button.PerformClick();
                }
                // Passes once any of the 100 clicks has changed the label.
                Assert.NotEqual("Debug", button.Text);
            }
            finally
            {
                closer.Stop();
                form.Close();
            }
        }

        // Closing a form while its animation loop still steps on a pool thread must not end the program. The
        // test host swallows exceptions on pool threads, so the loop runs in a process of its own (Main below).
        [Theory]
        [InlineData("CoreForm47")]
        [InlineData("EnhancedForm76")]
        [InlineData("ReliableForm17")]
        [InlineData("SmartForm49")]
        [InlineData("TacticalForm8")]
        public void ClosingDuringTheAnimationLeavesTheProgramRunning(string formName)
        {
            // Starts mono on this test assembly with the form name as its argument, which routes
            // to Main below. The path comes from the CodeBase URI and is quoted in case it holds
            // spaces.
            var start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(WindowTests).Assembly.CodeBase).LocalPath + "\" " + formName)
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            using (var run = Process.Start(start))
            {
                // Reading stderr to the end before WaitForExit stops the child from blocking on a
                // full pipe. The captured text becomes the assertion message when the exit code is
                // nonzero.
                string error = run.StandardError.ReadToEnd();
                run.WaitForExit();
                Assert.True(run.ExitCode == 0, error);
            }
        }

        /// <summary>
        /// Opens the named form, calls its private StartControlAnimation, closes the form at once,
        /// then pumps messages for half a second so pending work runs against the closed form.
        /// Returning normally gives exit code 0; an unhandled exception ends the child with a
        /// nonzero code. args[0] must name a type in the SolsaRen namespace.
        /// </summary>
        static void Main(string[] args)
        {
            var form = (Form)Activator.CreateInstance(typeof(StrategicForm33).Assembly.GetType("SolsaRen." + args[0]));
            form.Show();
            form.GetType().GetMethod("StartControlAnimation", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            form.Close();
            for (var end = DateTime.Now.AddSeconds(0.5); DateTime.Now < end; System.Threading.Thread.Sleep(10))
                Application.DoEvents();
        }

        [Fact]
        public void ClosingScalableForm6StopsItsTimer()
        {
            var form = new ScalableForm6();
            // The private field is read before Show, so the test holds the very timer the form
            // uses.
            var timer = (Timer)typeof(ScalableForm6).GetField("dynamicTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            form.Show();
            form.Close();
            Assert.False(timer.Enabled);
        }

        // Each keystroke recolours the box 14% of the time; 150 of them leave a miss at about 1e-10.
        [Fact]
        public void TypingRecoloursSmartForm49TextBox()
        {
            var form = new SmartForm49();
            form.Show();
            try
            {
                // Each AppendText changes the text once, so the loop makes 150 separate changes.
                var box = (TextBox)Find(form, "textbox3");
                var before = box.BackColor;
                for (int i = 0; i < 150; i++)
                    box.AppendText("a");
                Assert.NotEqual(before, box.BackColor);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
