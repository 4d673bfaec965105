using System;
using System.Collections.Generic;
using System.Linq;
using Backtest;
using Xunit;

namespace BaseStrat.Tests
{
    public class RulesTests
    {
        static Form1 Backtesting(double com)
        {
            Form1 form = Ui.NewForm1();
            form.TypeStrat = "hf";
            form.Com = com;
            form.NbBT = 1;
            form.Trds[0] = new Trades[10];
            form.balance[0] = new List<bal>();
            form.datetime.AddRange(new[] { new DateTime(2014, 1, 15, 10, 0, 0), new DateTime(2014, 1, 15, 10, 1, 0) });
            return form;
        }

        [Fact]
        public void UpdateStatsSortsEachTradeOnItsSide()
        {
            // 1.5 plus exactly the commission: 2^-14 times 100000 is 6.103515625
            double com = 6.103515625, up = 1.5 + Math.Pow(2, -14);
            Form1 form = Backtesting(com);
            form.UpdateStats(1, 1.5, 0, 1.5, 1.501, "TP", 0, 0, 1);    // buy, win
            form.UpdateStats(-1, 1.5, 0, 1.5, 1.501, "SL", 0, 0, 1);   // sell, loss
            form.UpdateStats(1, 1.5, 0, 1.5, up, "BE", 0, 0, 1);       // buy at exactly the commission
            form.UpdateStats(-1, up, 0, up, 1.5, "BE", 0, 0, 1);       // sell at exactly the commission
            form.UpdateStats(-1, 1.5, 0, 1.5, up, "SL", 0, 0, 1);      // sell losing twice the commission
            form.UpdateStats(1, 1.5, 0, 1.5, 1.502, "Open", 0, 0, 1);  // buy still open

            Assert.Equal(new[] { 3, 1, 0, 1 }, new[] { form.nbtrdB, form.nbwinB, form.nblossB, form.nbeqB });
            Assert.Equal(new[] { 3, 0, 2, 1 }, new[] { form.nbtrdS, form.nbwinS, form.nblossS, form.nbeqS });
            Assert.Equal(form.nbtrdTot, form.nbtrdB + form.nbtrdS);
            Assert.Equal(100 - com, form.TotalGainB, 6);
            Assert.Equal(-100 - com - 2 * com, form.TotalLossS, 6);
            // the open trade is recorded with its profit but leaves the balance alone
            Assert.Equal(-4 * com, form.bal, 6);
            Assert.Equal(200, form.Trds[0][5].profit, 6);
            Assert.Equal(6 * com, form.TotalCom, 6);
            Assert.Equal(new[] { "B", "S", "B", "S", "S", "B" }, form.Trds[0].Take(6).Select(t => t.typeEnt));
        }

        [Fact]
        public void UpdateBalanceKeepsTheLargestDrawdown()
        {
            Form1 form = Backtesting(0);
            foreach (double price in new[] { 1.501, 1.499, 1.5005, 1.503, 1.502, 1.4995 })
                form.UpdateBalance(1, 1.5, price, form.balance[0].Count);

            Assert.Equal(new[] { 100.0, -100, 50, 300, 200, -50 }, form.balance[0].Select(b => Math.Round(b.balance, 6)));
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, form.balance[0].Select(b => b.ntickext));
            // from the peak of 300 down to -50
            Assert.Equal(350, form.DDmax, 6);
        }

        static Form1 News()
        {
            Form1 form = Ui.NewForm1();
            string[] times = { "09:57:00", "09:58:00", "09:59:30", "10:00:00", "10:00:10", "10:01:00",
                               "10:06:00", "10:29:00", "10:30:00", "10:30:20", "10:36:00", "10:40:00" };
            foreach (string time in times)
            {
                form.datetime.Add(DateTime.Parse("2014-01-15 " + time));
                form.bid.Add(1.3);
                form.ask.Add(time == "10:30:00" ? 1.3008 : 1.3001);
            }
            form.nombreTickdata = times.Length;
            // the first news falls on the first tick; the next two share a time
            form.IDnews.AddRange(new[] { 5, 1, 2, 3 });
            form.datenews.AddRange(new[] { 20140115, 20140115, 20140115, 20140115 });
            form.timenews.AddRange(new[] { 95700, 100000, 100000, 103000 });
            form.nombreNews = 4;
            return form;
        }

        [Fact]
        public void GenereIndiceBuildsOneWindowForEachNewsTime()
        {
            Form1 form = News();
            // one minute before the news to five minutes after (hhmmss arithmetic)
            form.GenereIndice(100, 500);
            Assert.Equal(2, form.nbretradednews);
            Assert.Equal(new[] { 1, 3 }, form.IDnews_trd);
            Assert.Equal(new[] { 1, 5 }, form.indicenews_deb);
            Assert.Equal(new[] { 3, 8 }, form.indicenews_news);
            Assert.Equal(new[] { 6, 10 }, form.indicenews_fin);

            // from the first tick after the news whose spread is at most 5 points
            form.GenereIndice_d(100, 500);
            Assert.Equal(new[] { 2, 8 }, form.indicenews_deb);
            Assert.Equal(new[] { 3, 9 }, form.indicenews_news);
            Assert.Equal(new[] { 6, 10 }, form.indicenews_fin);

            // a news item on a day without ticks has no window
            form.datetime.Add(DateTime.Parse("2014-01-17 10:00:00"));
            form.bid.Add(1.3);
            form.ask.Add(1.3001);
            form.nombreTickdata++;
            form.IDnews.Add(4);
            form.datenews.Add(20140116);
            form.timenews.Add(100000);
            form.nombreNews++;
            form.GenereIndice(100, 500);
            Assert.Equal(new[] { 1, 3 }, form.IDnews_trd);
            form.GenereIndice_d(100, 500);
            Assert.Equal(new[] { 3, 9 }, form.indicenews_news);
        }
    }
}
