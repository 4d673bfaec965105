using System;
using System.Linq;
using System.ComponentModel;

namespace BaseStrat
{
	public partial class Form1
	{
		// subroutines

		//////////////////////////////////////////////////   hfclose   ///////////////////////
		private void BT_hfc_bgw(
			BackgroundWorker worker,
            DoWorkEventArgs e, 
            double p1, 
            double p2, 
            double p3, 
            double p4, 
            double p5, 
            double p6, 
            double p7,
            double p8,
            double p9
			)
		{
		    // it is up to this caller to validate these parameters.
		    int i = 0;		// time tick
		    int x = 0;

		    // declaration local variables
		    int i_ = 0, afterI_ = 0;
		    double heuredebut, heurefin, TS_double, SL_double, BE_double, TP_double, trigval, slipval, nminval;
		    bool deltaT = false;
		    bool deltaT_previous = false;
		    bool foundBE = false;
		    bool foundTS = false;
		    double slsup = 0;
		    double bestprice = 0;
		    double bestpriceBuy = 0;
		    double bestpriceSell = 0;
		    double startdeltaT = 0;
		    double startdeltaT1;
		    double endtickdelta = 0;
		    double deltatt = 0;
		    double tprice = 0;
		    double comprice = 0;
		    double tps = 0;
		    string day_of_the_week;

		    int newdateint = 0;
		    int moddate = 0;
		    int enddate = 0;
		    int startdate = 0;
		    int startAdate = 0;

		    worker.ReportProgress(0);

		    // The start time p1 is read as HHMM and scaled by 100 to HHMMSS, so it can be compared
		    // with the time from ConvertDateTimeToTimeInt(..., false). For example, p1 = 1430
		    // gives 10000*14 + 100*30 = 143000. p2 is scaled the same way for the end time.
		    heuredebut = 10000 * System.Math.Floor(p1 / 100) + 100 * (p1 - 100 * System.Math.Floor(p1 / 100));
		    heurefin = 10000 * System.Math.Floor(p2 / 100) + 100 * (p2 - 100 * System.Math.Floor(p2 / 100));
		    TS_double = p3;
		    SL_double = p4;
		    BE_double = p5;
		    TP_double = p6;
		    trigval = p7;
		    slipval = p8;

		    nminval = p9;

		    // Each call adds one run. The results slot and Trds and balance use index NbBT - 1.
		    NbBT++;

		    resetBT();


		    ///// Boucle principale
		    for (i = 2; i < nombreTickdata-1; i++)
		    {
		        // Cancellation sets e.Cancel and leaves the loop. The summary below is still
		        // filled with the partial results.
		        if (worker.CancellationPending)
		        {
		            e.Cancel = true;
		            break;
		        }

		       if (i==2){iStart = System.Environment.TickCount; Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata;}
		       int progress = (int)(100f * i / nombreTickdata);
		       if (i<200000) Aff_st = "Calculate...";
		       // After 200000 ticks, the elapsed time is scaled up to estimate the whole run. For
		       // example, 4000 ms with 1,000,000 ticks gives 4 * 5 = 20 s.
		       if (i == 200000)
		       {
		       	int iStop = System.Environment.TickCount - iStart;		
				double endtime = System.Convert.ToDouble(iStop) / 1000;		
				endtime = endtime * ((double)nombreTickdata / 200000);
				if (System.Math.Floor(endtime / 60) != 0) {Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata + "\ndurée estimée = " + System.Math.Floor(endtime / 60) + " mn " + System.Math.Round(endtime - 60 * System.Math.Floor(endtime / 60), 1) + " s";}
				if (System.Math.Floor(endtime / 60) == 0) {Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata + "\ndurée estimée = " + System.Math.Round(endtime, 1) + " s";}
				Aff_st = Aff_st0 + "\ntick n° " + i;
		       }
		       if (i>200000) {Aff_st = Aff_st0 + "\ntick n° " + i;}
		       // Progress is reported only when the whole percentage rises, which limits the calls
		       // to the UI thread to about 100.
		       if (progress > highestPercentageReached)
		       {
		           highestPercentageReached = progress;
		           worker.ReportProgress(progress);
		       }

		       // The window test uses the previous tick's time, while fills are tested on the
		       // current tick i. This is why the loop starts at 2, so that datetime[i-2] is also
		       // valid.
		       int timestop = ConvertDateTimeToTimeInt(datetime[i-1], false);
		       // When the start time is not after the end time, the window is a plain interval,
		       // with both ends included.
		       if (heuredebut <= heurefin)	   deltaT = (timestop >= heuredebut && timestop <= heurefin);
		       // When the start time is after the end time, the window wraps past midnight. For
		       // example, 2200 to 0200 accepts ticks at or after 220000 or at or before 020000.
		       if (heuredebut  > heurefin) deltaT= (timestop >= heuredebut || timestop <= heurefin);

		       // Outside the window and with no open position, both entry levels are cleared to 0,
		       // so no order can fill outside the window. The value 0 means "no order" in the fill
		       // tests below.
		       if (deltaT == false && mp == 0) { EntLimBuy = 0; EntLimSell = 0;}

		        if (mp == 0 && deltaT == true)       //// deltaT correspond à une frequence entre 00h01 et 00h05 dans ce cas
		       {
		         foundBE = false;
		         foundTS = false;
		         // Passing true here gives a finer time value. The range length is compared with
		         // 1000 * nminval * 60, so nminval is in minutes and this value is in
		         // milliseconds. For example, nminval = 5 gives 300000.
		         startdeltaT = ConvertDateTimeToTimeInt(datetime[i-1], true);
		         // On the first tick inside the window, the range timer is anchored to that tick.
		         // No levels are built until nminval minutes have passed within the same window.
		         if (deltaT_previous == false) endtickdelta = startdeltaT;
		         enddate = ConvertDateTimeToDateInt(datetime[i-1]);
		         startdate = ConvertDateTimeToDateInt(datetime[i-2]);
		         // Levels are rebuilt only after a full nminval span since the last rebuild, on
		         // the same date as the tick before, and only while the previous tick was also
		         // inside the window.
		         if (startdeltaT - endtickdelta >= 1000 * nminval * 60 && enddate == startdate && deltaT_previous == true)
		         {
		            // Sentinels: 0 and 10000 are values the scan will replace with the first real
		            // ask and bid. If both survive, the scan took no tick and the previous tick's
		            // prices are used instead.
		            bestpriceSell = 0;
		            bestpriceBuy = 10000;
		            // Rebuilding moves the anchor forward, so the next rebuild waits another full
		            // nminval span.
		            endtickdelta = startdeltaT;
		             x = i - 1; // scan tick before datetime[i], -1 car i est la date du tick ou on attend le trigger
		            // This scans backwards from tick i-1. It tracks the highest ask and the lowest
		            // bid until the tick is more than nminval minutes older than the anchor. The
		            // limit of x > 0 keeps datetime[x-1] in range.
		            while (x > 0)
		            {

		               bestpriceSell = System.Math.Max(bestpriceSell, ask[x]);
		               bestpriceBuy = System.Math.Min(bestpriceBuy, bid[x]);

		               startdeltaT1 = ConvertDateTimeToTimeInt(datetime[x-1], true);
		               deltatt = startdeltaT - startdeltaT1;

		               // break in any case minutes are over : deltatt
		               if (deltatt > 1000 * nminval * 60 || ConvertDateTimeToDateInt(datetime[x-1]) != enddate)
		                { break; }

		                x-- ;
		            }

		         if (bestpriceSell == 0 & bestpriceBuy == 10000)
		            {
		                  // Fallback: the levels are set trigval points around the last tick
		                  // instead of around a range.
		                  EntLimSell = ask[i-1] + trigval * point;
		                  EntLimBuy = bid[i - 1] - trigval * point;
		            }
		            else
		            {
		                  // Limit entries: the sell level is trigval points above the range's
		                  // highest ask, and the buy level is trigval points below the range's
		                  // lowest bid. Price must come back into the range edge for a fill.
		                  EntLimSell = bestpriceSell + trigval * point;
		                  EntLimBuy = bestpriceBuy - trigval * point;
		            }
		         }

		         else
		         {
		            // At the first tick of a new day, the levels are set from the previous tick
		            // alone, since no same-day range exists yet.
		            startAdate = ConvertDateTimeToDateInt(datetime[i-2]);
		            if (enddate != startAdate)
		            {
		               EntLimSell = ask[i-1] + trigval * point;
		               EntLimBuy = bid[i-1] - trigval * point;
		            }
		        }

		        // if tick passes through entLimBuy and is less than entLimBuy + x pips, set big entLimBuy, avoid spikes outside.
		        if (EntLimBuy != 0 & ask[i] <= EntLimBuy & ask[i] >= EntLimBuy - 30 * point)
		        {
		            // open position long, for next tick
		            mp = 1;
		            afterI_ = i;
		            // The fill price adds slipval points of slippage against the trade.
		            EntLimBuyReal = ask[i] + slipval * point;
		            if (SL_double > 0)
		               slsup = System.Math.Min(EntLimBuyReal - (SL_double * point), (bid[i] - 5 * point));
		            // des fois bid est superieur a EntstopSellReal mais ceci est quand on est long, donc on n'a pas besoin du ask ou mid, juste du bid
		            else
		                slsup = 0;

		            i_ = i;
		        }

		        // if tick passes through entLimSell and is less than entLimSell + x pips, set big entLimSell, avoid spikes outside. 30 pips
		         if (EntLimSell != 0 & bid[i] >= EntLimSell & bid[i] <=  EntLimSell +  30 * point)
		         {
		            // open position short, for next tick
		            mp = -1;
		            afterI_ = i;
		            EntLimSellReal = bid[i] - slipval * point;
		            if (SL_double > 0)
		               slsup = System.Math.Max(EntLimSellReal + (SL_double * point), (ask[i] + 5 * point));
		            else
		               slsup = 0;
		            i_ = i;
		          }
		       }

		       ///////////// 3. retailleur zone entree : attention place apres pour eviter execution differee d'un tick (10/06/2014)
		        deltaT_previous = deltaT;
		        // With fullbalance set, the balance is updated on every tick, including flat ones.
		        // Otherwise it is only updated while a position is open, or when one is closed
		        // below.
		        if (fullbalance == true)
		        {
		            if (mp == 1) UpdateBalance(1, EntLimBuyReal, bid[i], i);
		            if (mp == -1) UpdateBalance(-1, EntLimSellReal, ask[i], i);
		            if (mp == 0) UpdateBalance(0, 0, 0, i);
		        }

		         // en fin de journee si variable cochee, fermeture long ou short au prix actuel
		         if (mp != 0)
		         {

		               // datetime[i + 1] is valid because the loop stops at nombreTickdata - 2. A
		               // position is force-closed when the next tick falls on a new date.
		               newdateint = ConvertDateTimeToDateInt(datetime[i + 1]);
		               moddate = ConvertDateTimeToDateInt(datetime[i]);
		               if (i < nombreTickdata-1 && newdateint != moddate)
		               {
		                  // End-of-week exit: a date change whose next tick is on a Sunday counts
		                  // as the weekend gap. With eod_ok set, every date change closes the
		                  // position.
		                  day_of_the_week = datetime[i + 1].DayOfWeek.ToString();

		                     if (eow_ok == true || eod_ok == true)
		                     {

		                        if (day_of_the_week == "Sunday" || eod_ok == true)

		                        {
		                           if (mp == 1)
		                           {
		                              if (fullbalance == false) UpdateBalance(1, EntLimBuyReal, bid[i], i);
		                              ExtStopBuyReal = bid[i];
		                              mp = 0;
		                              // The recorded barrier is the break-even or trailing level
		                              // if one is active, and the initial stop otherwise.
		                              if (foundBE == true || foundTS == true)
		                              {
		                                  tps = tprice;
		                              }
		                              else
		                              {
		                                  tps = slsup;
		                              }

		                              // EOD takes precedence when both options are set.
		                              if (eod_ok == true) UpdateStats(1, EntLimBuy, tps, EntLimBuyReal, ExtStopBuyReal, "EOD", 0, afterI_, i);
		                                else if (eow_ok == true) UpdateStats(1, EntLimBuy, tps, EntLimBuyReal, ExtStopBuyReal, "EOW", 0, afterI_, i);
		                           }
		                           if (mp == -1)
		                           {
		                              if (fullbalance == false) UpdateBalance(-1, EntLimSellReal, ask[i], i);
		                              ExtStopSellReal = ask[i];
		                              mp = 0;
		                              if (foundBE == true || foundTS == true)
		                              {
		                                  tps = tprice;
		                              } 
		                              else 
		                              {
		                                  tps = slsup;
		                              }	
		                              if (eod_ok == true) UpdateStats(-1, EntLimSell, tps, EntLimSellReal, ExtStopSellReal, "EOD", 0, afterI_, i);
		                                else if (eow_ok == true) UpdateStats(-1, EntLimSell, tps, EntLimSellReal, ExtStopSellReal, "EOW", 0, afterI_, i);
		                           }
		                        }
		                     }
		               }

		            ///////////////  3. partie scan pour les sorties de position SL, BE, TP
		              if (mp == 1) // sorties des positions long
		              {
		                if (fullbalance == false) UpdateBalance(1, EntLimBuyReal, bid[i], i);
		                 // For typepaire 1, the commission is converted to price units by dividing
		                 // by 100000 / price. For example, Com = 10 at bid 1.25 gives comprice
		                 // 80000, so Com / comprice = 0.000125. Otherwise the divisor is a flat
		                 // 100000.
		                 if (typepaire == 1)
		               		comprice = 100000 / bid[i];
		               	else
		               		comprice = 100000;
		                  // stoploss
		                  if (slsup != 0 & bid[i] <= slsup)
		                  {
		                        ExtStopBuyReal = bid[i];
		                        mp = 0;
		                        UpdateStats(1, EntLimBuy, slsup, EntLimBuyReal, ExtStopBuyReal, "SL", 0, afterI_, i);
		                  }

		                     // stoploss Break Even
		                     if (BE_double > 0 && bid[i] >= EntLimBuyReal + (BE_double * point) && foundBE == false && foundTS == false)
		                     {
		                         foundBE = true; // position is eligible for BE action
		                         tprice = EntLimBuyReal + Com / comprice; // commission pip quantite propre a chaque devise et a chaque broker.
		                     }

		                     // position is eligible for Break Even exit
		                     if (foundBE == true && bid[i] <= tprice && mp != 0)
		                     {
		                         ExtStopBuyReal = bid[i];
		                         mp = 0;
		                         UpdateStats(1, EntLimBuy, tprice, EntLimBuyReal, ExtStopBuyReal, "BE", 0, afterI_, i);
		                     }
		                     // takeprofit
		                     if (TP_double > 0 && bid[i] >= EntLimBuyReal + (TP_double * point) + Com / comprice)
		                     {
		                         ExtStopBuyReal = bid[i];
		                         mp = 0;
		                         UpdateStats(1, EntLimBuy, EntLimBuyReal + (TP_double * point) + Com / comprice, EntLimBuyReal, ExtStopBuyReal, "TP", 0, afterI_, i);
		                     }

		                     // trailingstop if it hits EntLimBuys+ (TS_double * point): trailing occurs and override BE
		                     if (TS_double > 0 && bid[i] >= EntLimBuyReal + (TS_double * point) && foundTS == false)
		                     {
		                         foundTS = true; // position is eligible for TS action
		                         foundBE = false;
		                         bestprice = bid[i];
		                         tprice = (bestprice - TS_double * point) + Com / comprice;
		                     }

		                     // position is eligible for TS, trailing increases along the way. tprice is then the trailingstop barrier.
		                     if (foundTS == true)
		                     {
		                         // The trailing barrier only ratchets up with new highs of bid. It
		                         // never moves down.
		                         if (bestprice < bid[i])
		                         {
		                             bestprice = bid[i];
		                             tprice = (bestprice - TS_double * point) + Com / comprice;
		                         }

		                         // if trailing stop is hit, close position.
		                         if (bid[i] <= tprice && mp != 0)
		                         {
		                             ExtStopBuyReal = bid[i];
		                             mp = 0;
		                             UpdateStats(1, EntLimBuy, tprice, EntLimBuyReal, ExtStopBuyReal, "TS", 0, afterI_, i);
		                         }
		                     }

		               }

		               if (mp == -1) // sorties des positions short
		               {
		                  if (fullbalance == false) UpdateBalance(-1, EntLimSellReal, ask[i], i);
		                   if (typepaire == 1)
		               		comprice = 100000 / ask[i];
		               	else
		               		comprice = 100000;
		                  // stoploss
		                  if (slsup != 0 & ask[i] >= slsup)
		                  {
		                        ExtStopSellReal = ask[i];
		                        mp = 0;
		                        UpdateStats(-1, EntLimSell, slsup, EntLimSellReal, ExtStopSellReal, "SL", 0, afterI_, i);
		                  }

		                     // stoploss Break Even
		                     if (BE_double > 0 && ask[i] <= EntLimSellReal - (BE_double * point) && foundBE == false && foundTS == false)
		                     {
		                         foundBE = true; // position is eligible for BE action
		                         // The short break-even barrier is the entry minus commission.
		                         tprice = EntLimSellReal - Com / comprice; // commission pip quantite propre a chaque devise et a chaque broker.
		                     }

		                     // position is eligible for Break Even exit
		                     if (foundBE == true && ask[i] >= tprice && mp != 0)
		                     {
		                         ExtStopSellReal = ask[i];
		                         mp = 0;
		                         UpdateStats(-1, EntLimSell, tprice, EntLimSellReal, ExtStopSellReal, "BE", 0, afterI_, i);
		                     }
		                     // takeprofit
		                     if (TP_double > 0 && ask[i] <= EntLimSellReal - (TP_double * point) - Com / comprice)
		                     {
		                         ExtStopSellReal = ask[i];
		                         mp = 0;
		                         UpdateStats(-1, EntLimSell, EntLimSellReal - (TP_double * point) - Com / comprice, EntLimSellReal, ExtStopSellReal, "TP", 0, afterI_, i);
		                     }
		                     // trailingstop if it hits EntLimSell - (TS_double * point): trailing occurs and override BE
		                     if (TS_double > 0 && ask[i] <= EntLimSellReal - (TS_double * point) && foundTS == false)
		                     {
		                         foundTS = true; // position is eligible for TS action
		                         foundBE = false;
		                         bestprice = ask[i];
		                         tprice = (bestprice + TS_double * point) - Com / comprice;
		                     }

		                     // position is eligible for TS, trailing increases along the way. tprice is then the trailingstop barrier.
		                     if (foundTS == true)
		                     {
		                         // The short trailing barrier only ratchets down with new lows of
		                         // ask.
		                         if (bestprice > ask[i])
		                         {
		                             bestprice = ask[i];
		                             tprice = (bestprice + TS_double * point) - Com / comprice;
		                         }

		                         // if trailing stop is hit, close position. mp = 0 added to stop the trade
		                         if (ask[i] >= tprice && mp != 0)
		                         {
		                             ExtStopSellReal = ask[i];
		                             mp = 0;
		                             UpdateStats(-1, EntLimSell, tprice, EntLimSellReal, ExtStopSellReal, "TS", 0, afterI_, i);
		                         }
		                     }
		               }

		               // sortie forcee en fin de jdd positions ouvertes, si choix fait, fermeture de tous les trades a la fin du jeu de donnees
		               if (i == nombreTickdata - 2 && mp != 0)
		               {
		                  if (mp == 1) UpdateStats(1, EntLimBuy, tprice, EntLimBuyReal, bid[nombreTickdata - 1], "Open", 0, afterI_, nombreTickdata - 1);
		                  if (mp == -1) UpdateStats(-1, EntLimSell, tprice, EntLimSellReal, ask[nombreTickdata - 1], "Open", 0, afterI_, nombreTickdata - 1);
		               }
		         }    // test de la valeur de mp pour effectuer la boucle au dessus

		    }
		    // Results go into the slot for this run, NbBT - 1. NbBT was incremented before
		    // resetBT. Results are written even after a cancellation.
		    BTs[NbBT - 1].Equity = bal + openprf;
		    BTs[NbBT - 1].ClosePrf = bal;
		    BTs[NbBT - 1].OpenPrf = openprf;
		    BTs[NbBT - 1].DDMax = DDmax;
		    BTs[NbBT - 1].nbTrd = nbtrdB + nbtrdS;
		    BTs[NbBT - 1].nbtrdB = nbtrdB;
		    BTs[NbBT - 1].nbwinB = nbwinB;
		    BTs[NbBT - 1].nblossB = nblossB;
		    BTs[NbBT - 1].nbeqB = nbeqB;
		    BTs[NbBT - 1].TotalGainB = TotalGainB;
		    BTs[NbBT - 1].TotalLossB = TotalLossB;
		    BTs[NbBT - 1].nbtrdS = nbtrdS;
		    BTs[NbBT - 1].nbwinS = nbwinS;
		    BTs[NbBT - 1].nblossS = nblossS;
		    BTs[NbBT - 1].nbeqS = nbeqS;
		    BTs[NbBT - 1].TotalGainS = TotalGainS;
		    BTs[NbBT - 1].TotalLossS = TotalLossS;
		    BTs[NbBT - 1].TotalCom = TotalCom;
		    BTs[NbBT - 1].Trds = Trds[NbBT - 1];
		    BTs[NbBT - 1].balance = balance[NbBT - 1];
		    BTs[NbBT - 1].deltaTdeb = p1;
		    BTs[NbBT - 1].deltaTfin = p2;
		    BTs[NbBT - 1].TS = TS_double;
		    BTs[NbBT - 1].SL = SL_double;
		    BTs[NbBT - 1].BE = BE_double;
		    BTs[NbBT - 1].TP = TP_double;
		    BTs[NbBT - 1].trig = trigval;
		    BTs[NbBT - 1].slip = slipval;
		    BTs[NbBT - 1].nmin = nminval;
		    BTs[NbBT - 1].nbTS = nbextTS;
		    BTs[NbBT - 1].nbSL = nbextSL;
		    BTs[NbBT - 1].nbBE = nbextBE;
		    BTs[NbBT - 1].nbTP = nbextTP;
		    BTs[NbBT - 1].nbEOW = nbextEOW;
		    BTs[NbBT - 1].nbEOD = nbextEOD;
		}

		#region   ///////////////////////////////////////////////////////////   hf   /////////////////////
		/// <summary>
		/// Same engine as BT_hfc_bgw, but with breakout stop entries. It buys above the recent high
		/// and sells below the recent low.
		/// </summary>
		private void BT_hf_bgw(
			BackgroundWorker worker,
            DoWorkEventArgs e, 
            double p1, 
            double p2, 
            double p3, 
            double p4, 
            double p5, 
            double p6, 
            double p7,
            double p8,
            double p9
			)
		{
		    // it is up to this caller to validate these parameters.
		    int i = 0;		// time tick
		    int x = 0;

		    // declaration local variables
		    int i_ = 0, afterI_ = 0;
		    double heuredebut, heurefin, TS_double, SL_double, BE_double, TP_double, trigval, slipval, nminval;
		    bool deltaT = false;
		    bool deltaT_previous = false;
		    bool foundBE = false;
		    bool foundTS = false;
		    double slsup = 0;
		    double bestprice = 0;
		    double bestpriceBuy = 0;
		    double bestpriceSell = 0;
		    double startdeltaT = 0;
		    double startdeltaT1;
		    double endtickdelta = 0;
		    double deltatt;
		    double comprice = 0;
		    double tprice = 0;
		    double tps = 0;
		    string day_of_the_week;

		    int newdateint = 0;
		    int moddate = 0;
		    int enddate = 0;
		    int startdate = 0;
		    int startAdate = 0;

		    worker.ReportProgress(0);

		    heuredebut = 10000 * System.Math.Floor(p1 / 100) + 100 * (p1 - 100 * System.Math.Floor(p1 / 100));
		    heurefin = 10000 * System.Math.Floor(p2 / 100) + 100 * (p2 - 100 * System.Math.Floor(p2 / 100));
		    TS_double = p3;
		    SL_double = p4;
		    BE_double = p5;
		    TP_double = p6;
		    trigval = p7;
		    slipval = p8;
		    nminval = p9;

		    NbBT++;
		    resetBT();

		    // The upper bound keeps datetime[i + 1] valid for the end-of-day check.
		    for (i = 2; i < nombreTickdata - 1; i++)
		    {
		        if (worker.CancellationPending)
		        {
		            e.Cancel = true;
		            break;
		        }

		        // i==2 execute au debut du backtest seulement
		        if (i == 2) { iStart = System.Environment.TickCount; iStart1 = iStart; Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata;}
		        int progress = (int)(100f * i / nombreTickdata);
		        if (i<200000) Aff_st = "Calculate...";

		        if (i == 200000)
		        {
		        	int iStop = System.Environment.TickCount - iStart;		
					double endtime = System.Convert.ToDouble(iStop) / 1000;		
					endtime = endtime * ((double)nombreTickdata / 200000);
					if (System.Math.Floor(endtime / 60) != 0) {Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata + "\ndurée estimée = " + System.Math.Floor(endtime / 60) + " mn " + System.Math.Round(endtime - 60 * System.Math.Floor(endtime / 60), 1) + " s";}
					if (System.Math.Floor(endtime / 60) == 0) {Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata + "\ndurée estimée = " + System.Math.Round(endtime, 1) + " s";}
					Aff_st = Aff_st0 + "\ntick n° " + i;
		        }
		        if (i>200000) {Aff_st = Aff_st0 + "\ntick n° " + i;}
		        if (progress > highestPercentageReached)
		        {
		            highestPercentageReached = progress;
		            worker.ReportProgress(progress);
		        }

		        // this is the real permanent test of waiting zone span :
		        //  deltaT is true if tick is contained between h1-mm1 and h2-mm2
		        int timestop = ConvertDateTimeToTimeInt(datetime[i-1], false);
		        // The window is tested on the previous tick. Fills happen on tick i.
		        if (heuredebut <= heurefin)	   deltaT = (timestop >= heuredebut && timestop <= heurefin);
		        if (heuredebut  > heurefin) deltaT= (timestop >= heuredebut || timestop <= heurefin);


		        // if delta == false we're not in the span, remove the EntStop.
		        
		        if (deltaT == false && mp == 0) { EntStopBuy = 0; EntStopSell = 0;}

		        if (mp == 0 && deltaT == true)       //// deltaT correspond à une frequence entre 00h01 et 00h05 dans ce cas
		        {
		            foundBE = false;
		            foundTS = false;
		            startdeltaT = ConvertDateTimeToTimeInt(datetime[i-1], true);
		            if (deltaT_previous == false) endtickdelta = startdeltaT;
		            
		            enddate = ConvertDateTimeToDateInt(datetime[i-1]);
		            startAdate = ConvertDateTimeToDateInt(datetime[i-2]);
		            
		                // Levels are rebuilt only after a full nminval span within the same window
		                // and on the same date as the tick before.
		                if (startdeltaT - endtickdelta >= 1000 * nminval * 60 && enddate == startAdate && deltaT_previous == true)
		                {
		                    bestpriceSell = 0;
		                    bestpriceBuy = 10000;
		                    endtickdelta = startdeltaT;
		        
		                    x = i - 1; // scan tick before datetime[i], -1 car i est la date du tick ou on attend le trigger

		                    // This walks back from i-1, collecting the highest ask and lowest bid
		                    // within nminval minutes of the anchor.
		                    while (x > 0)
		                    {
		                        bestpriceSell = System.Math.Max(bestpriceSell, ask[x]);
		                        bestpriceBuy = System.Math.Min(bestpriceBuy, bid[x]);
		                 
		                        startdeltaT1 = ConvertDateTimeToTimeInt(datetime[x-1], true);
		                        deltatt = startdeltaT - startdeltaT1;

		                        // break in any case minutes are over : deltatt or different day
		                        if (deltatt > 1000 * nminval * 60 || ConvertDateTimeToDateInt(datetime[x-1]) != enddate)
		                        {	break; }
		                        x = x - 1;
		                    } // while end
		                    
		                    // If the sentinels were untouched, the levels are set around the last
		                    // tick instead.
		                    if (bestpriceSell == 0 & bestpriceBuy == 10000)
		                    {
		                        EntStopBuy = ask[i-1] + trigval * point; // x = i - 1
		                        EntStopSell = bid[i-1] - trigval * point;
		                    }
		                    else
		                    {
		                        // Stop entries: the buy level is trigval points above the range's
		                        // highest ask, and the sell level is trigval points below its
		                        // lowest bid.
		                        EntStopBuy = bestpriceSell + trigval * point;
		                        EntStopSell = bestpriceBuy - trigval * point;
		                    }
		                }

		                else
		                {
		                    // At the first tick of a new day, the levels come from the previous
		                    // tick only.
		                    startdate = ConvertDateTimeToDateInt(datetime[i-2]);
		                    if (enddate != startdate)
		                    {
		                        EntStopBuy = ask[i-1] + trigval * point;
		                        EntStopSell = bid[i-1] - trigval * point;
		                    }
		                }

		            // if tick passes through entStopBuy and is less than entStopBuy + x pips, set big entStopBuy, avoid spikes outside.
		            if (EntStopBuy != 0 && ask[i] >= EntStopBuy && ask[i] < EntStopBuy + 30 * point && deltaT_previous == true)
		            {
		                // open position long, for next tick
		                mp = 1;
		                afterI_ = i;
		                EntStopBuyReal = ask[i] + slipval * point;

		                if (SL_double > 0)
		                    if (SL_double > 0)
		                        slsup = System.Math.Min(EntStopBuyReal - (SL_double * point), (bid[i] - 5 * point));
		                    else
		                        slsup = 0;
		                else
		                    slsup = 0;
		                i_ = i;
		            }



		            // if tick passes through entStopSell and is less than entStopSell + x pips, set big entStopSell, avoid spikes outside. 30 pips
		            if (EntStopSell != 0 && bid[i] <= EntStopSell && bid[i] > EntStopSell - 30 * point && deltaT_previous == true)
		            {
		                // open position short, for next tick
		                mp = -1;

		                afterI_ = i;
		                EntStopSellReal = bid[i] - slipval * point;

		                if (SL_double > 0)
		                    slsup = System.Math.Max(EntStopSellReal + (SL_double * point), (ask[i] + 5 * point));
		                else
		                    slsup = 0;
		                i_ = i;
		            }

		        }

		        ///////////// 3. retailleur zone entree : attention place apres pour eviter execution differee d'un tick (10/06/2014)

		        deltaT_previous = deltaT;




		        // fullbalance mixe avec les partages des balances
		        if (fullbalance == true)
		        {
		            if (mp == 1) UpdateBalance(1, EntStopBuyReal, bid[i], i);
		            if (mp == -1) UpdateBalance(-1, EntStopSellReal, ask[i], i);
		            if (mp == 0) UpdateBalance(0, 0, 0, i);
		        }

		        // en fin de journee si variable cochee, fermeture long ou short au prix actuel
		        if (mp != 0)
		        {
		                // A date change on the next tick triggers the EOD exit, or the EOW exit
		                // when that next tick is a Sunday.
		                newdateint = ConvertDateTimeToDateInt(datetime[i + 1]);
		                moddate = ConvertDateTimeToDateInt(datetime[i]);
		                if (i < nombreTickdata - 1 && newdateint != moddate)
		                {
		                   day_of_the_week = datetime[i + 1].DayOfWeek.ToString();

		                     if (eow_ok == true || eod_ok == true)
		                     {

		                        if (day_of_the_week == "Sunday" || eod_ok == true)

		                        {
		                           if (mp == 1)
		                           {
		                              if (fullbalance == false) UpdateBalance(1, EntStopBuyReal, bid[i], i);
		                              ExtStopBuyReal = bid[i];
		                              mp = 0;
		                              if (foundBE == true || foundTS == true)
		                              {
		                                  tps = tprice;
		                              } 
		                              else 
		                              {
		                                  tps = slsup;
		                              }
		                              if (eod_ok == true) UpdateStats(1, EntStopBuy, tps, EntStopBuyReal, ExtStopBuyReal, "EOD", 0, afterI_, i);
		                                else if (eow_ok == true) UpdateStats(1, EntStopBuy, tps, EntStopBuyReal, ExtStopBuyReal, "EOW", 0, afterI_, i);
		                           }
		                           if (mp == -1)
		                           {
		                              if (fullbalance == false) UpdateBalance(-1, EntStopSellReal, ask[i], i);
		                              ExtStopSellReal = ask[i];
		                              mp = 0;
		                              if (foundBE == true || foundTS == true)
		                              {
		                                  tps = tprice;
		                              } 
		                              else 
		                              {
		                                  tps = slsup;
		                              }		                              
		                              if (eod_ok == true) UpdateStats(-1, EntStopSell, tps, EntStopSellReal, ExtStopSellReal, "EOD", 0, afterI_, i);
		                                else if (eow_ok == true) UpdateStats(-1, EntStopSell, tps, EntStopSellReal, ExtStopSellReal, "EOW", 0, afterI_, i);
		                           }
		                        }
		                     }
		               }

		            ///////////////  3. partie scan pour les sorties de position SL, BE, TP
		            if (mp == 1) // sorties des positions long
		            {
		                if (fullbalance == false) UpdateBalance(1, EntStopBuyReal, bid[i], i);
		                // For typepaire 1, commission is expressed in price units through
		                // comprice. Otherwise a flat 100000 is used.
		                if (typepaire == 1)
		               		comprice = 100000 / bid[i];
		               	else
		               		comprice = 100000;
		                // stoploss
		                if (slsup != 0 && bid[i] <= slsup)
		                {
		                    ExtStopBuyReal = bid[i];
		                    mp = 0;
		                    UpdateStats(1, EntStopBuy, slsup, EntStopBuyReal, ExtStopBuyReal, "SL", 0, afterI_, i);
		                }

		                // Break-even arms at BE points of gain unless trailing is already active.
		                // Its barrier is entry plus commission.
		                if (BE_double > 0 && bid[i] >= EntStopBuyReal + (BE_double * point) && foundBE == false && foundTS == false)
		                {
		                    foundBE = true; // position is eligible for BE action
		                    tprice = EntStopBuyReal + Com / comprice; // commission pip quantite propre a chaque devise et a chaque broker.
		                }

		                // position is eligible for Break Even exit
		                if (foundBE == true && bid[i] <= tprice && mp != 0)
		                {
		                    ExtStopBuyReal = bid[i];
		                    mp = 0;
		                    UpdateStats(1, EntStopBuy, tprice, EntStopBuyReal, ExtStopBuyReal, "BE", 0, afterI_, i);
		                }
		                // takeprofit
		                if (TP_double > 0 && bid[i] >= EntStopBuyReal + (TP_double * point) + Com / comprice)
		                {
		                    ExtStopBuyReal = bid[i];
		                    mp = 0;
		                    UpdateStats(1, EntStopBuy, EntStopBuyReal + (TP_double * point) + Com / comprice, EntStopBuyReal, ExtStopBuyReal, "TP", 0, afterI_, i);
		                }

		                // trailingstop if it hits EntStopBuys+ (TS_double * point): trailing occurs and override BE
		                if (TS_double > 0 && bid[i] >= EntStopBuyReal + (TS_double * point) && foundTS == false)
		                {
		                    foundTS = true; // position is eligible for TS action
		                    foundBE = false;
		                    bestprice = bid[i];
		                    tprice = (bestprice - TS_double * point) + Com / comprice;
		                }

		                // position is eligible for TS, trailing increases along the way. tprice is then the trailingstop barrier.
		                if (foundTS == true)
		                {
		                    // The trailing barrier only rises.
		                    if (bestprice < bid[i])
		                    {
		                        bestprice = bid[i];
		                        tprice = (bestprice - TS_double * point) + Com / comprice;
		                    }

		                    // if trailing stop is hit, close position.
		                    if (bid[i] <= tprice && mp != 0)
		                    {
		                        ExtStopBuyReal = bid[i];
		                        mp = 0;
		                        UpdateStats(1, EntStopBuy, tprice, EntStopBuyReal, ExtStopBuyReal, "TS", 0, afterI_, i);
		                    }
		                }

		            }

		            if (mp == -1) // sorties des positions short
		            {
		                if (fullbalance == false) UpdateBalance(-1, EntStopSellReal, ask[i], i);
		                if (typepaire == 1)
		               		comprice = 100000 / ask[i];
		               	else
		               		comprice = 100000;
		                // stoploss
		                if (slsup != 0 && ask[i] >= slsup)
		                {
		                    ExtStopSellReal = ask[i];
		                    mp = 0;
		                    UpdateStats(-1, EntStopSell, slsup, EntStopSellReal, ExtStopSellReal, "SL", 0, afterI_, i);
		                }

		                if (BE_double > 0 && ask[i] <= EntStopSellReal - (BE_double * point) && foundBE == false && foundTS == false)
		                {
		                    foundBE = true; // position is eligible for BE action
		                    tprice = EntStopSellReal - Com / comprice; // commission pip quantite propre a chaque devise et a chaque broker.
		                }

		                // position is eligible for Break Even exit
		                if (foundBE == true && ask[i] >= tprice && mp != 0)
		                {
		                    ExtStopSellReal = ask[i];
		                    mp = 0;
		                    UpdateStats(-1, EntStopSell, tprice, EntStopSellReal, ExtStopSellReal, "BE", 0, afterI_, i);
		                }
		                // takeprofit
		                if (TP_double > 0 && ask[i] <= EntStopSellReal - (TP_double * point) - Com / comprice)
		                {
		                    ExtStopSellReal = ask[i];
		                    mp = 0;
		                    UpdateStats(-1, EntStopSell, EntStopSellReal - (TP_double * point) - Com / comprice, EntStopSellReal, ExtStopSellReal, "TP", 0, afterI_, i);
		                }
		                // trailingstop if it hits EntStopSell - (TS_double * point): trailing occurs and override BE
		                if (TS_double > 0 && ask[i] <= EntStopSellReal - (TS_double * point) && foundTS == false)
		                {
		                    foundTS = true; // position is eligible for TS action
		                    foundBE = false;
		                    bestprice = ask[i];
		                    tprice = (bestprice + TS_double * point) - Com / comprice;
		                }

		                // position is eligible for TS, trailing increases along the way. tprice is then the trailingstop barrier.
		                if (foundTS == true)
		                {
		                    // The short trailing barrier only falls.
		                    if (bestprice > ask[i])
		                    {
		                        bestprice = ask[i];
		                        tprice = (bestprice + TS_double * point) - Com / comprice;
		                    }

		                    // if trailing stop is hit, close position. mp = 0 added to stop the trade
		                    if (ask[i] >= tprice && mp != 0)
		                    {
		                        ExtStopSellReal = ask[i];
		                        mp = 0;
		                        UpdateStats(-1, EntStopSell, tprice, EntStopSellReal, ExtStopSellReal, "TS", 0, afterI_, i);
		                    }
		                }
		            }

		            // sortie forcee en fin de jdd positions ouvertes, si choix fait, fermeture de tous les trades a la fin du jeu de donnees
		            if (i == nombreTickdata - 2 && mp != 0)
		            {
		                if (mp == 1) UpdateStats(1, EntStopBuy, tprice, EntStopBuyReal, bid[nombreTickdata - 1], "Open", 0, afterI_, nombreTickdata - 1);
		                if (mp == -1) UpdateStats(-1, EntStopSell, tprice, EntStopSellReal, ask[nombreTickdata - 1], "Open", 0, afterI_, nombreTickdata - 1);
		            }
		        }    // test de la valeur de mp pour effectuer la boucle au dessus

		    } // main for loop
		    // Results are stored in the slot for this run, including after a cancellation.
		    BTs[NbBT - 1].Equity = bal + openprf;
		    BTs[NbBT - 1].ClosePrf = bal;
		    BTs[NbBT - 1].OpenPrf = openprf;
		    BTs[NbBT - 1].DDMax = DDmax;
		    BTs[NbBT - 1].nbTrd = nbtrdB + nbtrdS;
		    BTs[NbBT - 1].nbtrdB = nbtrdB;
		    BTs[NbBT - 1].nbwinB = nbwinB;
		    BTs[NbBT - 1].nblossB = nblossB;
		    BTs[NbBT - 1].nbeqB = nbeqB;
		    BTs[NbBT - 1].TotalGainB = TotalGainB;
		    BTs[NbBT - 1].TotalLossB = TotalLossB;
		    BTs[NbBT - 1].nbtrdS = nbtrdS;
		    BTs[NbBT - 1].nbwinS = nbwinS;
		    BTs[NbBT - 1].nblossS = nblossS;
		    BTs[NbBT - 1].nbeqS = nbeqS;
		    BTs[NbBT - 1].TotalGainS = TotalGainS;
		    BTs[NbBT - 1].TotalLossS = TotalLossS;
		    BTs[NbBT - 1].TotalCom = TotalCom;
		    BTs[NbBT - 1].Trds = Trds[NbBT - 1];
		    BTs[NbBT - 1].balance = balance[NbBT - 1];
		    BTs[NbBT - 1].deltaTdeb = p1;
		    BTs[NbBT - 1].deltaTfin = p2;
		    BTs[NbBT - 1].TS = TS_double;
		    BTs[NbBT - 1].SL = SL_double;
		    BTs[NbBT - 1].BE = BE_double;
		    BTs[NbBT - 1].TP = TP_double;
		    BTs[NbBT - 1].trig = trigval;
		    BTs[NbBT - 1].slip = slipval;
		    BTs[NbBT - 1].nmin = nminval;
		    BTs[NbBT - 1].nbTS = nbextTS;
		    BTs[NbBT - 1].nbSL = nbextSL;
		    BTs[NbBT - 1].nbBE = nbextBE;
		    BTs[NbBT - 1].nbTP = nbextTP;
		    BTs[NbBT - 1].nbEOW = nbextEOW;
		    BTs[NbBT - 1].nbEOD = nbextEOD;
		}
		#endregion
		
	}
	
}
