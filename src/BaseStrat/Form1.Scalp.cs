/*
 * Runs a news-driven scalping backtest over tick data held by the form. The button handler checks
 * that a data file and a strategy are chosen, shrinks the result arrays BTs, balance and Trds to
 * one slot and empties the result grid. It then either starts backgroundWorker3 or reads nine
 * numbers from dataGridView2 and passes them to the selected imported strategy. BT_scalp_bgw takes
 * one parameter set, walks the news events, enters with a stop order, manages the position tick by
 * tick, and copies the totals into BTs[NbBT - 1]. Position state such as mp and the entry and exit
 * prices lives on the form rather than in locals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Backtest;

namespace BaseStrat
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts a backtest. The background path runs backgroundWorker3; the direct path calls the
        /// imported strategy with the grid values.
        /// </summary>
        private void btnBackTest_Click(object sender, EventArgs e)
        {
            // The file check comes first, so when neither a file nor a strategy is chosen only the
            // data-file message is shown.
            if (FILE_NAME == "")
            {
                MessageBox.Show("Choisir un fichier data");
            }
            else if (TypeStrat == "")
            {
                MessageBox.Show("Choisir une stratégie");
            }
            else
            {
                // efface BT existants
                Array.Resize(ref BTs, 1);
                // After the resize BTs has one slot, and Clear resets that slot to its default
                // value.
                Array.Clear(BTs, 0, BTs.Count());

                // efface balance[0]
                for (int i = 0; i < balance.Count(); i++)
                {
                    // Null slots are skipped. Each list is emptied and its Capacity set to 0 so
                    // its backing storage is released before the array shrinks.
                    if (balance[i] != null)
                    {
                        balance[i].Clear();
                        balance[i].Capacity = 0;
                    }
                }

                // Resize keeps the first list reference and Clear then drops it. The fresh list is
                // assigned below.
                Array.Resize(ref balance, 1);
                Array.Clear(balance, 0, balance.Count());

                // efface Trds[0]
                Array.Resize(ref Trds, 1);
                Array.Clear(Trds, 0, Trds.Count());

                // The tick graph arrays keep their length; only their contents are reset.
                Array.Clear(tickgraphTrdEnt, 0, tickgraphTrdEnt.Count());
                Array.Clear(tickgraphTrdExt, 0, tickgraphTrdExt.Count());

                balance[0] = new List<bal>();

                // IndexOf is case-sensitive, so only a strategy name containing lowercase "news"
                // gets a 2000-slot trade array. Any other strategy gets 50000 slots. This is the
                // fixed capacity of Trds[0].
                if (TypeStrat.IndexOf("news") != -1)
                    Trds[0] = new Trades[2000];
                else
                    Trds[0] = new Trades[50000];

                // efface les anciens enregistrements dans dataGridView1 (liste des BT)
                int iii = dataGridView1.Rows.Count - 1;
                // Rows are removed from the front until Count - 1 is -1, which means the grid is
                // empty.
                while (iii != -1)
                {
                    dataGridView1.Rows.RemoveAt(0);//remove the first row
                    iii = dataGridView1.Rows.Count - 1;
                }

                // Background mode disables the start button and shows the cancel button.
                // highestPercentageReached is reset so progress reporting starts again from 0.
                if (BT_bgw)
                {
                    progressBar1.Value = 0;
                    progressBar1.Visible = true;
                    btnBackTest.Enabled = false;
                    btnAnulBT.Visible = true;

                    highestPercentageReached = 0;

                    labelInfo.Text = "Calculate";
                    labelInfo.Refresh();
                    backgroundWorker3.RunWorkerAsync();
                }
                else
                {
                    // NbBT is reset to 0. BT_scalp_bgw increments it before use, so a run that
                    // goes through it writes to slot 0.
                    modeOpti = false;
                    NbBT = 0;

                    int idataGrid = 1;
                    labelInfo.Text = "Calculate";
                    labelInfo.Refresh();
                    double p1 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 2; double p2 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 3; double p3 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 4; double p4 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 5; double p5 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 6; double p6 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 7; double p7 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 8; double p8 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    idataGrid = 9; double p9 = Convert.ToDouble(dataGridView2.Rows[idataGrid].Cells[1].Value.ToString(), myCultureInfo);
                    ((dynamic)importedstrat[SelectedIndexStrat]).strategy(p1, p2, p3, p4, p5, p6, p7, p8, p9);
                }
                
            }
        }

        // OPTI PERSO

        // params[0] = deltaTdeb tick début
        // params[1] = deltaTfin tick fin
        // params[2] = TS
        // params[3] = SL
        // params[4] = BE
        // params[5] = TP
        // params[6] = trig
        // params[7] = slip 
        private void BT_scalp_bgw(BackgroundWorker worker, DoWorkEventArgs e, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8)
        {
            // Backtests one parameter set, with p1 to p8 mapped in order to params[0] to params[7]
            // above. Each news event can open at most one trade.
            int i = 0;
            int index = 0;
            int iin = 0;
            // exit tick
            int j;
            // entry tick
            int jj = 0;
            double deltaTdeb;
            double deltaTfin;
            double TS;
            double SL;
            double BE;
            double TP;
            double trig;
            double slip;
            double StopLoss = 0;
            double exitBETS = 0;
            int iperc = 0;

            // Set the initial value of the ProgressBar.
            worker.ReportProgress(0);                


            // Each parameter is used as a count of points, scaled by point when it is compared
            // with prices.
            deltaTdeb = p1;
            deltaTfin = p2;
            TS = p3;
            SL = p4;
            BE = p5;
            TP = p6;
            trig = p7;
            slip = p8;

            // Each call advances NbBT. The results, Trds and balance for this run all use index
            // NbBT - 1.
            NbBT++;


            // new strategy => new parameters set
            if (last_deltaTdeb != deltaTdeb || last_deltaTfin != deltaTfin)
            {
                // GenereIndice is called only when the window bounds differ from the previous
                // call's. Runs that change only the exit parameters skip it.
                last_deltaTdeb = deltaTdeb;
                last_deltaTfin = deltaTfin;
                GenereIndice(deltaTdeb, deltaTfin);
            }            
            // reset
            resetBT();

            //******LOCAL VARIABLES
            bool firstExtUpdate = false;
            // firstExtUpdate means break-even is armed. firstExtUpdateEffectue means the trailing
            // stop is active. Activating the trailing stop clears firstExtUpdate.
            bool firstExtUpdateEffectue = false;

            // exitpriceTS is the best price seen since trailing began. at converts the commission
            // Com into a price distance, Com / at.
            double exitpriceTS = 0;
            double at = 0;

            for (int ii = 0; ii < nbretradednews; ii++)
            {
                // Cancellation is checked once per news event, not per tick, so a long exit scan
                // finishes before the loop stops.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    if (ii == 0)
                    {
                        iStart = Environment.TickCount;
                        Aff_st = "Calculate...\nNombre de news : " + nbretradednews.ToString();
                    }
                    // Percentage of events done. For example, ii = 25 of 100 events gives 25.
                    iperc = (int)(100f * ii / nbretradednews);

                    if (ii < 5)
                        Aff_st = "Calculate...";

                    if (ii == 5)
                    {
                        // Seconds spent on the first five events, scaled by the number of events.
                        // For example, 2000 ms with 150 events gives 2 × 30 = 60 s, shown as "1 mn
                        // 0 s".
                        double delta = (Convert.ToDouble(Environment.TickCount - iStart)) / 1000;
                        delta = delta * (nbretradednews / 5);
                        if (Math.Floor(delta / 60) != 0)
                            Aff_st0 = "Calculate...\nNombre de news : " + nbretradednews.ToString() + "\ndurée estimée = " + Math.Floor(delta / 60).ToString() + " mn " + Math.Round(delta - 60 * Math.Floor(delta / 60), 1).ToString() + " s";

                        if (Math.Floor(delta / 60) == 0)
                            Aff_st0 = "Calculate...\nNombre de news : " + nbretradednews.ToString() + "\ndurée estimée = " + Math.Round(delta, 1).ToString() + " s";

                        // At this point i holds the last tick index reached while scanning the
                        // earlier events.
                        Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
                    }

                    if (ii > 30)
                    {
                        Aff_st = Aff_st0 + "\ntest n° " + ii.ToString();
                    }

                    // progressbar dans interface
                    if (iperc > highestPercentageReached)
                    {
                        highestPercentageReached = iperc;
                        worker.ReportProgress(iperc);
                    }

                    // index is the tick just before the event's first tick. The entry stops sit
                    // trig points above its ask and below its bid. For example, ask 1.1000 with
                    // trig 10 and point 0.0001 gives a buy stop of 1.1010.
                    index = indicenews_news[ii] - 1;
                    EntStopBuy = ask[index] + trig * point;
                    EntStopSell = bid[index] - trig * point;

                    // An entry is sought only when flat. If no stop is hit inside the window, mp
                    // stays 0 and the event produces no trade.
                    if (mp==0)
                    {
                        firstExtUpdate = false;
                        firstExtUpdateEffectue = false;

                        iin = indicenews_news[ii];
                        // The window is inclusive of indicenews_fin[ii]. The buy test runs first,
                        // so if one tick crosses both stops the trade is long.
                        for (i = iin; i <= (indicenews_fin[ii]); i++)
                        {
                            if (ask[i] >= EntStopBuy)
                            {
                                mp = 1;
                                EntStopBuyReal = ask[i] + slip * point;
                                // The stop is SL points below the filled entry, but never above 5
                                // points under the current bid, because Min picks the lower value.
                                // For example, entry 1.1012, SL 3 and bid 1.1008 give min(1.1009,
                                // 1.1003) = 1.1003. SL = 0 leaves StopLoss at 0, which turns the
                                // stop check off.
                                if (SL > 0)
                                    StopLoss = Math.Min(EntStopBuyReal - SL * point, bid[i] - 5 * point);
                                else
                                    StopLoss = 0;
                                // jj records the entry tick. The exit scan starts one tick later.
                                jj = i;
                                break; // close loop and exit the "for" #1 loop

                            }
                            if (bid[i] <= EntStopSell)
                            {
                                mp = -1;
                                EntStopSellReal = bid[i] - slip * point;
                                // Mirror of the buy side: Max keeps the stop at least 5 points
                                // above the current ask.
                                if (SL > 0)
                                    StopLoss = Math.Max(EntStopSellReal + SL * point, ask[i] + 5 * point);
                                else
                                    StopLoss = 0;
                                jj = i;
                                break; // close loop and exit the "for" #1 loop
                            }
                        }
                    }

                    // The exit scan runs to the last tick of the data and is not bounded by the
                    // news window.
                    if (mp!=0)
                    {
                        i = jj + 1;
                        for (j = i; j <= (nombreTickdata-1); j++)
                        {
                            // At the last tick the next date is 0 and the day-change test is
                            // skipped.
                            int dateTimeInt_j1 = j < nombreTickdata - 1 ? ConvertDateTimeToDateInt(datetime[j + 1]) : 0;
                            int dateTimeInt_j = ConvertDateTimeToDateInt(datetime[j]);
                            if (j < nombreTickdata - 1 && dateTimeInt_j1 != dateTimeInt_j)
                            {
                                // for PERT USD/MXN the start day is Sunday
                                string day_of_the_week = datetime[j + 1].DayOfWeek.ToString();
                                // With eod_ok set, the trade closes at every change of date. With
                                // only eow_ok set, it closes only when the next tick falls on a
                                // Sunday. The close uses the current tick's bid for a long and its
                                // ask for a short, before that tick's other exit checks run.
                                if (eow_ok || eod_ok)
                                {
                                    if (day_of_the_week == "Sunday" || eod_ok)
                                    {
                                        if (mp == 1)
                                        {
                                            UpdateBalance(1, EntStopBuyReal, bid[j], j);
                                            ExtStopBuyReal = bid[j];
                                            mp = 0;
                                            double ext2;
                                            // The recorded exit level is the break-even or
                                            // trailing level if either is armed, otherwise the
                                            // initial stop.
                                            if (firstExtUpdate || firstExtUpdateEffectue)
                                                ext2 = exitBETS;
                                            else
                                                ext2 = StopLoss;

                                            // Metatrader Timezone = 0 GMT,+1,+2,-5... but not +5.30
                                            // EOD: test only on currency that would not close, otherwise DD max would'nt reach up to 20%
                                            if (eod_ok) { UpdateStats(1, EntStopBuy, ext2, EntStopBuyReal, ExtStopBuyReal, "EOD", 0, jj, j); }

                                            // Metatrader Timezone = 0 GMT,+1,+2,-5... but not +5.30
                                            // EOW
                                            else if (eow_ok) { UpdateStats(1, EntStopBuy, ext2, EntStopBuyReal, ExtStopBuyReal, "EOW", 0, jj, j); }

                                            // Leaving the scan here ends this trade. The news loop
                                            // then moves on to the next event.
                                            break;
                                        }
                                        else if (mp == -1)
                                        {
                                            UpdateBalance(-1, EntStopSellReal, ask[j], j);
                                            ExtStopSellReal = ask[j];
                                            mp = 0;
                                            double ext2;
                                            if (firstExtUpdate || firstExtUpdateEffectue)
                                                ext2 = exitBETS;
                                            else
                                                ext2 = StopLoss;

                                            // Metatrader Timezone = 0 GMT,+1,+2,-5... but not +5.30
                                            // EOD
                                            if (eod_ok) { UpdateStats(-1, EntStopSell, ext2, EntStopSellReal, ExtStopSellReal, "EOD", 0, jj, j); }

                                            // Metatrader Timezone = 0 GMT,+1,+2,-5... but not +5.30
                                            // EOW
                                            else if (eow_ok) { UpdateStats(-1, EntStopSell, ext2, EntStopSellReal, ExtStopSellReal, "EOW", 0, jj, j); }

                                            break;
                                        }
                                    }
                                }
                            }

                            // Long exits are checked in this order: stop loss, break-even arming,
                            // break-even exit, take profit, trailing stop. The first one that
                            // fires ends the trade. UpdateBalance receives the current bid on
                            // every tick before these checks.
                            if (mp == 1)
                            {
                                UpdateBalance(1, EntStopBuyReal, bid[j], j);

                                // When typepaire is 1, at = 100000 / bid. For example, bid 1.25
                                // gives 80000, so Com = 8 becomes 0.0001 in price. For other
                                // pairs, at = 100000 and Com = 8 becomes 0.00008.
                                if (typepaire == 1)
                                    at = 100000.0 / bid[j];
                                else //Paire de type USXXX
                                    at = 100000.0;

                                if (StopLoss != 0)
                                {
                                    // The fill is the bid, which can be below StopLoss. The
                                    // recorded level is StopLoss, so the gap shows as slippage in
                                    // the stats.
                                    if (bid[j] <= StopLoss)
                                    {
                                        ExtStopBuyReal = bid[j];                                        
                                        mp = 0;
                                        UpdateStats(1, EntStopBuy, StopLoss, EntStopBuyReal, ExtStopBuyReal, "SL", ii, jj, j);

                                        break;
                                    }
                                }

                                if (BE > 0)
                                {
                                    // Break-even arms once when the bid reaches BE points above
                                    // the real entry. Its level is the entry plus the commission
                                    // in price. For example, entry 1.1000, BE 10 and Com / at
                                    // 0.00008 arm at 1.1010 with an exit at 1.10008.
                                    if (bid[j] >= (EntStopBuyReal + BE * point))
                                        if (!firstExtUpdate && !firstExtUpdateEffectue)
                                        {
                                            firstExtUpdate = true;
                                            exitBETS = EntStopBuyReal + Com / at;                                            
                                        }
                                }

                                // This exit works only while the trailing stop is inactive,
                                // because activating the trailing stop clears firstExtUpdate.
                                if (firstExtUpdate == true && bid[j] <= exitBETS)
                                {
                                    ExtStopBuyReal = bid[j];
                                    mp = 0;
                                    UpdateStats(1, EntStopBuy, exitBETS, EntStopBuyReal, ExtStopBuyReal, "BE", ii, jj, j);

                                    break;
                                }

                                if (TP > 0)
                                {
                                    // The target is TP points above the real entry plus
                                    // commission, so a take-profit exit covers Com.
                                    if (bid[j] >= EntStopBuyReal + TP * point + Com / at)
                                    {
                                        ExtStopBuyReal = bid[j];
                                        mp = 0;
                                        UpdateStats(1, EntStopBuy, EntStopBuyReal + TP * point + Com / at, EntStopBuyReal, ExtStopBuyReal, "TP", ii, jj, j);

                                        break;
                                    }
                                }

                                if (TS > 0)
                                {
                                    // we update stop loss everytime when the price >= x
                                    if (bid[j] >= EntStopBuyReal + TS * point && !firstExtUpdateEffectue)
                                    {
                                        // The trailing stop activates once, when the bid is TS
                                        // points above the entry. For example, entry 1.1000, TS 20
                                        // and Com / at 0.00008 activate at 1.1020 with a stop at
                                        // 1.10028.
                                        firstExtUpdateEffectue = true;
                                        firstExtUpdate = false;
                                        exitpriceTS = bid[j];
                                        exitBETS = exitpriceTS - TS * point + (Com / at);
                                    }

                                    if (firstExtUpdateEffectue == true)
                                    {
                                        // The stop only ratchets upward. A new high bid of 1.1030
                                        // in the example above moves it to 1.10108.
                                        if (exitpriceTS < bid[j])
                                        {
                                            exitpriceTS = bid[j];
                                            exitBETS = exitpriceTS - TS * point + (Com / at);
                                        }

                                        if (bid[j] <= exitBETS)
                                        {
                                            ExtStopBuyReal = bid[j];
                                            mp = 0;
                                            UpdateStats(1, EntStopBuy, exitBETS, EntStopBuyReal, ExtStopBuyReal, "TS", ii, jj, j);

                                            break;
                                        }
                                    }
                                }
                            }

                            else if (mp == -1)
                            {
                                // Mirror of the long side using the ask: stop loss, break-even,
                                // take profit, then trailing stop, with price levels reversed.
                                UpdateBalance(-1, EntStopSellReal, ask[j], j);

                                if (typepaire == 1)
                                    at = 100000.0 / ask[j];
                                else //Paire de type USXXX
                                    at = 100000.0;

                                if (StopLoss != 0)
                                {
                                    // The fill is the ask, which can be above StopLoss. The
                                    // recorded level is StopLoss.
                                    if (ask[j] >= StopLoss)
                                    {
                                        ExtStopSellReal = ask[j];                                        
                                        mp = 0;
                                        UpdateStats(-1, EntStopSell, StopLoss, EntStopSellReal, ExtStopSellReal, "SL", ii, jj, j);

                                        break;
                                    }
                                }


                                if (BE > 0)
                                {
                                    // Arms when the ask falls BE points below the real entry. The
                                    // level is the entry minus the commission in price.
                                    if (ask[j] <= (EntStopSellReal - BE * point) && !firstExtUpdate && !firstExtUpdateEffectue)
                                    {
                                        firstExtUpdate = true;
                                        exitBETS = EntStopSellReal - Com / at;
                                    }
                                }

                                // As on the long side, this exit works only while the trailing
                                // stop is inactive.
                                if (firstExtUpdate == true)
                                {
                                    if (ask[j] >= exitBETS)
                                    {
                                        ExtStopSellReal = ask[j];
                                        mp = 0;
                                        UpdateStats(-1, EntStopSell, exitBETS, EntStopSellReal, ExtStopSellReal, "BE", ii, jj, j);

                                        break;
                                    }
                                }


                                if (TP > 0)
                                {
                                    // The target is TP points below the real entry minus
                                    // commission.
                                    if (ask[j] <= EntStopSellReal - TP * point - Com / at)
                                    {
                                        ExtStopSellReal = ask[j];
                                        mp = 0;
                                        UpdateStats(-1, EntStopSell, EntStopSellReal - TP * point - Com / at, EntStopSellReal, ExtStopSellReal, "TP", ii, jj, j);

                                        break;
                                    }
                                }

                                if (TS > 0)
                                {
                                    // we update stop loss everytime when the price drops x
                                    if (ask[j] <= EntStopSellReal - TS * point && !firstExtUpdateEffectue)
                                    {
                                        // Activates once, when the ask is TS points below the
                                        // entry. After that, firstExtUpdate stays false.
                                        firstExtUpdateEffectue = true;
                                        firstExtUpdate = false;
                                        exitpriceTS = ask[j];
                                        // This mirrors the buy side: TS points above the best ask
                                        // seen, minus commission.
                                        exitBETS = exitpriceTS + TS * point - (Com / at);
                                    }

                                    if (firstExtUpdateEffectue == true)
                                    {
                                        // The stop only ratchets downward, following the lowest
                                        // ask seen.
                                        if (exitpriceTS > ask[j])
                                        {
                                            exitpriceTS = ask[j];
                                            exitBETS = exitpriceTS + TS * point - (Com / at);
                                        }

                                        if (ask[j] >= exitBETS)
                                        {
                                            ExtStopSellReal = ask[j];
                                            mp = 0;
                                            UpdateStats(-1, EntStopSell, exitBETS, EntStopSellReal, ExtStopSellReal, "TS", ii, jj, j);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // j is declared outside the loop so the last scanned tick survives here. i
                        // carries it into the progress text.
                        i = j;

                        // A trade still open after the last tick is recorded as "Open" and valued
                        // at the final bid or ask. No later news can trade then, so the loop ends.
                        if (mp != 0)
                        {
                            if (mp == 1)
                                UpdateStats(1, EntStopBuy, exitBETS, EntStopBuyReal, this.bid[(nombreTickdata - 1)], "Open", ii, jj, (nombreTickdata - 1));

                            else if (mp == -1)
                                UpdateStats(-1, EntStopSell, exitBETS, EntStopSellReal, this.ask[(nombreTickdata - 1)], "Open", ii, jj, (nombreTickdata - 1));
                            break;
                        }
                    }

                }
            }

            // Equity adds the open profit to the closed balance.
            BTs[NbBT - 1].Equity = this.bal + this.openprf;
            BTs[NbBT - 1].ClosePrf = this.bal;
            BTs[NbBT - 1].OpenPrf = openprf;
            BTs[NbBT - 1].DDMax = DDmax;
            BTs[NbBT - 1].nbTrd = this.nbtrdB + this.nbtrdS;
            BTs[NbBT - 1].nbtrdB = this.nbtrdB;
            BTs[NbBT - 1].nbwinB = this.nbwinB;
            BTs[NbBT - 1].nblossB = this.nblossB;
            BTs[NbBT - 1].nbeqB = this.nbeqB;
            BTs[NbBT - 1].TotalGainB = this.TotalGainB;
            BTs[NbBT - 1].TotalLossB = this.TotalLossB;
            BTs[NbBT - 1].nbtrdS = this.nbtrdS;
            BTs[NbBT - 1].nbwinS = this.nbwinS;
            BTs[NbBT - 1].nblossS = this.nblossS;
            BTs[NbBT - 1].nbeqS = this.nbeqS;
            BTs[NbBT - 1].TotalGainS = this.TotalGainS;
            BTs[NbBT - 1].TotalLossS = this.TotalLossS;
            BTs[NbBT - 1].TotalCom = this.TotalCom;

            // The trade array and the balance list of this run are stored by reference in its
            // result slot, together with the parameters that produced them.
            BTs[NbBT - 1].Trds = Trds[NbBT - 1];
            BTs[NbBT - 1].balance = balance[NbBT - 1];
            BTs[NbBT - 1].deltaTdeb = deltaTdeb;
            BTs[NbBT - 1].deltaTfin = deltaTfin;
            BTs[NbBT - 1].TS = TS;
            BTs[NbBT - 1].SL = SL;
            BTs[NbBT - 1].BE = BE;
            BTs[NbBT - 1].TP = TP;
            BTs[NbBT - 1].trig = trig;
            BTs[NbBT - 1].slip = slip;
            BTs[NbBT - 1].nbTS = this.nbextTS;
            BTs[NbBT - 1].nbSL = this.nbextSL;
            BTs[NbBT - 1].nbBE = this.nbextBE;
            BTs[NbBT - 1].nbTP = this.nbextTP;
            BTs[NbBT - 1].nbEOW = this.nbextEOW;
            BTs[NbBT - 1].nbEOD = this.nbextEOD;
        }
    }
}
