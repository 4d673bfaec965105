/*
 * Records each backtest trade and rolls its result into per-side counters and totals, then shows
 * those figures and the strategy's parameters in two grids. GenereIndice and GenereIndice_d turn
 * the news calendar into three parallel lists of tick indices (window start, release tick, window
 * end) plus the matching news IDs in IDnews_trd. UpdateStats reads that ID list by position
 * through numnews and reads tick times through its tick indices. AfficheBT reads the totals
 * UpdateStats built up and re-enables the result buttons, including the optimize button, which
 * starts backgroundWorker1.
 */
using System;
using System.Windows.Forms;


namespace BaseStrat
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Stores one trade in the next slot of the current run's trade table and updates the
        /// counters. A typeExt of "Open" marks a position that is still open: it is stored and
        /// counted in nbtrdB/nbtrdS, but it adds nothing to bal, to the gain/loss totals or to the
        /// win/loss counts.
        /// </summary>
        public void UpdateStats(int sens, double ent, double ext, double entR, double extR, string typeExt, int numnews, int ntickent, int ntickext)
        {
            double scaling;
            
            // Turns the price difference into account units. With typepaire 0 a move of 0.0010
            // gives 0.0010 * 100000 = 100. Otherwise the move is divided by the exit rate: at extR
            // 110.00, scaling is about 909.09, so a 0.10 move gives about 90.9.
            scaling = 100000/extR;
            if (typepaire == 0){ scaling = 100000;}
            
            // A real exit clears that side's open profit, so openprf only keeps what is still open
            // on the other side.
            if (typeExt != "Open"){

                if (sens == 1) {openprfBuy = 0;}
                if (sens == -1) {openprfSell = 0;}
                openprf = openprfBuy+openprfSell;
                
            }
            
            
            // Commission is added for every call, including "Open" trades that never reach bal.
            TotalCom += Com;
            
            // The counter is raised before use, so nbtrdTot-1 is the slot of this trade, and
            // NbBT-1 is the current backtest run.
            nbtrdTot++;
            if (sens == 1)
            {
                // Entry labels are B/S, or B2/S2 when the matching entry type is "ent2". A sens
                // other than 1 or -1 leaves typeEnt unset.
                Trds[NbBT-1][nbtrdTot-1].typeEnt = "B";
			    if (typentbuy == "ent2"){
			        Trds[NbBT-1][nbtrdTot-1].typeEnt = "B2";
			    }
            }
            if (sens == -1)
            {
                Trds[NbBT-1][nbtrdTot-1].typeEnt = "S";
				if (typentsell == "ent2")
					Trds[NbBT-1][nbtrdTot-1].typeEnt = "S2";
            }
		    
		    Trds[NbBT-1][nbtrdTot-1].ntickent = ntickent;
            Trds[NbBT-1][nbtrdTot-1].ntickext = ntickext;
            Trds[NbBT-1][nbtrdTot-1].typeExt = typeExt;
            Trds[NbBT-1][nbtrdTot-1].ent = ent;
            Trds[NbBT-1][nbtrdTot-1].ext = ext;
            Trds[NbBT-1][nbtrdTot-1].entR = entR;
            Trds[NbBT-1][nbtrdTot-1].extR = extR;
            // Profit is stored gross, and the commission is stored as a negative amount next to
            // it.
            Trds[NbBT-1][nbtrdTot-1].profit = sens * (extR - entR) * scaling;
            Trds[NbBT-1][nbtrdTot-1].com = -Com;
            // The news name and ID are filled only for strategies whose name contains "news".
            // numnews is the position in IDnews_trd, which lines up with the indicenews lists.
            if (TypeStrat.IndexOf("news")!=-1)Trds[NbBT-1][nbtrdTot-1].nomnews = NewsName[IDnews_trd[numnews]];
            if (TypeStrat.IndexOf("news")!=-1)Trds[NbBT-1][nbtrdTot-1].IDnews = IDnews_trd[numnews];
            // ntickent and ntickext are indices into the tick arrays, so the entry and exit times
            // come from the ticks themselves.
            Trds[NbBT-1][nbtrdTot-1].dtent = datetime[ntickent];
            Trds[NbBT-1][nbtrdTot-1].dtext = datetime[ntickext];

            // Only the listed exit types are tallied, so "Open" and any other label increase none
            // of these counters.
            if (typeExt == "AccFail") nbextAccFail++;
            if (typeExt == "Trd1") nbextTrd1++;
            if (typeExt == "SL") nbextSL++;
            if (typeExt == "BE") nbextBE++;
            if (typeExt == "TS") nbextTS++;
            if (typeExt == "TP") nbextTP++;
            if (typeExt == "EOW") nbextEOW++;
            if (typeExt == "EOD") nbextEOD++;
            // A trade wins only if its gross result is larger than the commission. Example: a
            // gross of 100 with Com 7 is a win of 93, and a gross of 5 is a loss of -2.
            if (sens * (extR - entR)*scaling > Com)
            {
                if (sens == 1)
                {
                    
                    

                    // The maximum gain is updated even for "Open" trades, unlike the totals below.
                    if (MaxGainB<(sens * (extR - entR) * scaling) - Com)
                    {MaxGainB =(sens * (extR - entR) * scaling) - Com;}

                    if (typeExt != "Open") TotalGainB += (sens * (extR - entR) * scaling) - Com;
                    if (typeExt != "Open") bal += (sens * (extR - entR) * scaling) - Com;

                    nbtrdB++;
                    if (typeExt!="Open") nbwinB++;

                }
                if (sens == -1)
                {

                    if (MaxGainS<(sens * (extR - entR) * scaling) - Com)
                    {MaxGainS = (sens * (extR - entR) * scaling) - Com;}
                    if (typeExt != "Open") TotalGainS += (sens * (extR - entR) * scaling) - Com;
                    if (typeExt != "Open") bal += (sens * (extR - entR) * scaling) - Com;

                    nbtrdS++;
                    if (typeExt!="Open") nbwinS++;
                }
            }
            // Exact break-even: the gross result equals the commission (an exact double comparison).
            if (sens * (extR - entR) * scaling == Com)
            {
                if (sens == 1) { nbtrdB++; nbeqB++; }
                if (sens == -1) { nbtrdS++; nbeqS++; }
            }
            if (sens * (extR - entR) * scaling < Com)
            {
                if (sens == 1)
                {
                    
                    // Math.Abs keeps MaxLoss as a positive size, while TotalLossB and TotalLossS
                    // collect the negative net values.
                    if (MaxLossB < Math.Abs((sens * (extR - entR) * scaling) - Com))
                    { MaxLossB = Math.Abs((sens * (extR - entR) * scaling) - Com); }
                    if (typeExt != "Open") TotalLossB += (sens * (extR - entR) * scaling) - Com;
                    if (typeExt != "Open") bal += (sens * (extR - entR) * scaling) - Com;

                    nbtrdB++;
                    if (typeExt!="Open") nblossB++;
                }
                if (sens == -1)
                {
                    
                    if (MaxLossS < Math.Abs((sens * (extR - entR) * scaling) - Com))
                    { MaxLossS = Math.Abs((sens * (extR - entR) * scaling) - Com); }
                    if (typeExt != "Open") TotalLossS += (sens * (extR - entR) * scaling) - Com;
                    if (typeExt != "Open") bal += (sens * (extR - entR) * scaling) - Com;

                    nbtrdS++;
                    if (typeExt!="Open") nblossS++;
                }
            }
        }

        /// <summary>
        /// Fills dataGridView2 with the parameter rows for the current TypeStrat. Each row repeats
        /// the starting value as both min and max, so every range begins as a single point. An
        /// unrecognised TypeStrat adds only the header row.
        /// </summary>
        private void AfficheParams()
        {

            // The header gives the column order used by every row below: name, value, min, max,
            // step.
            dataGridView2.Rows.Add("param","value","min","max","step");

            if (TypeStrat == "scalp")
            {		

			    dataGridView2.Rows.Add("deltaTdeb",deltaTdeb0, deltaTdeb0, deltaTdeb0,1);
			    dataGridView2.Rows.Add("deltaTfin",deltaTfin0,deltaTfin0, deltaTfin0,1);
			    dataGridView2.Rows.Add("TS",TS0, TS0, TS0,1);
			    dataGridView2.Rows.Add("SL", SL0, SL0, SL0,1);
			    dataGridView2.Rows.Add("BE", BE0, BE0, BE0,1);
			    dataGridView2.Rows.Add("TP",TP0, TP0, TP0, 1);
                dataGridView2.Rows.Add("trig", trig0, trig0, trig0, 1);
                dataGridView2.Rows.Add("slip", slip0, slip0, slip0, 1);
                dataGridView2.Rows.Add("acc", acc0, acc0, acc0, 1);
            }

            if (TypeStrat == "hf")
            {
                // The deb and fin parameters step by 100, while the others step by 1.
                dataGridView2.Rows.Add("deb",deb0,  deb0, deb0, 100);
                dataGridView2.Rows.Add("fin",fin0, fin0, fin0,100);
                dataGridView2.Rows.Add("TS",TS0, TS0, TS0,1);
                dataGridView2.Rows.Add("SL",SL0, SL0, SL0,1);
                dataGridView2.Rows.Add("BE",BE0 ,BE0, BE0,1);
                dataGridView2.Rows.Add("TP",TP0 ,TP0, TP0,1);
                dataGridView2.Rows.Add("trig",trig0, trig0, trig0,1);
                dataGridView2.Rows.Add("slip",slip0, slip0, slip0,1);
                dataGridView2.Rows.Add("nmin",nmin0, nmin0, nmin0,1);
            }
            if (TypeStrat == "hfc")
            {
                dataGridView2.Rows.Add("deb", deb0, deb0, deb0, 100);
                dataGridView2.Rows.Add("fin", fin0, fin0, fin0, 100);
                dataGridView2.Rows.Add("TS", TS0, TS0, TS0, 1);
                dataGridView2.Rows.Add("SL", SL0, SL0, SL0, 1);
                dataGridView2.Rows.Add("BE", BE0, BE0, BE0, 1);
                dataGridView2.Rows.Add("TP", TP0, TP0, TP0, 1);
                dataGridView2.Rows.Add("trig", trig0, trig0, trig0, 1);
                dataGridView2.Rows.Add("slip", slip0, slip0, slip0, 1);
                dataGridView2.Rows.Add("nmin", nmin0, nmin0, nmin0, 1);
            }

            if (TypeStrat == "acc" || TypeStrat == "acc2s")
            {
                dataGridView2.Rows.Add("deb", deb0, deb0, deb0, 100);
                dataGridView2.Rows.Add("fin", fin0, fin0, fin0, 100);
                dataGridView2.Rows.Add("TS", TS0, TS0, TS0, 1);
                dataGridView2.Rows.Add("SL", SL0, SL0, SL0, 1);
                dataGridView2.Rows.Add("BE", BE0, BE0, BE0, 1);
                dataGridView2.Rows.Add("TP", TP0, TP0, TP0, 1);
                dataGridView2.Rows.Add("trig", trig0, trig0, trig0, 1);
                dataGridView2.Rows.Add("slip", slip0, slip0, slip0, 1);
                dataGridView2.Rows.Add("acc", acc0, acc0, acc0, 1);
            }

            // This strategy swaps TS, TP and trig for Prfb, BEprf and accb.
            if (TypeStrat == "acc3mars")
            {
                dataGridView2.Rows.Add("deb", deb0, deb0, deb0, 100);
                dataGridView2.Rows.Add("fin", fin0, fin0, fin0, 100);
                dataGridView2.Rows.Add("Prfb", Prfb0, Prfb0, Prfb0, 1);
                dataGridView2.Rows.Add("SL", SL0, SL0, SL0, 1);
                dataGridView2.Rows.Add("BE", BE0, BE0, BE0, 1);
                dataGridView2.Rows.Add("BEprf", BEprf0, BEprf0, BEprf0, 1);
                dataGridView2.Rows.Add("accb", accb0, accb0, accb0, 1);
                dataGridView2.Rows.Add("slip", slip0, slip0, slip0, 1);
                dataGridView2.Rows.Add("acc", acc0, acc0, acc0, 1);
            }



        }

        /// <summary>
        /// Writes the backtest summary to dataGridView1 in total/buy/sell columns. Extra exit
        /// counts and averages are packed into the free third and fourth cells, and the buttons
        /// that depend on a finished run are then enabled.
        /// </summary>
        public void AfficheBT()
        {

     

            double percAvgTot=0;
            double percAvgBuy=0;
            double percAvgSell=0;

			// Averages are truncated, not rounded, to two decimals. For example, 123.456 becomes
			// trunc(12345.6) / 100 = 123.45, and -1.239 becomes -1.23. Both counts include "Open"
			// trades, and the total average uses equity including open profit.
			percAvgTot = Math.Truncate(100*(bal+openprf)/(nbtrdB+nbtrdS))/100;
	       	percAvgBuy = Math.Truncate(100*(TotalGainB+TotalLossB)/nbtrdB)/100;
		    percAvgSell = Math.Truncate(100*(TotalGainS+TotalLossS)/nbtrdS)/100;




				
	        dataGridView1.Rows.Add("","total", "buy", "sell");

            dataGridView1.Rows.Add("nbTrd", nbtrdB + nbtrdS, nbtrdB, nbtrdS);
            dataGridView1.Rows.Add("nbwin", nbwinB + nbwinS, nbwinB, nbwinS);
            dataGridView1.Rows.Add("nbloss", nblossB + nblossS, nblossB, nblossS);
            dataGridView1.Rows.Add("nbeq", nbeqB + nbeqS, nbeqB, nbeqS);
            dataGridView1.Rows.Add("TotalGain", Math.Round(TotalGainB + TotalGainS, 2), Math.Round(TotalGainB, 2), Math.Round(TotalGainS, 2));
            dataGridView1.Rows.Add("TotalLoss", Math.Round(TotalLossB + TotalLossS, 2), Math.Round(TotalLossB, 2), Math.Round(TotalLossS, 2));
            if (TypeStrat == "acc3mars")
            {
                // acc3mars also reports AccFail exits in the same cell.
                dataGridView1.Rows.Add("Equity", Math.Round(bal+openprf, 2), "nbEOD/nbEOW/AccFail", nbextEOD.ToString() + '/' + nbextEOW.ToString() + '/' + nbextAccFail.ToString());
            }
            else
            {
                dataGridView1.Rows.Add("Equity", Math.Round(bal+openprf, 2), "nbEOD/nbEOW", nbextEOD.ToString() + '/' + nbextEOW.ToString());
            }
            // ClosePrf is the realised balance, and the difference from Equity is openprf.
            dataGridView1.Rows.Add("ClosePrf", Math.Round(bal, 2), "nbTS/SL/BE", nbextTS.ToString() + '/' + nbextSL.ToString() + '/' + nbextBE.ToString());
            dataGridView1.Rows.Add("OpenPrf", Math.Round(openprf, 2), "avg", percAvgTot);
            dataGridView1.Rows.Add("DDMax", Math.Round(DDmax,2), "avgB/avgS", percAvgBuy.ToString() + '/' + percAvgSell.ToString());
            if (TypeStrat != "acc3mars")
            {
                dataGridView1.Rows.Add("TotalCom", TotalCom, "nbTP", nbextTP);
            }
            else
            {
                dataGridView1.Rows.Add("TotalCom", TotalCom, "nbTrd1", nbextTrd1);
            }
            // btnOptimize was disabled when an optimisation started and is turned back on here.
            btnTraceGraph.Enabled = true;
            btnSeeEq.Enabled = true;
			btnOptimize.Enabled = true;
			btnSeeTrades.Enabled = true;

	    }


        /// <summary>
        /// For each distinct news time inside the tick data, records three tick indices around the
        /// release (before, at and after) plus the news ID. a1 only moves forward, so
        /// datenews/timenews and the ticks must both be in ascending order.
        /// </summary>
        public void GenereIndice(double deltaTdeb, double deltaTfin)
        //il faut se servir du calandrier économique
        //pour choisir les ticks cibles
        //on choisit pour commence tout les news high impact
        {
            int i_date, i_time, cpt_news, prevTime, prevDate;
            int a1;

            a1 = 0;
            cpt_news = 0;
            nbretradednews = 0;
            prevDate = 0;
            prevTime = 0;

            int newsStart;
            newsStart = 0;

            int newsEnd;
            newsEnd = nombreNews - 1;
            
           	i_date = 0;
            i_time = 0;
            // Setting Capacity to 0 after Clear also releases the storage left by the previous
            // build.
            indicenews_deb.Clear();
            indicenews_deb.Capacity=0;
            indicenews_fin.Clear();
            indicenews_fin.Capacity=0;
            indicenews_news.Clear();
            indicenews_news.Capacity=0;
            IDnews_trd.Clear();
            IDnews_trd.Capacity=0;

            // resetBT is called before any index is rebuilt.
            resetBT();

            i_date = ConvertDateTimeToDateInt(datetime[0]);
            i_time = ConvertDateTimeToTimeInt(datetime[0],false);
	        // Skips every news item at or before the first tick's date and time.
	        while(i_date>datenews[newsStart] || i_date == datenews[newsStart] && i_time >= timenews[newsStart] )
	        {
		        newsStart++;
	        }
            // Adding one makes newsStart one-based, and the loop reads entry cpt_news - 1. After
            // this step, newsStart + 1 points to the first news strictly after the first tick.
            newsStart++;
	            
	        i_date = ConvertDateTimeToDateInt(datetime[nombreTickdata-1]);
	        // Steps back past news dated after the last tick's day. News on that last day stays in
	        // range, and the increment again makes the bound one-based.
	        while(i_date<datenews[newsEnd])
	        {
		        newsEnd--;
	        }
	        newsEnd++;

            

	        for (cpt_news = newsStart; cpt_news <= (newsEnd); cpt_news++)
	        {
		        i_date = datenews[cpt_news - 1];
		        i_time = timenews[cpt_news - 1];

		        // Several news items with the same date and time produce a single window, and only
		        // the ID of the first one is kept.
		        if (prevDate != i_date || prevTime != i_time)
		        {

			        //déb
			        // A news item on a day without ticks (a holiday, a gap) has no window.
			        while (ConvertDateTimeToDateInt(datetime[a1]) < i_date)
				        a1++;
			        // A skipped day leaves prevDate and prevTime unchanged, so a later news at the
			        // same time is still compared against the last window that was built.
			        if (ConvertDateTimeToDateInt(datetime[a1]) != i_date) continue;
			        while (ConvertDateTimeToTimeInt(datetime[a1],false) < i_time - (deltaTdeb))
				        a1++;
			        // After the scan, a1 is the first tick at or after news time minus deltaTdeb.
			        // The decrement and the -1 store the tick two places before it: if that tick
			        // is index 50, the stored value is 48, and scanning resumes from 49.
			        a1--;
			        indicenews_deb.Add(a1-1);


			        //time
			        while (ConvertDateTimeToTimeInt(datetime[a1],false) < i_time)
				        a1++;
			        // First tick at or after the release time.
			        indicenews_news.Add(a1);

			        //fin
			        while (ConvertDateTimeToTimeInt(datetime[a1],false) < i_time + (deltaTfin))
				        a1++;
			        // First tick at or after release time plus deltaTfin, in the same units that
			        // ConvertDateTimeToTimeInt returns.
			        indicenews_fin.Add(a1);

			        prevDate = i_date;
			        prevTime = i_time;
			        nbretradednews++;
			        // These four lists grow together, so the same position refers to the same news
			        // in each of them.
			        IDnews_trd.Add(IDnews[cpt_news-1]);
		        }
	        }

        }

        /// <summary>
        /// Builds the same four parallel lists as GenereIndice, but with no window before the
        /// release. deltaTdeb is not read here. The start is the first tick after the release with
        /// an acceptable spread.
        /// </summary>
        public void GenereIndice_d(double deltaTdeb, double deltaTfin)
        //il faut se servir du calandrier économique
        //pour choisir les ticks cibles
        //on choisit pour commence tout les news high impact
        {
            int i_date, i_time, cpt_news, prevTime, prevDate;
            int a1;

            a1 = 0;
            cpt_news = 0;
            nbretradednews = 0;
            prevDate = 0;
            prevTime = 0;

            int newsStart;
            newsStart = 0;

            int newsEnd;
            newsEnd = nombreNews - 1;

            i_date = 0;
            i_time = 0;

            indicenews_deb.Clear();
            indicenews_deb.Capacity = 0;
            indicenews_fin.Clear();
            indicenews_fin.Capacity = 0;
            indicenews_news.Clear();
            indicenews_news.Capacity = 0;
            IDnews_trd.Clear();
            IDnews_trd.Capacity = 0;
            resetBT();

            i_date = ConvertDateTimeToDateInt(datetime[0]);
            i_time = ConvertDateTimeToTimeInt(datetime[0],false);
            while (i_date > datenews[newsStart] || i_date == datenews[newsStart] && i_time >= timenews[newsStart])
            {
                newsStart++;
            }
            newsStart++;

            i_date = ConvertDateTimeToDateInt(datetime[nombreTickdata-1]);
            while (i_date < datenews[newsEnd])
            {
                newsEnd--;
            }
            newsEnd++;


            for (cpt_news = newsStart; cpt_news <= (newsEnd); cpt_news++)
            {
                i_date = datenews[cpt_news - 1];
                i_time = timenews[cpt_news - 1];

                if (prevDate != i_date || prevTime != i_time)
                {
                    //time
                    while (ConvertDateTimeToDateInt(datetime[a1]) < i_date)
                        a1++;
                    if (ConvertDateTimeToDateInt(datetime[a1]) != i_date) continue;
                    // Starts at the first tick at or after the release time.
                    while (ConvertDateTimeToTimeInt(datetime[a1],false) < i_time)
                        a1++;

                    // on prends la première tick avec un spread < 5 pip apres la publication du news.
                    // Moves forward to the first tick whose spread is at most 5 * point. The window
                    // end is measured from that tick's time instead of from the news time.
                    while (ask[a1] - bid[a1]> 5 * point)
                    {
                        a1++;
                    }
                    // The stored start is the tick just before the first acceptable-spread tick.
                    indicenews_deb.Add(a1-1);

                                        
                    int time0;
                    // With a1 at index 120 and time0 taken from that tick, the end is the first
                    // tick at or after time0 + deltaTfin.
                    time0 = ConvertDateTimeToTimeInt(datetime[a1],false);
                    
                    indicenews_news.Add(a1);

                    //fin
                    while (ConvertDateTimeToTimeInt(datetime[a1],false) < time0 + (deltaTfin))
                        a1++;
                    indicenews_fin.Add(a1);

                    prevDate = i_date;
                    prevTime = i_time;
                    nbretradednews++;
                    IDnews_trd.Add(IDnews[cpt_news - 1]);
                }
            }

        }

        
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
          
        }

        //fonction qui retourne le décalage horaire selon l'heure d'été
        private double decalagehoraire(int yynum, int mmnum, int jjnum)
        {

            // Returns decalInSavingTime inside the daylight-saving period and decalOutSavingTime
            // outside it. Entry yynum - 2006 of savingtime gives the start and end month and day,
            // so 2006 uses entry 0.
            int decal_h = 0;

            if (mmnum < savingtime[yynum - 2006].monthbegin || mmnum > savingtime[yynum - 2006].monthend)
                decal_h = decalOutSavingTime; //normal

            if (mmnum > savingtime[yynum - 2006].monthbegin && mmnum < savingtime[yynum - 2006].monthend)
                decal_h = decalInSavingTime; //dst

            // With a start of month 3, day 25, the 24th is still outside daylight saving and the
            // 25th is already inside.
            if (mmnum == savingtime[yynum - 2006].monthbegin)
            {
                if (jjnum < savingtime[yynum - 2006].daybegin)
                    decal_h = decalOutSavingTime;
                if (jjnum >= savingtime[yynum - 2006].daybegin)
                    decal_h = decalInSavingTime;
            }

            // The end day itself counts as inside. If the start and end fall in the same month,
            // this block runs last and decides the result.
            if (mmnum == savingtime[yynum - 2006].monthend)
            {
                if (jjnum > savingtime[yynum - 2006].dayend)
                    decal_h = decalOutSavingTime; //normal
                if (jjnum <= savingtime[yynum - 2006].dayend)
                    decal_h = decalInSavingTime; //dst
            }
           
            // The int offset is widened to double on return.
            return decal_h;

        }

        private void btnSeeTrades_Click(object sender, EventArgs e)
        {
            // Opens a non-modal trades window for the latest run, BTs[NbBT - 1], and passes this
            // form to it.
            Form2 f2 = new Form2(TypeStrat, BTs[NbBT - 1], this);
            f2.Show();
        }

        private void btnCloseApp_Click(object sender, EventArgs e)
        {

            Close();
        }

        private void btnOptimize_Click(object sender, EventArgs e)
        {
            // The scalp strategy needs the news file loaded first, so a message asks for it and
            // nothing starts.
            if (TypeStrat == "scalp" && nombreNews == 0)
            {
                MessageBox.Show("Charger le fichier des news.");
            }
            else
            {

                progressBar1.Visible = true;
                // Disabling the button stops a second RunWorkerAsync while the worker is busy.
                // AfficheBT enables it again.
                btnOptimize.Enabled = false;
                btnAnulOpti.Visible = true;
                // Resets the progress that was last reported before the worker starts.
                highestPercentageReached = 0;
                backgroundWorker1.RunWorkerAsync();
            }
        }

    }
}
