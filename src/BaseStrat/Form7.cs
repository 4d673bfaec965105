/*
 * Draws a backtest's ticks as a chart and marks trade entries and exits on it. With a resolution
 * of single ticks it draws one line for bid and one for ask; otherwise it draws candlestick bars
 * grouped by tick count or by seconds, minutes, hours or days. The constructor copies tick data
 * from Form1 and sets the traced span from the trades. The resolution, span and bar-count controls
 * keep TypeRes, NbTicks, FullData and the span dates current, and CalcFin derives an end date from
 * a bar count. The trace button sets up the series and starts backgroundWorker4, whose TraceGraph
 * fills pointsTable or the point lists and the per-trade bar indices off the UI thread.
 * RunWorkerCompleted then binds those buffers and places markers, and the tooltip and axis-view
 * handlers read the same indices afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Backtest;


namespace BaseStrat
{
    public partial class Form7 : Form
    {
        /// <summary>
        /// Source of the tick arrays, file dates and formatting helpers, all read in the
        /// constructor and by the Convert wrappers below.
        /// </summary>
        Form1 _form1;
        public string TypeStrat = "";
        /// <summary>
        /// One of "ticks", "secondes", "minutes", "heures" or "jours"; it selects which bar builder
        /// TraceGraph runs. The default matches option_minutes, which starts checked.
        /// </summary>
        public string TypeRes = "minutes";
        /// <summary>
        /// Per-bar count in whatever unit TypeRes names. The radio and text handlers parse it with
        /// TryParse, so bad text leaves it at 0.
        /// </summary>
        public int NbTicks = 5;
        /// <summary>
        /// Bar length used by the time-based builder: milliseconds for secondes, minutes and
        /// heures, and whole days for jours. The trace button sets it; tick bars ignore it.
        /// </summary>
        public long interval = 0;
        public DateTime datedebtrace, datefintrace; //for trace de plusieurs trades de la variable bt
        public Boolean FullData = true;
        public Boolean trace_eq_trd = false; //traçage d'un seul trade ou de plusieurs
        public BT bt;
        public int NbBars = 1;
        /// <summary>
        /// Timestamp of each tick; index i lines up with bid[i] and ask[i] in every loop below.
        /// </summary>
        public List<DateTime> datetime = new List<DateTime>();
        /// <summary>
        /// Either "line" or "candelstick" (spelled so in every comparison). The trace button sets
        /// it, and the worker, the completion handler and the tooltip all branch on it.
        /// </summary>
        public string typegraph;

        /// <summary>
        /// One row per candlestick bar, with columns D, H, L, O, C added in the constructor; every
        /// cell is stored as text.
        /// </summary>
        DataTable pointsTable = new DataTable("points");
        /// <summary>
        /// Line-mode buffers: one X label, bid and ask per plotted tick, kept at equal lengths so
        /// both series bind to the same labels.
        /// </summary>
        List<string> pointslistX = new List<string>();
        List<double> pointslistY1 = new List<double>();
        List<double> pointslistY2 = new List<double>();

        public DateTime datedebinit, datefininit; //pour retrouver les bornes du trace du bt global
        /// <summary>
        /// TickCount at the start of a trace, used for the duration shown when it completes.
        /// iStart1 is taken at the first kept tick and used for the estimate.
        /// </summary>
        public int iStart = 0;
        public int iStart1 = 0;
        /// <summary>
        /// Status text written by the worker and shown by ProgressChanged on the UI thread. Aff_st0
        /// holds the estimate line once it has been computed.
        /// </summary>
        public string Aff_st = "";
        public string Aff_st0 = "";
        public DateTime datedebfile, datefinfile;
        /// <summary>
        /// Number of ticks to walk; every tick loop runs i from 0 to nombreTickdata - 1.
        /// </summary>
        public int nombreTickdata = 0;
        /// <summary>
        /// Highest percentage already reported, so each percentage is sent at most once per trace.
        /// </summary>
        public int highestPercentageReached = 0;

        private List<double> bid = new List<double>();
        private List<double> ask = new List<double>();

        public int tickdataTrdEnt = 0;
        public int tickdataTrdExt = 0;

        /// <summary>
        /// Indexed by trade number starting at 1, holding the chart point index of that trade's
        /// entry or exit bar; 0 is read as no marker. Trade numbers must stay below 20000.
        /// </summary>
        int[] tickgraphTrdEnt = new int[20000];
        int[] tickgraphTrdExt = new int[20000];
        /// <summary>
        /// Price unit used to turn the ask-bid gap into the spread shown in tooltips.
        /// </summary>
        double point = 0;

        public int sens = 0;
        public string symbol = "";
        /// <summary>
        /// Chosen by checkBoxFastLine; read only when the trace button builds the line series.
        /// </summary>
        public Boolean FastLine = false;
        public int numtrd = 0; //= 0 si graphe general (plusieurs tds) ou numtrd si graphe uniquement du numtrd trade

        /// <summary>
        /// Copies the tick data from Form1, prepares the candlestick columns, and sets the default
        /// span from the trades before filling the date controls.
        /// </summary>
        public Form7(string TypeStrat0, int numtrd0, BT bt0, bool trace_eq_trd0, Form1 form1)
        {
            InitializeComponent();
            _form1 = form1;
            bt = bt0;
            numtrd = numtrd0;
            bid = _form1.bid;
            ask = _form1.ask;
            point = _form1.point;
            symbol = _form1.symbol;
            chart1.Titles["Title1"].Text = symbol;

            nombreTickdata = _form1.nombreTickdata;

            // The column order must match the five values TraceGraph adds per row and the "D" and
            // "H,L,O,C" names used when binding.
            pointsTable.Columns.Add("D");
            pointsTable.Columns.Add("H");
            pointsTable.Columns.Add("L");
            pointsTable.Columns.Add("O");
            pointsTable.Columns.Add("C");
            string compar = "";

            // With numtrd 0 the span runs from the earliest entry to the latest exit over all
            // trades; otherwise it covers only the chosen trade.
            if (numtrd == 0)
            {
                datedebtrace = bt.Trds[0].dtent; datefintrace = bt.Trds[0].dtext;

                // Trades are numbered from 1, so trade i sits at Trds[i - 1]. The loop starts at 2
                // because trade 1 seeded both bounds.
                for (int i = 2; i <= bt.nbTrd; i++)
                {
                    if (datedebtrace > bt.Trds[i - 1].dtent)
                        datedebtrace = bt.Trds[i - 1].dtent;
                    if (datefintrace < bt.Trds[i - 1].dtext)
                        datefintrace = bt.Trds[i - 1].dtext;
                }
            }
            else
            {
                datedebtrace = bt.Trds[numtrd - 1].dtent; datefintrace = bt.Trds[numtrd - 1].dtext;
            }
            
            // Widens the span by 15 minutes on each side, so a trade at 10:00 to 10:30 is traced
            // from 09:45 to 10:45.
            datedebtrace = datedebtrace.AddMinutes(-15);
            datefintrace = datefintrace.AddMinutes(15);
            int j = compar.IndexOf("B");

            if (j != -1)
                sens = 1; else sens = -1;

            TypeStrat = TypeStrat0;
            trace_eq_trd = trace_eq_trd0;

            datetime = _form1.datetime;

            // The widened span is kept separately because the pickers and their handlers overwrite
            // datedebtrace and datefintrace later.
            datedebinit = datedebtrace;
            datefininit = datefintrace;
            datedebfile = _form1.datedebfile;
            datefinfile = _form1.datefinfile;

            //On initialise les dates des dateTimePicker
            text_deb.Text = datedebtrace.ToString();
            text_fin.Text = datefintrace.ToString();
            // When this changes the picker's value, dateTimePickerDeb_ValueChanged runs at once:
            // it copies the value back and unchecks check_fulldata, which clears FullData.
            dateTimePickerDeb.Value = datedebtrace;
            dateTimePickerFin.Value = datefintrace;
        }

        /// <summary>
        /// Runs on the worker thread. It walks every tick once, keeps those inside the span unless
        /// FullData is set, and closes bars by tick count or elapsed time. It writes only fields
        /// and buffers, and the UI-thread handlers read them later. Here i indexes all ticks, j
        /// counts kept ticks, k counts bars emitted, and isave is the first tick of the open bar.
        /// </summary>
        void TraceGraph(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, j;
            int isave = 0, k = 0, iclose = 0;
            System.Globalization.CultureInfo culture_us = new System.Globalization.CultureInfo("en-US");

            double open = 0, closePrice = 0, lowPrice = 10000, highPrice = 0, dtlapse = 0;
            DateTime dtsave = new DateTime(2014, 10, 10);
            DateTime dtsave2 = new DateTime(2014, 10, 10);
            DateTime dtnext = new DateTime(2014, 10, 10);
            double dti1= 0;

            iStart = System.Environment.TickCount;

            // Empties the buffers so a new trace does not append to the last one. The marker
            // arrays are zeroed because 0 means no marker.
            pointsTable.Clear();
            pointsTable.MinimumCapacity = 0;
            pointslistX.Clear();
            pointslistX.Capacity = 0;
            pointslistY1.Clear();
            pointslistY1.Capacity = 0;
            pointslistY2.Clear();
            pointslistY2.Capacity = 0;
            Array.Clear(tickgraphTrdEnt, 0, tickgraphTrdEnt.Length);
            Array.Clear(tickgraphTrdExt, 0, tickgraphTrdExt.Length);
            double nddataentrybornes = 0;
            j = 0;
            //On calcule le nombre de tickdata entre datedebtrace et datefintrace
            double a1, a2;
            
            // Estimates the ticks in the span by the share of time it covers. With 1,000,000 ticks
            // over a 10-day file and a 1-day span, a2 / a1 is 86401 / 864001, so about 100,001
            // ticks are expected.
            if (!FullData)
            {
                a1 = datefinfile.Subtract(datedebfile).TotalSeconds+1;
                a2 = datefintrace.Subtract(datedebtrace).TotalSeconds+1;
                nddataentrybornes = nombreTickdata * a2 / a1;
            }
            else
                nddataentrybornes = nombreTickdata;
            
            for (i = 0; i < nombreTickdata; i++)
            {
                // Both span ends are inclusive. Ticks outside the span are skipped without
                // touching j or any bar state.
                if (FullData || (datetime.ElementAt(i) >= datedebtrace && datetime.ElementAt(i) <= datefintrace))
                {
                    //Pour interrompre le backgroundworker
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (j == 0)
                    {
                        
                        iStart1 = System.Environment.TickCount;
                        Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
                    }

                    //Pour le report des pourcentages
                    int progressPercentage = (int)(100f * j / (float)nddataentrybornes);
                    // The cap is needed because nddataentrybornes is a time-based estimate, and
                    // the kept ticks can exceed it when trading is denser in the span.
                    if (progressPercentage > 100) progressPercentage = 100;

                    // No estimate exists before tick 20000, so only the plain status is shown.
                    if (j <=  20000)
                        Aff_st = "Calculate...";

                    // The duration estimate is taken once, after 20000 kept ticks, in proportion
                    // to the ticks estimated in the span: with 1,000,000 ticks, 2.5 s for the
                    // first 20000 ticks becomes 125 s, shown as "2 mn 5 s".
                    if (j == 20000)
                    {
                        dti1 = (System.Convert.ToDouble(System.Environment.TickCount - iStart1) / 1000);
                        dti1 = dti1 * nddataentrybornes / 20000;

                        if (Math.Floor(dti1 / 60) != 0)
                            Aff_st0 = "Calculate...\nNombre de ticks estimés : " 
                                + nddataentrybornes.ToString() + "\ndurée estimée = "
                                + Math.Floor(dti1 / 60).ToString() + " mn "
                                + Math.Round(dti1 - 60 * Math.Floor(dti1 / 60), 1).ToString() + " s";

                        if (Math.Floor(dti1 / 60) == 0)
                            Aff_st0 = "Calculate...\nNombre de ticks estimés : "
                                + nddataentrybornes.ToString() + "\ndurée estimée = "
                                + Math.Round(dti1, 1).ToString() + " s";

                        Aff_st = Aff_st0 + "\ntick n° " + j.ToString();
                    }
                    if (j > 20000)
                    {
                        Aff_st = Aff_st0 + "\ntick n° " + j.ToString();
                    }

                    //Pour le report des pourcentages
                    if (progressPercentage > highestPercentageReached)
                    {
                        // Reporting only on a rise bounds the UI updates to one per percentage
                        // point, however many ticks are walked.
                        highestPercentageReached = progressPercentage;
                        worker.ReportProgress(progressPercentage);
                    }

                    // Tick bars close every NbTicks ticks, at the last tick, or, when only the span
                    // is traced, at the first tick at or past its end.
                    if (TypeRes == "ticks") //Cas TypeRes = ticks
                    {
                        // The first kept tick opens the first bar: open, high and low all start at
                        // its bid, and k restarts at 0.
                        if (j == 0)
                        {
                            open = bid[i]; highPrice = bid[i]; lowPrice = bid[i];
                            isave = i; k = 0;
                        }
                        else
                        {
                            // Each update reads the previous tick (i - 1), because the tick that
                            // closes a bar opens the next one. highPrice holds the running
                            // maximum and lowPrice the running minimum of the bar.
                            highPrice = Math.Max(highPrice, bid[i - 1]);
                            lowPrice = Math.Min(lowPrice, bid[i - 1]);
                        }

                        // With NbTicks 5 and isave 100, the bar closes at i = 105, so iclose is
                        // 104 and the bar spans ticks 100 to 104. At the last tick or the span
                        // end, a bar closes short.
                        if (i - isave >= NbTicks || i == nombreTickdata - 1	|| (!FullData && datetime.ElementAt(i) >= datefintrace))
                        {
                            // The bar is labelled with, and its last value taken from, tick iclose =
                            // i - 1. Tick i starts the next bar.
                            iclose = Math.Max(i - 1, 0);
                            closePrice = bid[iclose];

                            // Marker positions are only searched among all trades, or only trade
                            // numtrd when a single trade is traced.
                            if (bt.nbTrd != 0)
                            {
                                int num_trd1 = 1, num_trd2 = bt.nbTrd;

                                if (numtrd != 0)
                                {
                                    num_trd1 = numtrd;
                                    num_trd2 = numtrd;
                                }

                                for (int num_trd = num_trd1; num_trd <= num_trd2; num_trd++)
                                {
                                    // Trade tick numbers are compared with the half-open range
                                    // (isave, i]. This ties each entry and exit to exactly one
                                    // bar. A trade whose tick falls outside the traced span has
                                    // no marker.
                                    if (bt.Trds[num_trd - 1].ntickent > isave && bt.Trds[num_trd - 1].ntickent <= i)
                                    {
                                        // Stores k + 1, one more than the index this bar is about
                                        // to receive in pointsTable or the point lists.
                                        tickgraphTrdEnt[num_trd] = k + 1;
                                    }
                                    if (bt.Trds[num_trd - 1].ntickext > isave && bt.Trds[num_trd - 1].ntickext <= i)
                                    {
                                        tickgraphTrdExt[num_trd] = k + 1;
                                    }
                                }
                            }

                            // Tick i becomes the first tick of the next bar.
                            isave = i;
                            if (typegraph == "candelstick")
                            {
                                // The columns are filled in D,H,L,O,C order. H receives the
                                // running maximum (highPrice), and C receives the bid of the last
                                // tick in the bar. The candlestick binding reads them back as
                                // "H,L,O,C".
                                pointsTable.Rows.Add(ConvertDateTimeToString(datetime.ElementAt(iclose)),
                                            highPrice.ToString(culture_us), lowPrice.ToString(culture_us),
                                            open.ToString(culture_us), closePrice.ToString(culture_us));
                                k++;
                                // The next bar opens at tick i, the tick that triggered this
                                // close.
                                open = bid[i]; highPrice = bid[i]; lowPrice = bid[i];
                            }
                            // Line mode is only chosen for single-tick bars, so each point is the
                            // bid and ask of tick iclose. The open, high and low values are not
                            // used here.
                            if (typegraph == "line")
                            {
                                pointslistX.Add(ConvertDateTimeToString(datetime.ElementAt(iclose)));
                                pointslistY1.Add(bid[iclose]);
                                pointslistY2.Add(ask[iclose]);
                                k++;
                            }
                        }
                    }
                    if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures" || TypeRes == "jours")
                    {
                        // Same opening as for tick bars, plus the time of the bar's first tick,
                        // which elapsed time is measured from.
                        if (j == 0)
                        {
                            open = bid[i]; highPrice = bid[i]; lowPrice = bid[i];
                            isave = i; k = 0;
                            dtsave = datetime.ElementAt(isave);
                        }
                        else
                        {
                            highPrice = Math.Max(highPrice, bid[i - 1]);
                            lowPrice = Math.Min(lowPrice, bid[i - 1]);
                        }
                        dtsave2 = datetime.ElementAt(i);

                        // With 5 minutes, interval is 300000 ms, so a bar opened at 10:00:00.000
                        // closes at the first tick at or after 10:05:00.000. For jours, TotalDays
                        // is fractional, so 1.5 days passes an interval of 1.
                        if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures")
                                dtlapse = dtsave2.Subtract(dtsave).TotalMilliseconds;
                        if (TypeRes == "jours")
                            dtlapse = dtsave2.Subtract(dtsave).TotalDays;

                        // The last tick has no successor, so it compares itself against the span
                        // end.
                        if (i < nombreTickdata - 1)
                            dtnext = datetime.ElementAt(i + 1);
                        else
                            dtnext = datetime.ElementAt(i);

                        // A bar closes when its elapsed time reaches interval, on the last tick,
                        // or, when only the span is traced, when the next tick leaves it.
                        if (dtlapse >= interval || i == nombreTickdata - 1 || (!FullData && dtnext > datefintrace))
                        {
                            // As with tick bars, the bar ends at the tick before i, and tick i
                            // opens the next one.
                            iclose = Math.Max(i - 1, 0);
                            closePrice = bid[iclose];

                            if (bt.nbTrd != 0)
                            {
                                int num_trd1 = 1, num_trd2 = bt.nbTrd;

                                if (numtrd != 0)
                                {
                                    num_trd1 = numtrd;
                                    num_trd2 = numtrd;
                                }

                                for (int num_trd = num_trd1; num_trd <= num_trd2; num_trd++)
                                {
                                    // Unlike tick bars, the stored index here is k itself, the
                                    // index this bar is about to receive.
                                    if (bt.Trds[num_trd - 1].ntickent > isave && bt.Trds[num_trd - 1].ntickent <= i)
                                        tickgraphTrdEnt[num_trd] = k;
                                    if (bt.Trds[num_trd - 1].ntickext > isave && bt.Trds[num_trd - 1].ntickext <= i)
                                        tickgraphTrdExt[num_trd] = k;
                                }
                            }

                            isave = i;
                            // The next bar's elapsed time is measured from tick i.
                            dtsave = datetime.ElementAt(isave);

                            // Only candlesticks are built here, because the trace button picks
                            // line mode only for ticks with a count of 1.
                            if (typegraph == "candelstick")
                            {
                                pointsTable.Rows.Add(ConvertDateTimeToString(datetime.ElementAt(iclose)),
                                            highPrice.ToString(culture_us), lowPrice.ToString(culture_us),
                                            open.ToString(culture_us), closePrice.ToString(culture_us));
                                k++;

                                open = bid[i]; highPrice = bid[i]; lowPrice = bid[i];
                            }
                            
                        }
                    }
                    // j advances only for kept ticks. It drives the progress percentage, the
                    // estimate at 20000 and the first-bar setup.
                    j++;

                }
            }
        }

        /// <summary>
        /// Fits the Y view to the points inside the current X view after the X axis is zoomed or
        /// scrolled.
        /// </summary>
        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            if (e.Axis.AxisName == AxisName.X)
            {
                // The view bounds are truncated to int and compared with each point's position in
                // the series.
                int start = (int)e.Axis.ScaleView.ViewMinimum, end = (int)e.Axis.ScaleView.ViewMaximum;

                // A candlestick's low and high are among its Y values. A view that holds no
                // points leaves the Y scale as it is.
                var prices = chart1.Series["Series1"].Points.Where((x, i) => i >= start && i <= end).SelectMany(x => x.YValues).ToArray();
                if (prices.Length == 0) return;

                // In line mode the lower bound comes from the bid series and the upper from the
                // ask series. Candlesticks take both bounds from their four Y values.
                if (chart1.Series.IndexOf("Series2") != -1)
                {
                    var pricesS2 = chart1.Series["Series2"].Points.Where((x, i) => i >= start && i <= end).Select(x => x.YValues[0]).ToArray();
                    var minValue = prices.Min();
                    var maxValue = pricesS2.Max();

                    // A view whose values are all equal gets a Y view size of 0.
                    chart1.ChartAreas[0].AxisY.ScaleView.Position = minValue;
                    chart1.ChartAreas[0].AxisY.ScaleView.Size = maxValue - minValue;
                }
                else
                {
                    var minValue = prices.Min();
                    var maxValue = prices.Max();
                    chart1.ChartAreas[0].AxisY.ScaleView.Position = minValue;
                    chart1.ChartAreas[0].AxisY.ScaleView.Size = maxValue - minValue;
                }

            }
        }

        /// <summary>Annuler stops the trace; Close, which shares this handler, closes the window.</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. TraceGraph sees it at its next kept tick
            // and returns with e.Cancel set.
            if (sender == btnCancel) backgroundWorker4.CancelAsync();
            else Close();
        }

        private void buttonOptionstrace_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on empty or non-numeric text, unlike the TryParse calls in
            // the change handlers.
            if (TypeRes == "ticks")
                NbTicks = Convert.ToInt32(text_Nticks.Text);
            if (TypeRes == "secondes")
                NbTicks = Convert.ToInt32(text_Nsecondes.Text);
            if (TypeRes == "minutes")
                NbTicks = Convert.ToInt32(text_Nminutes.Text);
            if (TypeRes == "heures")
                NbTicks = Convert.ToInt32(text_Nheures.Text);
            if (TypeRes == "jours")
                NbTicks = Convert.ToInt32(text_Njours.Text);

            typegraph = "line"; //par défaut

            // For example, 5 minutes gives interval = 5 × 1000 × 60 = 300000 ms. The long literal
            // keeps the product from overflowing int at large hour counts.
            if (TypeRes == "secondes")
                interval = NbTicks * 1000L;
            if (TypeRes == "minutes")
                interval = NbTicks * 1000L * 60;
            if (TypeRes == "heures")
                interval = NbTicks * 1000L * 60 * 60;
            // Days are compared against TotalDays, so the count is used as is.
            if (TypeRes == "jours")
                interval = NbTicks;

            label1.Text = "Calculate...";
            label1.Refresh();

            // Removing both series drops the previous trace's points and markers before the new
            // series are added.
            if (chart1.Series.IndexOf("Series1") != -1)
                chart1.Series.Remove(chart1.Series["Series1"]);
            if (chart1.Series.IndexOf("Series2") != -1)
                chart1.Series.Remove(chart1.Series["Series2"]);

            // Resets any zoom left from the previous trace so the new data starts fully visible.
            chart1.ChartAreas[0].RecalculateAxesScale();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            // Single-tick bars are drawn as two lines: Series1 is bound to bid and Series2 to ask
            // in RunWorkerCompleted.
            if (TypeRes == "ticks" && NbTicks == 1)
            {
                if (chart1.Series.IndexOf("Series1") == -1)
                    chart1.Series.Add("Series1");
                if (FastLine) chart1.Series["Series1"].ChartType = SeriesChartType.FastLine;
                else chart1.Series["Series1"].ChartType = SeriesChartType.Line;

                if (chart1.Series.IndexOf("Series2") == -1)
                    chart1.Series.Add("Series2");
                if (FastLine) chart1.Series["Series2"].ChartType = SeriesChartType.FastLine;
                else chart1.Series["Series2"].ChartType = SeriesChartType.Line;

                typegraph = "line";
            }
            else
            {
                // Every other resolution draws one candlestick series. Series2 is removed so the
                // axis-view handler takes its Y range from candlesticks only.
                chart1.Series.Add("Series1");
                chart1.Series["Series1"].ChartType =
                SeriesChartType.Candlestick;
                chart1.Series["Series1"]["OpenCloseStyle"] = "Triangle";
                chart1.Series["Series1"]["ShowOpenClose"] = "Both";
                chart1.Series["Series1"]["PointWidth"] = "1.0";
                chart1.Series["Series1"]["PriceUpColor"] = "Green";
                chart1.Series["Series1"]["PriceDownColor"] = "Red";
                if (chart1.Series.IndexOf("Series2") != -1)
                {
                    chart1.Series.Remove(chart1.Series["Series2"]);
                }
                typegraph = "candelstick";
            }

            progressBar1.Visible = true;
            // Disabling the trace button keeps RunWorkerAsync from being called again while the
            // worker is busy.
            buttonOptionstrace.Enabled = false;
            btnCancel.Visible = true;
            // Reset so the new trace reports progress again from 0.
            highestPercentageReached = 0;
            backgroundWorker4.RunWorkerAsync();
        }

        /// <summary>
        /// CheckedChanged also fires when the radio is unchecked, so each of these handlers acts
        /// only when its option becomes checked.
        /// </summary>
        private void option_ticks_CheckedChanged(object sender, EventArgs e)
        {
            if (option_ticks.Checked)
            {
                TypeRes = "ticks";
                // TryParse sets NbTicks to 0 when the text is not a number.
                int.TryParse(text_Nticks.Text, out NbTicks);
                // The end date is only derived from a bar count when the span is limited and
                // bar-count mode is on.
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                if (NbTicks == 1) checkBoxFastLine.Enabled = true; 
            }
        }

        private void option_secondes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_secondes.Checked)
            {
                TypeRes = "secondes";
                int.TryParse(text_Nsecondes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
            }
        }

        private void option_minutes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_minutes.Checked)
            {
                TypeRes = "minutes";
                int.TryParse(text_Nminutes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
            }
        }

        private void option_heures_CheckedChanged(object sender, EventArgs e)
        {
            if (option_heures.Checked)
            {
                TypeRes = "heures";
                int.TryParse(text_Nheures.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
            }
        }

        private void option_jours_CheckedChanged(object sender, EventArgs e)
        {
            if (option_jours.Checked)
            {
                TypeRes = "jours";
                int.TryParse(text_Njours.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
            }
        }

        /// <summary>
        /// FullData mirrors the box; TraceGraph reads it to decide between all ticks and the span.
        /// </summary>
        private void check_fulldata_CheckedChanged(object sender, EventArgs e)
        {
            if(check_fulldata.Checked)
                FullData = true;
            else FullData = false; 

        }


        /// <summary>
        /// Typing a value also selects the matching resolution. Empty or non-numeric text, as while
        /// the box is cleared to type a new number, counts as 0.
        /// </summary>
        private void text_Nticks_TextChanged(object sender, EventArgs e)
        {
            // Checking the radio runs option_ticks_CheckedChanged if it was not already checked,
            // which parses the same text first.
            option_ticks.Checked = true;
            int.TryParse(text_Nticks.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();

            // FastLine is only offered for single-tick line charts; any other count or resolution
            // disables it.
            if (NbTicks == 1 && option_ticks.Checked)
                checkBoxFastLine.Enabled = true;
            else checkBoxFastLine.Enabled = false;
        }

        private void text_Nsecondes_TextChanged(object sender, EventArgs e)
        {
            // As with ticks, editing a count selects its resolution and may move the span end
            // through CalcFin.
            option_secondes.Checked = true;
            int.TryParse(text_Nsecondes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void text_Nminutes_TextChanged(object sender, EventArgs e)
        {
            option_minutes.Checked = true;
            int.TryParse(text_Nminutes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void text_Nheures_TextChanged(object sender, EventArgs e)
        {
            option_heures.Checked = true;
            int.TryParse(text_Nheures.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void text_Njours_TextChanged(object sender, EventArgs e)
        {
            option_jours.Checked = true;
            int.TryParse(text_Njours.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void text_deb_trace_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// These helpers forward to Form1 so bar labels and tooltips use the same date and number
        /// formats as the main window.
        /// </summary>
        public Int32 ConvertDateTimeToDateInt(DateTime dt)
        {
            return _form1.ConvertDateTimeToDateInt(dt);
        }

        public Int32 ConvertDateTimeToTimeInt(DateTime dt, bool millOK)
        {
            return _form1.ConvertDateTimeToTimeInt(dt, millOK);
        }

        public string ConvertDateTimeToString(DateTime dt)
        {
            return _form1.ConvertDateTimeToString(dt);
        }

        public string ConvertToStr(int number, int ndigit)
        {
            return _form1.ConvertToStr(number, ndigit);
        }

        /// <summary>
        /// Builds the tooltip for a hovered data point: any trade entry or exit marked at that
        /// point, then the prices of the point.
        /// </summary>
        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            string axislabel="", hp="", lp="", op="", cop="";
            double _bid, _ask;
            double _spread = 0;
            string workstring = "";

            //Check selected chart element and set tooltip text for it
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                if (bt.nbTrd != 0)
                {
                    int num_trd1 = 1, num_trd2 = bt.nbTrd;
                    if (numtrd != 0)
                    {
                        num_trd1 = numtrd;
                        num_trd2 = numtrd;
                    }

                    // Each trade whose stored bar index equals the hovered point replaces
                    // workstring, so the last matching trade is the one shown.
                    for (int num_trd = num_trd1; num_trd <= num_trd2; num_trd++)
                    {
                        string tpe = bt.Trds[num_trd - 1].typeEnt;
                        string tpx = bt.Trds[num_trd - 1].typeExt;
                        string dtent = ConvertDateTimeToString(bt.Trds[num_trd - 1].dtent);
                        string dtext = ConvertDateTimeToString(bt.Trds[num_trd - 1].dtext);
                        string entR = bt.Trds[num_trd - 1].entR.ToString();
                        string extR = bt.Trds[num_trd - 1].extR.ToString();
                        string prf = Math.Round(bt.Trds[num_trd - 1].profit).ToString();
                        string nomnews;
                        if (bt.Trds[num_trd - 1].nomnews != "" && bt.Trds[num_trd - 1].nomnews != null)
                            nomnews = bt.Trds[num_trd - 1].nomnews;
                        else nomnews = "";
                        if (e.HitTestResult.PointIndex == tickgraphTrdEnt[num_trd])
                            {
                            workstring = "ent#" + num_trd.ToString() + " : " + tpe + "\n";
                            workstring = workstring + "dtent=" + dtent + "\n";
                            workstring = workstring + "entR=" + entR + "\n";
                            if (nomnews != "") workstring = workstring + nomnews + "\n";
                            }
                        // The exit check follows the entry check, so when a trade enters and exits
                        // on the same bar the exit text is shown.
                        if (e.HitTestResult.PointIndex == tickgraphTrdExt[num_trd])
                            {
                            workstring = "ext#" + num_trd.ToString() + " : " + tpx + "\n";
                            workstring = workstring + "dtext=" + dtext + "\n";
                            workstring = workstring + "extR=" + extR + "\n";
                            workstring = workstring + "Prf=" + prf + "\n";
                        }
                    }
                }

                if (typegraph == "line")
                {
                    // In line mode, points share indices across both series, so the hovered index
                    // reads bid from Series1 and ask from Series2.
                    axislabel = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;
                    _bid = chart1.Series["Series1"].Points[e.HitTestResult.PointIndex].YValues[0];
                    _ask = chart1.Series["Series2"].Points[e.HitTestResult.PointIndex].YValues[0];
                    // Spread in points, rounded to one decimal: with ask 1.10012, bid 1.10000 and
                    // point 0.0001, 10 × 1.2 rounds to 12, giving 1.2.
                    _spread = Math.Round(10 * (_ask - _bid) / point);
                    _spread = _spread / 10;
                    e.Text = workstring + axislabel + "\nask=" + _ask.ToString() + "\nbid=" + _bid.ToString() + "\nspread=" +  _spread.ToString();
                }

                if(typegraph=="candelstick")
                {
                    axislabel = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;
                    // Y values follow the "H,L,O,C" binding, so index 2 is open, 0 high, 1 low and
                    // 3 close.
                    op = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[2].ToString();
                    hp = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[0].ToString();
                    lp = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[1].ToString();
                    cop = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[3].ToString();
                    e.Text = workstring + axislabel + "\nO=" + op + "\nH=" + hp + "\nL=" + lp + "\nC=" + cop;
                }
            }
        }

        private void Form7_Load(object sender, EventArgs e)
        {
            
        }

        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is backgroundWorker4, passed on so TraceGraph can poll cancellation and
            // report progress.
            BackgroundWorker worker = sender as BackgroundWorker;
            TraceGraph(worker, e);
        }

        /// <summary>
        /// Runs on the UI thread, so it is where worker progress reaches the progress bar and the
        /// status label.
        /// </summary>
        private void backgroundWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //On report le taux de remplissage de la barre de progression
            progressBar1.Value = e.ProgressPercentage;
            label1.Text = Aff_st;
            label1.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread once TraceGraph returns, whether it finished, failed or was
        /// cancelled. It restores the buttons, binds the buffers and places the trade markers.
        /// </summary>
        private void backgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var b_results = false;


            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                label1.Text = "Opération annulée";
            }
            else
            {
              b_results=true;
            }
            buttonOptionstrace.Enabled = true;
            btnCancel.Visible = false;
            progressBar1.Visible = false;

            // The buffers are bound in every outcome, so a cancelled run shows the bars built so
            // far.
            if (typegraph == "line")
            {
                chart1.Series["Series1"].Points.DataBindXY(pointslistX, pointslistY1);
                chart1.Series["Series2"].Points.DataBindXY(pointslistX, pointslistY2);
            }
            if (typegraph == "candelstick")
            {
                DataView dv = new DataView(pointsTable);
                // Binds X to the D column and the four Y values in H, L, O, C order, matching
                // YValuesPerPoint 4 for candlesticks.
                chart1.Series["Series1"].Points.DataBindXY(dv, "D", dv, "H,L,O,C");
            }

            if (bt.nbTrd != 0)
            {
                int num_trd1 = 1, num_trd2 = bt.nbTrd;
                if (numtrd != 0)
                {
                    num_trd1 = numtrd;
                    num_trd2 = numtrd;
                }

                for (int num_trd = num_trd1; num_trd <= num_trd2; num_trd++)
                {
                    string tpe = bt.Trds[num_trd - 1].typeEnt;
                    string tpx = bt.Trds[num_trd - 1].typeExt;


                    if (typegraph == "candelstick")
                    {
                        // Markers are only drawn at an index inside the series and not equal to 0,
                        // since 0 is the empty value of the marker arrays.
                        if (tickgraphTrdEnt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[num_trd] != 0)
                        {
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerSize = 10;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerColor = Color.Fuchsia;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerStyle =
                                MarkerStyle.Star6;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].Label
                                = "ent#" + num_trd.ToString() + ":" + tpe;
                        }

                        if (tickgraphTrdExt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[num_trd] != 0)
                        {
                            chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerSize = 10;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerColor = Color.Cyan;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerStyle =
                                MarkerStyle.Star6;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].Label
                                = "ext#" + num_trd.ToString() + ":" + tpx;
                        }
                    }

                    if (typegraph == "line")
                    {
                        int sensTrd = 0;
                        // A trade whose entry type contains "B" is treated as a buy. Its entry is
                        // marked on the ask line and its exit on the bid line; other trades get
                        // the reverse.
                        if (tpe.IndexOf("B") != -1)
                            sensTrd = 1;
                        else
                            sensTrd = -1;

                        if (sensTrd == 1)
                        {
                            // Bounds are checked against Series1, which holds as many points as
                            // Series2 because both are bound from pointslistX.
                            if (tickgraphTrdEnt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[num_trd] != 0)
                            {
                                chart1.Series["Series2"].Points[tickgraphTrdEnt[num_trd]].MarkerSize = 10;
                                chart1.Series["Series2"].Points[tickgraphTrdEnt[num_trd]].MarkerColor = Color.Fuchsia;
                                chart1.Series["Series2"].Points[tickgraphTrdEnt[num_trd]].MarkerStyle =
                                    MarkerStyle.Star6;
                                chart1.Series["Series2"].Points[tickgraphTrdEnt[num_trd]].Label
                                    = "ent#" + num_trd.ToString() + ":" + tpe;
                            }

                            if (tickgraphTrdExt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[num_trd] != 0)
                            {
                                chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerSize = 10;
                                chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerColor = Color.Cyan;
                                chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].MarkerStyle =
                                    MarkerStyle.Star6;
                                chart1.Series["Series1"].Points[tickgraphTrdExt[num_trd]].Label
                                    = "ext#" + num_trd.ToString() + ":" + tpx;
                            }
                        }
                        else
                        {
                            if (tickgraphTrdEnt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[num_trd] != 0)
                            {
                                chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerSize = 10;
                                chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerColor = Color.Fuchsia;
                                chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].MarkerStyle =
                                    MarkerStyle.Star6;
                                chart1.Series["Series1"].Points[tickgraphTrdEnt[num_trd]].Label
                                    = "ent#" + num_trd.ToString() + ":" + tpe;
                            }

                            if (tickgraphTrdExt[num_trd] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[num_trd] != 0)
                            {
                                chart1.Series["Series2"].Points[tickgraphTrdExt[num_trd]].MarkerSize = 10;
                                chart1.Series["Series2"].Points[tickgraphTrdExt[num_trd]].MarkerColor = Color.Cyan;
                                chart1.Series["Series2"].Points[tickgraphTrdExt[num_trd]].MarkerStyle =
                                    MarkerStyle.Star6;
                                chart1.Series["Series2"].Points[tickgraphTrdExt[num_trd]].Label
                                    = "ext#" + num_trd.ToString() + ":" + tpx;
                            }
                        }
                    }


                }
            }
           
            if (b_results)
            {

                // TickCount is in milliseconds, so 2500 is shown as 2.5 s.
                int duree = System.Environment.TickCount - iStart;
                string ric = "Ready\ndurée = " + Convert.ToDouble(duree) / 1000 + " s"
                   + "\nnbre de ticks = " + nombreTickdata.ToString();
                label1.Text = ric;

            }
        }

        /// <summary>
        /// Sets the end picker so the span from the start picker holds NbBars bars of the current
        /// resolution. It does nothing unless bar-count mode is on.
        /// </summary>
        public void CalcFin()
        {
            DateTime dtdeb;

            int x = 0;
            bool b1 = false;

            if (checkBoxNbBars.Checked)
            {
                int.TryParse(textBoxNbBars.Text, out NbBars);
                 dtdeb = dateTimePickerDeb.Value;
                if (TypeRes == "ticks")
                {
                    // Finds the first tick at or after the start, then jumps NbTicks × NbBars
                    // ticks ahead. With 5 ticks per bar, 20 bars and a first tick at index 1000,
                    // the end is the time of tick 1100. If that tick is past the data, the end is
                    // left as it was.
                    for (int i = 0; i < nombreTickdata; i++)
                    {
                        if (datetime.ElementAt(i) >= dtdeb && !b1)
                        {
                            x = i + NbTicks * NbBars;
                            b1 = true;
                        }
                        if (b1 && i >= x)
                        {
                            // Setting the picker fires dateTimePickerFin_ValueChanged, which
                            // stores the new end in datefintrace.
                            dateTimePickerFin.Value = datetime.ElementAt(x);
                            break;
                        }
                    }
                }
                // Time resolutions just add count × bars units: 5 minutes × 20 bars moves the end
                // 100 minutes past the start.
                if (TypeRes == "secondes")
                    dateTimePickerFin.Value = dtdeb.AddSeconds(NbTicks * NbBars);
                if (TypeRes == "minutes")
                    dateTimePickerFin.Value = dtdeb.AddMinutes(NbTicks * NbBars);
                if (TypeRes == "heures")
                    dateTimePickerFin.Value = dtdeb.AddHours(NbTicks * NbBars);
                if (TypeRes == "jours")
                    dateTimePickerFin.Value = dtdeb.AddDays(NbTicks * NbBars);

            }
        }
        private void dateTimePickerDeb_ValueChanged(object sender, EventArgs e)
        {
            // Any edit of the start date limits the trace to the span, and recomputes the end when
            // bar-count mode is on.
            datedebtrace = dateTimePickerDeb.Value;
            check_fulldata.Checked = false;
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void dateTimePickerFin_ValueChanged(object sender, EventArgs e)
        {
            // A manual end date also switches to span mode, but no bar count is derived from it.
            datefintrace = dateTimePickerFin.Value;
            check_fulldata.Checked = false;
        }

        public void checkBoxNbBars_CheckedChanged(object sender, EventArgs e)
        {
            // CalcFin itself checks the box, so unchecking only switches to span mode without
            // moving the end.
            check_fulldata.Checked = false;
            CalcFin();
        }

        private void textBoxNbBars_TextChanged(object sender, EventArgs e)
        {
            check_fulldata.Checked = false;
            // When this check changes the box, its handler already runs CalcFin once; the call
            // below runs it again with the same inputs.
            checkBoxNbBars.Checked = true;
            CalcFin();
        }

        private void checkBoxFastLine_CheckedChanged(object sender, EventArgs e)
        {
            // The choice only takes effect at the next trace, when the line series are created.
            if (checkBoxFastLine.Checked)
                FastLine = true;
            else FastLine = false;
        }
    }
}
