/*
 * Builds an equity chart from a backtest's balance series. Clicking Tracé turns the chosen
 * resolution (ticks, secondes, minutes, heures, jours) and its count into NbTicks and interval,
 * rebuilds Series1 as a candlestick or line series, and starts a BackgroundWorker that runs
 * TracePerf. TracePerf groups balance entries into bars, storing them in pointsTable or in
 * pointslistX/pointslistY1. The completion handler runs on the UI thread and binds those
 * collections to Series1. The date pickers and the bar-count box call CalcFin, which derives an
 * end date from a start date and a number of bars; editing any of them unticks "toutes les
 * données", so only that range is traced.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Backtest;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;

namespace BaseStrat
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Range traced when FullData is false, bounds included. Set by the constructor and by the
        /// date picker handlers.
        /// </summary>
        public DateTime datedebtrace, datefintrace;
        public string TypeStrat;
        /// <summary>
        /// One of "ticks", "secondes", "minutes", "heures" or "jours", compared as strings
        /// throughout. The default "minutes" matches the radio button the designer checks.
        /// </summary>
        public string TypeRes = "minutes";
        /// <summary>
        /// Count per bar in the unit of TypeRes, not only ticks. The default 5 matches the
        /// designer's minutes box. Handlers fill it with int.TryParse, which leaves 0 for empty or
        /// non-numeric text.
        /// </summary>
        public int NbTicks = 5;
        /// <summary>
        /// Bar length for TracePerf: milliseconds for secondes, minutes and heures, and a number of
        /// days for jours. It is not read in ticks mode.
        /// </summary>
        public long interval = 0;
        /// <summary>
        /// Either "line" or "candelstick", spelled as the comparisons expect. It selects which
        /// collection TracePerf fills, how the completion handler binds it, and the tooltip format.
        /// </summary>
        public string typegraph;
        public BT bt;
        public bool trace_eq_trd;
        Form1 _form1;
        /// <summary>
        /// Number of bars read from textBoxNbBars by CalcFin.
        /// </summary>
        public int NbBars;
        /// <summary>
        /// Mirrors check_fulldata. When true, TracePerf ignores the trace range.
        /// </summary>
        public bool FullData = true;
        public DateTime datedebinit, datefininit, datedebfile, datefinfile;
        /// <summary>
        /// Replaced in the constructor by Form1's own list, so both forms share it. It is indexed
        /// by each balance entry's ntickext to get that entry's time.
        /// </summary>
        public List<DateTime> datetime = new List<DateTime>();
        /// <summary>
        /// One row per candlestick, stored as strings. The completion handler binds its Y values in
        /// the order H, L, O, C, so YValues[0] is the high and YValues[3] is the close.
        /// </summary>
        DataTable pointsTable = new DataTable("points");
        List<string> pointslistX = new List<string>();
        List<double> pointslistY1 = new List<double>();
        /// <summary>
        /// iStart marks the start of a trace and gives the total duration at completion. iStart1
        /// marks the first in-range entry and feeds the time estimate.
        /// </summary>
        public int iStart = 0;
        public int iStart1 = 0;
        /// <summary>
        /// Aff_st is written by the worker and shown in label1 at each progress report. Aff_st0
        /// keeps the estimate computed at entry 20000.
        /// </summary>
        public string Aff_st = "";
        public string Aff_st0 = "";
        public int nombreTickdata = 0;
        /// <summary>
        /// Reset before each run, so ReportProgress fires only when the whole percentage rises.
        /// </summary>
        public int highestPercentageReached = 0;
        public bool FastLine = false;

        /// <summary>
        /// Receives the trace range, the backtest whose balance list is charted, and the Form1 that
        /// supplies the shared time list and date formatting.
        /// </summary>
        public Form4(DateTime datedeb0,DateTime datefin0, string TypeStrat0, BT bt0, bool trace_eq_trd0, Form1 form1)
        {
            // Must run first, because the lines below write to designer controls.
            this.InitializeComponent();
            
            _form1 = form1;
            pointsTable.Columns.Add("D");
            pointsTable.Columns.Add("H");
            pointsTable.Columns.Add("L");
            pointsTable.Columns.Add("O");
            pointsTable.Columns.Add("C");


            this.datedebtrace = datedeb0;
            this.datefintrace = datefin0;
            this.TypeStrat = TypeStrat0;
            this.trace_eq_trd = trace_eq_trd0;
            this.bt = bt0;
            datetime = _form1.datetime;

            datedebinit = datedeb0;
            datefininit = datefin0;
            datedebfile = datedeb0;
            datefinfile = datefin0;
            text_deb.Text = datedebtrace.ToString();
            text_fin.Text = datefintrace.ToString();
            // If this changes a picker's value, its ValueChanged handler runs: it copies the date
            // into datedebtrace or datefintrace and unticks check_fulldata, which sets FullData to
            // false.
            this.dateTimePickerDeb.Value = datedebtrace;
            this.dateTimePickerFin.Value = datefintrace;
        }

        /// <summary>
        /// Runs on the worker thread. It walks every balance entry, skips entries outside the range
        /// unless FullData is set, and counts processed entries in x. A bar opens at entry iokG and
        /// closes at entry i. Its close is entry i-1, and entry i opens the next bar.
        /// </summary>
        private void TracePerf(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, x = 0;
            int iokG = 0, iokD = 0, ilast = 0;
            // These starting dates are placeholders. datep and datep0 are always assigned before
            // they are read.
            DateTime date, datep = new DateTime(2014, 10, 10), datep0 = new DateTime(2014, 10, 10), dateG, dateD;
            CultureInfo enUS = new CultureInfo("en-US");
            double Open = 0, High = 0, Low = 10000, Last = 0, time_elap_sec;
            int progressPercentage;

            nombreTickdata = bt.balance.Count();

            double time_elap = 0;
            iStart = Environment.TickCount;

            // Empties the collections so a new trace replaces the previous one. Capacity 0 also
            // releases their storage.
            this.pointsTable.Clear(); this.pointsTable.MinimumCapacity = 0;
            this.pointslistX.Clear(); this.pointslistX.Capacity = 0;
            this.pointslistY1.Clear(); this.pointslistY1.Capacity = 0;

            x = 0;

            for (i = 0; i < nombreTickdata; i++)
            {
                dateD = datetime[bt.balance[i].ntickext];
                if (FullData || (dateD >= datedebtrace && dateD <= datefintrace))
                {
                    // Cancellation is checked only on in-range entries, and the bars closed so far
                    // stay in the collections.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    if (x == 0)
                    {
                        iStart1 = Environment.TickCount;
                        Aff_st = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString();
                    }
                    // Based on the position in the whole list, not in the range. For example, 2500
                    // of 10000 gives 25. With a narrow range, the bar can stop well short of 100.
                    progressPercentage = (int)(100f * i / nombreTickdata);
                    
                    
                    if (progressPercentage > 100) progressPercentage = 100;

                    // time estimation after 20000 ticks
                    if (x <= 20000) Aff_st = "Calculate...";
                    if (x == 20000)
                    {
                        time_elap_sec = Convert.ToDouble(Environment.TickCount - iStart1) / 1000;
                        // For example, 50000 ticks and 4 s for the first 20000 gives 10 s.
                        time_elap_sec = time_elap_sec * nombreTickdata / 20000;
                        // The estimate is split into minutes and seconds when it reaches one
                        // minute. For example, 90 s is shown as "1 mn 30 s".
                        if (Math.Floor(time_elap_sec / 60) != 0)
                            Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = "
                             + Convert.ToString(Math.Floor(time_elap_sec / 60)) + " mn " + Convert.ToString(Math.Round(time_elap_sec - 60 * Math.Floor(time_elap_sec / 60), 1)) + " s";

                        if (Math.Floor(time_elap_sec / 60) == 0)
                            Aff_st0 = "Calculate...\nNombre de ticks : " + nombreTickdata.ToString() + "\ndurée estimée = "
                             + Convert.ToString(Math.Round(time_elap_sec, 1)) + " s";
                        Aff_st = Aff_st0 + "\ntick n° " + Convert.ToString(x);
                    }
                    if (x > 20000)
                    {
                        Aff_st = Aff_st0 + "\ntick n° " + Convert.ToString(x);
                    }

                    // Report progress as a percentage of the total task.
                    if (progressPercentage > highestPercentageReached)
                    {
                        highestPercentageReached = progressPercentage;
                        worker.ReportProgress(progressPercentage);
                    }

                    //******************* encodage des bars ***************************************************


                    //**************************** Type detail = ticks ****************************************
                    if (TypeRes == "ticks")
                    {

                        if (x == 0)
                        {
                            // The first in-range entry opens the first bar. Values are rounded to
                            // whole units (Math.Round, halves to even).
                            Open = Math.Round(bt.balance[i].balance); High = Math.Round(bt.balance[i].balance);
                            Low = Math.Round(bt.balance[i].balance); iokG = i; ilast = 0;
                        }
                        else
                        { High = Math.Max(High, Math.Round(bt.balance[i - 1].balance));
                        Low = Math.Min(Low, Math.Round(bt.balance[i - 1].balance)); }
                    // high et low en réalité sur les tick n-1

                        if (i - iokG >= NbTicks || i == nombreTickdata - 1 || (!FullData && datetime[bt.balance[i].ntickext] >= datefintrace))
                        {

                            // A bar closes once NbTicks entries have passed since it opened. With
                            // NbTicks 5 and the first entry at index 0, it closes at i = 5 with
                            // entries 0 to 4. Max(…, 0) covers a bar that closes on index 0.
                            iokD = Math.Max(i - 1, 0);
                            Last = Math.Round(bt.balance[iokD].balance);
                            // The bar is labelled with the time of its last entry, not its first.
                            dateG = datetime[bt.balance[iokD].ntickext];
                            iokG = i;
                            //**************************** Type graph = candelstick ****************************************

                            if (typegraph == "candelstick")
                            {
                                // en-US formatting writes a '.' decimal point whatever the current
                                // culture.
                                pointsTable.Rows.Add(new[] { ConvertDateTimeToString(dateG), High.ToString(enUS), Low.ToString(enUS), Open.ToString(enUS), Last.ToString(enUS) });
                                ilast++;
                                Open = Math.Round(bt.balance[i].balance); High = Math.Round(bt.balance[i].balance);
                                Low = Math.Round(bt.balance[i].balance);
                            }

                            //**************************** Type graph = line ****************************************
                            if (typegraph == "line")
                            {
                                pointslistX.Add(ConvertDateTimeToString(dateG));
                                // Line mode is only chosen when NbTicks is 1, so each close adds
                                // the unrounded balance of the entry before i.
                                pointslistY1.Add(bt.balance[iokD].balance); ilast++;
                            }
                        }
                    }

                    //**************************** Type detail = secondes  minutes heures jours ****************************************
                    if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures" || TypeRes == "jours")
                    {

                        if (x == 0)
                        {
                            Open = Math.Round(bt.balance[i].balance); High = Math.Round(bt.balance[i].balance);
                            Low = Math.Round(bt.balance[i].balance);
                            // datep holds the start time of the current bar, and elapsed time is
                            // measured from it.
                            iokG = i; ilast = 0; datep = datetime[bt.balance[iokG].ntickext];
                        }
                        else
                        {
                            High = Math.Max(High, Math.Round(bt.balance[i - 1].balance));
                            Low = Math.Min(Low, Math.Round(bt.balance[i - 1].balance));
                        }

                        date = datetime[bt.balance[i].ntickext];

                        // For example, 5 minutes gives interval 300000. Entries at 10:00, 10:02
                        // and 10:05 close the bar at 10:05, labelled 10:02, and the next bar
                        // starts at 10:05.
                        if (TypeRes == "secondes" || TypeRes == "minutes" || TypeRes == "heures")
                            time_elap = (date - datep).TotalMilliseconds;
                        if (TypeRes == "jours")
                            time_elap = (date - datep).TotalDays;

                        // Time of the next entry, or of this entry on the last one. The range
                        // check below uses it to close the bar at the last entry before
                        // datefintrace.
                        if (i < nombreTickdata - 1) datep0 = datetime[bt.balance[i + 1].ntickext];
                        else datep0 = datetime[bt.balance[i].ntickext];

                        // A bar closes when its span reaches interval, on the last tick, or, when
                        // only the range is traced, just before its end. A span that never reaches
                        // interval gives only the final bar.
                        if (time_elap >= interval || i == nombreTickdata - 1 || (!FullData && datep0 > datefintrace))
                        {
                            iokD = Math.Max(i - 1, 0);
                            Last = Math.Round(bt.balance[iokD].balance);
                            dateG = datetime[bt.balance[iokD].ntickext];
                            // The entry that triggered the close starts the next bar, together
                            // with its time.
                            iokG = i;
                            datep = datetime[bt.balance[iokG].ntickext];
                            //**************************** Type graph = candelstick ****************************************

                            if (typegraph == "candelstick")
                            {
                                pointsTable.Rows.Add(new[] { ConvertDateTimeToString(dateG), High.ToString(enUS), Low.ToString(enUS), Open.ToString(enUS), Last.ToString(enUS) });
                                ilast++;
                                Open = Math.Round(bt.balance[i].balance); High = Math.Round(bt.balance[i].balance);
                                Low = Math.Round(bt.balance[i].balance);
                            }

                        }
                    }




                    // Counts only in-range entries. x == 0 marks the first one, where bar and
                    // estimate state is initialised.
                    x++;
                }
            }
        }

        /// <summary>
        /// When the X view is zoomed or scrolled, the Y view is refitted to the values of the
        /// points shown.
        /// </summary>
        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            if (e.Axis.AxisName == AxisName.X)
            {
                // The casts truncate. For example, a view from 3.6 to 10.4 selects points 3 to 10.
                var start = (int)e.Axis.ScaleView.ViewMinimum;
                var end = (int)e.Axis.ScaleView.ViewMaximum;
                // Points are filtered by index, so view bounds are read as point positions, as
                // with data bound by category labels. A candlestick's low and high are among its Y
                // values. A view that holds no points leaves the Y scale as it is.
                var prices = chart1.Series["Series1"].Points.Where((x, i) => i >= start && i <= end).SelectMany(x => x.YValues).ToArray();
                if (prices.Length == 0) return;
                // When Series2 exists, the view runs from the lowest Series1 value up to the
                // highest first Y value of Series2.
                if (chart1.Series.IndexOf("Series2") != -1)
                {
                    var pricesS2 = chart1.Series["Series2"].Points.Where((x, i) => i >= start && i <= end).Select(x => x.YValues[0]).ToArray();
                    chart1.ChartAreas[0].AxisY.ScaleView.Position = prices.Min();
                    chart1.ChartAreas[0].AxisY.ScaleView.Size = pricesS2.Max() - prices.Min();
                }
                else
                {
                    chart1.ChartAreas[0].AxisY.ScaleView.Position = prices.Min();
                    chart1.ChartAreas[0].AxisY.ScaleView.Size = prices.Max() - prices.Min();
                }

            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. TracePerf sees it at its next in-range entry,
        /// and the completion handler then reports the cancellation.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Both Close and Annuler call this: Annuler stops the trace, Close closes the window.
            if (sender == btnCancel) backgroundWorker4.CancelAsync();
            else Close();
        }

        private void buttonOptionstrace_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws on empty or non-numeric text, unlike the TryParse used by the
            // change handlers.
            if (TypeRes == "ticks") NbTicks = Convert.ToInt32(text_Nticks.Text);
            if (TypeRes == "secondes") NbTicks = Convert.ToInt32(text_Nsecondes.Text);
            if (TypeRes == "minutes") NbTicks = Convert.ToInt32(text_Nminutes.Text);
            if (TypeRes == "heures") NbTicks = Convert.ToInt32(text_Nheures.Text);
            if (TypeRes == "jours") NbTicks = Convert.ToInt32(text_Njours.Text);

            typegraph = "line";
            // For example, 5 minutes gives 5 × 1000 × 60 = 300000 ms. The long literal keeps large
            // counts such as 1000 hours (3.6e9 ms) from overflowing int.
            if (TypeRes == "secondes") interval = NbTicks * 1000L;
            if (TypeRes == "minutes") interval = NbTicks * 1000L * 60;
            if (TypeRes == "heures") interval = NbTicks * 1000L * 60 * 60;
            // Days stay a plain count, because TracePerf compares them with TotalDays.
            if (TypeRes == "jours") interval = NbTicks;

            label1.Text = "Calculate...";
            label1.Refresh();
            // Removing and re-adding the series drops the previous points. The zoom resets restore
            // the full view before new data arrives.
            if (chart1.Series.IndexOf("Series1") != -1) chart1.Series.Remove(chart1.Series["Series1"]);
            chart1.ChartAreas[0].RecalculateAxesScale();
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart1.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            // Candlesticks are used for every time resolution and for ticks counts other than 1.
            // Only single-tick bars are drawn as a line.
            if (TypeRes != "ticks" || (TypeRes == "ticks" && NbTicks != 1))
            {
                chart1.Series.Add("Series1");
                chart1.Series["Series1"].ChartType = SeriesChartType.Candlestick;
                chart1.Series["Series1"]["OpenCloseStyle"] = "Triangle";
                chart1.Series["Series1"]["ShowOpenClose"] = "Both";
                chart1.Series["Series1"]["PointWidth"] = "1.0";
                chart1.Series["Series1"]["PriceUpColor"] = "Green";
                chart1.Series["Series1"]["PriceDownColor"] = "Red";
                typegraph = "candelstick";
            }

            else
            {
                if (chart1.Series.IndexOf("Series1") == -1) chart1.Series.Add("Series1");
                // FastLine is read only here, so changing the checkbox takes effect at the next
                // trace.
                if (FastLine) chart1.Series["Series1"].ChartType = SeriesChartType.FastLine;
                else chart1.Series["Series1"].ChartType = SeriesChartType.Line;
                typegraph = "line";
            }
            
            // This UI state lasts while the worker runs and is undone in the completion handler.
            // Disabling the button prevents a second RunWorkerAsync, which throws while the worker
            // is busy.
            progressBar1.Visible = true;
            buttonOptionstrace.Enabled = false;
            btnCancel.Visible = true;
            highestPercentageReached = 0;
            backgroundWorker4.RunWorkerAsync();

        }

        /// <summary>
        /// RadioButton raises CheckedChanged for both the button being unchecked and the one being
        /// checked. The Checked test makes only the new one act: it sets TypeRes, takes its count
        /// and recomputes the end date in bar-count mode.
        /// </summary>
        private void option_ticks_CheckedChanged(object sender, EventArgs e)
        {
            if (option_ticks.Checked)
            {
                TypeRes = "ticks";
                int.TryParse(text_Nticks.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                // FastLine is only offered for single-tick bars, the only case drawn as a line.
                if(NbTicks==1) checkBoxFastLine.Enabled = true;
            }
        }
        private void option_secondes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_secondes.Checked)
            {
                TypeRes = "secondes";
                int.TryParse(text_Nsecondes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                checkBoxFastLine.Enabled = false;
            }
        }

        private void option_minutes_CheckedChanged(object sender, EventArgs e)
        {
            if (option_minutes.Checked)
            {
                TypeRes = "minutes";
                int.TryParse(text_Nminutes.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                checkBoxFastLine.Enabled = false;
            }
        }
        private void option_heures_CheckedChanged(object sender, EventArgs e)
        {
            if (option_heures.Checked)
            {
                TypeRes = "heures";
                int.TryParse(text_Nheures.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                 checkBoxFastLine.Enabled = false;
            }
        }

        private void option_jours_CheckedChanged(object sender, EventArgs e)
        {
            if (option_jours.Checked)
            {
                TypeRes = "jours";
                int.TryParse(text_Njours.Text, out NbTicks);
                if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
                checkBoxFastLine.Enabled = false;
            }
        }
        /// <summary>
        /// Also raised when the date and bar-count handlers untick the box, which switches
        /// TracePerf to range mode.
        /// </summary>
        private void check_fulldata_CheckedChanged(object sender, EventArgs e)
        {
            if (check_fulldata.Checked)  FullData = true;
            else FullData = false;
        }

        /// <summary>
        /// Typing in a count box selects its radio button. If the button was not already checked,
        /// its handler runs too, and the count is parsed a second time.
        /// </summary>
        private void text_Nticks_TextChanged(object sender, EventArgs e)
        {
            this.option_ticks.Checked = true;
            // Empty or non-numeric text, for example while the field is being cleared, counts as 0.
            int.TryParse(text_Nticks.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
            if (NbTicks == 1 && option_ticks.Checked) checkBoxFastLine.Enabled = true;
            else checkBoxFastLine.Enabled = false;
        }

        /// <summary>
        /// Same pattern as the ticks box. Here FastLine stays disabled, as set by the option
        /// handler.
        /// </summary>
        private void text_Nsecondes_TextChanged(object sender, EventArgs e)
        {
            this.option_secondes.Checked = true;
            int.TryParse(text_Nsecondes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        private void text_Nminutes_TextChanged(object sender, EventArgs e)
        {
            this.option_minutes.Checked = true;
            int.TryParse(text_Nminutes.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }
        private void text_Nheures_TextChanged(object sender, EventArgs e)
        {
            this.option_heures.Checked = true;
            int.TryParse(text_Nheures.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }
        private void text_Njours_TextChanged(object sender, EventArgs e)
        {
            this.option_jours.Checked = true;
            int.TryParse(text_Njours.Text, out NbTicks);
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }
        private void text_deb_trace_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards to Form1's method of the same name.
        /// </summary>
        public int ConvertDateTimeToDateInt(DateTime dt)
        {
            return _form1.ConvertDateTimeToDateInt(dt);
        }

        /// <summary>
        /// Forwards to Form1's method of the same name.
        /// </summary>
        public int ConvertDateTimeToTimeInt(DateTime dt, bool millOK)
        {
            return _form1.ConvertDateTimeToTimeInt(dt, millOK);
        }

        /// <summary>
        /// Forwards to Form1's method of the same name. TracePerf calls it from the worker thread
        /// to label bars.
        /// </summary>
        public string ConvertDateTimeToString(DateTime dt)
        {
            return _form1.ConvertDateTimeToString(dt);
        }

        /// <summary>
        /// Forwards to Form1's method of the same name.
        /// </summary>
        public string ConvertToStr(int number, int ndigit)
        {
            return _form1.ConvertToStr(number, ndigit);
        }

        /// <summary>
        /// Builds the hover text of a data point from its axis label and Y values.
        /// </summary>
        private void chart1_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                string date, open, high, low, close;


                if (typegraph == "line")
                {
                    {
                        // Each point shows its own values.
                        {
                            date = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;
                            open = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[0].ToString();
                            e.Text = date + "\nbalance=" + open;
                        }
                    }
                }

                if (typegraph == "candelstick")
                {
                    // The Y values follow the bound order H, L, O, C, so open is index 2, high 0,
                    // low 1 and close 3.
                    date = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;
                    open = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[2].ToString();
                    high = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[0].ToString();
                    low = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[1].ToString();
                    close = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[3].ToString();
                    e.Text = date + "\nObal=" + open + "\nHbal=" + high + "\nLbal=" + low + "\nCbal=" + close;
                }
            }
        }

        private void Form4_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a thread-pool thread. An exception thrown by TracePerf reaches the completion
        /// handler as e.Error, and e.Cancel set there shows up as e.Cancelled.
        /// </summary>
        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            TracePerf(worker, e);
        }

        /// <summary>
        /// Runs on the UI thread and shows the text most recently written by the worker.
        /// </summary>
        private void backgroundWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            label1.Text = (Aff_st);
            label1.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread after TracePerf ends. The points are bound even after a
        /// cancellation or an error, so the bars built so far are shown.
        /// </summary>
        private void backgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool b = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                label1.Text = ("Opération annulée");
            }
            else
            {

                b = true;

            }
            buttonOptionstrace.Enabled = true;
            btnCancel.Visible = false;
            progressBar1.Visible = false;
            if (typegraph == "line")
            {
                chart1.Series["Series1"].Points.DataBindXY(pointslistX, pointslistY1);
            }


            if (typegraph == "candelstick")
            {
                DataView dv = new DataView(pointsTable);
                // X comes from column D and the four Y values from H, L, O and C. The string X
                // values serve as point labels, which the tooltip reads back.
                chart1.Series["Series1"].Points.DataBindXY(dv, "D", dv, "H,L,O,C");
            }

            if (b)
            {
                // Measured from the start of TracePerf, so it covers both the bar computation and
                // the binding.
                int time_elap = Environment.TickCount - iStart;
                string Aff_st2 = "Ready" + "\ndurée = " + (time_elap / 1000d) + " s"
                    + "\nnbre de ticks = " + nombreTickdata.ToString();
                label1.Text = ((Aff_st2));
            }


        }

        /// <summary>
        /// In bar-count mode, sets the end picker to the start picker plus NbBars bars of the
        /// current resolution. Setting the end picker runs its handler, which updates datefintrace.
        /// </summary>
        public void CalcFin()
        {
            DateTime datef;
            int i = 0, x=0;
            bool ok = false;

            if (checkBoxNbBars.Checked)
            {
                int.TryParse(textBoxNbBars.Text, out NbBars);
                datef = dateTimePickerDeb.Value;
                if (TypeRes == "ticks")
                {
                    for (i = 0; i < bt.balance.Count; i++)
                    {
                        // For example, if the first entry at or after the start is index 100, with
                        // 10 ticks and 5 bars, then x = 150 and the end becomes entry 150's time.
                        // If x is past the list, the end is left unchanged.
                        if (datetime[bt.balance[i].ntickext] >= datef && !ok)
                        {
                            x = i + NbTicks * NbBars;
                            ok = true;
                        }
                        if (ok && i >= x)
                        {
                            dateTimePickerFin.Value = datetime[bt.balance[x].ntickext];
                            break;
                        }
                    }
                }
                if (TypeRes == "secondes") dateTimePickerFin.Value = datef.AddSeconds(NbTicks * NbBars);
                // For example, 5 minutes per bar and 12 bars put the end 60 minutes after the
                // start.
                if (TypeRes == "minutes") dateTimePickerFin.Value = datef.AddMinutes(NbTicks * NbBars);
                if (TypeRes == "heures") dateTimePickerFin.Value = datef.AddHours(NbTicks * NbBars);
                if (TypeRes == "jours") dateTimePickerFin.Value = datef.AddDays(NbTicks * NbBars);
            }
        }

        /// <summary>
        /// Choosing a start switches to range mode and, in bar-count mode, moves the end to match.
        /// </summary>
        private void dateTimePickerDeb_ValueChanged(object sender, EventArgs e)
        {
            datedebtrace = dateTimePickerDeb.Value;
            check_fulldata.Checked = false;
            if (!check_fulldata.Checked && checkBoxNbBars.Checked) CalcFin();
        }

        /// <summary>
        /// CalcFin is not called here, so editing the end does not recompute anything.
        /// </summary>
        private void dateTimePickerFin_ValueChanged(object sender, EventArgs e)
        {
            datefintrace = dateTimePickerFin.Value;
            check_fulldata.Checked = false;
        }

        /// <summary>
        /// Unticking the box also switches to range mode. CalcFin then does nothing, because it
        /// checks the box itself.
        /// </summary>
        public void checkBoxNbBars_CheckedChanged(object sender, EventArgs e)
        {
            check_fulldata.Checked = false;
            CalcFin();
        }

        /// <summary>
        /// Ticking the checkbox here runs its handler if it was unticked, so CalcFin can run twice.
        /// </summary>
        private void textBoxNbBars_TextChanged(object sender, EventArgs e)
        {
            check_fulldata.Checked = false;
            checkBoxNbBars.Checked = true;
            CalcFin();
        }

        /// <summary>
        /// Stored only. buttonOptionstrace_Click reads it when choosing the series type.
        /// </summary>
        private void checkBoxFastLine_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxFastLine.Checked) FastLine = true;
            else FastLine = false;
        }
    }
}
