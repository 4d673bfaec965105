/*
 * Opens Form1 after a plugin backtest from StrategyTests.PluginBacktest, or after an optimisation,
 * and drives the windows it spawns: the trade list, per-trade and all-trade charts, the equity
 * chart and the optimisation results. Handlers are invoked directly through Ui, background traces
 * are awaited on backgroundWorker4, and modal dialogs are answered by Ui.Answer timers queued
 * before the click that opens them. Each window is found as the most recent open form of its type,
 * so the check after a click reads the window that click opened. Assertions read grid cells, chart
 * series points and labels, and public fields of the forms.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BaseStrat.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Application.OpenForms lists forms in the order they opened, so Last returns the newest
        /// window of type T; Enumerable.Last throws if none is open.
        /// </summary>
        static T Last<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Calls the private handler with column 0 and the given row, so the window reacts as if
        /// that row were double-clicked, with no mouse event.
        /// </summary>
        static void DoubleClick(Form form, int row)
        {
            Ui.Call(form, "dataGridView1_CellDoubleClick", form, new DataGridViewCellEventArgs(0, row));
        }

        /// <summary>
        /// Option and count are set before the click so the trace runs with them; RunWorker then
        /// waits for the worker's completion before Series1 is read.
        /// </summary>
        static Series Trace(Form window, string option, string countBox, string count)
        {
            Ui.Get<RadioButton>(window, option).Checked = true;
            Ui.Get<TextBox>(window, countBox).Text = count;
            Ui.RunWorker(window, "backgroundWorker4", () => Ui.Click(window, "buttonOptionstrace_Click"));
            return Ui.Get<Chart>(window, "chart1").Series["Series1"];
        }

        [Fact]
        public void SeeTradesListsThemAndChartsOneOrAll()
        {
            Form1 form = StrategyTests.PluginBacktest();
            Ui.Click(form, "btnSeeTrades_Click");
            Form2 list = Last<Form2>();
            var rows = Ui.Get<DataGridView>(list, "dataGridView1").Rows;
            Assert.Equal(2, rows.Count);
            // Row 1 is the second trade: its number, the buy side and the entry time in
            // dd/MM/yyyy-HH:mm:ss.fff.
            Assert.Equal(new object[] { 2, "B", "16/01/2014-10:00:00.000" }, rows[1].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            Assert.Equal("EOD", rows[1].Cells[4].Value);

            DoubleClick(list, 1);
            Form7 one = Last<Form7>();
            // A window opened from a single row carries that trade's number, so only trade 2 gets
            // marked below.
            Assert.Equal(2, one.numtrd);
            Series bid = Trace(one, "option_ticks", "text_Nticks", "1");
            Assert.Contains(bid.Points, p => p.Label == "ext#2:EOD");
            Assert.DoesNotContain(bid.Points, p => p.Label.StartsWith("ext#1"));

            Ui.Click(list, "btnTousTrades_Click");
            Form7 all = Last<Form7>();
            // The all-trades window has numtrd 0, and both trades' exits are marked.
            Assert.Equal(0, all.numtrd);
            bid = Trace(all, "option_ticks", "text_Nticks", "1");
            Assert.Contains(bid.Points, p => p.Label == "ext#1:TP");
            Assert.Contains(bid.Points, p => p.Label == "ext#2:EOD");
        }

        [Fact]
        public void TradeChartKeepsItsBarsAndMarkersToEachTrace()
        {
            Form1 form = StrategyTests.PluginBacktest();
            Ui.Click(form, "btnSeeTrades_Click");
            Form2 list = Last<Form2>();
            DoubleClick(list, 0);
            Form7 one = Last<Form7>();
            // the count box is cleared to type a new number
            Ui.Get<TextBox>(one, "text_Nminutes").Text = "";
            Ui.Get<CheckBox>(one, "check_fulldata").Checked = true;
            // all the data in 5-minute bars: the next day's ticks, past the trade's span, make one
            // bar, not one each
            Series bars = Trace(one, "option_minutes", "text_Nminutes", "5");
            Assert.Equal(new[] { "15/01/2014-10:02:00.000", "16/01/2014-10:04:00.000" }, bars.Points.Select(p => p.AxisLabel));

            Ui.Click(list, "btnTousTrades_Click");
            Form7 all = Last<Form7>();
            Trace(all, "option_ticks", "text_Nticks", "1");
            // traced again on the second day only: the first trade is no longer marked
            Ui.Get<DateTimePicker>(all, "dateTimePickerDeb").Value = new DateTime(2014, 1, 16);
            Trace(all, "option_ticks", "text_Nticks", "1");
            // Points are gathered from every series because entries and exits can sit on different
            // lines.
            var points = Ui.Get<Chart>(all, "chart1").Series.SelectMany(s => s.Points).ToList();
            Assert.Contains(points, p => p.Label == "ext#2:EOD");
            Assert.DoesNotContain(points, p => p.Label.Contains("#1"));

            // Annuler stops a trace and leaves the window open
            Ui.RunWorker(all, "backgroundWorker4", () =>
            {
                Ui.Click(all, "buttonOptionstrace_Click");
                // The button itself is passed as sender, right after the trace starts and before
                // the worker has finished.
                Ui.Call(all, "btnCancel_Click", Ui.Get<Button>(all, "btnCancel"), EventArgs.Empty);
                // This runs inside the start action, so cancellation is requested before RunWorker
                // waits; RunWorker still needs RunWorkerCompleted to fire after the cancel.
                Assert.True(Ui.Get<BackgroundWorker>(all, "backgroundWorker4").CancellationPending);
            });
            Assert.False(all.IsDisposed);
        }

        [Fact]
        public void SeeEquityChartsTheBalance()
        {
            Form1 form = StrategyTests.PluginBacktest();
            Ui.Click(form, "btnSeeEq_Click");
            // the count box is cleared to type a new number
            Ui.Get<TextBox>(Last<Form4>(), "text_Nminutes").Text = "";
            // No window opens between these two lookups, so both Last calls return the same Form4.
            Series bars = Trace(Last<Form4>(), "option_minutes", "text_Nminutes", "1");
            Assert.Equal(SeriesChartType.Candlestick, bars.ChartType);
            // balance after each tick of a trade (the closed balance plus the open profit, less the
            // commission), one bar a minute, closed on the point before the one that opens the next
            Assert.Equal(new[] { -17.0, 43, 103, 86 }, bars.Points.Select(p => p.YValues[3]));
        }

        [Fact]
        public void OptimiseRunsEveryCombinationAndShowsEachEquity()
        {
            Form1 form = Ui.NewForm1();
            Ui.Load(form, "duka", Ui.Ticks("EURUSD.csv",
                "20140115 09:59:00 1.3000", "20140115 10:00:00 1.3000", "20140115 10:01:00 1.3007",
                "20140115 10:02:00 1.3012", "20140115 10:03:00 1.3000"));
            Ui.Get<ComboBox>(form, "comboBoxStrat").SelectedIndex = form.IndicesStrat["acc"];
            var grid = Ui.Get<DataGridView>(form, "dataGridView2");
            // deb 1000, fin from 1001 to 1003 by 1 (three values), TP 5 and 10 (two values)
            grid.Rows[1].Cells[2].Value = 1000; grid.Rows[1].Cells[3].Value = 1000;
            // Columns 2, 3 and 4 are start, end and step; row 1 has equal start and end, so deb
            // takes the single value 1000.
            grid.Rows[2].Cells[2].Value = 1001; grid.Rows[2].Cells[3].Value = 1003; grid.Rows[2].Cells[4].Value = 1;
            grid.Rows[6].Cells[2].Value = 5; grid.Rows[6].Cells[3].Value = 10; grid.Rows[6].Cells[4].Value = 5;
            Ui.RunWorker(form, "backgroundWorker1", () => Ui.Click(form, "btnOptimize_Click"));

            // Three fin values times two TP values gives 6 runs, with fin in the outer loop and TP
            // in the inner loop, as the two lines below check.
            Assert.Equal(6, form.NbBT);
            Assert.Equal(new[] { 1001.0, 1001, 1002, 1002, 1003, 1003 }, form.BTs.Select(b => b.deltaTfin));
            Assert.Equal(new[] { 5.0, 10, 5, 10, 5, 10 }, form.BTs.Select(b => b.TP));
            // TP 5 leaves at 10:01; TP 10 at 10:02, unless the window has closed at 10:01
            Assert.Equal(new[] { "TP", "EOD", "TP", "TP", "TP", "TP" }, form.BTs.Select(b => b.Trds[0].typeExt));

            Form3 tests = Last<Form3>();
            var rows = Ui.Get<DataGridView>(tests, "dataGridView1").Rows;
            Assert.Equal(6, rows.Count);
            // The sixth row shows run number 6 and the deb and fin of the last combination, 1000
            // and 1003.
            Assert.Equal(new object[] { 6, 1000.0, 1003.0 }, rows[5].Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
            DoubleClick(tests, 5);
            Form4 equity = Last<Form4>();
            Assert.Equal(10, equity.bt.TP);
            // Same, not Equal: the equity window holds the very balance object of the sixth
            // backtest.
            Assert.Same(form.BTs[5].balance, equity.bt.balance);
        }

        [Fact]
        public void PriceChartMarksTheTrades()
        {
            Form1 form = StrategyTests.PluginBacktest();
            // Queued before the click because the options dialog is modal; the timer ticks inside
            // its message loop and presses OK once the dialog is visible.
            Ui.Answer<TraceOptions>(dialog =>
            {
                Ui.Get<RadioButton>(dialog, "option_ticks").Checked = true;
                Ui.Get<TextBox>(dialog, "text_Nticks").Text = "1";
                Ui.Get<CheckBox>(dialog, "checkBoxAffTrd").Checked = true;
                Ui.Get<Button>(dialog, "buttonOptionstrace").PerformClick();
            });
            Ui.RunWorker(form, "backgroundWorker4", () => Ui.Click(form, "btnTraceGraph_Click"));

            Chart chart = Ui.Get<Chart>(form, "chart1");
            // a buy enters on the ask line and leaves on the bid line
            Assert.Equal("ent#1:B", chart.Series["Series2"].Points[form.tickgraphTrdEnt[1]].Label);
            Assert.Equal("ext#1:TP", chart.Series["Series1"].Points[form.tickgraphTrdExt[1]].Label);
            Assert.Equal("ext#2:EOD", chart.Series["Series1"].Points[form.tickgraphTrdExt[2]].Label);
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            Form1 form = Ui.NewForm1();
            Ui.Click(form, "btnCloseApp_Click");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ParametersAreSavedAndLoadedOnAFreshStart()
        {
            Form1 form = StrategyTests.PluginBacktest();
            // TempFile makes a fresh directory; x.txt only yields that directory, and the
            // parameters are saved as hf.txt beside it.
            string path = Path.Combine(Path.GetDirectoryName(Ui.TempFile("x.txt")), "hf.txt");
            // The info dialog closes first, and its handler then queues the answer for the save
            // dialog that follows, so the two modal dialogs are answered in order.
            Ui.Answer<SaveInfo>(dialog =>
            {
                Ui.Get<TextBox>(dialog, "textInfo").Text = "fenêtre courte";
                Ui.Get<Button>(dialog, "btnInfoOK").PerformClick();
                Ui.AnswerFile(path);
            });
            Ui.Click(form, "btnSauveParams_Click");
            string[] lines = File.ReadAllLines(path);
            Assert.Equal("strat;hf", lines[0]);
            Assert.Equal("param;2;fin;1005;1700;1700;100", lines[3]);
            Assert.Equal("info;fenêtre courte", lines.Last());

            Form1 fresh = Ui.NewForm1();
            // Queued before the click because loading opens a modal file dialog.
            Ui.AnswerFile(path);
            Ui.Click(fresh, "btnChargeParams_Click");
            Assert.Equal("hf", fresh.TypeStrat);
            // The loaded value lands in the grid as the string "1005", not as a number.
            Assert.Equal("1005", Ui.Get<DataGridView>(fresh, "dataGridView2").Rows[2].Cells[1].Value);
            Assert.Contains("fenêtre courte", Ui.Get<Label>(fresh, "labelInfo").Text);
        }
    }
}
