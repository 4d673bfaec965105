/*
 * Checks how Form1 reads tick files from three sources and how it draws them. Each load test
 * writes a temporary file, passes it to Ui.Load under a source name, then reads the form's
 * parallel bid, ask and datetime lists, the symbol and the point size. In all three sources the
 * expected times are four hours earlier than the times in the file. The trace tests answer the
 * TraceOptions dialog before the trace button opens it, then read the chart's series. The last
 * test calls decalagehoraire through Ui.Call to pin the day on which summer time starts and ends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace BaseStrat.Tests
{
    public class LoadAndTraceTests
    {
        [Fact]
        public void LoadsTruefxTicksInNewYorkSummerTime()
        {
            Form1 form = Ui.NewForm1();
            // five lines: the first hundred lines are all read, an odd count included
            Ui.Load(form, "truefx", Ui.TempFile("EURUSD-2014-03.csv",
                "EUR/USD,20140312 14:05:09.250,1.38701,1.38712",
                "EUR/USD,20140312 14:05:10.000,1.38702,1.38713",
                "EUR/USD,20140312 14:05:11.000,1.38703,1.38714",
                "EUR/USD,20140312 14:05:12.000,1.38704,1.38715",
                "EUR/USD,20140312 14:05:13.500,1.38705,1.38716"));

            // Five data lines give five ticks, so an odd line count is read in full.
            Assert.Equal(5, form.nombreTickdata);
            Assert.Equal(new[] { 1.38701, 1.38702, 1.38703, 1.38704, 1.38705 }, form.bid);
            Assert.Equal(1.38716, form.ask[4]);
            // The file's 14:05:09.250 becomes 10:05:09.250, keeping the milliseconds: four hours
            // earlier on 12 March 2014, three days after the second Sunday of March.
            Assert.Equal(new DateTime(2014, 3, 12, 10, 5, 9, 250), form.datetime[0]);
            // datefinfile holds the shifted time of the last tick read.
            Assert.Equal(form.datetime[4], form.datefinfile);
            Assert.Equal("EURUSD", form.symbol);
            // EURUSD gets a point of 0.0001 and typepaire 0; USDJPY in the next test gets 0.01 and
            // 1.
            Assert.Equal(0.0001, form.point);
            Assert.Equal(0, form.typepaire);
            // The info label reports how many lines were read.
            Assert.Contains("nbre de lignes = 5", Ui.Get<Label>(form, "labelInfo").Text);
        }

        [Fact]
        public void LoadsDukaTicksInWinterTime()
        {
            Form1 form = Ui.NewForm1();
            Ui.Load(form, "duka", Ui.TempFile("USDJPY_ticks.csv",
                "20140115 08:00:00.100,104.512,104.525",
                "20140115 08:00:01.200,104.513,104.526"));

            // 08:00:00.100 becomes 04:00:00.100, also four hours earlier, even though 15 January
            // lies outside summer time.
            Assert.Equal(new DateTime(2014, 1, 15, 4, 0, 0, 100), form.datetime[0]);
            Assert.Equal(new[] { 104.512, 104.513 }, form.bid);
            Assert.Equal("USDJPY", form.symbol);
            Assert.Equal(0.01, form.point);
            Assert.Equal(1, form.typepaire);
        }

        [Fact]
        public void LoadsFxcmTicksAfterTheirHeader()
        {
            Form1 form = Ui.NewForm1();
            Ui.Load(form, "fxcm", Ui.TempFile("GBPUSD.csv",
                "DateTime,Bid,Ask",
                "10.06.2014 15:30:00,1.67801,1.67815",
                "10.06.2014 15:30:02,1.67803,1.67817"));

            // The header line is not counted: two data lines give two ticks.
            Assert.Equal(2, form.nombreTickdata);
            // 10.06.2014 is read day first, as 10 June, and 15:30 becomes 11:30.
            Assert.Equal(new DateTime(2014, 6, 10, 11, 30, 0), form.datetime[0]);
            Assert.Equal(1.67817, form.ask[1]);
            Assert.Equal("GBPUSD", form.symbol);
        }

        /// <summary>
        /// Registers the answer to the TraceOptions dialog before the click that opens it: pick the
        /// radio button, type the count and confirm. It then runs the trace handler on
        /// backgroundWorker4 and returns chart1's Series1. Later traces replace the series, so
        /// callers read it after each call.
        /// </summary>
        static Series Trace(Form1 form, string option, string countBox, string count)
        {
            Ui.Answer<TraceOptions>(dialog =>
            {
                Ui.Get<RadioButton>(dialog, option).Checked = true;
                Ui.Get<TextBox>(dialog, countBox).Text = count;
                Ui.Get<Button>(dialog, "buttonOptionstrace").PerformClick();
            });
            Ui.RunWorker(form, "backgroundWorker4", () => Ui.Click(form, "btnTraceGraph_Click"));
            return Ui.Get<Chart>(form, "chart1").Series["Series1"];
        }

        [Fact]
        public void TracesMinuteCandlesticksAndSingleTickLines()
        {
            Form1 form = Ui.NewForm1();
            Ui.Load(form, "duka", Ui.TempFile("EURUSD.csv",
                "20140115 14:00:00.000,1.3600,1.3601",
                "20140115 14:00:20.000,1.3605,1.3606",
                "20140115 14:00:40.000,1.3598,1.3599",
                "20140115 14:01:00.000,1.3602,1.3603",
                "20140115 14:01:30.000,1.3610,1.3611",
                "20140115 14:02:00.000,1.3607,1.3608",
                "20140115 14:02:10.000,1.3609,1.3610"));

            Series bars = Trace(form, "option_minutes", "text_Nminutes", "1");
            Chart chart = Ui.Get<Chart>(form, "chart1");
            // A minute trace draws candlesticks in Series1 only; no ask series is added.
            Assert.Equal(SeriesChartType.Candlestick, bars.ChartType);
            Assert.Equal(-1, chart.Series.IndexOf("Series2"));
            // one bar a minute, H, L, O, C, closed on the tick before the one that opens the next
            Assert.Equal(new[] { 1.3605, 1.3598, 1.3600, 1.3598 }, bars.Points[0].YValues);
            // The second bar holds the ticks at 14:01:00 and 14:01:30: high 1.3610, low and open
            // 1.3602, close 1.3610.
            Assert.Equal(new[] { 1.3610, 1.3602, 1.3602, 1.3610 }, bars.Points[1].YValues);
            // The label is the closing tick's time, 14:00:40 less four hours, written
            // day/month/year.
            Assert.Equal("15/01/2014-10:00:40.000", bars.Points[0].AxisLabel);

            Series bidLine = Trace(form, "option_ticks", "text_Nticks", "1");
            // With one tick per point the trace is a pair of lines: bids in Series1, asks in
            // Series2.
            Assert.Equal(SeriesChartType.Line, bidLine.ChartType);
            Series askLine = chart.Series["Series2"];
            // Seven ticks give six points in each line, so the last tick has no point.
            Assert.Equal(form.bid.Take(6), bidLine.Points.Select(p => p.YValues[0]));
            Assert.Equal(form.ask.Take(6), askLine.Points.Select(p => p.YValues[0]));
        }

        [Fact]
        public void TraceOptionsTakeAClearedBoxAndGoBackToAllTheData()
        {
            DateTime deb = new DateTime(2014, 1, 15, 10, 0, 0), fin = new DateTime(2014, 1, 15, 12, 0, 0);
            var options = new TraceOptions(deb, fin, Ui.NewForm1());
            // A new dialog starts on the full data, from deb to fin.
            Assert.True(options.FullData);
            // the boxes are cleared to type new numbers: 4 bars of 15 minutes
            Ui.Get<TextBox>(options, "text_Nminutes").Text = "";
            Ui.Get<TextBox>(options, "textBoxNbBars").Text = "";
            Ui.Get<TextBox>(options, "textBoxNbBars").Text = "4";
            Ui.Get<TextBox>(options, "text_Nminutes").Text = "15";
            Assert.False(options.FullData);
            // Four bars of 15 minutes end the range 60 minutes after deb, at 11:00, and the dialog
            // leaves full data.
            Assert.Equal(deb.AddHours(1), options.datefin);

            Ui.Get<CheckBox>(options, "check_fulldata").Checked = true;
            Assert.True(options.FullData);
            // Checking full data sets the end back to fin.
            Assert.Equal(fin, options.datefin);
        }

        [Fact]
        public void SummerTimeRunsFromItsFirstToItsLastDay()
        {
            Form1 form = Ui.NewForm1();
            // -4 is returned inside summer time and -5 outside it.
            form.decalInSavingTime = -4;
            form.decalOutSavingTime = -5;
            Func<int, int, int, double> decal = (y, m, d) => (double)Ui.Call(form, "decalagehoraire", y, m, d);

            // 2006: first Sunday of April to last Sunday of October
            Assert.Equal(-5, decal(2006, 4, 1));
            // 2 April 2006 is the first Sunday of April and already counts as summer time.
            Assert.Equal(-4, decal(2006, 4, 2));
            // 29 October 2006, the last Sunday, still counts; the next day does not.
            Assert.Equal(-4, decal(2006, 10, 29));
            Assert.Equal(-5, decal(2006, 10, 30));
            // from 2007: second Sunday of March to first Sunday of November
            Assert.Equal(-5, decal(2014, 3, 8));
            // 9 March 2014 is the second Sunday of March.
            Assert.Equal(-4, decal(2014, 3, 9));
            // 2 November 2014 is the first Sunday of November and still gives -4, so both boundary
            // days count as summer time.
            Assert.Equal(-4, decal(2014, 11, 2));
            Assert.Equal(-5, decal(2014, 11, 3));
            // 2030 follows the same rule: 10 March and 3 November 2030 are its boundary Sundays.
            Assert.Equal(-4, decal(2030, 3, 10));
            Assert.Equal(-5, decal(2030, 11, 4));
        }
    }
}
