// Stand-in for the strategy plug-ins that BaseStrat loads from strats/ (separate DLLs written for
// it, none in this repository). One plain rule serves the six strategy names; see README.md.
using System;
using Backtest;
using BaseStrat;

namespace Strategies
{
    /// <summary>
    /// Buys at the first tick of each day inside the window p1-p2 (HHMM), at the ask plus p8
    /// (slip) points, and sells at the bid after p4 (SL) points of loss ("SL"), p6 (TP) points of
    /// profit ("TP"), or at the last tick of the day's window ("EOD").
    /// </summary>
    public class Strategy
    {
        Form1 form;

        public void SendFormToDll(Form1 form1)
        {
            form = form1;
        }

        public void GetParamsFromDll()
        {
            form.deltaTdeb0 = 100; form.deltaTfin0 = 500;
            form.deb0 = 800; form.fin0 = 1700;
            form.TS0 = 0; form.SL0 = 20; form.BE0 = 0; form.TP0 = 20;
            form.trig0 = 5; form.slip0 = 0; form.nmin0 = 5; form.acc0 = 1;
            form.Prfb0 = 10; form.BEprf0 = 2; form.accb0 = 5;
        }

        public void strategy(double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9)
        {
            Form1 f = form;
            double deb = 10000 * Math.Floor(p1 / 100) + 100 * (p1 % 100);
            double fin = 10000 * Math.Floor(p2 / 100) + 100 * (p2 % 100);
            int lastDay = 0, iEnt = 0;
            double ent = 0, entR = 0;

            f.NbBT++;
            f.resetBT();
            for (int i = 0; i < f.nombreTickdata; i++)
            {
                int day = f.ConvertDateTimeToDateInt(f.datetime[i]);
                int time = f.ConvertDateTimeToTimeInt(f.datetime[i], false);
                if (f.mp == 0 && time >= deb && time <= fin && day != lastDay)
                {
                    f.mp = 1;
                    lastDay = day;
                    iEnt = i;
                    ent = f.ask[i];
                    entR = ent + p8 * f.point;
                }
                if (f.mp == 0) continue;

                f.UpdateBalance(1, entR, f.bid[i], i);
                bool lastOfWindow = i == f.nombreTickdata - 1
                    || f.ConvertDateTimeToDateInt(f.datetime[i + 1]) != day
                    || f.ConvertDateTimeToTimeInt(f.datetime[i + 1], false) > fin;
                if (i > iEnt && p4 > 0 && f.bid[i] <= entR - p4 * f.point)
                    Close(i, iEnt, ent, entR - p4 * f.point, entR, "SL");
                else if (i > iEnt && p6 > 0 && f.bid[i] >= entR + p6 * f.point)
                    Close(i, iEnt, ent, entR + p6 * f.point, entR, "TP");
                else if (lastOfWindow)
                    Close(i, iEnt, ent, f.bid[i], entR, "EOD");
            }

            BT bt = f.BTs[f.NbBT - 1];
            bt.Equity = f.bal + f.openprf; bt.ClosePrf = f.bal; bt.OpenPrf = f.openprf; bt.DDMax = f.DDmax;
            bt.nbTrd = f.nbtrdB + f.nbtrdS; bt.nbtrdB = f.nbtrdB; bt.nbtrdS = f.nbtrdS;
            bt.nbwinB = f.nbwinB; bt.nbwinS = f.nbwinS; bt.nblossB = f.nblossB; bt.nblossS = f.nblossS;
            bt.nbeqB = f.nbeqB; bt.nbeqS = f.nbeqS;
            bt.TotalGainB = f.TotalGainB; bt.TotalGainS = f.TotalGainS; bt.TotalLossB = f.TotalLossB; bt.TotalLossS = f.TotalLossS;
            bt.TotalCom = f.TotalCom;
            bt.nbTS = f.nbextTS; bt.nbSL = f.nbextSL; bt.nbBE = f.nbextBE; bt.nbTP = f.nbextTP; bt.nbEOW = f.nbextEOW; bt.nbEOD = f.nbextEOD;
            bt.Trds = f.Trds[f.NbBT - 1];
            bt.balance = f.balance[f.NbBT - 1];
            bt.deltaTdeb = p1; bt.deltaTfin = p2; bt.TS = p3; bt.SL = p4; bt.BE = p5; bt.TP = p6; bt.trig = p7; bt.slip = p8; bt.nmin = p9; bt.ACC = p9;
            f.BTs[f.NbBT - 1] = bt;

            if (!f.modeOpti) f.AfficheBT();
        }

        void Close(int i, int iEnt, double ent, double ext, double entR, string typeExt)
        {
            form.mp = 0;
            form.UpdateStats(1, ent, ext, entR, form.bid[i], typeExt, 0, iEnt, i);
        }
    }
}

namespace scalp { public class codestrat : Strategies.Strategy { } }
namespace hf { public class codestrat : Strategies.Strategy { } }
namespace hfc { public class codestrat : Strategies.Strategy { } }
namespace acc { public class codestrat : Strategies.Strategy { } }
namespace acc2s { public class codestrat : Strategies.Strategy { } }
namespace acc3mars { public class codestrat : Strategies.Strategy { } }
