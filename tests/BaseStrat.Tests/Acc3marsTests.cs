using System;
using System.Linq;
using Xunit;

namespace BaseStrat.Tests
{
    public class Acc3marsTests
    {
        // one tick a second from 10:00:00 on 15 January 2014
        static Form1 Run(params string[] bids)
        {
            Form1 form = Ui.Ready("acc3mars", bids.Select((b, k) => "20140115 10:00:" + k.ToString("00") + " " + b).ToArray());
            // deb, fin, Prfb, SL, BE, BEprf, accb, slip, acc
            Ui.Params(form, 0, 2359, 15, 10, 5, 2, 8, 0, 2);
            Ui.Backtest(form, true);
            return form;
        }

        [Fact]
        public void Acc3marsBacktestShowsItsCounters()
        {
            Form1 form = Run("1.3000", "1.3000", "1.3010", "1.3030", "1.3030");
            Assert.Equal("Trd1", Ui.Trades(form).Single().typeExt);
            Assert.Equal(new[] { "Equity", "183", "nbEOD/nbEOW/AccFail", "0/0/0" }, Ui.Result(form, "Equity").Select(c => c.Split('.')[0]));
            Assert.Equal(new[] { "nbTrd1", "1" }, Ui.Result(form, "TotalCom").Skip(2));
            Assert.Equal(1, form.BTs[0].nbTrd1);
            Assert.Equal(15, form.BTs[0].Prfb);
        }

        [Fact]
        public void Acc3marsLeavesOnStopBreakEvenFirstTargetOrAccordion()
        {
            Form1 form = Run(
                "1.3000", "1.3000", "1.3010", "1.3030",  // buy at 1.3011, 15 points and the commission: Trd1
                "1.3040", "1.3048", "1.3043",            // buy at 1.3041, +7 arms BE at +2 and the commission, back: BE
                "1.3053", "1.3054",                      // buy at 1.3054, slope down to 1 point a second: AccFail
                "1.3045", "1.3056",                      // sell at 1.3045, ask 1.3057 over the stop at 1.3055: SL
                "1.3066", "1.3076", "1.3076", "1.3076"); // buy at 1.3067, +9 reaches accb: the slope no longer closes it
            var trades = Ui.Trades(form);
            Assert.Equal(new[] { "Trd1", "BE", "AccFail", "SL", "Open" }, trades.Select(t => t.typeExt));
            Assert.Equal(new[] { "B", "B", "B", "S", "B" }, trades.Select(t => t.typeEnt));
            Assert.Equal(new[] { 3, 6, 8, 10, 14 }, trades.Select(t => t.ntickext));
            Assert.Equal(1.3041 + 0.0002 + 7 / 100000.0, trades[1].ext, 6);
            Assert.Equal(1, form.BTs[0].nbAccFail);
            Assert.Equal(1, form.BTs[0].nbSL);
        }
    }
}
