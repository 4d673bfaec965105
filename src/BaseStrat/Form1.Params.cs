/*
 * Backs the strategy and parameter controls of the form. Picking a strategy clears earlier
 * backtest results, loads its plug-in assembly once by reflection and has it fill the parameter
 * grid. Chart drawing runs on backgroundWorker4, and its completion handler binds the point lists
 * and marks trade entries and exits that the tooltip handler also describes. Parameters are saved
 * to and reloaded from semicolon-separated text files, where the "strat" line comes first so that
 * the strategy is loaded before the grid rows are overwritten.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;

namespace BaseStrat
{
    public partial class Form1 : Form
    {





        /// <summary>
        /// Re-selecting the strategy already stored in TypeStrat changes nothing. Any other choice
        /// discards the results of the previous backtests and then loads the new strategy, or
        /// disables the actions if the placeholder entry is chosen.
        /// </summary>
        private void comboBoxStrat_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool dl= true;
            SelectedIndexStrat = comboBoxStrat.SelectedIndex;
            string nom = comboBoxStrat.SelectedItem.ToString();
            string path = "";

            // dl stays true only for a strategy other than the current one, so the reset below
            // cannot wipe results when the user re-picks the same entry.
            if (nom == TypeStrat) dl = false;

            if (dl)
            {
                btnSauveParams.Enabled = true;
                btnLoadNews.Enabled = false;

                // FILE_NAME non-empty means a tick data file has been chosen, which a backtest
                // needs.
                if (FILE_NAME != "")  btnBackTest.Enabled = true;



                // Shrinking to one slot and clearing it drops every earlier backtest, so
                // NbBT-indexed reads later see only new runs.
                Array.Resize(ref BTs, 1);
                Array.Clear(BTs, 0, BTs.Count());

                // Each balance list is emptied and its capacity set to 0 before the array shrinks,
                // so the memory of large lists is released.
                for (int i = 0; i < balance.Count(); i++)
                {
                    if (balance[i] != null)
                    {
                        balance[i].Clear();
                        balance[i].Capacity = 0;
                    }
                }

                Array.Resize(ref balance, 1);
                Array.Clear(balance, 0, balance.Count());

                Array.Resize(ref Trds, 1);
                Array.Clear(Trds, 0, Trds.Count());
                // The marker index arrays keep their length and are only zeroed, and index 0 is
                // treated as "no marker" when drawing.
                Array.Clear(tickgraphTrdEnt, 0, tickgraphTrdEnt.Count());
                Array.Clear(tickgraphTrdExt, 0, tickgraphTrdExt.Count());

                // "Choisir la stratégie" is the placeholder entry and has no DLL, so it takes the
                // else branch.
                if (nom != "Choisir la stratégie")
                {
                    TypeStrat = nom;
                    path = PathToDll[SelectedIndexStrat];
                    // DllLoaded keeps each assembly from being loaded and instantiated twice. The
                    // type is looked up as "<strategy name>.codestrat", so the plug-in's namespace
                    // must match the combo text.
                    if (!DllLoaded[SelectedIndexStrat])
                    {
                        Assembly DLL = Assembly.LoadFile(path);
                        DllLoaded[SelectedIndexStrat] = true;

                        Type type = DLL.GetType(TypeStrat + ".codestrat");
                        importedstrat[SelectedIndexStrat] = Activator.CreateInstance(type);
                        ((dynamic)importedstrat[SelectedIndexStrat]).SendFormToDll(this);
                    }
                    // The grid is reset and then refilled by the plug-in on every selection,
                    // including for a plug-in that was already loaded.
                    resetAffParams();
                    ((dynamic)importedstrat[SelectedIndexStrat]).GetParamsFromDll();
                    if (FILE_NAME != "")
                    {
                        btnBackTest.Enabled = true;
                        btnOptimize.Enabled = true;
                    }




                    btnLoadNews.Enabled = false;
                    // Strategies whose name contains "news" also need a news file, so the backtest
                    // stays disabled until FILE_NAME_NEWS is set.
                    if (TypeStrat.IndexOf("news") != -1)
                    {
                        btnLoadNews.Enabled = true;
                        if (FILE_NAME_NEWS == "") btnBackTest.Enabled = false; else btnBackTest.Enabled = true;
                    }
                    init();



                }
                else
                {
                    // With only the placeholder selected there are no parameters to save, run or
                    // optimize.
                    btnSauveParams.Enabled = false;
                    btnBackTest.Enabled = false;
                    btnOptimize.Enabled = false;
                }


            }

        }

        private void textBoxCom_TextChanged(object sender, EventArgs e)
        {
            double com;
            // Text that does not parse leaves Com at its previous value, so a half-typed number
            // does not reset it.
            if (double.TryParse(textBoxCom.Text, out com)) Com = com;
        }

        private void checkBoxCorVal_CheckedChanged(object sender, EventArgs e)
        {
            // typepaire is a 0/1 flag set from the checkbox state.
            if (checkBoxCorVal.Checked) typepaire = 1; else typepaire = 0;

        }




        /// <summary>
        /// The tooltip text is built from an optional trade description followed by the price
        /// values of the hovered point. The layout of the price part depends on typegraph.
        /// </summary>
        private void chart1_GetToolTipText(object sender, System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs e)
        {
            string x, low, high, open, close;
            double _ask;
            double _spread = 0;
            double _bid;
            string strtrd = "";



            // Check selected chart element and set tooltip text for it
            if (e.HitTestResult.ChartElementType == System.Windows.Forms.DataVisualization.Charting.ChartElementType.DataPoint)
            {


                // Trade text is added only when at least one backtest has run, it produced trades
                // and trade display is on. It always reads the last backtest, Trds[NbBT - 1].
                if (NbBT != 0 && nbtrdTot != 0 && AffTrd)
                {
                    // Trade numbers are 1-based: Trds is read at i - 1, while tickgraphTrdEnt and
                    // tickgraphTrdExt are read at i.
                    for (int i = 1; i <= nbtrdTot; i++)
                    {
                        string typeent = Trds[NbBT - 1][i - 1].typeEnt;
                        string typeext = Trds[NbBT - 1][i - 1].typeExt;
                        string dtent = ConvertDateTimeToString(Trds[NbBT - 1][i - 1].dtent);
                        string dtext = ConvertDateTimeToString(Trds[NbBT - 1][i - 1].dtext);
                        string entR = Trds[NbBT - 1][i - 1].entR.ToString();
                        string extR = Trds[NbBT - 1][i - 1].extR.ToString();
                        string Prf = (Math.Round(Trds[NbBT - 1][i - 1].profit)).ToString();
                        string nomnews;
                        // A null or empty news name both become "", so the news line is added only
                        // for a real name.
                        if (Trds[NbBT - 1][i - 1].nomnews != "" & Trds[NbBT - 1][i - 1].nomnews != null) nomnews = Trds[NbBT - 1][i - 1].nomnews; else nomnews = "";


                        // strtrd is replaced on each match, so when several trades share a point
                        // the last one in the loop is shown. An exit match on the same point
                        // overrides an entry match.
                        if (e.HitTestResult.PointIndex == tickgraphTrdEnt[i])
                        {
                            strtrd = "ent#" + i.ToString() + " : " + typeent + "\n";
                            strtrd = strtrd + "dtent=" + dtent + "\n";
                            strtrd = strtrd + "entR=" + entR + "\n";
                            if (nomnews != "") strtrd = strtrd + nomnews + "\n";
                        }

                        if (e.HitTestResult.PointIndex == tickgraphTrdExt[i])
                        {
                            strtrd = "ext#" + i.ToString() + " : " + typeext + "\n";
                            strtrd = strtrd + "dtext=" + dtext + "\n";
                            strtrd = strtrd + "extR=" + extR + "\n";
                            strtrd = strtrd + "Prf=" + Prf + "\n";
                        }




                    }


                }


                if (typegraph == "line")
                {


                    // In line mode the tooltip shows the hovered point, the one the trade text
                    // belongs to.
                    {

                        x = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;

                        _bid = chart1.Series["Series1"].Points[e.HitTestResult.PointIndex].YValues[0];
                        _ask = chart1.Series["Series2"].Points[e.HitTestResult.PointIndex].YValues[0];

                        // The spread is expressed in points and rounded to one decimal. For
                        // example, ask - bid = 0.000125 with point = 0.00001 gives 12.5 points,
                        // which becomes 125 after scaling, then 12.5.
                        _spread =Math.Round(10 * (_ask - _bid) / point);
                        _spread /= 10;

                        e.Text = strtrd + x + "\nask=" + _ask + "\nbid=" + _bid + "\nspread=" + _spread;
                    }


                }
                if (typegraph == "candelstick")
                {
                    x = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].AxisLabel;

                    // The Y values come from the binding "H,L,O,C" in RunWorkerCompleted, so index
                    // 0 is high, 1 low, 2 open and 3 close.
                    open = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[2].ToString();
                    high = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[0].ToString();
                    low = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[1].ToString();
                    close = chart1.Series[e.HitTestResult.Series.Name].Points[e.HitTestResult.PointIndex].YValues[3].ToString();

                    e.Text = strtrd + x + "\nO=" + open + "\nH=" + high + "\nL=" + low + "\nC=" + close;

                }
            }
        }

        private void btnAnulTraceGraph_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending, and the worker stops only when
            // TraceGraph checks it. The buttons are reset here without waiting for completion.
            backgroundWorker4.CancelAsync();
            btnTraceGraph.Enabled = true;
            btnAnulTraceGraph.Visible = false;
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Runs off the UI thread. TraceGraph gets the worker for progress reports and e for
        /// cancellation, and it fills the point lists that the completion handler binds.
        /// </summary>
        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            TraceGraph(worker, e);
        }


        /// <summary>
        /// Runs on the UI thread and shows Aff_st, a shared field whose text comes from the drawing
        /// work. Refresh repaints the label right away.
        /// </summary>
        private void backgroundWorker4_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            labelInfo.Text = Aff_st;
            labelInfo.Refresh();
        }

        /// <summary>
        /// Chart controls are touched only here, on the UI thread, after the worker finishes. The
        /// point lists are bound even after an error or cancel, while the duration is shown only on
        /// success.
        /// </summary>
        private void backgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool ok = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                labelInfo.Text = "Opération annulée";
            }
            else
            {
                ok = true;
            }

            btnAnulTraceGraph.Visible = false;
            progressBar1.Visible = false;

            // In line mode both series are bound to the same X list, so the same point index
            // addresses matching bid and ask points.
            if (typegraph == "line")
            {
                chart1.Series["Series1"].Points.DataBindXY(pointslistX, pointslistY1);
                chart1.Series["Series2"].Points.DataBindXY(pointslistX, pointslistY2);
            }
            if (typegraph == "candelstick")
            {
                DataView dvtable = new System.Data.DataView(pointsTable);
                chart1.Series["Series1"].Points.DataBindXY(dvtable, "D", dvtable, "H,L,O,C");
            }

            // Marks each trade's entry and exit on the chart, using the same 1-based trade
            // numbering as the tooltip.
            if (NbBT != 0 && nbtrdTot != 0 && AffTrd)
            {

                for (int i = 1; i <= nbtrdTot; i++)
                {
                    string typeent = Trds[NbBT - 1][i - 1].typeEnt;
                    string typeext = Trds[NbBT - 1][i - 1].typeExt;

                    if (typegraph == "candelstick")
                    {
                        // An index of 0 means no marker was recorded, and indexes past the end of
                        // the series are skipped so that Points[] is never read out of range.
                        if (tickgraphTrdEnt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[i] != 0)
                        {
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerSize = 10;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerColor = Color.Fuchsia;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                            chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].Label = "ent#" + i.ToString() + ":" + typeent;
                        }

                        if (tickgraphTrdExt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[i] != 0)
                        {
                            chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerSize = 10;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerColor = Color.Cyan;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                            chart1.Series["Series1"].Points[tickgraphTrdExt[i]].Label = "ext#" + i.ToString() + ":" + typeext;
                        }
                    }
                    
                        if (typegraph == "line")
                        {
                            // on vérifier si l'extension est pour le sens
                            int sensTrd = 0;
                            // A trade whose entry type contains "B" is treated as a buy, and any
                            // other as a sell.
                            if (typeent.IndexOf("B") != -1) sensTrd = 1; else sensTrd = -1;

                            // A buy's entry is marked on Series2 (ask) and its exit on Series1
                            // (bid), and a sell does the reverse. The bounds checks use the
                            // Series1 count for both series, which works because both series are
                            // bound to the same X list.
                            if (sensTrd==1)

                            {
                                if (tickgraphTrdEnt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[i] != 0)
                                {
                                    chart1.Series["Series2"].Points[tickgraphTrdEnt[i]].MarkerSize = 10;
                                    chart1.Series["Series2"].Points[tickgraphTrdEnt[i]].MarkerColor = Color.Fuchsia;
                                    chart1.Series["Series2"].Points[tickgraphTrdEnt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                                    chart1.Series["Series2"].Points[tickgraphTrdEnt[i]].Label = "ent#" + i.ToString() + ":" + typeent;
                                }

                                if (tickgraphTrdExt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[i] != 0)
                                {
                                    chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerSize = 10;
                                    chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerColor = Color.Cyan;
                                    chart1.Series["Series1"].Points[tickgraphTrdExt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                                    chart1.Series["Series1"].Points[tickgraphTrdExt[i]].Label = "ext#" + i.ToString() + ":" + typeext;
                                }
                            }
                            else
                            {
                                if (tickgraphTrdEnt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdEnt[i] != 0)
                                {
                                    chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerSize = 10;
                                    chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerColor = Color.Fuchsia;
                                    chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                                    chart1.Series["Series1"].Points[tickgraphTrdEnt[i]].Label = "ent#" + i.ToString() + ":" + typeent;
                                }

                                if (tickgraphTrdExt[i] < chart1.Series["Series1"].Points.Count() && tickgraphTrdExt[i] != 0)
                                {
                                    chart1.Series["Series2"].Points[tickgraphTrdExt[i]].MarkerSize = 10;
                                    chart1.Series["Series2"].Points[tickgraphTrdExt[i]].MarkerColor = Color.Cyan;
                                    chart1.Series["Series2"].Points[tickgraphTrdExt[i]].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                                    chart1.Series["Series2"].Points[tickgraphTrdExt[i]].Label = "ext#" + i.ToString() + ":" + typeext;
                                }
                        
                        }
                    }
                    
                    
                }
            }



            // TickCount is in milliseconds, so a duree of 2500 is shown as 2.5 s. iStart must have
            // been set when the drawing started.
            if (ok)
            {
                int duree = System.Environment.TickCount - iStart;
                string st = "Ready\ndurée = " + Convert.ToDouble(duree) / 1000 + " s" + "\nnbre de ticks = " + nombreTickdata.ToString();
                labelInfo.Text = st;
            }
        }

        /// <summary>
        /// Reads a file written by btnSauveParams_Click line by line, and the first ';' field
        /// selects the action. Lines with unknown keys are ignored.
        /// </summary>
        private void btnChargeParams_Click(object sender, EventArgs e)
        {
            string fileName = "";
            OpenFileDialog filed = new OpenFileDialog();
            filed.InitialDirectory = Application.StartupPath + "\\sauvegardes";
            filed.Filter = "(*.txt)|*.txt";
            if (filed.ShowDialog() == DialogResult.OK)
            {
                fileName = filed.FileName;
            }

            // A cancelled dialog leaves fileName empty, which File.Exists rejects, so the method
            // just reports and returns.
            if (!File.Exists(fileName))
            {
                labelInfo.Text = string.Format("{0} does not exist! ", fileName);
                return;
            }

            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            string info = "";
            string strFileBt = "";
            string strFileNews = "";
            using (StreamReader reader = new StreamReader(fileStream))
            {
                // read lines
                while (reader.Peek() > -1)
                {
                    // Fields are split on ';', so saved values must not contain that character.
                    string[] line = reader.ReadLine().Split(';');
                    switch (line[0])
                    {
                        case "strat":
                            // Setting SelectedIndex raises comboBoxStrat_SelectedIndexChanged, which
                            // loads the plug-in and its grid rows and sets TypeStrat. The name must
                            // be a key in IndicesStrat, otherwise the lookup throws.
                            comboBoxStrat.SelectedIndex = IndicesStrat[line[1]];
                            break;
                        // Fields after the key are the row index and then five cell values. The
                        // saved header line "param;0;param;value;min;max;step" rewrites row 0 with
                        // column titles.
                        case "param":
                            for (int j = 0; j <= 4; j++)
                            {
                                dataGridView2.Rows[Convert.ToInt32(line[1])].Cells[j].Value = line[j + 2];
                            }

                            break;
                        // The saved form "file;X;" still splits into three fields, with the last
                        // one empty, so line[2] exists even for strategies that do not use news.
                        case "file":
                            strFileBt = line[1];
                            strFileNews = line[2];                        
                            break;
                        // Only the text after the first ';' is kept as info.
                        case "info":
                            info = line[1];
                            break;
                    }
                }
            }
            fileStream.Close();

            // The file names are only reported here and are not loaded. TypeStrat already reflects
            // the "strat" line, because setting the combo index raised the selection handler.
            labelInfo.Text = "Les paramètres sont chargés";
            labelInfo.Text = labelInfo.Text + "\nLa strat était : " + TypeStrat;
            if (strFileBt != "") labelInfo.Text = labelInfo.Text + "\nLe fichier tickdata était : " + strFileBt;
            if (strFileNews != "") labelInfo.Text = labelInfo.Text + "\nLe fichier newsdata était : " + strFileNews;
            if (info != "") labelInfo.Text = labelInfo.Text + "\nInfo supplémentaires:\n" + info;
        }

        /// <summary>
        /// Writes one "strat" line, a fixed row-0 header, grid rows 1 to 9 with five cells each, a
        /// "file" line and an "info" line. This is the order the loader relies on. Every one of
        /// those cells must hold a value for ToString to succeed.
        /// </summary>
        private void btnSauveParams_Click(object sender, EventArgs e)
        {
            if (TypeStrat != "")
            {
                StringBuilder listeparams = new StringBuilder();
                string str = "";
                str = "strat" + ";" + TypeStrat;
                listeparams.AppendLine(str);
                str = "param" + ";" + "0" + ";" + "param" + ";" + "value" + ";" + "min" + ";" + "max" + ";" + "step";
                listeparams.AppendLine(str);
                for (int j = 1; j <= 9; j++)
                {
                    str = "param" + ";" + (j).ToString();
                    for (int i = 0; i <= 4; i++)
                    {
                        str = str + ";" + dataGridView2.Rows[j].Cells[i].Value.ToString();
                    }
                    listeparams.AppendLine(str);
                }

                // on sauvegarde les fichier utilisés si strat news
                string strFile;
                // The news file name is stored only for news strategies, and otherwise the third
                // field is left empty.
                if (TypeStrat.IndexOf("news") != -1) strFile = "file;" + FILE_NAME + ";" + FILE_NAME_NEWS; else strFile = "file;" + FILE_NAME + ";";
                listeparams.AppendLine(strFile);

                // on demande si il y a des infos stratégiques
                SaveInfo saveinfo = new SaveInfo();
                // A cancelled info dialog still writes an "info;" line, just with empty text.
                if (saveinfo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    strFile = saveinfo.Info;
                }
                else strFile = "";
                listeparams.AppendLine("info;" + strFile);



                var fileDialog = new SaveFileDialog();
                fileDialog.Filter = "(*.txt)|*.txt";
                fileDialog.InitialDirectory = Application.StartupPath + "\\sauvegardes";
                // The suggested name combines the strategy with the current time as formatted by
                // ConvertDateTimeToString2.
                fileDialog.FileName = TypeStrat + "-" + ConvertDateTimeToString2(DateTime.Now) + ".txt";
                fileDialog.Title = "Save params";
                // A cancelled dialog writes nothing.
                if (fileDialog.ShowDialog() == DialogResult.OK && fileDialog.FileName != "")
                {
                    // OpenFile returns a stream for the chosen path, and writing the StringBuilder
                    // emits all the lines collected above.
                    var fileStream = fileDialog.OpenFile();
                    using (StreamWriter writer = new StreamWriter(fileStream))
                    {
                        writer.Write(listeparams);
                    }
                    fileStream.Close();
                }
            }
        }
        
        

    }
}
