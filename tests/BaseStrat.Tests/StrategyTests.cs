/*
 * Runs whole backtests through the form for each strategy name and checks the trades, counters and
 * result rows they produce. Most tests build a form with Ui.Ready from one bid per tick, fill the
 * nine parameters with Ui.Params, run Ui.Backtest, then read Ui.Trades and the form's first BTs
 * entry. The scalp tests load a news file first, so entries happen in windows built around each
 * news time. In the traces below, a tick's entry price is one point above its bid, as the asserted
 * entry prices show: a bid of 1.3010 enters at 1.3011.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BaseStrat.Tests
{
    public class StrategyTests
    {
        [Fact]
        public void ChoosingAStrategyShowsItsDefaults()
        {
            Form1 form = Ui.NewForm1();
            var grid = Ui.Get<DataGridView>(form, "dataGridView2");
            // Exactly six names are offered; both sides are sorted, so the dictionary's order does
            // not matter.
            Assert.Equal(new[] { "scalp", "hf", "hfc", "acc", "acc2s", "acc3mars" }.OrderBy(n => n), form.IndicesStrat.Keys.OrderBy(n => n));
            foreach (var expected in new[] { new { Name = "scalp", Row1 = "deltaTdeb", Value1 = 100.0, Row3 = "TS", Row9 = "acc" },
                                             new { Name = "hf", Row1 = "deb", Value1 = 800.0, Row3 = "TS", Row9 = "nmin" },
                                             new { Name = "hfc", Row1 = "deb", Value1 = 800.0, Row3 = "TS", Row9 = "nmin" },
                                             new { Name = "acc", Row1 = "deb", Value1 = 800.0, Row3 = "TS", Row9 = "acc" },
                                             new { Name = "acc2s", Row1 = "deb", Value1 = 800.0, Row3 = "TS", Row9 = "acc" },
                                             new { Name = "acc3mars", Row1 = "deb", Value1 = 800.0, Row3 = "Prfb", Row9 = "acc" } })
            {
                // Selecting the entry sets TypeStrat and refills dataGridView2 with that
                // strategy's rows and defaults.
                Ui.Get<ComboBox>(form, "comboBoxStrat").SelectedIndex = form.IndicesStrat[expected.Name];
                Assert.Equal(expected.Name, form.TypeStrat);
                // A header row named param, then nine parameter rows in the order passed to
                // Ui.Params.
                Assert.Equal(10, grid.Rows.Count);
                Assert.Equal("param", grid.Rows[0].Cells[0].Value);
                Assert.Equal(expected.Row1, grid.Rows[1].Cells[0].Value);
                // The default in row 1 is 100 for scalp and 800 for the other five.
                Assert.Equal(expected.Value1, grid.Rows[1].Cells[1].Value);
                Assert.Equal(expected.Row3, grid.Rows[3].Cells[0].Value);
                Assert.Equal(expected.Row9, grid.Rows[9].Cells[0].Value);
            }
        }

        [Fact]
        public void AccBacktestShowsItsResultsAndClosesThePositionOpenAtTheEnd()
        {
            // a rise of 10 points in one second buys; 10 points more and the commission take the
            // profit; the second buy is still open at the last tick
            Form1 form = Ui.Ready("acc",
                "20140115 10:00:00 1.3000", "20140115 10:00:01 1.3000", "20140115 10:00:02 1.3010",
                "20140115 10:00:03 1.3025", "20140115 10:00:04 1.3020", "20140115 10:00:05 1.3015");
            // In grid order: deb 1000, fin 1100, TS 0, SL 10, BE 0, TP 10, trig 0, slip 0 and acc
            // 2.
            Ui.Params(form, 1000, 1100, 0, 10, 0, 10, 0, 0, 2);
            Ui.Backtest(form, true);

            var trades = Ui.Trades(form);
            Assert.Equal(new[] { "TP", "Open" }, trades.Select(t => t.typeExt));
            Assert.Equal(new[] { 2, 4 }, trades.Select(t => t.ntickent));
            Assert.Equal(1.3011, trades[0].entR, 6);
            // The take-profit exit is at the 1.3025 bid, past the 1.3021 target, 14 points above
            // the 1.3011 entry.
            Assert.Equal(1.3025, trades[0].extR, 6);
            Assert.Equal(5, trades[1].ntickext);
            // The trade still open at the end is recorded at the last tick's bid, 1.3015.
            Assert.Equal(1.3015, trades[1].extR, 6);
            // the open trade is counted, but leaves the closed balance alone
            Assert.Equal(2, form.BTs[0].nbTrd);
            // 140 is the closed trade's 14 points, less a commission of 7; the open trade adds
            // nothing.
            Assert.Equal(140 - 7, form.BTs[0].ClosePrf, 6);
            // The row gives the name and then three counts. Here they match two trades, both of
            // them buys.
            Assert.Equal(new[] { "nbTrd", "2", "2", "0" }, Ui.Result(form, "nbTrd"));
            Assert.Equal(new[] { "nbwin", "1", "1", "0" }, Ui.Result(form, "nbwin"));
            // A finished backtest enables the trade, equity and chart buttons.
            Assert.True(Ui.Get<Button>(form, "btnSeeTrades").Enabled);
            Assert.True(Ui.Get<Button>(form, "btnSeeEq").Enabled);
            Assert.True(Ui.Get<Button>(form, "btnTraceGraph").Enabled);
        }

        [Fact]
        public void AccMeasuresTheSlopeOverTheWholeElapsedTime()
        {
            // 4 points in 1.9 s is slower than 3 points a second; 4 points in 1.1 s is faster
            Form1 form = Ui.Ready("acc",
                "20140115 10:00:00 1.3000", "20140115 10:00:01 1.3000", "20140115 10:00:02.9 1.3004",
                "20140115 10:00:04 1.3008", "20140115 10:00:05 1.3008");
            // Only acc is set, to 3; SL and TP are 0, so the trade is never closed by a level.
            Ui.Params(form, 1000, 1100, 0, 0, 0, 0, 0, 0, 3);
            Ui.Backtest(form, true);
            // Tick 2 makes 4 points in 1.9 s, about 2.1 points a second, which is too slow. Tick 3
            // makes 4 points in 1.1 s, about 3.6 a second, and enters. Counting whole seconds
            // would have given tick 2 four points in one second and an entry there.
            Assert.Equal(3, Ui.Trades(form).Single().ntickent);
        }

        [Fact]
        public void Acc2sHoldsABuyAndASellAtOnce()
        {
            Form1 form = Ui.Ready("acc2s",
                "20140115 10:00:00 1.3000", "20140115 10:00:01 1.3000", "20140115 10:00:02 1.3010",
                "20140115 10:00:03 1.3000", "20140115 10:00:04 1.3005", "20140116 10:00:00 1.3005",
                "20140116 10:00:01 1.3005");
            Ui.Params(form, 1000, 1100, 0, 0, 0, 0, 0, 0, 2);
            // End of day is what closes both positions in this test.
            Ui.Get<CheckBox>(form, "checkBox_EOD").Checked = true;
            Ui.Backtest(form, true);

            var trades = Ui.Trades(form);
            Assert.Equal(new[] { "B", "S" }, trades.Select(t => t.typeEnt));
            // Tick 2 rises 10 points and buys; tick 3 falls 10 and sells while the buy is still
            // open.
            Assert.Equal(new[] { 2, 3 }, trades.Select(t => t.ntickent));
            Assert.All(trades, t => Assert.Equal("EOD", t.typeExt));
            // Both close on tick 4, the last tick of 15 January, because the next tick falls on
            // the 16th.
            Assert.All(trades, t => Assert.Equal(4, t.ntickext));
            Assert.Equal(2, form.nbextEOD);
        }

        [Fact]
        public void HfcEntersOnLimitsAndHfOnStops()
        {
            // with nmin 0 the levels are rebuilt on each tick from the tick before, trig points away
            Form1 form = Ui.Ready("hfc",
                "20140115 09:59:58 1.3000", "20140115 10:00:00 1.3000", "20140115 10:00:01 1.3000",
                "20140115 10:00:02 1.3000", "20140115 10:00:03 1.2993", "20140115 10:00:04 1.3010",
                "20140115 10:00:05 1.3010");
            // trig is 5 and the last value, 0, is nmin; SL and TP are 10 points each.
            Ui.Params(form, 1000, 1100, 0, 10, 0, 10, 5, 0, 0);
            Ui.Backtest(form, true);
            var trades = Ui.Trades(form);
            Assert.Equal("B", trades.Single().typeEnt);
            // Tick 4's bid drops 7 points below the tick before. hfc buys there at the 1.2994 ask,
            // and tick 5's 1.3010 bid passes the 10-point target.
            Assert.Equal(4, trades[0].ntickent);
            Assert.Equal(1.2994, trades[0].entR, 6);
            Assert.Equal("TP", trades[0].typeExt);

            form = Ui.Ready("hf",
                "20140115 09:59:58 1.3000", "20140115 10:00:00 1.3000", "20140115 10:00:01 1.3000",
                "20140115 10:00:02 1.3000", "20140115 10:00:03 1.3007", "20140115 10:00:04 1.2990",
                "20140115 10:00:05 1.2990");
            Ui.Params(form, 1000, 1100, 0, 10, 0, 10, 5, 0, 0);
            Ui.Backtest(form, true);
            trades = Ui.Trades(form);
            Assert.Equal("B", trades.Single().typeEnt);
            // With the same parameters, hf buys when tick 4 rises 7 points, at the 1.3008 ask.
            Assert.Equal(1.3008, trades[0].entR, 6);
            Assert.Equal("SL", trades[0].typeExt);
            // ext is the stop level, 1.3008 less 10 points, not the 1.2990 bid of the tick that
            // reached it.
            Assert.Equal(1.2998, trades[0].ext, 6);
            Assert.Equal(1, form.nblossB);
        }

        [Fact]
        public void ScalpTradesTheWindowsOfTheLoadedNews()
        {
            Form1 form = Ui.NewForm1();
            // news are loaded before a strategy without "news" in its name is chosen
            Ui.AnswerFile(Ui.TempFile("news.csv", "nom,id,date,heure", "NFP,1,20140115,1000,2,0,0"));
            Ui.Click(form, "btnLoadNews_Click");
            Assert.Equal(new[] { 20140115 }, form.datenews);
            // The file's time 1000 is stored as 100000, in hhmmss form.
            Assert.Equal(new[] { 100000 }, form.timenews);
            Assert.Equal(new[] { 1 }, form.IDnews);
            Assert.Contains("nombre de news : 1", Ui.Get<Label>(form, "labelInfo").Text);

            Ui.Load(form, "duka", Ui.Ticks("EURUSD.csv",
                "20140115 09:58:00 1.3000", "20140115 09:59:30 1.3000", "20140115 10:00:00 1.3000",
                "20140115 10:00:10 1.3003", "20140115 10:01:00 1.3010", "20140115 10:06:00 1.3030",
                "20140115 10:07:00 1.3030"));
            Ui.Get<ComboBox>(form, "comboBoxStrat").SelectedIndex = form.IndicesStrat["scalp"];
            // one minute before the news to five minutes after it
            Ui.Params(form, 100, 500, 0, 20, 0, 10, 5, 0, 0);
            Ui.Backtest(form, true);

            // Tick 2, at 10:00:00, is the news tick.
            Assert.Equal(new[] { 2 }, form.indicenews_news);
            // The window's end is tick 5, at 10:06:00, the first tick after 10:05.
            Assert.Equal(new[] { 5 }, form.indicenews_fin);
            var trade = Ui.Trades(form).Single();
            // Tick 3's 1.3004 stays under 1.3005, five points above the news tick's bid; tick 4's
            // 1.3011 passes it.
            Assert.Equal(4, trade.ntickent);
            Assert.Equal(1.3011, trade.entR, 6);
            Assert.Equal("TP", trade.typeExt);
            // 1.3011 plus 10 points is 1.3021, which the 1.3030 bid of tick 5 passes.
            Assert.Equal(5, trade.ntickext);
        }

        [Fact]
        public void ScalpRecordsATradeOpenToTheEndOnce()
        {
            Form1 form = Ui.NewForm1();
            Ui.AnswerFile(Ui.TempFile("news.csv", "nom,id,date,heure", "NFP,1,20140115,1000,2,20140115,1005"));
            Ui.Click(form, "btnLoadNews_Click");
            Ui.Load(form, "duka", Ui.Ticks("EURUSD.csv",
                "20140115 09:58:00 1.3000", "20140115 09:59:30 1.3000", "20140115 10:00:00 1.3000",
                "20140115 10:01:00 1.3010", "20140115 10:06:00 1.3012", "20140115 10:11:00 1.3012",
                "20140115 10:12:00 1.3012"));
            Ui.Get<ComboBox>(form, "comboBoxStrat").SelectedIndex = form.IndicesStrat["scalp"];
            // the buy of the first news has no exit: the second news finds it still open
            Ui.Params(form, 100, 500, 0, 0, 0, 0, 5, 0, 0);
            Ui.Backtest(form, true);

            // A single trade is recorded, open at the end, and it is not repeated for the second
            // news.
            Assert.Equal(new[] { "Open" }, Ui.Trades(form).Select(t => t.typeExt));
            // Each of ticks 4, 5 and 6 appears once in the balance, even where the second news'
            // window covers the open trade.
            Assert.Equal(new[] { 4, 5, 6 }, form.BTs[0].balance.Select(b => b.ntickext));
        }

        [Fact]
        public void EndOfDayAndEndOfWeekClosePositions()
        {
            // 16 January 2014 is a Thursday, the 17th a Friday and the 19th a Sunday.
            string[] ticks = { "20140116 10:00:00 1.3000", "20140116 10:00:01 1.3000", "20140116 10:00:02 1.3010",
                               "20140116 10:00:03 1.3012", "20140117 10:00:00 1.3012", "20140117 10:00:01 1.3012",
                               "20140117 10:00:02 1.3015", "20140119 17:00:00 1.3015", "20140119 17:00:01 1.3015" };
            Form1 form = Ui.Ready("acc", ticks);
            Ui.Params(form, 0, 2359, 0, 0, 0, 0, 0, 0, 2);
            Ui.Get<CheckBox>(form, "checkBox_EOW").Checked = true;
            Ui.Backtest(form, true);
            // a weekday change keeps the position; Friday to Sunday closes it
            var trade = Ui.Trades(form).Single();
            Assert.Equal("EOW", trade.typeExt);
            // The buy from tick 2 survives Thursday to Friday and closes on tick 6, the last
            // Friday tick.
            Assert.Equal(6, trade.ntickext);

            // checkBox_EOW stays checked from the run above, so both boxes are on.
            Ui.Get<CheckBox>(form, "checkBox_EOD").Checked = true;
            Ui.Backtest(form, true);
            Assert.Equal(new[] { "EOD", "EOD" }, Ui.Trades(form).Select(t => t.typeExt));
            // The Thursday trade now ends on tick 3. The Friday trade still ends on tick 6, and it
            // is counted as EOD even though the week also ends there.
            Assert.Equal(new[] { 3, 6 }, Ui.Trades(form).Select(t => t.ntickext));
        }

        /// <summary>
        /// Shared setup that also feeds other tests: hf with a 10:00 to 10:05 window, SL 20 and TP
        /// 10, run with false as the second argument of Ui.Backtest.
        /// </summary>
        internal static Form1 PluginBacktest()
        {
            // window 10:00-10:05: buys at the first tick, takes 10 points of profit, then buys the
            // next day and leaves at the end of its window
            Form1 form = Ui.Ready("hf",
                "20140115 09:59:00 1.3000", "20140115 10:00:00 1.3000", "20140115 10:01:00 1.3006",
                "20140115 10:02:00 1.3012", "20140116 10:00:00 1.3000", "20140116 10:04:00 1.2995",
                "20140116 10:06:00 1.2990");
            Ui.Params(form, 1000, 1005, 0, 20, 0, 10, 0, 0, 0);
            Ui.Backtest(form, false);
            return form;
        }

        [Fact]
        public void PluginStrategyShowsItsResults()
        {
            Form1 form = PluginBacktest();
            var trades = Ui.Trades(form);
            // The first buy, at tick 1 for 1.3001, reaches 1.3011 when tick 3 bids 1.3012. The
            // second buy, at tick 4, ends on tick 5, because tick 6 at 10:06 falls outside the
            // window.
            Assert.Equal(new[] { "TP", "EOD" }, trades.Select(t => t.typeExt));
            Assert.Equal(new[] { 1, 4 }, trades.Select(t => t.ntickent));
            Assert.Equal(new[] { 3, 5 }, trades.Select(t => t.ntickext));
            Assert.Equal(new[] { "nbTrd", "2", "2", "0" }, Ui.Result(form, "nbTrd"));
            // The end-of-day trade closes at 1.2995, below its entry, and is the one loss.
            Assert.Equal(new[] { "nbloss", "1", "1", "0" }, Ui.Result(form, "nbloss"));
            Assert.True(Ui.Get<Button>(form, "btnSeeTrades").Enabled);
        }
    }
}
