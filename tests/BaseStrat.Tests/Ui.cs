using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BaseStrat.Tests
{
    /// <summary>
    /// Drives the real forms: private members through reflection, background workers and modal
    /// dialogs through the message loop of the test thread.
    /// </summary>
    static class Ui
    {
        public static Form1 NewForm1()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new Form1();
            form.Show();
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>Waits for the worker started by action, and for its RunWorkerCompleted.</summary>
        public static void RunWorker(Form form, string worker, Action start)
        {
            var bw = Get<BackgroundWorker>(form, worker);
            bool done = false;
            RunWorkerCompletedEventHandler onDone = (s, e) => done = true;
            bw.RunWorkerCompleted += onDone;
            start();
            var limit = DateTime.Now.AddSeconds(60);
            while (!done && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            bw.RunWorkerCompleted -= onDone;
            Assert.True(done, worker + " did not complete");
        }

        /// <summary>Answers the next modal dialog of type T once it is shown.</summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null) return;
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        public static string TempFile(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Writes a duka tick file from "yyyymmdd hh:mm:ss[.f] bid" lines in New York winter time
        /// (GMT - 4 for that feed); the ask is the bid plus one point.
        /// </summary>
        public static string Ticks(string name, params string[] ticks)
        {
            return TempFile(name, ticks.Select(t =>
            {
                string[] f = t.Split(' ');
                DateTime gmt = DateTime.ParseExact(f[0] + " " + f[1], new[] { "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.f" }, CultureInfo.InvariantCulture, DateTimeStyles.None).AddHours(4);
                double bid = double.Parse(f[2], CultureInfo.InvariantCulture);
                return gmt.ToString("yyyyMMdd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "," + f[2] + "," + (bid + 0.0001).ToString("0.00000", CultureInfo.InvariantCulture);
            }).ToArray());
        }

        /// <summary>A started Form1 with the ticks loaded and the strategy chosen.</summary>
        public static Form1 Ready(string strategy, params string[] ticks)
        {
            Form1 form = NewForm1();
            Load(form, "duka", Ticks("EURUSD.csv", ticks));
            Get<ComboBox>(form, "comboBoxStrat").SelectedIndex = form.IndicesStrat[strategy];
            return form;
        }

        /// <summary>Sets the value column of parameter rows 1 to 9.</summary>
        public static void Params(Form1 form, params double[] values)
        {
            var grid = Get<DataGridView>(form, "dataGridView2");
            for (int i = 0; i < values.Length; i++)
                grid.Rows[i + 1].Cells[1].Value = values[i];
        }

        /// <summary>Runs the Backtest button, with Form1's own engine when bgw is true.</summary>
        public static void Backtest(Form1 form, bool bgw)
        {
            Get<CheckBox>(form, "checkBGW").Checked = bgw;
            if (bgw) RunWorker(form, "backgroundWorker3", () => Click(form, "btnBackTest_Click"));
            else Click(form, "btnBackTest_Click");
        }

        /// <summary>The cells of the results grid row whose label is name.</summary>
        public static string[] Result(Form1 form, string name)
        {
            DataGridViewRow row = Get<DataGridView>(form, "dataGridView1").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name);
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture)).ToArray();
        }

        public static Backtest.Trades[] Trades(Form1 form)
        {
            return form.Trds[form.NbBT - 1].Take(form.nbtrdTot).ToArray();
        }

        /// <summary>Answers the next file dialog with path, typed into its file name box.</summary>
        public static void AnswerFile(string path)
        {
            Answer<Form>(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        /// <summary>Loads a tick file through the Load button, its feed choice and its file dialog.</summary>
        public static void Load(Form1 form, string feed, string path)
        {
            Answer<TypeDataForm>(dialog =>
            {
                Get<RadioButton>(dialog, feed).Checked = true;
                Get<Button>(dialog, "btnTypedata").PerformClick();
                AnswerFile(path);
            });
            RunWorker(form, "backgroundWorker2", () => Click(form, "btnLoadTick_Click"));
        }
    }
}
