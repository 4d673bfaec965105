using System;
using Backtest;
using System.ComponentModel;

namespace BaseStrat
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/* BT - transfert du Worker 100% bgw */
		void BT_acc_bgw(BackgroundWorker worker, DoWorkEventArgs e,  double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9)
		{
			// Single-position acceleration strategy: mp holds the one open position (1 long, -1
			// short, 0 flat). The exits are stop loss, break-even, take profit, trailing stop and
			// end of day or week. It runs on the worker thread and passes status text to the UI
			// through Aff_st and ReportProgress.
			int iB=0, iS=0;
			int tickDate=0,prevDate=0;
			int lastTickTime = 0;
			double deltaTdeb, deltaTfin, TS, SL, BE, TP, trig, slip, ACC;
			double deltaP = 0, triggerT = 1, delta = 3;
			double deltaTick;
			double slope = 0;
			bool doACC = false;
			bool BEok = false;
			bool TSok = false;
			double devise = 0;
			double SL_price=0, BE_price=0, newTS=0, stopPrice=0;

			int tickTime;
			int iD1 = 0, iD2 = 0;
			int prevTime;
			worker.ReportProgress(0);

			// Turns an HHMM parameter into the HHMM00 scale used for the time comparisons, for
			// example 930 → 10000*9 + 100*30 = 93000, and 2215 → 221500.
			deltaTdeb = 10000 * Math.Floor(p1/100) + 100*(p1-100*Math.Floor(p1/100));
			deltaTfin = 10000 * Math.Floor(p2/100) + 100*(p2-100*Math.Floor(p2/100));
			TS = p3;
			SL = p4;
			BE = p5;
			TP = p6;
			trig = p7;
			slip = p8;
			ACC = p9;
			// NbBT is incremented before the loop, so every BTs, Trds and balance slot used below
			// is index NbBT-1, the one for this run.
			NbBT++;
			resetBT();

 			// The loop stops at nombreTickdata-2, so datetime[i+1] is always readable for the
 			// day-change test and i-1 is always valid.
 			for (int i = 1; i < nombreTickdata - 1; i++) // for each tick
			{
				// On cancellation the loop breaks, but the result copy after the loop still runs,
				// so BTs keeps the partial totals.
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				if (i == 1)
				{
					iStart = System.Environment.TickCount;
					Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
				}

				// The percentage is an integer and is only reported when it rises, so the worker
				// sends at most about a hundred progress events, whatever the tick count.
				int percentageComplete = (int)(100.0f * i / nombreTickdata);
				if (i < 200000) // first 200.000 ticks
					Aff_st = "Calculate...";

				if (i == 200000)
				{
					// At tick 200000 the elapsed milliseconds are scaled to the full data. For
					// example, 4000 ms with 2,000,000 ticks gives 4 s × 10 = 40 s, shown as "40
					// s", and 90 s would be shown as "1 mn 30 s".
					int deltaT = System.Environment.TickCount - iStart;
					double deltaS = Convert.ToDouble(deltaT) / 1000;
					deltaS = deltaS * nombreTickdata / 200000;
					if (Math.Floor(deltaS/60) != 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Floor(deltaS/60).ToString() + " mn " + Math.Round(deltaS-60*Math.Floor(deltaS/60),1).ToString() + " s";
					if (Math.Floor(deltaS/60) == 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Round(deltaS,1).ToString() + " s";							   
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}
				if (i > 200000)
				{
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}

				if (percentageComplete > highestPercentageReached) {
					highestPercentageReached = percentageComplete;
					worker.ReportProgress(percentageComplete);
				}				

				// The trading window is tested on the previous tick's time. When start > end the
				// window wraps past midnight, for example 220000 to 20000 accepts times ≥ 220000
				// or ≤ 20000.
				prevTime = ConvertDateTimeToTimeInt(datetime[i-1],false);
				if (deltaTdeb <= deltaTfin) doACC = (prevTime >= deltaTdeb) && (prevTime <= deltaTfin);
				if (deltaTdeb > deltaTfin) doACC = (prevTime >= deltaTdeb) || (prevTime <= deltaTfin);

				// Leaving the window clears the reference bid and time, so the first sample after
				// re-entering the window cannot trigger an entry (deltaP != 0 is required).
				if (doACC == false)
				{		// hors plage acc
					deltaP = 0;	// remise à zero slope
					lastTickTime = 0;	// remise à zero compteur tick accel  (sup à 1 sec)
				}

				// Entries are only sought while flat. The break-even and trailing flags from the
				// last trade are cleared here before a new one can open.
				if ((mp == 0) && (doACC)) // pas de position
				{
					BEok = false;
					TSok = false;
					
					prevDate = ConvertDateTimeToDateInt(datetime[i-1]);
					tickDate = ConvertDateTimeToDateInt(datetime[i]);
					tickTime = ConvertDateTimeToTimeInt(datetime[i],true);
					// On a new date the slope timing restarts from this tick with deltaTick 0, so
					// no entry can be taken on the first tick of a day.
					if (tickDate == prevDate)
					{
						slope = bid[i] - deltaP;	// slope = variation de prix
						deltaTick = (tickTime - lastTickTime)/1000.0;
					}
					else
					{
						lastTickTime = tickTime;
						deltaTick = 0;
						slope = 0;
					}
					
					// A sample is taken only when enough time has passed since the last one.
					// deltaP and lastTickTime move forward only here, so the slope is measured
					// between sampled ticks, not between consecutive ticks.
					if (deltaTick >= triggerT)	// only if delta time ticks >= 1 sec (valeur de triggerT)
					{
						// Example with point = 0.0001 and ACC = 2: a bid move of 0.0006 over
						// deltaTick = 2 gives 0.0003 > 0.0002, which is an acceleration. The
						// spread must also be under 3 points for an entry.
						if ((deltaP != 0) && (Math.Abs(slope)/deltaTick > ACC*point) && (ask[i]-bid[i] < delta*point)) // acceleration
						{
							if (slope > 0)
							{
								mp = 1;				// 1 position ouverte
								iB = i;				// i tick ouverture
								EntStopBuy = ask[i];			// prix ouverture
								// The fill price includes slippage: ask 1.2000 with slip = 1 gives
								// an EntStopBuyReal of 1.2001. EntStopBuy keeps the quoted price
								// for the statistics.
								EntStopBuyReal = ask[i] + slip*point;
								if (SL > 0)
								{
									// The stop lies at least 5 points under the current bid. With
									// real entry 1.2001, SL = 3 and bid 1.1998, min(1.1998,
									// 1.1993) = 1.1993. A value of 0 means no stop, and the stop
									// tests check for that.
									SL_price = Math.Min(EntStopBuyReal-SL*point,(bid[i]-5*point));	// SL numérique (0 = pas de SL)
								}
								else SL_price = 0;
							}
							if (slope < 0)
							{
								mp = -1;
								iS = i;
								EntStopSell = bid[i];
								EntStopSellReal = bid[i] - slip*point;
								if (SL > 0)
								{
									SL_price = Math.Max(EntStopSellReal+SL*point,(ask[i]+5*point));
								}
								else SL_price = 0;
							}
						}
						deltaP = bid[i];
						lastTickTime = tickTime;
					}
				}

				// With fullbalance on, a curve point is recorded on every tick, flat ticks
				// included (openprf 0). Otherwise points are recorded only while a position is
				// open, inside the blocks below.
				if (fullbalance == true)	// balance flottante
				{
					if (mp == 1) 
					{
						UpdateBalance(1,EntStopBuyReal,bid[i],i);
					}
					if (mp == -1) 
					{
						UpdateBalance(-1,EntStopSellReal,ask[i],i);
					}
					if (mp == 0)	// pas de ticks le we!
					{
						UpdateBalance(0,0,0,i);
					}
				}
				
				if (mp != 0)
				{
					// The next tick's date is compared with this one's, so a position is closed on
					// the last tick of a day, at this tick's price.
					iD1 = ConvertDateTimeToDateInt(datetime[i+1]);
					iD2 = ConvertDateTimeToDateInt(datetime[i]);
					if (i < nombreTickdata - 1 && (iD1 != iD2))	// fin de journée
					{
						string dayDatetime = datetime[i+1].DayOfWeek.ToString(); // dayDatetime = "Sunday"                
						if (eow_ok || eod_ok)
						{
							// With eod_ok every day change closes the position. With only eow_ok
							// it closes only when the next tick falls on a Sunday. The trade is
							// labelled "EOD" whenever eod_ok is set.
							if (dayDatetime == "Sunday" || eod_ok)	// fin de semaine ou fin de journee
							{
								if (mp == 1)
								{
									if (!(fullbalance))	// balance non flottante
									{
										// Without a floating balance, a curve point is written
										// before the forced close so that the final open profit is
										// recorded.
										UpdateBalance(1,EntStopBuyReal,bid[i],i);	// enregistrer balance à l'ouverture
									}
									ExtStopBuyReal = bid[i];
									mp = 0;
									// The stop passed with the forced close is the break-even or
									// trailing level if one was armed, otherwise the initial stop
									// loss.
									if (BEok||TSok) stopPrice = BE_price; else stopPrice = SL_price;
									if (eod_ok)	UpdateStats(1, EntStopBuy, stopPrice, EntStopBuyReal, ExtStopBuyReal, "EOD", 0, iB, i);
									else if (eow_ok)	UpdateStats(1, EntStopBuy, stopPrice, EntStopBuyReal, ExtStopBuyReal, "EOW", 0, iB, i);

								}
								if (mp == -1)
								{
									if (!(fullbalance))	// balance non flottante
									{
										UpdateBalance(-1,EntStopSellReal,ask[i],i);	// enregistrer balance à l'ouverture								
									}								
									ExtStopSellReal = ask[i];
									mp = 0;
									if (BEok||TSok) stopPrice = BE_price; else stopPrice = SL_price;					
									if (eod_ok)	UpdateStats(-1, EntStopSell, stopPrice, EntStopSellReal, ExtStopSellReal, "EOD", 0, iS, i);
									else if (eow_ok)	UpdateStats(-1, EntStopSell, stopPrice, EntStopSellReal, ExtStopSellReal, "EOW", 0, iS, i);

								}
							}
						}
					}
					
					// Long exits are tested in a fixed order: stop loss, break-even, take profit,
					// trailing stop. The later tests check mp != 0 where needed, so a position
					// already closed on this tick is not closed again.
					if (mp == 1)	// position ouverte
					{
						if (!(fullbalance))	// balance non floating
						{
							UpdateBalance(1,EntStopBuyReal,bid[i],i);
						}

						// devise converts price differences into account units. Com/devise is the
						// commission as a price distance: with typepaire other than 1 and Com =
						// 10, it is 10/100000 = 0.0001, one point.
						if (typepaire == 1) devise = 100000/bid[i];
						else devise = 100000;
						
						// The stop is tested on the bid, the side a long position would sell at.
						if (SL_price != 0 &&  bid[i] <= SL_price)	// stop loss
						{
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, SL_price, EntStopBuyReal, ExtStopBuyReal, "SL", 0, iB, i);
						}
	// break even à + BE points  
						if (BE > 0 && bid[i] >= (EntStopBuyReal + BE*point) && BEok == false && TSok == false)
						{
							// Once the bid is BE points above the real entry, the stop moves to
							// entry plus commission. This is armed only if neither break-even nor
							// trailing is already active.
							BEok = true;
							BE_price = EntStopBuyReal + Com/devise;
						}
						// After arming, a bid falling back to the break-even level closes the
						// trade at the bid, and the armed level is reported as the stop.
						if (BEok == true && bid[i] <= BE_price && mp != 0)
						{
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, BE_price, EntStopBuyReal, ExtStopBuyReal, "BE", 0, iB, i);

						}
	// take profit à + TP points   
						if (TP > 0 && bid[i] >= (EntStopBuyReal + TP*point + Com/devise))
						{
							// The target includes commission: with real entry 1.2001, TP = 20 and
							// a commission of 1 point, the trade closes once the bid reaches
							// 1.2022.
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, (EntStopBuyReal + TP*point + Com/devise), EntStopBuyReal, ExtStopBuyReal, "TP", 0, iB, i);
						}
	//trailing stop
						if (TS > 0 && bid[i] >= EntStopBuyReal + TS*point && TSok == false)
						{
							// Arming the trailing stop replaces break-even. The level starts TS
							// points below the current bid, plus commission.
							TSok = true;
							BEok = false;
							newTS = bid[i];
							BE_price = newTS - TS*point + Com/devise;

						}
						// newTS keeps the highest bid seen since arming, and the level is raised
						// with it and never lowered. A bid at or under the level closes the trade
						// with the "TS" label.
						if (TSok == true)
						{
							if (newTS < bid[i])
							{
								newTS = bid[i];
								BE_price = newTS - TS*point + Com/devise;
							}
							if (bid[i] <= BE_price && mp != 0)
							{
								ExtStopBuyReal = bid[i];
								mp = 0;
								UpdateStats(1, EntStopBuy, BE_price, EntStopBuyReal, ExtStopBuyReal, "TS", 0, iB, i);

							}
						}
					}

					// Short exits mirror the long ones, using the ask, which is the price a short
					// position would buy back at. Levels are set below the entry and prices are
					// compared the other way round.
					if (mp == -1)	// position ouverte
					{
						if (!(fullbalance))	// balance non floating
						{
							UpdateBalance(-1,EntStopSellReal,ask[i],i);
						}

						if (typepaire == 1) devise = 100000/ask[i];
						else devise = 100000;
						
						if (SL_price !=0 &&   ask[i] >= SL_price)	// stop loss
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, SL_price, EntStopSellReal, ExtStopSellReal, "SL", 0, iS, i);
						}
						
						// Break-even for a short arms when the ask is BE points under the real
						// entry. The level is entry minus commission, and an ask rising back to it
						// closes the trade.
						if (BE > 0 && ask[i] <= (EntStopSellReal-BE*point) && BEok == false && TSok == false)
						{
							BEok = true;
							BE_price = EntStopSellReal - Com/devise;
						}
						
						if (BEok == true && ask[i] >= BE_price && mp != 0)
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, BE_price, EntStopSellReal, ExtStopSellReal, "BE", 0, iS, i);

						}
						
						if (TP > 0 && ask[i] <= (EntStopSellReal - TP*point - Com/devise))
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, (EntStopSellReal - TP*point - Com/devise),EntStopSellReal, ExtStopSellReal, "TP", 0, iS, i);
						}

						// For a short, newTS keeps the lowest ask since arming. The level sits TS
						// points above it, minus commission, and only moves down.
						if (TS > 0 && ask[i] <= (EntStopSellReal-TS*point) && TSok == false)
						{
							TSok = true;
							BEok = false;
							newTS = ask[i];
							BE_price = newTS + TS*point - Com/devise;
						}
						if (TSok == true)
						{
							if (newTS > ask[i])
							{
								newTS = ask[i];
								BE_price = newTS + TS*point - Com/devise;
							}
							if (ask[i] >= BE_price && mp != 0)
							{
								ExtStopSellReal = ask[i];
								mp = 0;
								UpdateStats(-1, EntStopSell, BE_price, EntStopSellReal, ExtStopSellReal, "TS", 0, iS, i);

							}
						}
					}

						// A position still open on the last processed tick is recorded with the
						// "Open" label, valued at the final tick's price and index. mp is left
						// unchanged.
						if (i == nombreTickdata-2 && mp != 0)	// last line
						{
							if (mp == 1) UpdateStats(1, EntStopBuy, BE_price, EntStopBuyReal, bid[nombreTickdata-1], "Open", 0, iB, nombreTickdata-1);
							if (mp == -1) UpdateStats(-1, EntStopSell, BE_price, EntStopSellReal, ask[nombreTickdata-1], "Open", 0, iS, nombreTickdata-1);
						}
				}

			}
			
			// Final equity adds the open profit from the last curve update to the closed balance.
			BTs[NbBT-1].Equity = bal+openprf;
			BTs[NbBT-1].ClosePrf=bal;
			BTs[NbBT-1].OpenPrf = openprf;
			BTs[NbBT-1].DDMax = DDmax;
			BTs[NbBT-1].nbTrd = nbtrdB+nbtrdS;

			BTs[NbBT-1].nbtrdB = nbtrdB;
			BTs[NbBT-1].nbwinB = nbwinB;
			BTs[NbBT-1].nblossB = nblossB;
			BTs[NbBT-1].nbeqB = nbeqB;
			BTs[NbBT-1].TotalGainB = TotalGainB;
			BTs[NbBT-1].TotalLossB = TotalLossB;
			
			BTs[NbBT-1].nbtrdS = nbtrdS;
			BTs[NbBT-1].nbwinS = nbwinS;
			BTs[NbBT-1].nblossS = nblossS;
			BTs[NbBT-1].nbeqS = nbeqS;
			BTs[NbBT-1].TotalGainS = TotalGainS;
			BTs[NbBT-1].TotalLossS = TotalLossS;
			
			BTs[NbBT-1].TotalCom = TotalCom;
			
			// The trade list and balance curve stored in this run's slot are the ones filled by
			// UpdateStats and UpdateBalance during the loop.
			BTs[NbBT-1].Trds = Trds[NbBT-1];
			BTs[NbBT-1].balance = balance[NbBT-1];

			// The raw HHMM parameters are stored, not the converted window bounds.
			BTs[NbBT-1].deltaTdeb = p1;
			BTs[NbBT-1].deltaTfin = p2;
			BTs[NbBT-1].TS = p3;
			BTs[NbBT-1].SL = p4;
			BTs[NbBT-1].BE = p5;
			BTs[NbBT-1].TP = p6;
			BTs[NbBT-1].trig = p7;
			BTs[NbBT-1].slip = p8;
			BTs[NbBT-1].ACC = p9;
			
			BTs[NbBT-1].nbTS = nbextTS;
			BTs[NbBT-1].nbSL = nbextSL;
			BTs[NbBT-1].nbBE = nbextBE;
			BTs[NbBT-1].nbTP = nbextTP;
			BTs[NbBT-1].nbEOW = nbextEOW;
			BTs[NbBT-1].nbEOD = nbextEOD;
			
		}

		void BT_acc2sens_bgw(BackgroundWorker worker, DoWorkEventArgs e,  double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9)
		{
			// Two-sided variant: a long (mpbuy) and a short (mpsell) can be open at once, each
			// with its own stops, flags and break-even or trailing levels. The entry test and the
			// shared slope sampling are the same as in BT_acc_bgw.
			int iB=0, iS=0, tickDate=0,prevDate=0;
			int lastTickTime = 0;
			double deltaTdeb, deltaTfin, TS, SL, BE, TP, trig, slip, ACC;
			double deltaP = 0, triggerT = 1, delta = 3;
			double deltaTick;
			double slope = 0;
			bool doACC = false;
			bool BEBuyok=false;
			bool TSBuyok=false;
			bool BESellok=false;
			bool TSSellok=false;
			
			double devise=0;
			double SL_Buy_price=0, SL_Sell_price=0;
			double BE_Buy_price=0, newTS_Buy=0;
			double BE_Sell_price=0, newTS_Sell=0;
			double stopBuyPrice=0, stopSellPrice=0;

			int tickTime;
			
			int iD1 = 0, iD2 = 0;
			int prevTime;
		//	let's start
			worker.ReportProgress(0);

			// Same HHMM to HHMM00 conversion as in BT_acc_bgw.
			deltaTdeb = 10000 * Math.Floor(p1/100) + 100*(p1-100*Math.Floor(p1/100));
			deltaTfin = 10000 * Math.Floor(p2/100) + 100*(p2-100*Math.Floor(p2/100));
			TS = p3;
			SL = p4;
			BE = p5;
			TP = p6;
			trig = p7;
			slip = p8;
			ACC = p9;
			NbBT++;
			resetBT();

			for (int i = 1; i < nombreTickdata - 1; i++)// for each tick
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				if (i == 1)
				{
					iStart = System.Environment.TickCount;
					Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
				}

				int percentageComplete = (int)(100.0f * i / nombreTickdata);
				if (i < 200000) // first 200.000 ticks
					Aff_st = "Calculate...";

				if (i == 200000)
				{
					int deltaT = System.Environment.TickCount - iStart;
					double deltaS = Convert.ToDouble(deltaT) / 1000;
					deltaS = deltaS * nombreTickdata / 200000;
					if (Math.Floor(deltaS/60) != 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Floor(deltaS/60).ToString() + " mn " + Math.Round(deltaS-60*Math.Floor(deltaS/60),1).ToString() + " s";
					if (Math.Floor(deltaS/60) == 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Round(deltaS,1).ToString() + " s";							   
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}
				if (i > 200000)
				{
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}

				if (percentageComplete > highestPercentageReached) {
					highestPercentageReached = percentageComplete;
					worker.ReportProgress(percentageComplete);
				}				
				prevTime = ConvertDateTimeToTimeInt(datetime[i-1],false);
				if (deltaTdeb <= deltaTfin) doACC = (prevTime >= deltaTdeb) && (prevTime <= deltaTfin);
				if (deltaTdeb > deltaTfin) doACC = (prevTime >= deltaTdeb) || (prevTime <= deltaTfin);

				if (doACC == false)
				{		// hors plage acc
					deltaP = 0;	// remise à zero slope
					lastTickTime = 0;	// remise à zero compteur tick accel  (sup à 1 sec)
				}

				// Sampling runs while at least one side is flat. Only the flat side's flags are
				// cleared, so an open trade keeps its armed break-even or trailing state.
				if ((mpbuy == 0 || mpsell == 0) && (doACC)) // pas de position dans au moins un sens
				{
					if (mpbuy == 0)
					{
						BEBuyok = false;
						TSBuyok = false;
					}
					if (mpsell == 0)
					{
						BESellok = false;
						TSSellok = false;
					}
					prevDate = ConvertDateTimeToDateInt(datetime[i-1]);
					tickDate = ConvertDateTimeToDateInt(datetime[i]);
					tickTime = ConvertDateTimeToTimeInt(datetime[i],true);
					if (tickDate == prevDate)
					{
						slope = bid[i] - deltaP;	// slope = variation de prix
						deltaTick = (tickTime - lastTickTime)/1000.0;
					}
					else
					{
						lastTickTime = tickTime;
						deltaTick = 0;
						slope = 0;
					}
					
					if (deltaTick >= triggerT)	// only if delta time ticks >= 1 sec (valeur de triggerT)
					{
						if ((deltaP != 0) && (Math.Abs(slope)/deltaTick > ACC*point) && (ask[i]-bid[i] < delta*point)) // acceleration
						{
							// A rising slope opens a long only if no long is open, and a falling
							// slope opens a short only if no short is open. With a long open, a
							// new acceleration can therefore add the opposite side.
							if (slope > 0 && mpbuy == 0)
							{
								mpbuy = 1;				// 1 position ouverte
								iB = i;				// i tick ouverture
								EntStopBuy = ask[i];			// prix ouverture
								EntStopBuyReal = ask[i] + slip*point;
								if (SL > 0)
								{
									SL_Buy_price = Math.Min(EntStopBuyReal-SL*point,(bid[i]-5*point));	// SL numérique (0 = pas de SL)
								}
								else SL_Buy_price = 0;
							}
							if (slope < 0 && mpsell == 0)
							{
								mpsell = -1;
								iS = i;
								EntStopSell = bid[i];
								EntStopSellReal = bid[i] - slip*point;
								if (SL > 0)
								{
									SL_Sell_price = Math.Max(EntStopSellReal+SL*point,(ask[i]+5*point));
								}
								else SL_Sell_price = 0;
							}
						}
						deltaP = bid[i];
						lastTickTime = tickTime;
					}
				}

				// When both sides are open a single combined point is written with
				// UpdateBalance2sens. Otherwise UpdateBalance takes the one open side, or 0 when
				// flat, so one point is written per tick.
				if (fullbalance == true)	// balance flottante
				{
					if (mpbuy == 1)
					{	
						if (mpsell == -1) 
						{
							UpdateBalance2sens(EntStopBuyReal,bid[i],EntStopSellReal,ask[i],i);
						}
						else UpdateBalance(1,EntStopBuyReal,bid[i],i);
					}
					if (mpsell == -1)
					{
						if (mpbuy != 1) UpdateBalance(-1,EntStopSellReal,ask[i],i);
					}
					if (mpbuy == 0 && mpsell == 0)	// pas de ticks le we!
					{
						UpdateBalance(0,0,0,i);
					}
				}
				
				if (mpbuy != 0 || mpsell != 0)
				{
					// A buy open at this tick writes the combined point when a sell is open too,
					// even if it is closed on this tick.
					bool buyOpen = mpbuy == 1;
					// The day-end test covers both sides. Each open side is closed and reported on
					// its own with its own stop level.
					iD1 = ConvertDateTimeToDateInt(datetime[i+1]);
					iD2 = ConvertDateTimeToDateInt(datetime[i]);
					if (i < nombreTickdata - 1 && (iD1 != iD2))	// fin de journée
					{
						string dayDatetime = datetime[i+1].DayOfWeek.ToString(); // dayDatetime = "Sunday"                
						if (eow_ok || eod_ok)
						{
							if (dayDatetime == "Sunday" || eod_ok)	// fin de semaine ou fin de journee
							{
								if (mpbuy == 1)
								{
									if (fullbalance == false)	// balance non flottante
									{
										// Without a floating balance, the buy branch writes the
										// combined point when both are open. The sell branch then
										// skips its own write through buyOpen, so the tick gets
										// only one point.
										if (mpsell == -1) 
										{
											UpdateBalance2sens(EntStopBuyReal,bid[i],EntStopSellReal,ask[i],i);
										}
										else UpdateBalance(1,EntStopBuyReal,bid[i],i);	// enregistrer balance à l'ouverture
									}
									ExtStopBuyReal = bid[i];
									mpbuy = 0;
									if (BEBuyok||TSBuyok) stopBuyPrice = BE_Buy_price; else stopBuyPrice = SL_Buy_price;
									if (eod_ok)	UpdateStats(1, EntStopBuy, stopBuyPrice, EntStopBuyReal, ExtStopBuyReal, "EOD", 0, iB, i);
									else if (eow_ok)	UpdateStats(1, EntStopBuy, stopBuyPrice, EntStopBuyReal, ExtStopBuyReal, "EOW", 0, iB, i);

								}
								if (mpsell == -1)
								{
									if (fullbalance == false)	// balance non flottante
									{
										if (!buyOpen) UpdateBalance(-1,EntStopSellReal,ask[i],i);	// enregistrer balance à l'ouverture								
									}								
									ExtStopSellReal = ask[i];
									mpsell = 0;
									if (BESellok||TSSellok) stopSellPrice = BE_Sell_price; else stopSellPrice = SL_Sell_price;					
									if (eod_ok)	UpdateStats(-1, EntStopSell, stopSellPrice, EntStopSellReal, ExtStopSellReal, "EOD", 0, iS, i);
									else if (eow_ok)	UpdateStats(-1, EntStopSell, stopSellPrice, EntStopSellReal, ExtStopSellReal, "EOW", 0, iS, i);

								}
							}
						}
					}
					// ACHAT
					if (mpbuy == 1)	// position ouverte
					{
						if (!(fullbalance))	// balance non floating
						{
							// This is the per-tick curve write for the non-floating mode. The
							// combined form is used while the short is also open, and the sell
							// block below skips writing when buyOpen was set.
							if (mpsell == -1)	// & position vendeuse ouverte en plus
							{
								UpdateBalance2sens(EntStopBuyReal,bid[i],EntStopSellReal,ask[i],i);
							}
							else UpdateBalance(1,EntStopBuyReal,bid[i],i);
						}

						// devise is recomputed for each side from that side's exit price (bid for
						// long, ask for short) before the commission terms are used.
						if (typepaire == 1) devise = 100000/bid[i];
						else devise = 100000;

						if  (SL_Buy_price !=0 &&  bid[i] <= SL_Buy_price)	// stop loss
						{
							ExtStopBuyReal = bid[i];
							mpbuy = 0;
							UpdateStats(1, EntStopBuy, SL_Buy_price, EntStopBuyReal, ExtStopBuyReal, "SL", 0, iB, i);
						}
	// break even à + BE points  
						if (BE > 0 && bid[i] >= (EntStopBuyReal + BE*point) && BEBuyok == false && TSBuyok == false)
						{
							BEBuyok = true;
							BE_Buy_price = EntStopBuyReal + Com/devise;
						}
						if (BEBuyok == true && bid[i] <= BE_Buy_price && mpbuy != 0)
						{
							ExtStopBuyReal = bid[i];
							mpbuy = 0;
							UpdateStats(1, EntStopBuy, BE_Buy_price, EntStopBuyReal, ExtStopBuyReal, "BE", 0, iB, i);

						}
	// take profit à + TP points   
						if (TP > 0 && bid[i] >= (EntStopBuyReal + TP*point + Com/devise))
						{
							ExtStopBuyReal = bid[i];
							mpbuy = 0;
							UpdateStats(1, EntStopBuy, (EntStopBuyReal + TP*point + Com/devise), EntStopBuyReal, ExtStopBuyReal, "TP", 0, iB, i);
						}
	//trailing stop
						if (TS > 0 && bid[i] >= EntStopBuyReal + TS*point && TSBuyok == false)
						{
							TSBuyok = true;
							BEBuyok = false;
							newTS_Buy = bid[i];
							BE_Buy_price = newTS_Buy - TS*point + Com/devise;
						}
						if (TSBuyok == true)
						{
							if (newTS_Buy < bid[i])
							{
								newTS_Buy = bid[i];
								BE_Buy_price = newTS_Buy - TS*point + Com/devise;
							}
							if (bid[i] <= BE_Buy_price && mpbuy != 0)
							{
								ExtStopBuyReal = bid[i];
								mpbuy = 0;
								UpdateStats(1, EntStopBuy, BE_Buy_price, EntStopBuyReal, ExtStopBuyReal, "TS", 0, iB, i);

							}
						}
					}

					if (mpsell == -1)	// position ouverte
					{
						if (!(fullbalance))	// balance non floating
						{
							// A short alone gets its own point here. If a long was open at the
							// start of this section, the buy block already wrote the combined
							// point.
							if (!buyOpen) UpdateBalance(-1,EntStopSellReal,ask[i],i);
						}

						if (typepaire == 1) devise = 100000/ask[i];
						else devise = 100000;
						
						if  (SL_Sell_price !=0 &&  ask[i] >= SL_Sell_price)	// stop loss
						{
							ExtStopSellReal = ask[i];
							mpsell = 0;
							UpdateStats(-1, EntStopSell, SL_Sell_price, EntStopSellReal, ExtStopSellReal, "SL", 0, iS, i);
						}
						
						if (BE > 0 && ask[i] <= (EntStopSellReal-BE*point) && BESellok == false && TSSellok == false)
						{
							BESellok = true;
							BE_Sell_price = EntStopSellReal - Com/devise;
						}
						
						if (BESellok == true && ask[i] >= BE_Sell_price && mpsell != 0)
						{
							ExtStopSellReal = ask[i];
							mpsell = 0;
							UpdateStats(-1, EntStopSell, BE_Sell_price, EntStopSellReal, ExtStopSellReal, "BE", 0, iS, i);

						}
						
						if (TP > 0 && ask[i] <= (EntStopSellReal - TP*point - Com/devise))
						{
							ExtStopSellReal = ask[i];
							mpsell = 0;
							UpdateStats(-1, EntStopSell, (EntStopSellReal - TP*point - Com/devise),EntStopSellReal, ExtStopSellReal, "TP", 0, iS, i);
						}

						if (TS > 0 && ask[i] <= (EntStopSellReal-TS*point) && TSSellok == false)
						{
							TSSellok = true;
							BESellok = false;
							newTS_Sell = ask[i];
							BE_Sell_price = newTS_Sell + TS*point - Com/devise;
						}
						if (TSSellok == true)
						{
							if (newTS_Sell > ask[i])
							{
								newTS_Sell = ask[i];
								BE_Sell_price = newTS_Sell + TS*point - Com/devise;
							}
							if (ask[i] >= BE_Sell_price && mpsell != 0)
							{
								ExtStopSellReal = ask[i];
								mpsell = 0;
								UpdateStats(-1, EntStopSell, BE_Sell_price, EntStopSellReal, ExtStopSellReal, "TS", 0, iS, i);

							}
						}
					}

					// Each side still open at the end is reported as "Open" with its own
					// break-even level and final-tick price.
					if (i == nombreTickdata-2 && (mpbuy != 0 || mpsell !=0))	// last line
					{
						if (mpbuy == 1) UpdateStats(1, EntStopBuy, BE_Buy_price, EntStopBuyReal, bid[nombreTickdata-1], "Open", 0, iB, nombreTickdata-1);
						if (mpsell == -1) UpdateStats(-1, EntStopSell, BE_Sell_price, EntStopSellReal, ask[nombreTickdata-1], "Open", 0, iS, nombreTickdata-1);
					}
				}

			}

			// openprf here is whatever the last UpdateBalance or UpdateBalance2sens call left,
			// which is the combined value when both sides were open.
			BTs[NbBT-1].Equity = bal+openprf;
			BTs[NbBT-1].ClosePrf=bal;
			BTs[NbBT-1].OpenPrf = openprf;
			BTs[NbBT-1].DDMax = DDmax;
			BTs[NbBT-1].nbTrd = nbtrdB+nbtrdS;

			BTs[NbBT-1].nbtrdB = nbtrdB;
			BTs[NbBT-1].nbwinB = nbwinB;
			BTs[NbBT-1].nblossB = nblossB;
			BTs[NbBT-1].nbeqB = nbeqB;
			BTs[NbBT-1].TotalGainB = TotalGainB;
			BTs[NbBT-1].TotalLossB = TotalLossB;
			
			BTs[NbBT-1].nbtrdS = nbtrdS;
			BTs[NbBT-1].nbwinS = nbwinS;
			BTs[NbBT-1].nblossS = nblossS;
			BTs[NbBT-1].nbeqS = nbeqS;
			BTs[NbBT-1].TotalGainS = TotalGainS;
			BTs[NbBT-1].TotalLossS = TotalLossS;
			
			BTs[NbBT-1].TotalCom = TotalCom;
			
			BTs[NbBT-1].Trds = Trds[NbBT-1];
			BTs[NbBT-1].balance = balance[NbBT-1];

			BTs[NbBT-1].deltaTdeb = p1;
			BTs[NbBT-1].deltaTfin = p2;
			BTs[NbBT-1].TS = p3;
			BTs[NbBT-1].SL = p4;
			BTs[NbBT-1].BE = p5;
			BTs[NbBT-1].TP = p6;
			BTs[NbBT-1].trig = p7;
			BTs[NbBT-1].slip = p8;
			BTs[NbBT-1].ACC = p9;
			
			BTs[NbBT-1].nbTS = nbextTS;
			BTs[NbBT-1].nbSL = nbextSL;
			BTs[NbBT-1].nbBE = nbextBE;
			BTs[NbBT-1].nbTP = nbextTP;
			BTs[NbBT-1].nbEOW = nbextEOW;
			BTs[NbBT-1].nbEOD = nbextEOD;
			
		}

		/* BT acc3mars - entrée par accélération comme acc; sorties SL, BE (+BEprf), Trd1 (Prfb) et accordéon (AccFail) */
		void BT_acc3mars_bgw(BackgroundWorker worker, DoWorkEventArgs e,  double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9)
		{
			// Variant with the same acceleration entry but different exits: stop loss, break-even
			// with a locked profit (BEprf), a fixed first target "Trd1" at Prfb points, and an
			// "accordion" exit that closes when acceleration fades before the trade has gained
			// accb points. p3, p6 and p7 mean Prfb, BEprf and accb here.
			int iB=0, iS=0;
			int tickDate=0,prevDate=0;
			int lastTickTime = 0;
			double deltaTdeb, deltaTfin, Prfb, SL, BE, BEprf, accb, slip, ACC;
			double deltaP = 0, triggerT = 1, delta = 3;
			double deltaTick;
			double slope = 0;
			bool doACC = false;
			bool BEok = false;
			bool accbok = false;	// profit accb atteint : l'accordéon ne ferme plus
			bool accFail = false;
			double devise = 0;
			double SL_price=0, BE_price=0, stopPrice=0;

			int tickTime;
			int iD1 = 0, iD2 = 0;
			int prevTime;
			worker.ReportProgress(0);

			deltaTdeb = 10000 * Math.Floor(p1/100) + 100*(p1-100*Math.Floor(p1/100));
			deltaTfin = 10000 * Math.Floor(p2/100) + 100*(p2-100*Math.Floor(p2/100));
			Prfb = p3;
			SL = p4;
			BE = p5;
			BEprf = p6;
			accb = p7;
			slip = p8;
			ACC = p9;
			NbBT++;
			resetBT();

			for (int i = 1; i < nombreTickdata - 1; i++) // for each tick
			{
				if (worker.CancellationPending)
				{
					e.Cancel = true;
					break;
				}
				if (i == 1)
				{
					iStart = System.Environment.TickCount;
					Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
				}

				int percentageComplete = (int)(100.0f * i / nombreTickdata);
				if (i < 200000) // first 200.000 ticks
					Aff_st = "Calculate...";

				if (i == 200000)
				{
					int deltaT = System.Environment.TickCount - iStart;
					double deltaS = Convert.ToDouble(deltaT) / 1000;
					deltaS = deltaS * nombreTickdata / 200000;
					if (Math.Floor(deltaS/60) != 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Floor(deltaS/60).ToString() + " mn " + Math.Round(deltaS-60*Math.Floor(deltaS/60),1).ToString() + " s";
					if (Math.Floor(deltaS/60) == 0) Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = " + Math.Round(deltaS,1).ToString() + " s";
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}
				if (i > 200000)
				{
					Aff_st = Aff_st0 + "\ntick n° " + i.ToString();
				}

				if (percentageComplete > highestPercentageReached) {
					highestPercentageReached = percentageComplete;
					worker.ReportProgress(percentageComplete);
				}

				prevTime = ConvertDateTimeToTimeInt(datetime[i-1],false);
				if (deltaTdeb <= deltaTfin) doACC = (prevTime >= deltaTdeb) && (prevTime <= deltaTfin);
				if (deltaTdeb > deltaTfin) doACC = (prevTime >= deltaTdeb) || (prevTime <= deltaTfin);

				if (doACC == false)
				{		// hors plage acc
					deltaP = 0;	// remise à zero slope
					lastTickTime = 0;	// remise à zero compteur tick accel  (sup à 1 sec)
				}

				// The slope is measured as for acc, also while a position is open: that measure
				// drives the accordion exit below.
				accFail = false;
				// Unlike acc, slope sampling runs inside the window even with a position open.
				// accFail is cleared every tick, so it can only be true on a tick where a sample
				// was taken.
				if (doACC)
				{
					if (mp == 0)
					{
						BEok = false;
						accbok = false;
					}
					prevDate = ConvertDateTimeToDateInt(datetime[i-1]);
					tickDate = ConvertDateTimeToDateInt(datetime[i]);
					tickTime = ConvertDateTimeToTimeInt(datetime[i],true);
					if (tickDate == prevDate)
					{
						slope = bid[i] - deltaP;	// slope = variation de prix
						deltaTick = (tickTime - lastTickTime)/1000.0;
					}
					else
					{
						lastTickTime = tickTime;
						deltaTick = 0;
						slope = 0;
					}

					if (deltaTick >= triggerT)	// only if delta time ticks >= 1 sec (valeur de triggerT)
					{
						// Entries use the same test as acc. When a position is open and there is a
						// previous reference bid, the sample is used for the accordion check
						// instead. Example: mp = -1, slope -0.0006 over 2 s gives 0.0003 >
						// ACC*point = 0.0002, so the short is not failing.
						if (mp == 0)
						{
							if ((deltaP != 0) && (Math.Abs(slope)/deltaTick > ACC*point) && (ask[i]-bid[i] < delta*point)) // acceleration
							{
								if (slope > 0)
								{
									mp = 1;				// 1 position ouverte
									iB = i;				// i tick ouverture
									EntStopBuy = ask[i];			// prix ouverture
									EntStopBuyReal = ask[i] + slip*point;
									if (SL > 0) SL_price = Math.Min(EntStopBuyReal-SL*point,(bid[i]-5*point));	// SL numérique (0 = pas de SL)
									else SL_price = 0;
								}
								if (slope < 0)
								{
									mp = -1;
									iS = i;
									EntStopSell = bid[i];
									EntStopSellReal = bid[i] - slip*point;
									if (SL > 0) SL_price = Math.Max(EntStopSellReal+SL*point,(ask[i]+5*point));
									else SL_price = 0;
								}
							}
						}
						else if (deltaP != 0)
						{
							// accordéon : la pente n'est plus au-dessus de acc points par seconde dans le sens de la position
							accFail = (mp*slope/deltaTick <= ACC*point);
						}
						// The reference bid and time advance on every sample, whether or not a
						// position is open.
						deltaP = bid[i];
						lastTickTime = tickTime;
					}
				}

				if (fullbalance == true)	// balance flottante
				{
					if (mp == 1) UpdateBalance(1,EntStopBuyReal,bid[i],i);
					if (mp == -1) UpdateBalance(-1,EntStopSellReal,ask[i],i);
					if (mp == 0) UpdateBalance(0,0,0,i);	// pas de ticks le we!
				}

				if (mp != 0)
				{
					iD1 = ConvertDateTimeToDateInt(datetime[i+1]);
					iD2 = ConvertDateTimeToDateInt(datetime[i]);
					if (i < nombreTickdata - 1 && (iD1 != iD2))	// fin de journée
					{
						string dayDatetime = datetime[i+1].DayOfWeek.ToString(); // dayDatetime = "Sunday"
						if (eow_ok || eod_ok)
						{
							if (dayDatetime == "Sunday" || eod_ok)	// fin de semaine ou fin de journee
							{
								if (mp == 1)
								{
									if (!(fullbalance)) UpdateBalance(1,EntStopBuyReal,bid[i],i);
									ExtStopBuyReal = bid[i];
									mp = 0;
									// Only break-even exists here, so the forced close reports the
									// break-even level once armed, otherwise the stop loss.
									if (BEok) stopPrice = BE_price; else stopPrice = SL_price;
									if (eod_ok)	UpdateStats(1, EntStopBuy, stopPrice, EntStopBuyReal, ExtStopBuyReal, "EOD", 0, iB, i);
									else if (eow_ok)	UpdateStats(1, EntStopBuy, stopPrice, EntStopBuyReal, ExtStopBuyReal, "EOW", 0, iB, i);
								}
								if (mp == -1)
								{
									if (!(fullbalance)) UpdateBalance(-1,EntStopSellReal,ask[i],i);
									ExtStopSellReal = ask[i];
									mp = 0;
									if (BEok) stopPrice = BE_price; else stopPrice = SL_price;
									if (eod_ok)	UpdateStats(-1, EntStopSell, stopPrice, EntStopSellReal, ExtStopSellReal, "EOD", 0, iS, i);
									else if (eow_ok)	UpdateStats(-1, EntStopSell, stopPrice, EntStopSellReal, ExtStopSellReal, "EOW", 0, iS, i);
								}
							}
						}
					}

					if (mp == 1)	// position ouverte
					{
						// Long exits are tested in the order stop loss, break-even, first target,
						// accordion. Each checks mp != 0, so at most one exit is recorded per
						// tick.
						if (!(fullbalance)) UpdateBalance(1,EntStopBuyReal,bid[i],i);

						if (typepaire == 1) devise = 100000/bid[i];
						else devise = 100000;

						// Exits in this order: stop loss, break-even, first target, accordion.
						if (SL_price != 0 &&  bid[i] <= SL_price)	// stop loss
						{
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, SL_price, EntStopBuyReal, ExtStopBuyReal, "SL", 0, iB, i);
						}
	// break even à + BE points, sortie à + BEprf points
						if (BE > 0 && bid[i] >= (EntStopBuyReal + BE*point) && BEok == false && mp != 0)
						{
							// Break-even arms after BE points of profit and locks BEprf points
							// plus commission. With real entry 1.2001, BEprf = 2 and a commission
							// of 1 point, the level is 1.2004.
							BEok = true;
							BE_price = EntStopBuyReal + BEprf*point + Com/devise;
						}
						if (BEok == true && bid[i] <= BE_price && mp != 0)
						{
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, BE_price, EntStopBuyReal, ExtStopBuyReal, "BE", 0, iB, i);
						}
	// premier objectif à + Prfb points
						if (Prfb > 0 && bid[i] >= (EntStopBuyReal + Prfb*point + Com/devise) && mp != 0)
						{
							// The first target closes the whole position at the bid. The target
							// level is reported as the stop, and the trade is labelled "Trd1".
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, (EntStopBuyReal + Prfb*point + Com/devise), EntStopBuyReal, ExtStopBuyReal, "Trd1", 0, iB, i);
						}
	// accordéon tant que le profit n'a pas atteint accb points
						if (bid[i] >= EntStopBuyReal + accb*point) accbok = true;
						// accbok latches once the bid has been accb points above the real entry,
						// after which the accordion no longer closes the trade. With accb = 0 it
						// latches as soon as the bid reaches the entry. The AccFail exit reports
						// the exit price itself as the stop.
						if (accFail && accbok == false && mp != 0)
						{
							ExtStopBuyReal = bid[i];
							mp = 0;
							UpdateStats(1, EntStopBuy, ExtStopBuyReal, EntStopBuyReal, ExtStopBuyReal, "AccFail", 0, iB, i);
						}
					}

					if (mp == -1)	// position ouverte
					{
						if (!(fullbalance)) UpdateBalance(-1,EntStopSellReal,ask[i],i);

						if (typepaire == 1) devise = 100000/ask[i];
						else devise = 100000;

						// Short exits mirror the long ones on the ask: the stop is above the
						// entry, and the break-even and target levels are below it.
						if (SL_price != 0 &&  ask[i] >= SL_price)	// stop loss
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, SL_price, EntStopSellReal, ExtStopSellReal, "SL", 0, iS, i);
						}

						if (BE > 0 && ask[i] <= (EntStopSellReal - BE*point) && BEok == false && mp != 0)
						{
							BEok = true;
							// For a short, the locked break-even level is the entry minus BEprf
							// points minus commission, and an ask rising to it closes the trade.
							BE_price = EntStopSellReal - BEprf*point - Com/devise;
						}
						if (BEok == true && ask[i] >= BE_price && mp != 0)
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, BE_price, EntStopSellReal, ExtStopSellReal, "BE", 0, iS, i);
						}

						if (Prfb > 0 && ask[i] <= (EntStopSellReal - Prfb*point - Com/devise) && mp != 0)
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, (EntStopSellReal - Prfb*point - Com/devise), EntStopSellReal, ExtStopSellReal, "Trd1", 0, iS, i);
						}

						// The short's accordion latch needs the ask accb points under the real
						// entry, and accFail already includes the sign of mp.
						if (ask[i] <= EntStopSellReal - accb*point) accbok = true;
						if (accFail && accbok == false && mp != 0)
						{
							ExtStopSellReal = ask[i];
							mp = 0;
							UpdateStats(-1, EntStopSell, ExtStopSellReal, EntStopSellReal, ExtStopSellReal, "AccFail", 0, iS, i);
						}
					}

					if (i == nombreTickdata-2 && mp != 0)	// last line
					{
						// An unclosed position at the end is reported as "Open" with BE_price,
						// which is still 0 or the previous trade's level if break-even never armed
						// on it.
						if (mp == 1) UpdateStats(1, EntStopBuy, BE_price, EntStopBuyReal, bid[nombreTickdata-1], "Open", 0, iB, nombreTickdata-1);
						if (mp == -1) UpdateStats(-1, EntStopSell, BE_price, EntStopSellReal, ask[nombreTickdata-1], "Open", 0, iS, nombreTickdata-1);
					}
				}

			}

			BTs[NbBT-1].Equity = bal+openprf;
			BTs[NbBT-1].ClosePrf=bal;
			BTs[NbBT-1].OpenPrf = openprf;
			BTs[NbBT-1].DDMax = DDmax;
			BTs[NbBT-1].nbTrd = nbtrdB+nbtrdS;

			BTs[NbBT-1].nbtrdB = nbtrdB;
			BTs[NbBT-1].nbwinB = nbwinB;
			BTs[NbBT-1].nblossB = nblossB;
			BTs[NbBT-1].nbeqB = nbeqB;
			BTs[NbBT-1].TotalGainB = TotalGainB;
			BTs[NbBT-1].TotalLossB = TotalLossB;

			BTs[NbBT-1].nbtrdS = nbtrdS;
			BTs[NbBT-1].nbwinS = nbwinS;
			BTs[NbBT-1].nblossS = nblossS;
			BTs[NbBT-1].nbeqS = nbeqS;
			BTs[NbBT-1].TotalGainS = TotalGainS;
			BTs[NbBT-1].TotalLossS = TotalLossS;

			BTs[NbBT-1].TotalCom = TotalCom;

			BTs[NbBT-1].Trds = Trds[NbBT-1];
			BTs[NbBT-1].balance = balance[NbBT-1];

			// Parameter slots are stored under this variant's meanings (Prfb, BEprf, ACCb), and
			// the exit counts include the Trd1 and AccFail totals.
			BTs[NbBT-1].deltaTdeb = p1;
			BTs[NbBT-1].deltaTfin = p2;
			BTs[NbBT-1].Prfb = p3;
			BTs[NbBT-1].SL = p4;
			BTs[NbBT-1].BE = p5;
			BTs[NbBT-1].BEprf = p6;
			BTs[NbBT-1].ACCb = p7;
			BTs[NbBT-1].slip = p8;
			BTs[NbBT-1].ACC = p9;

			BTs[NbBT-1].nbSL = nbextSL;
			BTs[NbBT-1].nbBE = nbextBE;
			BTs[NbBT-1].nbEOW = nbextEOW;
			BTs[NbBT-1].nbEOD = nbextEOD;
			BTs[NbBT-1].nbTrd1 = nbextTrd1;
			BTs[NbBT-1].nbAccFail = nbextAccFail;
		}
		
		/* BT - init variables */
		public void resetBT()
		{
			// Zeroes the closed balance, trade and exit counters, drawdown and position markers
			// for all three variants before a run. The per-run balance and Trds lists are not
			// cleared here.
			bal = 0;
			nbtrdB = nbwinB = nbtrdS = nbwinS = nblossB = nblossS = 0;
			TotalLossB = TotalLossS = TotalGainB = TotalGainS=0;
			nbeqB = 0;
			nbeqS = 0;
			DD=DDmax=0;
			maxBal = 0;
			openprf = 0; openprfBuy = 0; openprfSell = 0;
			nbextSL = 0; nbextBE=0; nbextTS = 0; nbextTP = 0; nbextEOW = 0; nbextEOD = 0; nbtrdTot=0; TotalCom=0;
			nbextTrd1 = 0;
			nbextAccFail = 0;
			last_deltaTdeb = 0;
			last_deltaTfin = 0;
			
			mp = 0; mpbuy = 0; mpsell = 0;
		}
		
		/* BT - efface le tableau des paramètres du BT affiché */
		private void resetAffParams()
		{
			// Removes the first row until Count-1 reaches -1, that is until the grid has no rows
			// left.
			int rowToDel = dataGridView2.Rows.Count-1;
			while (rowToDel != -1){
				dataGridView2.Rows.RemoveAt(0);
				rowToDel = dataGridView2.Rows.Count-1;
			}
		}
		
		/* BT - mise à jour de l'évolution de la balance également at le point (wors way) */
		public void UpdateBalance(int sens, double ent, double price, int ntickext)
		{
			// Open profit is the move times the position size (100000 units, divided by price when
			// typepaire is not 0) minus commission. Example, long from 1.2000 with bid 1.2010 and
			// typepaire 0: 0.0010 × 100000 − Com = 100 − Com.
			double devise = 100000/price;
			if (typepaire == 0) devise = 100000;
			if (sens != 0) openprf = (sens)*(price-ent)*devise -Com;
			else openprf = 0;
			// maxBal is the peak equity. DD only grows: it updates when equity falls more than DD
			// below the peak, so it holds the deepest drawdown so far. Example: peak 100 and
			// equity 70 give DD 30, a later peak 150 and equity 130 leave it at 30, and equity 110
			// raises it to 40.
			if (maxBal < (this.bal + openprf)) maxBal = this.bal + openprf;
			if ((this.bal + openprf)< (maxBal-DD))
			{
				DD = maxBal - (this.bal + openprf);
				if (DDmax< DD) DDmax = DD;
			}
			
			// Each point stores equity (closed balance plus open profit) and the tick index,
			// appended to this run's curve at index NbBT-1. bal itself is not changed here.
			bal b;
			b.balance = this.bal + openprf;
			b.ntickext = ntickext;
			balance[NbBT-1].Add(b);
		}

		/* BT - mise à jour de l'évolution de la balance également at le point (wors way) */
		public void UpdateBalance2sens(double entB, double priceB, double entS, double priceS, int ntickext)
		{
			// Each leg is sized from its own price, so the long and short legs can have different
			// devise values when typepaire is not 0.
			double deviseB = 100000/priceB;
			double deviseS = 100000/priceS;
			if (typepaire == 0) deviseB = 100000;
			if (typepaire == 0) deviseS = 100000;
			// Commission is taken once per leg. The long is valued at the bid and the short at the
			// ask with the sign reversed.
			openprfBuy = ((priceB - entB)*deviseB -Com); //price = bid
			openprfSell = (-(priceS - entS)*deviseS -Com);//price = ask
			
			// The combined open profit feeds the same peak and drawdown tracking as UpdateBalance
			// and is left in openprf for the final equity.
			openprf = openprfBuy + openprfSell;

			if (maxBal < (this.bal + openprf)) maxBal = this.bal + openprf;
			if ((this.bal + openprf)< (maxBal-DD))
			{
				DD = maxBal - (this.bal + openprf);
				if (DDmax< DD) DDmax = DD;
			}
			
			bal b;
			b.balance = this.bal + openprf;
			b.ntickext = ntickext;
			balance[NbBT-1].Add(b);
		}
		
	}
}
