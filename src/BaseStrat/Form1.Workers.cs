/*
 * Runs the form's long jobs on three BackgroundWorkers and shows their results. backgroundWorker1
 * drives the parameter grid search in Optimize, backgroundWorker2 loads tick data through
 * LoadData, and backgroundWorker3 runs one backtest with single parameter values from
 * dataGridView2. Worker code writes status text into Aff_st and reports a percentage, and the
 * ProgressChanged handlers, which run on the UI thread, copy both into progressBar1 and labelInfo.
 * Each RunWorkerCompleted handler shows an error, a cancel notice or the results, then restores
 * buttons. The cancel buttons only request cancellation, and checkbox handlers copy their state
 * into form fields.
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
        /// Reads a start, end and step for nine parameters from rows 1 to 9 of dataGridView2 and
        /// sizes the result arrays to the number of combinations. It then runs the selected
        /// imported strategy once per combination in nine nested loops, with fp9 changing fastest.
        /// It sets modeOpti and resets NbBT and iStart1 before any work, and sends progress out
        /// through ReportProgress and Aff_st.
        /// </summary>
        private void Optimize(BackgroundWorker worker, DoWorkEventArgs e)
        {
            iStart1 = 0;
            int lg;
            int i;
            double fp1;
            double fp2;
            double fp3;
            double fp4;
            double fp5;
            double fp6;
            double fp7;
            double fp8;
            double fp9;
            double durmn=0;
            NbBT = 0;
            modeOpti = true;

            Param p = default(Param);

            // Rows 1 and 2 are parsed as integers and rows 3 to 9 as doubles, all with
            // myCultureInfo; columns 2, 3 and 4 give deb, fin and step. A null or non-numeric cell
            // throws here, and BackgroundWorker hands that exception to the completion handler as
            // e.Error.
            i = 1; p.deb = Convert.ToInt32(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToInt32(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p1_Opti = p;
            i = 2; p.deb = Convert.ToInt32(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToInt32(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToInt32(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p2_Opti = p;
            i = 3; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p3_Opti = p;
            i = 4; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p4_Opti = p;
            i = 5; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p5_Opti = p;
            i = 6; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p6_Opti = p;
            i = 7; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p7_Opti = p;
            i = 8; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p8_Opti = p;
            i = 9; p.deb = Convert.ToDouble(dataGridView2.Rows[i].Cells[2].Value.ToString(), myCultureInfo); p.fin = Convert.ToDouble(dataGridView2.Rows[i].Cells[3].Value.ToString(), myCultureInfo); p.step = Convert.ToDouble(dataGridView2.Rows[i].Cells[4].Value.ToString(), myCultureInfo); p9_Opti = p;

            // The run count is the product of each parameter's count of values, (fin - deb) / step
            // + 1. For example, deb 10, fin 20 and step 5 give 3 values, and if the other eight
            // parameters have fin equal to deb, the product is 3. A step of zero makes the count
            // infinite or NaN, and Convert.ToInt32 below then throws.
            double lg1 = ((p1_Opti.fin - p1_Opti.deb) / p1_Opti.step + 1) * ((p2_Opti.fin - p2_Opti.deb) / p2_Opti.step + 1) * ((p3_Opti.fin - p3_Opti.deb) / p3_Opti.step + 1) * ((p4_Opti.fin - p4_Opti.deb) / p4_Opti.step + 1) * ((p5_Opti.fin - p5_Opti.deb) / p5_Opti.step + 1) * ((p6_Opti.fin - p6_Opti.deb) / p6_Opti.step + 1) * ((p7_Opti.fin - p7_Opti.deb) / p7_Opti.step + 1) * ((p8_Opti.fin - p8_Opti.deb) / p8_Opti.step + 1) * ((p9_Opti.fin - p9_Opti.deb) / p9_Opti.step + 1);

            // Convert.ToInt32 rounds to the nearest integer with halves going to even, so a count
            // of 2.5 becomes 2. lg sets the length of BTs, balance and Trds, one slot per run.
            lg = Convert.ToInt32(lg1);
            System.Array.Resize(ref BTs, lg);
            System.Array.Clear(BTs, 0, BTs.Count());
            int z = 0;
            // Empties each existing balance list and sets its capacity to zero before the array is
            // resized, so the old lists stop holding storage from an earlier search.
            for (z = 0; z < balance.Count(); z++)
            { 
                if (balance[z] != null)
                {
                    balance[z].Clear();
                    balance[z].Capacity = 0;
                }
            }
            // After the resize, Clear sets every slot to null, and the loop below gives each slot
            // a new empty list, so every run starts from an empty balance.
            System.Array.Resize(ref balance, lg);
            System.Array.Clear(balance, 0, balance.Count());
            System.Array.Resize(ref Trds, lg);
            System.Array.Clear(Trds, 0, Trds.Count());
            for (z = 0; z < lg; z++) balance[z] = new List<bal>();

            // Each run gets its own Trades array, with 50000 slots unless TypeStrat contains
            // "news", in which case it gets 2000.
            for (z = 0; z < lg; z++)
            {
                if (TypeStrat.IndexOf("news") == -1) Trds[z] = new Trades[50000]; else Trds[z] = new Trades[2000];
            }
            // Reporting 0 first starts the bar empty. iStart marks the start of the whole job, and
            // the completion handler uses it to show the elapsed time.
            worker.ReportProgress(0);
            iStart = Environment.TickCount;
            fp1 = p1_Opti.deb;
            // Every bound is inclusive, and each inner variable restarts at its deb whenever the
            // loop around it advances. Values are built by repeatedly adding step.
            while (fp1 <= p1_Opti.fin)
            {
                fp2 = p2_Opti.deb;
                while (fp2 <= p2_Opti.fin)
                {
                    fp3 = p3_Opti.deb;
                    while (fp3 <= p3_Opti.fin)
                    {
                        fp4 = p4_Opti.deb;
                        while (fp4 <= p4_Opti.fin)
                        {
                            fp5 = p5_Opti.deb;
                            while (fp5 <= p5_Opti.fin)
                            {
                                fp6 = p6_Opti.deb;
                                while (fp6 <= p6_Opti.fin)
                                {
                                    fp7 = p7_Opti.deb;
                                    while (fp7 <= p7_Opti.fin)
                                    {
                                        fp8 = p8_Opti.deb;
                                        while (fp8 <= p8_Opti.fin)
                                        {
                                            fp9 = p9_Opti.deb;
                                            while (fp9 <= p9_Opti.fin)
                                            {

                                                // Cancellation is checked before each run. Returning
                                                // with e.Cancel set sends RunWorkerCompleted into
                                                // its cancelled branch, and the results of runs
                                                // already done stay in the arrays.
                                                if (worker.CancellationPending == true)
                                                {
                                                    e.Cancel = true;
                                                    return;
                                                }
                                                else
                                                {
                                                    // Before the first run, iStart1 starts the timer
                                                    // that the duration estimate uses.
                                                    if (NbBT == 0)
                                                    {
                                                        iStart1 = Environment.TickCount;
                                                        Aff_st = "Calculate...\nNombre de tests : " + lg1.ToString();
                                                    }
                                                    // Passes the nine current values to the strategy
                                                    // chosen by SelectedIndexStrat. This loop does not
                                                    // itself change NbBT, which the progress and timing
                                                    // code below reads.
                                                    importedstrat[SelectedIndexStrat].strategy(fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
                                                    // Gives the share of runs done; for NbBT 50 of lg1
                                                    // 200, 100 * 50 / 200 = 25.
                                                    int percentComplete = (int)(100f * NbBT / (float)lg1);
                                                    if (NbBT <= 2)
                                                    {
                                                        Aff_st = "Calculate...";
                                                    }
                                                    // At the second run, the time since iStart1 in
                                                    // seconds is multiplied by lg1 / 2 to estimate the
                                                    // total. For example, 0.5 s for two runs with lg1
                                                    // 1000 gives 250 s, shown as 4 mn 10 s. A total
                                                    // under one minute shows only seconds, rounded to
                                                    // one decimal.
                                                    if (NbBT == 2)
                                                    {
                                                        durmn = Convert.ToDouble(Environment.TickCount - iStart1)/1000;
                                                        durmn = durmn * (lg1 / 2); //s
                                                        if (Math.Floor(durmn / 60) != 0) Aff_st0 = "Calculate...\nNombre de tests : " + lg1.ToString() + "\ndurée estimée = " + Math.Floor(durmn / 60).ToString() + " mn " + Math.Round((durmn - 60 * Math.Floor(durmn / 60)), 1).ToString() + " s";
                                                        if (Math.Floor(durmn / 60) == 0) Aff_st0 = "Calculate...\nNombre de tests : " + lg1.ToString() + "\ndurée estimée = " + Math.Round(durmn, 1).ToString() + " s";
                                                        Aff_st = Aff_st0 + "\ntest n° " + NbBT.ToString();
                                                    }
                                                    // From then on, the estimate text saved in Aff_st0
                                                    // is reused with the current run number added.
                                                    if (NbBT > 2)
                                                    {
                                                        Aff_st = Aff_st0 + "\ntest n° " + NbBT.ToString();
                                                    }
                                                    // Reports only when the whole percentage rises, so
                                                    // the UI gets at most one update per percent rather
                                                    // than one per run.
                                                    if (percentComplete > highestPercentageReached)
                                                    {
                                                        highestPercentageReached = percentComplete;
                                                        worker.ReportProgress(percentComplete);
                                                    }

                                                }

                                                fp9 += p9_Opti.step;
                                            }
                                            fp8 += p8_Opti.step;
                                        }
                                        fp7 += p7_Opti.step;
                                    }
                                    fp6 += p6_Opti.step;
                                }
                                fp5 += p5_Opti.step;
                            }
                            fp4 += p4_Opti.step;
                        }
                        fp3 += p3_Opti.step;
                    }
                    fp2 += p2_Opti.step;
                }
                fp1 += p1_Opti.step;
            }
        }
        /// <summary>
        /// Runs one backtest with the single value of each of the nine parameters, taken from
        /// column 1 of rows 1 to 9. These are parsed with the current culture, not myCultureInfo,
        /// and passed to the BT_ method whose name matches TypeStrat exactly. The "scalp" method
        /// receives only the first eight values. If TypeStrat matches none of the six names,
        /// nothing runs and the worker completes normally.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clears modeOpti and NbBT, which Optimize sets, before the single run.
            modeOpti = false;
            NbBT = 0;
            int i;

            i = 1; double fp1 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 2; double fp2 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 3; double fp3 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 4; double fp4 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 5; double fp5 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 6; double fp6 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 7; double fp7 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 8; double fp8 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());
            i = 9; double fp9 = Convert.ToDouble(dataGridView2.Rows[i].Cells[1].Value.ToString());

            BackgroundWorker worker = sender as BackgroundWorker;
            if (TypeStrat == "scalp") BT_scalp_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8);
            if (TypeStrat == "hf") BT_hf_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
            if (TypeStrat == "hfc") BT_hfc_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
            if (TypeStrat == "acc") BT_acc_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
            if (TypeStrat == "acc2s") BT_acc2sens_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
            if (TypeStrat == "acc3mars") BT_acc3mars_bgw(worker, e, fp1, fp2, fp3, fp4, fp5, fp6, fp7, fp8, fp9);
        }

        /// <summary>
        /// Runs on the UI thread, so it can read the status text the worker left in Aff_st and
        /// repaint the label at once.
        /// </summary>
        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            labelInfo.Text = Aff_st;
            labelInfo.Refresh();
        }

        /// <summary>
        /// Builds the result table only on success, and each count row shows total, buy and sell,
        /// where the total is buy plus sell. An error shows a message box and a cancel shows a
        /// notice. In every case the backtest button comes back and the cancel button and progress
        /// bar are hidden.
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Error != null))
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled == true)
            {
                labelInfo.Text = "Opération annulée";
            }
            else
            {
                dataGridView1.Rows.Add("", "total", "buy", "sell");
                dataGridView1.Rows.Add("nbTrd", nbtrdB + nbtrdS, nbtrdB, nbtrdS);
                dataGridView1.Rows.Add("nbwin", nbwinB + nbwinS, nbwinB, nbwinS);
                dataGridView1.Rows.Add("nbloss", nblossB + nblossS, nblossB, nblossS);
                dataGridView1.Rows.Add("nbeq", nbeqB + nbeqS, nbeqB, nbeqS);
                dataGridView1.Rows.Add("TotalGain", Math.Round(TotalGainB + TotalGainS, 2), Math.Round(TotalGainB, 2), Math.Round(TotalGainS, 2));
                dataGridView1.Rows.Add("TotalLoss", Math.Round(TotalLossB + TotalLossS, 2), Math.Round(TotalLossB, 2), Math.Round(TotalLossS, 2));
                // For acc3mars, the Equity row also shows AccFail exits, and the TotalCom row
                // shows nbextTrd1 in place of nbextTP.
                if (TypeStrat == "acc3mars")
                {
                    // Equity is closed profit bal plus open profit openprf; for example, bal
                    // 120.456 and openprf -20.1 show 100.36.
                    dataGridView1.Rows.Add("Equity", Math.Round(bal + openprf, 2), "nbEOD/nbEOW/AccFail", nbextEOD.ToString() + '/' + nbextEOW.ToString() + '/' + nbextAccFail.ToString());
                }
                else
                {
                    dataGridView1.Rows.Add("Equity", Math.Round(bal + openprf, 2), "nbEOD/nbEOW", nbextEOD.ToString() + '/' + nbextEOW.ToString());
                }
                dataGridView1.Rows.Add("ClosePrf", Math.Round(bal, 2), "nbTS", nbextTS);
                dataGridView1.Rows.Add("OpenPrf", Math.Round(openprf, 2), "nbSL", nbextSL);
                dataGridView1.Rows.Add("DDMax", Math.Round(DDmax, 2), "nbBE", nbextBE);
                if (TypeStrat != "acc3mars")
                {
                    dataGridView1.Rows.Add("TotalCom", TotalCom, "nbTP", nbextTP);
                }
                else
                {
                    dataGridView1.Rows.Add("TotalCom", TotalCom, "nbTrd1", nbextTrd1);
                }
                // Elapsed time is the TickCount difference since iStart in milliseconds, divided
                // by 1000; for example, 12500 shows 12.5 s.
                int x = Environment.TickCount - iStart;
                labelInfo.Text = "Ready\ndurée = " + Convert.ToDouble(x) / 1000 + " s";
                // The graph, equity, optimize and trade-detail buttons are enabled only after a
                // successful run.
                btnTraceGraph.Enabled = true;
                btnSeeEq.Enabled = true;
                btnOptimize.Enabled = true;
                btnSeeTrades.Enabled = true;// affichage detail trades
            }
            btnBackTest.Enabled = true;
            btnAnulBT.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Runs Optimize on the worker thread, and any exception thrown there reaches
        /// backgroundWorker1_RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Optimize(worker, e);
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            labelInfo.Text = Aff_st;
            labelInfo.Refresh();
        }

        /// <summary>
        /// On success, shows the elapsed time and the run count NbBT, then opens Form3 with the
        /// file dates, the strategy type, NbBT and the BTs array sized by the search.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Error != null))
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled == true)
            {
                labelInfo.Text = "Opération annulée";
            }
            else
            {
                int x = Environment.TickCount - iStart;
                labelInfo.Text = "Ready\ndurée = " + Convert.ToDouble(x) / 1000 + " s\nnbre de tests = " + NbBT.ToString();
                Form3 form = new Form3(datedebfile, datefinfile,TypeStrat,NbBT, BTs, this);
                form.Show();
            }
            // The optimize button comes back whatever the outcome.
            btnOptimize.Enabled = true;
            btnAnulOpti.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. Optimize sees it before its next run, so the
        /// strategy call in progress finishes first. The buttons are reset here at once and again
        /// when the worker completes.
        /// </summary>
        private void btnAnulOpti_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
            btnOptimize.Enabled = true;
            btnAnulOpti.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Uses the same pattern for the tick-load worker: it sends a cancel request and resets the
        /// load and cancel buttons at once.
        /// </summary>
        private void btnAnulTickLoad_Click(object sender, EventArgs e)
        {
            backgroundWorker2.CancelAsync();
            btnLoadTick.Enabled = true;
            btnAnulTickLoad.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Loads tick data through LoadData on the worker thread, so the form stays responsive
        /// during the load.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            LoadData(worker, e);
        }

        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            labelInfo.Text = Aff_st;
            labelInfo.Refresh();
        }

        /// <summary>
        /// On success, reports the elapsed time and the number of lines read, nombreTickdata.
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((e.Error != null))
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled == true)
            {
                labelInfo.Text = "Opération annulée";
            }
            else
            {
                // Shows the last two loaded ticks, those there are.
                int x = Environment.TickCount - iStart;
                string Affich = "Ready\ndurée = " + Convert.ToDouble(x) / 1000 + " s\nnbre de lignes = " + nombreTickdata.ToString();
                // The count checks keep the indexes nombreTickdata - 2 and nombreTickdata - 1 from
                // going negative when fewer than two ticks were loaded.
                if (nombreTickdata > 1) Affich = Affich + "\navant dernière ligne : " + ConvertDateTimeToString(datetime[nombreTickdata - 2]) + " " + bid[nombreTickdata - 2].ToString() + " " + ask[nombreTickdata - 2].ToString();
                if (nombreTickdata > 0) Affich = Affich + "\ndernière ligne : " + ConvertDateTimeToString(datetime[nombreTickdata - 1]) + " " + bid[nombreTickdata - 1].ToString() + " " + ask[nombreTickdata - 1].ToString();
                labelInfo.Text = Affich;
            }
            // These steps run whatever the outcome, including an error or a cancel: the graph
            // button is enabled and the chart title is set to symbol.
            btnTraceGraph.Enabled = true;
            btnLoadTick.Enabled = true;
            btnAnulTickLoad.Visible = false;
            progressBar1.Visible = false;
            chart1.Titles["Title1"].Text = symbol;

            // Backtest and optimize are enabled only once a strategy type is set, and a type
            // containing "news" also needs a news file name.
            if (TypeStrat != "")
            {
                if(TypeStrat.IndexOf("news")==-1)
                {
                    btnBackTest.Enabled = true;
                    btnOptimize.Enabled = true;
                }
                else
                {
                    if (FILE_NAME_NEWS != "")
                    {
                        btnBackTest.Enabled = true;
                        btnOptimize.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks backgroundWorker3 to stop and resets the backtest controls at once;
        /// RunWorkerCompleted resets them again when the worker ends.
        /// </summary>
        private void btnAnulBT_Click(object sender, EventArgs e)
        {
            backgroundWorker3.CancelAsync();
            btnBackTest.Enabled = true;
            btnAnulBT.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Each checkbox handler copies its checked state into a form field: BT_bgw here, and
        /// eod_ok, eow_ok and fullbalance below.
        /// </summary>
        private void checkBGW_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBGW.Checked) BT_bgw = true; else BT_bgw = false;
        }

        private void checkBox_EOD_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_EOD.Checked) eod_ok = true; else eod_ok = false;
        }

        private void checkBox_EOW_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_EOW.Checked) eow_ok = true; else eow_ok = false;
        }

        /// <summary>
        /// Opens Form4 on BTs[0], the first slot of the array that Optimize sizes to one entry per
        /// run, and flags it as a backtest.
        /// </summary>
        private void btnSeeEq_Click(object sender, EventArgs e)
        {
            bool isBacktest = true;
            Form4 form = new Form4(datedebfile, datefinfile, TypeStrat, BTs[0], isBacktest, this);
            form.Show();
        }

        private void checkBox_fullbalance_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_fullbalance.Checked) fullbalance = true; else fullbalance = false;
        }

    }
}
